/*
 * Runs the program's jobs end to end against the local backend, one xUnit fact each, through the
 * same managers and APIs that the screens call. Session.Login sets process-wide state such as
 * Global.g_token, so every test logs in again before each step that belongs to another user. The
 * student's side of a test runs inside backend.Student.Run, which hands a lambda one argument and
 * returns its result as an object. The collection attribute makes the tests share one Backend
 * fixture and keeps them from running in parallel. Classroom, Board and Room carry the classroom
 * test: Enter must run before Board or Lesson is used, and Leave undoes it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using FenvaTix.Core;
using FenvaTix.Core.ClassCall;
using FenvaTix.Core.Classroom;
using FenvaTix.Core.CoreApi;
using TalveLix.Api;
using TalveLix.Component;
using TalveLix.Http;
using TalveLix.Process.IM;
using TalveLix.Process.Resource;
using WhiteBoardDll;
using Xunit;
using YxFudao_PC;
using YxFudao_PC.Model;
using YxFudao_PC.ProcessV2.ClassTable;
using YxFudao_PC.ProcessV2.OrderClass;
using YxFudao_PC.ProcessV2.Playback;
using YxFudao_PC.SynerelApi;
using YxFudao_PC.UtilityHelper;
using YxFudao_PC.ComponentV2.VertifyQuestion;
using YxFudao_PC.View;
using YxFudao_PC.VersionController;
using Constants = YxFudao_PC.ProcessV2.Common.Constants;
using ErrorCode = YxFudao_PC.SynerelApi.ErrorCode;

namespace YxFudao.Tests
{
    // One test per job of the program, each through the entry points its screens call, against the local backend.
    [Collection("backend")]
    public class JobTests
    {
        /// <summary>
        /// Injected through the constructor from the "backend" collection, so every test uses the
        /// same fixture instance.
        /// </summary>
        private readonly Backend backend;
        public JobTests(Backend backend) { this.backend = backend; }

        [Fact]
        public void LogIn_TeacherAndStudent_SessionReachesEveryApiLayer()
        {
            var teacher = Session.Login("teacher1", "teacher123", UserType.teacher);
            Assert.NotNull(teacher);
            Assert.Equal("teacher1", Global.g_userName);
            Assert.False(string.IsNullOrEmpty(Global.g_token));
            Assert.Equal("王芳", teacher.teacherBasic.name);
            Assert.Equal(ResultCode.Sucess, TeacherApi.Instance.GetClassTimeConfig().Code); // 003's client rides on the same sid

            var student = Session.Login("student1", "student123", UserType.student);
            Assert.NotNull(student);
            // The second login must open a new session rather than reuse the teacher's session id.
            Assert.NotEqual(teacher.SID, student.SID);
            // Checks that the student's login replaced the teacher's token in Global.g_token, so
            // later calls go out as the student.
            Assert.NotEqual(teacher.token, Global.g_token);
            Assert.Equal("李明", student.beBasic.name);
            Assert.Equal(ResultCode.Sucess, StudentApi.Instance.GetClassTimeConfig().Code);
        }
    
        [Fact]
        public void Chat_TextSentOverTheGateReachesTheOtherUser_AfterLoggingInAgain()
        {
            const string text = "王老师，第三题怎么做？";
            Session.Login("teacher1", "teacher123", UserType.teacher);
            Session.OpenChat();
            // The first round only proves that contacts load; without this wait the logout below
            // could run before the chat had started.
            Assert.True(Ui.Until(() => ImProcessManager.Instance.Users.Count > 0), "contacts");
            Session.CloseChat(); // logs out; the teacher logs in again in the same client and still receives
            Session.Login("teacher1", "teacher123", UserType.teacher);
            Session.OpenChat();
            try
            {
                ImProcessManager.Instance.LoadHistory("student1"); // the teacher has the student's conversation open
                // The history has to be in before the student sends, so that the check below can
                // tell the live message apart by its isHistory flag.
                Assert.True(Ui.Until(() => ImProcessManager.Instance.GetUserMessages("student1").Count > 0), "earlier messages");
                // The text goes in as the lambda's argument and is cast back to string; the lambda
                // returns null because Run expects a result.
                backend.Student.Run(t =>
                {
                    Session.Login("student1", "student123", UserType.student);
                    Session.OpenChat();
                    ImProcessManager.Instance.SendTextMessage("teacher1", (string)t);
                    return null;
                }, text);
                // Only a message from the other side that is not marked as history and has exactly
                // this content counts, so a copy loaded with the earlier messages cannot pass the
                // test.
                Assert.True(Ui.Until(() => ImProcessManager.Instance.GetUserMessages("student1").Any(m => m.isOther && !m.isHistory && (m.messageContent as string) == text)));
            }
            finally
            {
                // Both users close the chat here even when an assertion failed, so later tests do
                // not start with an open chat.
                Session.CloseChat();
                backend.Student.Run(_ => { Session.CloseChat(); return null; });
            }
        }

        /// <summary>
        /// Records the last dial that reached the teacher's core; the fields are volatile because
        /// the callback may write them on another thread than the one polling them.
        /// </summary>
        private class Dials : OnReceiveDialListener
        {
            public volatile string Student, Name;
            /// <summary>
            /// Name is written before Student, so once the test sees Student as non-null, Name
            /// already holds the caller's real name.
            /// </summary>
            public void OnReceiveDial(string student, QAContent content) { Name = content.realname; Student = student; }
        }

        [Fact]
        public void QACall_StudentDials_TeacherReceivesTheDial()
        {
            Session.Login("teacher1", "teacher123", UserType.teacher);
            var dials = new Dials();
            Session.StartCore(dials);
            try
            {
                backend.Student.Run(_ =>
                {
                    Session.Login("student1", "student123", UserType.student);
                    Session.StartCore();
                    // Cleared so that the check at the end only passes if the dial itself set the
                    // peer id, not a value left over from an earlier test.
                    Global.g_peerId = null;
                    ClassVersionManager.Instance.CreateDail("teacher1", null, null, null); // the student's Q&A list
                    return null;
                });
                Assert.True(Ui.Until(() => dials.Student != null));
                Assert.Equal("student1", dials.Student);
                Assert.Equal("李明", dials.Name);
                // 1001 is teacher1's id, the same one the booking test books with; the student
                // side returns the result of its wait, boxed as an object.
                Assert.True((bool)backend.Student.Run(_ => Ui.Until(() => Global.g_peerId == "1001")), "the teacher's id, sent with the rating");
            }
            finally
            {
                // The listener is removed so that dials from later tests do not reach this object,
                // and the student cancels its dial so the teacher is not left in a call.
                LorroRo.RemoveOnReceiveDialListener(dials);
                backend.Student.Run(_ => { ClassVersionManager.Instance.CancelDail(); return null; });
            }
        }
    
        /// <summary>
        /// Start times come back as millisecond timestamps, so every expected time is converted the
        /// same way before it is compared.
        /// </summary>
        private static long Ms(DateTime t) { return TimeHelper.convertDateTimeToMilliSecondTimeStamp(t); }

        [Fact]
        public void Timetable_TeacherAndStudentSeeTheirOwnLessons()
        {
            DateTime now = DateTime.Now;
            Session.Login("teacher2", "teacher234", UserType.teacher);
            // Each calendar call runs under whoever logged in last, so the teacher's month is
            // fetched before the login switches to student2.
            var teacher = (List<TimeTableMeta>)CtProcessManager.Instance.GetTeacherTimeCalendar(now.Year, now.Month).AttachData;
            Session.Login("student2", "student234", UserType.student);
            var student = (List<TimeTableMeta>)CtProcessManager.Instance.GetStudentCalendar(now.Year, now.Month).AttachData;
            Assert.Equal(new[] { "kL5", "kL6" }, teacher.Select(l => l.key).OrderBy(k => k)); // teacher2's trial with student2, lesson with student1
            // The student sees only the trial lesson, so lesson kL6 (teacher2 with student1) is
            // missing from student2's list.
            Assert.Equal(new[] { "kL5" }, student.Select(l => l.key));
            Assert.Equal("teacher2", student[0].teacherUsername);
        }

        [Fact]
        public void Booking_StudentBooksAFreePeriod_BothTimetablesShowIt()
        {
            DateTime begin = DateTime.Today.AddDays(5).AddHours(10); // teacher1 is free from 8:00 (9:00 at weekends)
            Session.Login("student1", "student123", UserType.student);
            // the booking tab: the chosen periods are checked against the teacher's, then submitted
            var periods = OcProcessManager.Instance.VertifyData("1001", new List<TimePeriod> { new TimePeriod(Ms(begin), Ms(begin.AddMinutes(45))) });
            // VertifyData returns the periods that pass the check against the teacher's free time,
            // and only those are submitted; a 45-minute slot at 10:00 five days from now lies
            // inside teacher1's free hours.
            var booked = OcProcessManager.Instance.SubmitData("1001", periods);
            Assert.Equal(ResultCode.Sucess, booked.Code);
            // The query covers exactly the booked day, from its midnight to the next.
            var mine = (List<TimeTableMeta>)OcProcessManager.Instance.GetStudentTimeTable(begin.Date, begin.Date.AddDays(1)).AttachData;
            // startTime is held as an object, so it is cast to long before it is compared with the
            // booked start in milliseconds.
            Assert.Contains(mine, l => l.teacherId == "1001" && (long)l.startTime == Ms(begin));

            Session.Login("teacher1", "teacher123", UserType.teacher);
            var theirs = (List<TimeTableMeta>)CtProcessManager.Instance.GetTeacherTimeCalendar(begin.Year, begin.Month).AttachData;
            // 2001 is student1's id; the same booking must also show up on the teacher's own
            // calendar.
            Assert.Contains(theirs, l => l.studentId == "2001" && (long)l.startTime == Ms(begin));
        }

        [Fact]
        public void PlaybackList_StudentSeesTheRecordedLessonsBySubject()
        {
            Session.Login("student1", "student123", UserType.student);
            var count = (PlayBackCount)PbProcessManager.Instance.GetPlaybackCount().AttachData;
            // The count is summed over every lesson group's maths entries; the expected 2 matches
            // the two maths sessions listed below.
            Assert.Equal(2, count.lessons.SelectMany(l => l.subjects).Where(c => c.type == (int)Subject.MATHEMATICS).Sum(c => c.count));
            var maths = (PlayBackDataRequestParam)PbProcessManager.Instance.GetPlaybacklist(CourseType.AllLesson, Subject.MATHEMATICS, 0, 30).AttachData;
            Assert.Equal(new[] { "5001", "5002" }, maths.PlayBackResult.Select(p => p.sessionId).OrderBy(i => i));
            Assert.Equal("掌握得很好", maths.PlayBackResult.Single(p => p.sessionId == "5001").teacherJudgementComment);
            // Chinese has no recorded lessons, so the same call with that subject must give an
            // empty list.
            var chinese = (PlayBackDataRequestParam)PbProcessManager.Instance.GetPlaybacklist(CourseType.AllLesson, Subject.CHINESE, 0, 30).AttachData;
            Assert.Empty(chinese.PlayBackResult);
        }

        [Fact]
        public void QuestionTest_TeacherAnswersAndSubmits_TheReportShowsAndTheRecordIsListed()
        {
            Session.Login("teacher1", "teacher123", UserType.teacher);
            // 更多 → 答题测试: 开始测试 shows for the status that lets the teacher start; the test page asks for 20
            // questions and their pictures; all answered right but the first, 提交 shows the report in the same window;
            // a click on the report's first question shows its analysis' picture (题目解析)
            // the dialog runs on the program's one UI thread, where the core lives: Mono posts every worker's
            // completion to the first UI thread, so a dialog on another thread would be built from two threads
            bool reportShown = false, analysisShown = false;
            Session.InitCore();
            Session.Core.Invoke(new Action(() =>
            {
                var form = new VertifyQuestionTestForm();
                // ticks counts 100 ms timer ticks; submitted keeps the tick of the submit, so
                // ticks > submitted + 25 means about 2.5 s later, just after the 2 s toast.
                int ticks = 0, submitted = 0;
                // A WinForms timer raises Tick on the thread that runs the dialog, so every step
                // below touches the controls on their own thread.
                var poll = new System.Windows.Forms.Timer { Interval = 100 };
                // Each tick moves one step: start the test, answer and submit once 20 questions
                // and a picture are loaded, click the first report question, and close once the
                // analysis picture shows.
                poll.Tick += (s, e) =>
                {
                    // a search that meets the program's workers changing the controls waits for the next tick
                    VertifyControl test; Control report;
                    try { test = (VertifyControl)form.Controls.Find("VertifyControl", true).FirstOrDefault(); report = form.Controls.Find("VertifyReport", true).FirstOrDefault(); }
                    catch (InvalidOperationException) { return; }
                    // The report's presence decides the phase; before it appears, a missing test
                    // control means the start button has not yet been clicked.
                    if (report != null)
                    {
                        // closed once the submit's 2 s toast has closed itself on this thread
                        if (((PictureBox)report.Controls.Find("picBox_AnswerDetail", true)[0]).Image != null) { analysisShown = true; if (ticks > submitted + 25) form.Close(); }
                        else if (!reportShown)
                        {
                            // Counted only while the form is still shown, so a report seen on a
                            // closing form does not pass the test.
                            reportShown = form.Visible;
                            // Controls["1"] looks up the child with that name, the first
                            // question's entry in the report's question list, and then its
                            // panel_qid.
                            var first = report.Controls.Find("tb_ReportQuestionId", true)[0].Controls["1"].Controls["panel_qid"];
                            // Control.OnClick is protected and panels have no PerformClick, so
                            // reflection raises the Click event the way a mouse click would.
                            typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(first, new object[] { EventArgs.Empty });
                        }
                    }
                    else if (test == null) form.Controls.Find("startTestList", true)[0].Controls.OfType<Button>().Single().PerformClick();
                    else if (test.Controls.Find("tb_questionId", true)[0].Controls.Count == 20
                        && ((PictureBox)test.Controls.Find("QuestionPic", true)[0]).Image != null)
                    {
                        // Every question gets a copy of its right answers except question 1, which
                        // gets "X"; 19 right out of 20 gives the 0.95 accuracy checked below.
                        test.questionMetaList.ForEach(q => q.teaAns = q.indexQuestion == 1 ? new List<string> { "X" } : new List<string>(q.answers));
                        ((Button)test.Controls.Find("btnSubmit", true)[0]).PerformClick();
                        submitted = ticks;
                    }
                    // A cap of 300 ticks, about 30 s, closes the dialog even when a step never
                    // happens; the assertions after ShowDialog then fail.
                    if (++ticks > 300) form.Close();
                };
                // Polling starts only once the form is shown, so the first search runs on controls
                // that already exist.
                form.Shown += (s, e) => poll.Start();
                // ShowDialog blocks until a tick closes the form, and only then is the timer
                // disposed.
                form.ShowDialog();
                poll.Dispose();
            }));
            Assert.True(reportShown);
            Assert.True(analysisShown);

            Assert.Equal(ErrorCode.SUCCESS, TeacherFlatApi.GetTestingRecord().CurrentErrorType);
            Records record = TeacherVertifyBll.GetTestingQuestionForTeacher().Last();
            // 0.95 is 19 right answers out of the 20 questions.
            Assert.Equal(0.95f, record.accuracy);
            Assert.True(record.time > 0);
        }

        [Fact]
        public void Resources_TeacherUploadsAPicture_ListedAndServedBack()
        {
            Session.Login("teacher1", "teacher123", UserType.teacher);
            // A new GUID name under Backend.Temp keeps repeated runs from reusing a file.
            string file = Path.Combine(Backend.Temp, Guid.NewGuid() + ".png");
            // One red pixel at (7, 5) on a 40×30 image lets the round trip check both the size and
            // a pixel value.
            using (var bmp = new Bitmap(40, 30)) { bmp.SetPixel(7, 5, Color.Red); bmp.Save(file, ImageFormat.Png); }
            // the upload dialog: each file goes to the store (InfoItemRow), then becomes a resource (MultiInfoEdition)
            string url = "", msg = "";
            // On failure the message filled in by the upload becomes the assertion's text.
            Assert.True(KsManagerBll.UpLoadMultiFileAndGetUrl(file, ref url, ref msg, "triangles.png", ""), msg);
            var added = TeacherFlatApi.AddBaseResource(new SubmitResource { url = url, type = 2, fileType = "png", title = "triangles", subject = 1, grade = 1 });
            Assert.Equal(ErrorCode.SUCCESS, added.CurrentErrorType);

            var images = (List<ResItemData>)ResProcessManager.Instance.GetImageList(20).AttachData;
            var item = images.Single(r => r.title == "triangles");
            var res = (TeacherResource)item.realResObj;
            // The detail call is given a fresh local file path, so the image it returns comes from
            // this call.
            res.localSaveFullPath = Path.Combine(Backend.Temp, Guid.NewGuid() + ".png");
            using (var image = (Bitmap)ResProcessManager.Instance.GetImageDetail(res).AttachData)
            {
                // Same size and the same red pixel as the file uploaded above, so the served
                // picture is the uploaded one.
                Assert.Equal(new Size(40, 30), image.Size);
                Assert.Equal(Color.Red.ToArgb(), image.GetPixel(7, 5).ToArgb());
            }
        }

        [Fact]
        public void Formula_LatexFractionWithSuperscriptIsDrawn()
        {
            // the formula fonts the login downloads and unpacks (here: the system's DejaVu Serif)
            string dir = Path.Combine(Backend.Temp, "mathfont"), family = Path.Combine(dir, "fonts", "dejavu");
            Directory.CreateDirectory(family);
            Directory.CreateDirectory(Path.Combine(dir, "glyphs"));
            File.WriteAllText(Path.Combine(dir, "fonts", "fonts.properties"), "availableFontFamilies=dejavu\ndefaultFontFamily=dejavu\nsearchSymbolInAllFonts=true\nfont.dejavu.urlFolder=dejavu\n");
            File.WriteAllText(Path.Combine(family, "descriptor.properties"), "load_order=normal\nnormal=DejaVuSerif.ttf|41|DejaVu Serif;0:20-7E;\n");
            // The font is copied from the system's font folder, so the test needs DejaVu Serif
            // installed at that path.
            File.Copy("/usr/share/fonts/truetype/dejavu/DejaVuSerif.ttf", Path.Combine(family, "DejaVuSerif.ttf"));
            // LatexBll.Inital runs before the font and glyph folders are set on the formula
            // control.
            LatexBll.Inital();
            quaberia.controls.MathMLFormulaControl.setFolderUrlForFonts(Path.Combine(dir, "fonts"));
            quaberia.controls.MathMLFormulaControl.setFolderUrlForGlyphs(Path.Combine(dir, "glyphs"));

            using (var image = (Bitmap)LatexBll.GetImageFromLatexData("$\\frac{x^{2}}{2}$", LatexBll.textFont, 800))
            {
                // The scan counts dark, mostly opaque pixels and keeps their bounding box; a pixel
                // is ink when its alpha is at least 128 and its brightness at most 0.5.
                int ink = 0, top = int.MaxValue, bottom = -1, left = int.MaxValue, right = -1;
                for (int x = 0; x < image.Width; x++)
                    for (int y = 0; y < image.Height; y++)
                    {
                        Color c = image.GetPixel(x, y);
                        if (c.A < 128 || c.GetBrightness() > 0.5f) continue;
                        ink++; top = Math.Min(top, y); bottom = Math.Max(bottom, y); left = Math.Min(left, x); right = Math.Max(right, x);
                    }
                // Over 200 ink pixels means the formula was drawn, rather than producing a blank
                // image.
                Assert.True(ink > 200, "ink " + ink);
                // A stacked fraction is taller than it is wide: ink 30 px wide and 50 px tall
                // passes, while the source drawn as one row of text would be far wider than tall.
                Assert.True(bottom - top > right - left, "numerator over denominator"); // x² / 2 stacked, not "\frac{x^{2}}{2}" in a row
            }
        }

        [Fact]
        public void UpdateCheck_OlderClientIsOfferedTheNewVersion()
        {
            Session.InitCore();
            string offered = null;
            // forced starts as true, so reading false afterwards proves the update callback ran
            // and passed false; offered stays null until that callback runs.
            bool current = false, failed = false, forced = true;
            // The configured version is shared by the whole process, so it is saved here and
            // restored in the finally block.
            string own = LorroRo.fudaoConfig.appVersion;
            try
            {
                LorroRo.fudaoConfig.appVersion = "0.9.0.0"; // the version service answers by the caller's version
                // The assertions follow straight after each call, so they rely on CheckVersion
                // having called back before it returns.
                VersionHelper.Instance.CheckVersion(false, () => current = true, (force, desc) => { forced = force; offered = desc ?? ""; }, () => failed = true);
                Assert.NotNull(offered);
                Assert.False(forced); // the seed's upgrade may be ignored ("ignore": 0): offered, not forced
                LorroRo.fudaoConfig.appVersion = "1.0.0.0";
                VersionHelper.Instance.CheckVersion(false, () => current = true, (force, desc) => offered = null, () => failed = true);
                Assert.True(current);
                Assert.False(failed);
            }
            finally { LorroRo.fudaoConfig.appVersion = own; }
        }

        [Fact]
        public void Classroom_TeachersStrokesReachTheStudent_BySyncAndLive()
        {
            Session.Login("teacher1", "teacher123", UserType.teacher);
            Session.StartCore();
            Classroom.Enter();
            try
            {
                Classroom.Board.Stroke(100); // drawn before the student comes in: it reaches the student by the board sync
                // Half a second gives the stroke time to go out before the student enters.
                Thread.Sleep(500);
                Assert.True((bool)backend.Student.Run(_ =>
                {
                    Session.Login("student1", "student123", UserType.student);
                    Session.StartCore();
                    Classroom.Enter();
                    // Enter waits for the board sync to finish, so the stroke drawn earlier must
                    // already be there when Enter returns.
                    return Classroom.Board.HasInk(100);
                }));
                Classroom.Board.Stroke(300); // drawn while both are in: it reaches the student live over the room's channel
                // The live stroke arrives later, so the student side keeps checking instead of
                // testing once.
                Assert.True((bool)backend.Student.Run(_ => Ui.Until(() => Classroom.Board.HasInk(300))));
                // a picture (上传图片: the file goes to the store and its address onto the board), drawn by the student's board on its own thread
                string file = Path.Combine(Backend.Temp, Guid.NewGuid() + ".png"), url = "", msg = "";
                // The picture is 200×100 and is placed at (100, 400), so it covers x 100–300 and y
                // 400–500; the pixel checked at (200, 450) lies in its middle.
                var picture = new Bitmap(200, 100);
                using (var g = Graphics.FromImage(picture)) g.Clear(Color.Red);
                picture.Save(file, ImageFormat.Png);
                Assert.True(KsManagerBll.UploadImageAndGetUrl(file, ref url, ref msg), msg);
                Classroom.Lesson.Whiteborad().DrawImageURL(new InsertImageMeta { srcImg = picture, targetRect = new Rectangle(100, 400, 200, 100) }, url, ImageDrawType.BOTH);
                // The red pixel must arrive, and OffThread must stay false, meaning the student's
                // board was never invalidated from another thread than its own.
                Assert.True((bool)backend.Student.Run(_ => Ui.Until(() => Classroom.Board.Pixel(200, 450) == Color.Red.ToArgb()) && !Classroom.Board.OffThread));
            }
            finally
            {
                // Both sides leave even when an assertion failed, so the next test does not find
                // the teacher still in a lesson.
                Classroom.Leave();
                backend.Student.Run(_ => { Classroom.Leave(); return null; });
            }
        }
    }

    // The classroom as the timetable item's "enter class" and the classroom window drive it (one per user's domain).
    public static class Classroom
    {
        /// <summary>
        /// Set by Enter for the tests to draw on and read; within each user's domain there is only
        /// one of each.
        /// </summary>
        public static Board Board;
        public static ClassSession Lesson;
        /// <summary>
        /// One listener is kept for every lesson; Enter resets its Synced flag before it opens a
        /// new one.
        /// </summary>
        private static readonly Room room = new Room();

        /// <summary>
        /// Catches the room-joined notification: its data is an object array with the
        /// JoinRoomResult at index 1, and the event wakes Enter once the room is set.
        /// </summary>
        private class Entry : UIMessageHandler
        {
            public JoinRoomResult Room;
            public readonly ManualResetEvent Entered = new ManualResetEvent(false);
            public Entry() { AppendEvent(Constants.NotifyEnterRoom, data => { Room = (JoinRoomResult)((object[])data)[1]; Entered.Set(); }); }
        }

        public static void Enter()
        {
            DateTime now = DateTime.Now;
            // The user type of the last login chooses both which calendar is read and how the
            // token is asked for.
            bool teacher = Global.utype == UserType.teacher;
            var lessons = (List<TimeTableMeta>)(teacher ? CtProcessManager.Instance.GetTeacherTimeCalendar(now.Year, now.Month) : CtProcessManager.Instance.GetStudentCalendar(now.Year, now.Month)).AttachData;
            TimeTableMeta lesson = lessons.Single(l => l.key == "kL3"); // the lesson about to start
            // The teacher asks for the token by the student's id and the start time, while the
            // student passes the whole lesson.
            var token = teacher ? TeacherFlatApi.GetClassroomToken(lesson.studentId, (long)lesson.startTime) : FudaoBeApi.GetClassroomToken(lesson);
            Global.g_lessonToken = ((EnterRoomResp)token.finaleObj).token;
            var entry = new Entry();
            // Entering starts asynchronously; the handler created just before this call catches
            // the notification, and Enter gives it 15 s.
            ClassVersionManager.Instance.CreateNormalCall(lesson, Global.g_lessonToken, false, null, null, null);
            Assert.True(entry.Entered.WaitOne(15000), "room joined");
            // Unregistered once the room is known, so later room notifications do not reach a
            // finished entry.
            UIMessageDisptcher.Instance.UnRegisterMessageHandler(entry);
            Board = (Board)Session.Core.Invoke(new Func<Board>(() => new Board())); // the board's window lives on the UI thread, as the classroom form's
            room.Synced = false;
            Lesson = LorroRo.NewClassSesssion(Board, entry.Room, new IFileUploaderImpl(), room);
            Lesson.Open();
            // The session is ready only when the sync-completed callback has set Synced on the
            // shared room listener.
            Assert.True(Ui.Until(() => room.Synced), "board synced");
        }

        public static void Leave()
        {
            // Returns at once when no lesson is open, so finally blocks can call Leave even if
            // Enter failed part way through.
            if (Lesson == null) return;
            Lesson.Close();
            Lesson = null;
            Thread.Sleep(500); // the leave is reported in the background: till then the teacher counts as in a lesson (busy for Q&A)
        }
    }

    // The board with the user's pen on it.
    public class Board : DrawBoard
    {
        public volatile bool OffThread; // changed from another thread than its window's
        /// <summary>
        /// The drawing size and the control size are both 960×720, with a black 6 px pen;
        /// CreateHandle lets Invoke work although the board is never shown.
        /// </summary>
        public Board() : base(new Size(960, 720), 0, null) { Size = new Size(960, 720); SwitchToDrawLineState(Color.Black, 6); CreateHandle(); }
        private static MouseEventArgs At(int x, int y) { return new MouseEventArgs(MouseButtons.Left, 1, x, y, 0); }
        /// <summary>
        /// Simulates one press, move and release, a horizontal line from x 100 to x 300 at row y,
        /// run on the board's own thread.
        /// </summary>
        public void Stroke(int y) { Invoke(new Action(() => { OnMouseDown(At(100, y)); OnMouseMove(At(300, y)); OnMouseUp(At(300, y)); })); }
        /// <summary>
        /// Samples x 200, the middle of a Stroke line, on the pen cache layer; any alpha above zero
        /// counts as ink.
        /// </summary>
        public bool HasInk(int y) { return Color.FromArgb(Pixel(200, y, CaptureCanvasLevel.UIPenCacheCanvas)).A > 0; }
        public int Pixel(int x, int y, CaptureCanvasLevel level = CaptureCanvasLevel.ALLLevel)
        {
            // The snapshot covers only the visible part, so the board row y is shifted by
            // ScrollValue; the snapshot bitmap is disposed after the read.
            return (int)Invoke(new Func<int>(() => { using (var shot = (Bitmap)GetCurVisibleBoardImageMeta(level).srcImg) return shot.GetPixel(x, y - ScrollValue).ToArgb(); }));
        }
        /// <summary>
        /// Flags any invalidation that arrives from another thread than the window's, before
        /// passing it on to the base class.
        /// </summary>
        protected override void OnInvalidated(InvalidateEventArgs e) { if (InvokeRequired) OffThread = true; base.OnInvalidated(e); }
    }

    /// <summary>
    /// Only the end of the board sync matters to the tests; every other session callback is left
    /// empty.
    /// </summary>
    public class Room : ClassSessionListener
    {
        public volatile bool Synced;
        public void OnClassSessionSyncCompleted() { Synced = true; }
        public void OnClassSessionSyncStart() { }
        public void OnClassSessionSyncProgress(int curr, int total) { }
        public void OnClassSessionSyncError() { }
        public void OnClassSessionClassFinished() { }
        public void OnClassSessionError(ClassSessionErrorCode errorCode, int reason) { }
        public void OnClassSessionWarning(ClassSessionWarningCode warningCode, int reason) { }
        public void OnClassSessionDisconnected() { }
        public void OnClassSessionReconnected() { }
        public void OnClassSessionOtherStateChanged(Liveroom.ClientStatus state) { }
        public void OnClassSessionOtherJoinRoom(bool before) { }
        public void OnClassSessionOtherLeaveRoom() { }
        public void OnClassSessionReceiveQuestion(SyncSendQuestion question) { }
        public void OnClassSessionReceiveGif(SyncSendReward gifInfo) { }
        public void OnClassSessionRemoteEnableVideo(bool enable) { }
        public void OnClassSessionRemoteEnableCamera(bool enable) { }
        public void OnClassSessionOtherEnableVideo(bool enable) { }
        public void OnClassSessionOtherEnableCamera(bool enable) { }
        public void OnClassSessionLocalAudioQuality(AudioQuality quality) { }
        public void OnClassSessionRemoteAudioQuality(AudioQuality quality) { }
        public void OnClassSessionOtherAudioQuality(AudioQuality quality) { }
        public void OnClassSessionRefreshRoomState(RoomStatusResult roomState) { }
        public void OnClassSessionWillExpire() { }
        public void OnClassSessionDisconnected(bool isOtherSide, bool isRtcDisconnect) { }
        public void OnClassSessionConnectLost(bool isOtherSide, bool isRtcDisconnect) { }
        public void OnClassSessionReconnected(bool isOtherSide, bool isRtcDisconnect) { }
        public void OnClassSessionNotifyJoinRtcFail() { }
        public void OnClassSessionUpMic(string realname, bool isUpMicSuccess) { }
        public void OnClassSessionDownMic(string realname, bool isDownMicSuccess) { }
        public void OnClassSessionInviteMicResult(string realname, bool isAgree) { }
        public void OnClassSessionJoinRtc() { }
        public void OnClassSessionLeaveRtc() { }
    }
}
