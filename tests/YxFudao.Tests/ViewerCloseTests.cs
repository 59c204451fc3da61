using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using CaldeTix.Component.Resource;
using TalveLix.Component;
using TalveLix.Models;
using Xunit;
using YxFudao_PC.ProcessV2.Playback;
using YxFudao_PC.SynerelApi;
using YxFudao_PC.View;

namespace YxFudao.Tests
{
    // The playback player's session change, the PDF viewer without a host and its closing, the courseware detail's hold on the message hub.
    [Collection("backend")]
    public class ViewerCloseTests
    {
        private const BindingFlags Flags = BindingFlags.Instance | BindingFlags.NonPublic;
        private readonly Backend backend;
        public ViewerCloseTests(Backend backend) { this.backend = backend; }

        [Fact]
        public void Playback_AnotherSessionChosenBeforeTheFirstAddressArrives_KeepsPlayingTheChosenOne()
        {
            Session.Login("student1", "student123", UserType.student);
            var list = ((PlayBackDataRequestParam)PbProcessManager.Instance.GetPlaybacklist(CourseType.AllLesson, Subject.MATHEMATICS, 0, 30).AttachData)
                .PlayBackResult.OrderBy(p => p.sessionId).ToList(); // 5001, 5002: both with a video on the server
            string cache = Path.Combine(Path.Combine(Path.GetTempPath(), "fd_data"), "playback");
            Directory.CreateDirectory(cache);
            string first = Path.Combine(cache, "5001.mp4"), second = Path.Combine(cache, "5002.mp4");
            File.Delete(first);
            File.WriteAllText(second, "cached video"); // the second session was watched before
            Session.InitCore();
            Control ui = Session.Core;
            var view = (PlayBackVideo)ui.Invoke(new Func<PlayBackVideo>(() => new PlayBackVideo(new Control(), list, 0, DateTime.Now)));
            try
            {
                ui.Invoke(new Action(() =>
                {
                    typeof(PlayBackVideo).GetMethod("PlayBackVideo_Load", Flags).Invoke(view, new object[] { view, EventArgs.Empty }); // the first session's address is asked for
                    Control button = ((Control)typeof(PlayBackVideo).GetField("flowCourse", Flags).GetValue(view)).Controls[1];
                    typeof(PlayBackVideo).GetMethod("onSessionButtonClick", Flags).Invoke(view, new object[] { button, EventArgs.Empty }); // the user picks the second
                }));
                Ui.Until(() => (string)ui.Invoke(new Func<string>(() => view.videoPlayerDtata.videoUrl)) != second, 3000);
                Assert.Equal(second, (string)ui.Invoke(new Func<string>(() => view.videoPlayerDtata.videoUrl)));
                Assert.Equal("5002", view.curVideoData.sessionId);
            }
            finally
            {
                ui.Invoke(new Action(view.Dispose));
                Thread.Sleep(500);
                File.Delete(second);
                File.Delete(first);
            }
        }

        private static LessonImgShowItem Pages(int count)
        {
            var item = new LessonImgShowItem { id = "pdf_T", showTitle = "lesson.pdf", type = LessonImgShowItem.ShowItemType.PDFimg, imgMetaList = new List<LessonImgMeta>() };
            for (int i = 0; i < count; i++)
                item.imgMetaList.Add(new LessonImgMeta { id = "pdf_T_" + i, m_eImgType = LessonImgType.PdfImg, ShowTitle = "第" + (i + 1) + "页", pageindex = i, m_sLocalSaveFullPath = Path.Combine(Backend.Temp, Guid.NewGuid() + ".jpg") });
            return item;
        }

        [Fact]
        public void PdfViewer_OfAClassroomCoursewareItem_ZoomsInAndOut()
        {
            // the classroom's courseware bar opens the viewer on its item (LoadCwComponent), with no resource window
            Session.InitCore();
            Control ui = Session.Core;
            var widths = (int[])ui.Invoke(new Func<int[]>(() =>
            {
                using (var viewer = new PDFViewer(Pages(2)))
                {
                    var page = (PictureBox)typeof(PDFViewer).GetField("pB_page", Flags).GetValue(viewer);
                    int before = page.Width;
                    typeof(PDFViewer).GetMethod("pic_ZoomOut_Click", Flags).Invoke(viewer, new object[] { page, EventArgs.Empty });
                    int larger = page.Width;
                    typeof(PDFViewer).GetMethod("pic_ZoomIn_Click", Flags).Invoke(viewer, new object[] { page, EventArgs.Empty });
                    return new[] { before, larger, page.Width };
                }
            }));
            Assert.True(widths[1] > widths[0] && widths[2] < widths[1], string.Join(" -> ", widths));
        }

        [Fact]
        public void PdfViewer_ClosedWithSeveralThumbnails_ReleasesEachOfThem()
        {
            Session.InitCore();
            Control ui = Session.Core;
            var released = (bool[])ui.Invoke(new Func<bool[]>(() =>
            {
                LessonImgShowItem item = Pages(5);
                using (var viewer = new PDFViewer(item))
                {
                    var thumbnails = (FlowLayoutPanel)typeof(PDFViewer).GetField("flp_ImgMataList", Flags).GetValue(viewer);
                    var items = item.imgMetaList.Select(m => new ImgPreviewItemCtrl(m)).ToList();
                    items.ForEach(c => thumbnails.Controls.Add(c));
                    typeof(PDFViewer).GetMethod("PDFViewer_FormClosing", Flags).Invoke(viewer, new object[] { viewer, new FormClosingEventArgs(CloseReason.UserClosing, false) });
                    return items.Select(c => c.IsDisposed).ToArray();
                }
            }));
            Assert.All(released, Assert.True);
        }

        private class Courseware : ucKeJianDetail
        {
            public int Asked;
            public override bool IsInterestEvent(string eventname)
            {
                if (eventname == "UiTest_Courseware") Interlocked.Increment(ref Asked);
                return base.IsInterestEvent(eventname);
            }
        }

        [Fact]
        public void CoursewareDetail_ADisposedControlGetsNoMoreNotices()
        {
            Session.InitCore();
            var detail = (Courseware)Session.Core.Invoke((Func<object>)(() => new Courseware()));
            UIMessageDisptcher.Instance.PushMessage("UiTest_Courseware");
            Assert.True(Ui.Until(() => detail.Asked == 1, 3000));
            Session.Core.Invoke((MethodInvoker)detail.Dispose); // the resource panel closes
            UIMessageDisptcher.Instance.PushMessage("UiTest_Courseware");
            Thread.Sleep(500);
            Assert.Equal(1, detail.Asked);
        }
    }
}
