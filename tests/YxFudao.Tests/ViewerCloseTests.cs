/*
 * Drives the playback player, the PDF viewer and the courseware detail on the classroom core's UI
 * thread, building each control through Session.Core.Invoke, calling its private handlers by
 * reflection and reading private fields to check the result. The playback tests log in as
 * student1, fetch the maths playback list from the local backend in session-id order and clear the
 * 5001 and 5002 videos from the temp cache, so the server's copies are used unless a test writes
 * its own. The PDF tests build an item of pages with Pages. Views are disposed on the UI thread at
 * the end.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using CaldeTix.Component.Resource;
using TalveLix.Component;
using TalveLix.Models;
using Xunit;
using YxFudao_PC.Component;
using YxFudao_PC.ProcessV2.Playback;
using YxFudao_PC.SynerelApi;
using YxFudao_PC.View;

namespace YxFudao.Tests
{
    // The playback player's session change, comments and replay, the PDF viewer without a host, its failed download, cut and
    // closing, the courseware detail's hold on the message hub.
    [Collection("backend")]
    public class ViewerCloseTests
    {
        /// <summary>
        /// Every private handler and field reached through reflection in these tests, the alert's
        /// label included, is looked up with these flags.
        /// </summary>
        private const BindingFlags Flags = BindingFlags.Instance | BindingFlags.NonPublic;
        private readonly Backend backend;
        public ViewerCloseTests(Backend backend) { this.backend = backend; }

        [Fact]
        public void Playback_AnotherSessionChosenBeforeTheFirstAddressArrives_KeepsPlayingTheChosenOne()
        {
            Session.Login("student1", "student123", UserType.student);
            // The list comes back as the request's AttachData; ordering by session id puts 5001
            // first and 5002 second, the order that the cache file names below assume.
            var list = ((PlayBackDataRequestParam)PbProcessManager.Instance.GetPlaybacklist(CourseType.AllLesson, Subject.MATHEMATICS, 0, 30).AttachData)
                .PlayBackResult.OrderBy(p => p.sessionId).ToList(); // 5001, 5002: both with a video on the server
            string cache = Path.Combine(Path.Combine(Path.GetTempPath(), "fd_data"), "playback");
            Directory.CreateDirectory(cache);
            string first = Path.Combine(cache, "5001.mp4"), second = Path.Combine(cache, "5002.mp4");
            // 5001 is removed from the cache so its address has to be asked for, while 5002's
            // cached file is the path the view is expected to end on.
            File.Delete(first);
            File.WriteAllText(second, "cached video"); // the second session was watched before
            Session.InitCore();
            Control ui = Session.Core;
            // The view is built on the UI thread, given a throwaway parent Control, the list and
            // index 0.
            var view = (PlayBackVideo)ui.Invoke(new Func<PlayBackVideo>(() => new PlayBackVideo(new Control(), list, 0, DateTime.Now)));
            try
            {
                ui.Invoke(new Action(() =>
                {
                    typeof(PlayBackVideo).GetMethod("PlayBackVideo_Load", Flags).Invoke(view, new object[] { view, EventArgs.Empty }); // the first session's address is asked for
                    // Controls[1] of the session strip is taken as the second session's button.
                    Control button = ((Control)typeof(PlayBackVideo).GetField("flowCourse", Flags).GetValue(view)).Controls[1];
                    typeof(PlayBackVideo).GetMethod("onSessionButtonClick", Flags).Invoke(view, new object[] { button, EventArgs.Empty }); // the user picks the second
                }));
                // Waits up to 3 s for the URL to move away from the cached second file, as a late
                // answer for the first session would make it do; the result is ignored, and the
                // assertion after it checks that the chosen file stayed.
                Ui.Until(() => (string)ui.Invoke(new Func<string>(() => view.videoPlayerDtata.videoUrl)) != second, 3000);
                Assert.Equal(second, (string)ui.Invoke(new Func<string>(() => view.videoPlayerDtata.videoUrl)));
                Assert.Equal("5002", view.curVideoData.sessionId);
            }
            finally
            {
                ui.Invoke(new Action(view.Dispose));
                // The half-second pause after disposing gives the view time to settle before its
                // cache files are deleted.
                Thread.Sleep(500);
                File.Delete(second);
                File.Delete(first);
            }
        }

        // The session list of student1's maths playbacks: 5001 with the teacher's comment and a video on the server, 5002
        // without a comment. Neither is in the cache, so each plays the server's video.
        private static List<PlayBackResultData> Playbacks()
        {
            Session.Login("student1", "student123", UserType.student);
            // Clearing the cache first makes both sessions fetch from the server, whatever an
            // earlier test left behind.
            DropCachedVideos();
            return ((PlayBackDataRequestParam)PbProcessManager.Instance.GetPlaybacklist(CourseType.AllLesson, Subject.MATHEMATICS, 0, 30).AttachData)
                .PlayBackResult.OrderBy(p => p.sessionId).ToList();
        }

        private static void DropCachedVideos()
        {
            // This is the same directory the first playback test writes to; File.Delete does
            // nothing when a file is not there, so this can run both before and after a test.
            string cache = Path.Combine(Path.Combine(Path.GetTempPath(), "fd_data"), "playback");
            File.Delete(Path.Combine(cache, "5001.mp4"));
            File.Delete(Path.Combine(cache, "5002.mp4"));
        }

        // The pixels of the control drawn into a bitmap (its paint into the bitmap's graphics) that are not its background.
        private static int Ink(Control control)
        {
            // The control must already have a size, since Bitmap throws on a zero width or height.
            using (var bitmap = new Bitmap(control.Width, control.Height))
            {
                control.DrawToBitmap(bitmap, new Rectangle(0, 0, control.Width, control.Height));
                int ink = 0;
                // Every pixel is compared with BackColor by ARGB, so anti-aliased edges count as
                // ink too; a 100×20 panel gives at most 2000.
                for (int x = 0; x < bitmap.Width; x++)
                    for (int y = 0; y < bitmap.Height; y++)
                        if (bitmap.GetPixel(x, y).ToArgb() != control.BackColor.ToArgb()) ink++;
                return ink;
            }
        }

        [Fact]
        public void Playback_TeacherCommentPanel_PaintsTheChosenSessionsComment()
        {
            var list = Playbacks();
            Session.InitCore();
            Control ui = Session.Core;
            var view = (PlayBackVideo)ui.Invoke(new Func<PlayBackVideo>(() => new PlayBackVideo(new Control(), list, 0, DateTime.Now)));
            try
            {
                var ink = (int[])ui.Invoke(new Func<int[]>(() =>
                {
                    typeof(PlayBackVideo).GetMethod("PlayBackVideo_Load", Flags).Invoke(view, new object[] { view, EventArgs.Empty });
                    var panel = (Control)typeof(PlayBackVideo).GetField("panelTea", Flags).GetValue(view);
                    // The first count is taken on session 5001, which has the teacher's comment;
                    // the second is taken after switching to 5002, which has none and shows the
                    // placeholder text.
                    int first = Ink(panel); // 掌握得很好
                    Control button = ((Control)typeof(PlayBackVideo).GetField("flowCourse", Flags).GetValue(view)).Controls[1];
                    typeof(PlayBackVideo).GetMethod("onSessionButtonClick", Flags).Invoke(view, new object[] { button, EventArgs.Empty });
                    return new[] { first, Ink(panel) }; // 老师还没有评价过哦...
                }));
                // Both states must draw something and draw it differently; equal counts fail the
                // test even when both are above zero.
                Assert.True(ink[0] > 0 && ink[1] > 0 && ink[0] != ink[1], "ink " + ink[0] + " -> " + ink[1]);
            }
            finally
            {
                ui.Invoke(new Action(view.Dispose));
                Thread.Sleep(500);
                DropCachedVideos();
            }
        }

        [Fact]
        public void Playback_VideoPlayedToItsEnd_PlaysAgainOnPlay()
        {
            var list = Playbacks();
            Session.InitCore();
            Control ui = Session.Core;
            var view = (PlayBackVideo)ui.Invoke(new Func<PlayBackVideo>(() => new PlayBackVideo(new Control(), list, 0, DateTime.Now)));
            // Player states are guarded by a lock, since the test thread reads the list while the
            // UI thread's handler adds to it.
            var states = new List<int>();
            Func<string, object> field = name => typeof(PlayBackVideo).GetField(name, Flags).GetValue(view);
            // field reads a private field of the view; play clicks the play/pause button on the UI
            // thread.
            Action play = () => ui.Invoke(new Action(() => typeof(PlayBackVideo).GetMethod("bt_PlayPause_Click", Flags).Invoke(view, new object[] { view, EventArgs.Empty })));
            try
            {
                ui.Invoke(new Action(() =>
                {
                    ((AxWMPLib.AxWindowsMediaPlayer)field("axWindowsMediaPlayer")).PlayStateChange += (s, e) => { lock (states) states.Add(e.newState); };
                    typeof(PlayBackVideo).GetMethod("PlayBackVideo_Load", Flags).Invoke(view, new object[] { view, EventArgs.Empty });
                }));
                // NomalFristPlayer turning true is taken as the video having loaded; the field is
                // read on the UI thread and polled for up to 10 s.
                Assert.True(Ui.Until(() => (bool)ui.Invoke(new Func<bool>(() => (bool)field("NomalFristPlayer"))), 10000), "the video was not loaded");
                play();
                ui.Invoke(new Action(() =>
                {
                    // the user drags the bar close to the end of the 10 s video
                    var slider = (Control)field("ColorSlider");
                    // The click lands 95% of the way along the slider's width less 8 pixels at
                    // each end: for a slider 216 wide at Left 0, that is 8 + 200*95/100 = 198.
                    typeof(PlayBackVideo).GetMethod("ColorSlider_MouseDown", Flags).Invoke(view, new object[] { slider, new MouseEventArgs(MouseButtons.Left, 1, slider.Left + 8 + (slider.Width - 16) * 95 / 100, 5, 0) });
                }));
                // Windows Media Player reports state 8 when the media has ended and 3 while it
                // plays; after the seek, the 10-second video has 15 s to reach its end.
                Assert.True(Ui.Until(() => { lock (states) return states.Contains(8); }, 15000), "the video did not end");
                // Clearing the list first means the check below sees only the states raised by the
                // second click.
                lock (states) states.Clear();
                play();
                // The check runs right after the Invoke returns, so the playing state must be
                // raised during the click handler itself.
                lock (states) Assert.Contains(3, states);
            }
            finally
            {
                ui.Invoke(new Action(view.Dispose));
                Thread.Sleep(500);
                DropCachedVideos();
            }
        }

        private static LessonImgShowItem Pages(int count)
        {
            // Pages get ids pdf_T_0, pdf_T_1 and so on, with 1-based titles (第1页 for index 0);
            // each image path is a fresh GUID name under Backend.Temp, and no file is written
            // there.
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
                    // By the assertion below, the ZoomOut handler makes the page wider and the
                    // ZoomIn handler narrows it again.
                    typeof(PDFViewer).GetMethod("pic_ZoomOut_Click", Flags).Invoke(viewer, new object[] { page, EventArgs.Empty });
                    int larger = page.Width;
                    typeof(PDFViewer).GetMethod("pic_ZoomIn_Click", Flags).Invoke(viewer, new object[] { page, EventArgs.Empty });
                    return new[] { before, larger, page.Width };
                }
            }));
            // The widths must read before, then larger, then smaller: for example 400 -> 480 ->
            // 400 passes, and on failure the message lists all three.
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
                    // One thumbnail per page is added by hand, so the test holds its own
                    // references to check after closing.
                    var items = item.imgMetaList.Select(m => new ImgPreviewItemCtrl(m)).ToList();
                    items.ForEach(c => thumbnails.Controls.Add(c));
                    // The closing handler is called directly with a user close; the using block
                    // disposes the form only afterwards, so IsDisposed shows what the handler did.
                    typeof(PDFViewer).GetMethod("PDFViewer_FormClosing", Flags).Invoke(viewer, new object[] { viewer, new FormClosingEventArgs(CloseReason.UserClosing, false) });
                    return items.Select(c => c.IsDisposed).ToArray();
                }
            }));
            Assert.All(released, Assert.True);
        }

        [Fact]
        public void PdfViewer_DocumentThatCannotBeDownloaded_TakesTheOverlayDownAndSaysSo()
        {
            // the resource window's preview of a document whose file the server does not have
            Session.InitCore();
            Control ui = Session.Core;
            // A fresh id keeps this resource apart from any earlier one; the URL points at the
            // local backend's HTTP port for a file it does not have.
            var res = new TeacherResource { id = "R" + Guid.NewGuid().ToString("N"), title = "lesson.pdf", url = "http://127.0.0.1:" + Backend.HttpPort + "/ks3/fudao/seed/missing.pdf" };
            ResourceMain resources = null;
            PDFViewer viewer = null;
            ui.Invoke(new Action(() =>
            {
                resources = new ResourceMain(ResourceMain.OpResourceForm.Preview);
                // With TopLevel false, the form can sit inside ResourceMain as a child control.
                viewer = new PDFViewer(res, resources) { TopLevel = false };
                resources.Controls.Add(viewer);
                // Reading Handle creates the window handle before the load handler runs; KeepAlive
                // only keeps that read from being dropped.
                GC.KeepAlive(viewer.Handle);
                typeof(PDFViewer).GetMethod("PDFViewer_Load", Flags).Invoke(viewer, new object[] { viewer, EventArgs.Empty });
            }));
            try
            {
                // Returns the open alert's big-font label text, or null when no FrmAlert is open,
                // and reads it on the UI thread at each poll.
                Func<string> alert = () => (string)ui.Invoke(new Func<string>(() => Application.OpenForms.OfType<YxFudao_PC.View.FrmAlert>()
                    .Select(f => ((Control)typeof(YxFudao_PC.View.FrmAlert).GetField("l_bigFont", Flags).GetValue(f)).Text).FirstOrDefault()));
                Assert.True(Ui.Until(() => alert() != null, 10000), "no message");
                Assert.Equal("获取文档失败", alert());
                // No OpaqueLayer among the viewer's controls means the loading overlay was taken
                // down after the failure.
                Assert.Empty((IEnumerable<Control>)ui.Invoke(new Func<IEnumerable<Control>>(() => viewer.Controls.OfType<OpaqueLayer>().ToList())));
                Assert.True(Ui.Until(() => alert() == null, 5000)); // the toast closes itself
            }
            finally
            {
                // Disposing ResourceMain also disposes the viewer added to its Controls.
                ui.Invoke(new Action(resources.Dispose));
            }
        }

        [Fact]
        public void PdfViewer_CutOnAPageWhoseImageIsMissing_OpensNothing()
        {
            Session.InitCore();
            Control ui = Session.Core;
            var open = (int)ui.Invoke(new Func<int>(() =>
            {
                LessonImgShowItem item = Pages(1);
                // A real 40×30 JPEG is written for the page so that its thumbnail has an image to
                // load.
                using (var page = new Bitmap(40, 30)) page.Save(item.imgMetaList[0].m_sLocalSaveFullPath, System.Drawing.Imaging.ImageFormat.Jpeg);
                using (var viewer = new PDFViewer(item))
                {
                    // AddImgPreviewItem puts the page's thumbnail into flp_ImgMataList, which the
                    // next line reads as that panel's first control.
                    typeof(PDFViewer).GetMethod("AddImgPreviewItem", Flags).Invoke(viewer, new object[] { item.imgMetaList[0] });
                    var thumbnails = (FlowLayoutPanel)typeof(PDFViewer).GetField("flp_ImgMataList", Flags).GetValue(viewer);
                    ((ImgPreviewItemCtrl)thumbnails.Controls[0]).SetSelected(); // the user picks the page
                    File.Delete(item.imgMetaList[0].m_sLocalSaveFullPath); // and the cached page image is gone
                    typeof(PDFViewer).GetMethod("btn_Cut_Click", Flags).Invoke(viewer, new object[] { viewer, EventArgs.Empty });
                    // Zero open FrmImgSelector forms means the cut opened no selector for the
                    // missing image.
                    return Application.OpenForms.OfType<FrmImgSelector>().Count();
                }
            }));
            Assert.Equal(0, open);
        }

        private class Courseware : ucKeJianDetail
        {
            /// <summary>
            /// Interlocked keeps the count exact if the hub asks from another thread while the test
            /// reads it.
            /// </summary>
            public int Asked;
            public override bool IsInterestEvent(string eventname)
            {
                if (eventname == "UiTest_Courseware") Interlocked.Increment(ref Asked);
                // The base answer is returned unchanged, so counting does not change which notices
                // the detail takes.
                return base.IsInterestEvent(eventname);
            }
        }

        [Fact]
        public void CoursewareDetail_ADisposedControlGetsNoMoreNotices()
        {
            Session.InitCore();
            var detail = (Courseware)Session.Core.Invoke((Func<object>)(() => new Courseware()));
            UIMessageDisptcher.Instance.PushMessage("UiTest_Courseware");
            // Polls for up to 3 s for the hub to ask the new control about the test event once.
            Assert.True(Ui.Until(() => detail.Asked == 1, 3000));
            Session.Core.Invoke((MethodInvoker)detail.Dispose); // the resource panel closes
            UIMessageDisptcher.Instance.PushMessage("UiTest_Courseware");
            // A fixed wait is used instead of polling, since the check is that nothing more
            // happens and there is no condition to wait for.
            Thread.Sleep(500);
            // A count still at 1 means the disposed detail was not asked about the second notice.
            Assert.Equal(1, detail.Asked);
        }
    }
}
