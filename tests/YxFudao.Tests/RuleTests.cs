/*
 * Exercises the client's rules end to end: login and session renewal, booking and leave, the saved
 * user file, the formula painter and its LaTeX, OMML and MathML conversions, downloads, overlays
 * and dialogs, the resource library, the whiteboard answer clicker, Q&A calls, the message hub,
 * page preload, the drawing tools and the classroom core. Every class joins the "backend"
 * collection, so they share one Backend fixture and never run in parallel with each other, which
 * matters because most tests change static state such as Session, Global, the singletons and the
 * font settings. Calls to the programs' APIs come after Session.Login. Any WinForms control is
 * created and driven on Session.Core's thread through Invoke, after Session.InitCore. Private
 * members are reached by reflection, and asynchronous effects are awaited by polling with
 * Ui.Until.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using FenvaTix.Core;
using FenvaTix.Core.ClassCall;
using TalveLix.Component;
using TalveLix.Http;
using TalveLix.Process.Resource;
using WhiteBoardDll;
using Xunit;
using YxFudao_PC;
using YxFudao_PC.ComponentV2.Common;
using YxFudao_PC.Model;
using YxFudao_PC.ProcessV2.ClassTable;
using YxFudao_PC.ProcessV2.OrderClass;
using YxFudao_PC.SynerelApi;
using YxFudao_PC.UtilityHelper;
using YxFudao_PC.VersionController;
using ErrorCode = YxFudao_PC.SynerelApi.ErrorCode;

namespace YxFudao.Tests
{
    // The rules, branches and error paths the jobs rest on, part by part.
    [Collection("backend")]
    public class RuleTests
    {
        /// <summary>
        /// The fixture injected through the constructor; its Student member runs Dialer's static
        /// methods on the student side, while the test itself acts as the teacher.
        /// </summary>
        private readonly Backend backend;
        public RuleTests(Backend backend) { this.backend = backend; }

        // ---- 001: login, session, booking, formula text

        [Fact]
        public void Login_WrongPasswordIsRefusedWithTheCodeTheFormExplains()
        {
            // A refused login returns null and leaves the server's answer code in
            // Global.g_oLoginResponseData, which the next asserts read.
            Assert.Null(Session.Login("teacher2", "wrong", UserType.teacher));
            Assert.Equal(1007, Global.g_oLoginResponseData.code);
            // The code is mapped to the form's text through the LoginResult enum's description, so
            // the code and its message must stay in step.
            Assert.Equal("验证失败，密码不正确!", EnumHelper.GetDescription((LoginResult)Global.g_oLoginResponseData.code, true));
            Assert.Null(Session.Login("teacher1", "teacher123", UserType.student)); // the role chosen on the form must be the account's
            // A role mismatch comes back as 1006, a code distinct from the 1007 for a bad
            // password.
            Assert.Equal(1006, Global.g_oLoginResponseData.code);
        }

        [Fact]
        public void ExpiredSession_TheApiLogsInAgainAndRetries()
        {
            Session.Login("teacher1", "teacher123", UserType.teacher);
            // Overwriting the session cookie with "expired" makes the next request meet a session
            // the server no longer knows.
            BaseHttp.AddCookie("sid", "expired");
            // The call must still end in SUCCESS with real data, so the API has to log in again
            // and repeat the request rather than return the expiry as an error.
            var teacher = TeacherFlatApi.GetBasicInfo();
            Assert.Equal(ErrorCode.SUCCESS, teacher.CurrentErrorType);
            Assert.Equal("王芳", ((BasicInfo_Teacher)teacher.finaleObj).name);

            // The same check on the student's API family, which has its own GetBasicInfo.
            Session.Login("student1", "student123", UserType.student);
            BaseHttp.AddCookie("sid", "expired");
            var student = FudaoBeApi.GetBasicInfo();
            Assert.Equal(ErrorCode.SUCCESS, student.CurrentErrorType);
            Assert.Equal("李明", ((BasicInfo_Be)student.finaleObj).name);
        }

        /// <summary>
        /// TimePeriod bounds and timetable start times are millisecond timestamps, so every
        /// comparison in the booking test goes through this helper.
        /// </summary>
        private static long Ms(DateTime t) { return TimeHelper.convertDateTimeToMilliSecondTimeStamp(t); }

        [Fact]
        public void Booking_OutsideTheTeachersFreePeriodsIsRefused_ALeaveGivesTheLessonBack()
        {
            Session.Login("student1", "student123", UserType.student);
            DateTime night = DateTime.Today.AddDays(6).AddHours(23); // teacher1 teaches until 22:00
            // One 45-minute period, 23:00 to 23:45, is submitted for "1001"; the refusal comes
            // back as ResultCode.Fail with a nonzero MessageCode rather than as an exception.
            var refused = OcProcessManager.Instance.SubmitData("1001", new List<TimePeriod> { new TimePeriod(Ms(night), Ms(night.AddMinutes(45))) });
            Assert.Equal(ResultCode.Fail, refused.Code);
            Assert.NotEqual(0, refused.MessageCode);

            // 15:00 on the same day lies inside the teacher's hours, so this period, 15:00 to
            // 15:45, is accepted.
            DateTime begin = DateTime.Today.AddDays(6).AddHours(15);
            Assert.Equal(ResultCode.Sucess, OcProcessManager.Instance.SubmitData("1001", new List<TimePeriod> { new TimePeriod(Ms(begin), Ms(begin.AddMinutes(45))) }).Code);
            // A function rather than a value, so each call fetches the student's timetable for
            // that whole day again and the test sees it before and after the leave.
            Func<List<TimeTableMeta>> day = () => (List<TimeTableMeta>)OcProcessManager.Instance.GetStudentTimeTable(begin.Date, begin.Date.AddDays(1)).AttachData;
            // Single fails unless exactly one lesson starts at 15:00, so a booking stored twice
            // would also fail the test here.
            TimeTableMeta lesson = day().Single(l => (long)l.startTime == Ms(begin));
            Assert.Equal(ResultCode.Sucess, CtProcessManager.Instance.CancelClass(lesson).Code); // the timetable item's "ask for leave"
            // The timetable is fetched again after the cancel; the lesson must be gone from it.
            Assert.DoesNotContain(day(), l => (long)l.startTime == Ms(begin));
        }

        [Fact]
        public void UserFile_ThePasswordIsKeptOnlyWhenTheUserAskedToRememberIt()
        {
            // FrmLogin and MainForm save the user file at login and logout (Global.SaveInitData)
            bool rem = Global.b_remPwd, auto = Global.b_autoLogin;
            // The three Global values are saved here and put back in the finally block, since the
            // login form reads them and other tests share them.
            string pwd = Global.g_loginPwd;
            string file = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\pelrozo\\User.ini";
            try
            {
                Global.b_remPwd = true; Global.b_autoLogin = false; Global.g_loginPwd = "student123"; // 记住密码
                // SaveUserDataWhenExit writes the settings to the User.ini file; with remember on,
                // the stored password is encrypted and is read back through Utility.Decrypt.
                Global.SaveUserDataWhenExit();
                Assert.Equal("student123", YxFudao_PC.UtilityHelper.Utility.Decrypt(YxFudao_PC.UtilityHelper.Utility.ReadIniData("User", "password", "0", file)));
                Global.b_remPwd = false;
                // With remember off, the same save must leave the password entry empty, not keep
                // the value written a step earlier.
                Global.SaveUserDataWhenExit();
                Assert.Equal("", YxFudao_PC.UtilityHelper.Utility.ReadIniData("User", "password", "0", file));
            }
            finally { Global.b_remPwd = rem; Global.b_autoLogin = auto; Global.g_loginPwd = pwd; }
        }

        [Fact]
        public void Formula_TextThatTheLocalPainterCannotDrawGivesNoPicture()
        {
            // LatexBll is initialised first, as every test that uses LatexBll.textFont does.
            LatexBll.Inital();
            // A right-arrow-over formula after Chinese text, 800 wide: the painter returns null
            // instead of a partial or broken picture.
            Assert.Null(LatexBll.GetImageFromLatexData("向量$\\overrightarrow{AB}$", LatexBll.textFont, 800));
        }

        [Fact]
        public void Formula_AnUnclosedDoubleDollarOrTableStaysText()
        {
            // SplitData is private and static, so it is found by reflection and invoked with the
            // text and the font.
            var split = typeof(LatexBll).GetMethod("SplitData", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic);
            foreach (string text in new[] { "x$$y", "a<table b" })
            {
                var pieces = (List<LatexData>)split.Invoke(null, new object[] { text, LatexBll.textFont });
                // Joining every piece's originval must give back the input exactly, so nothing is
                // dropped or doubled when a marker is left open.
                Assert.Equal(text, string.Concat(pieces.Select(p => p.originval)));
                // An opening "$$" without its closing pair, or "<table" without its end, must not
                // start a formula or table piece.
                Assert.All(pieces, p => Assert.Equal(DataStringType.Text, p.dataType));
            }
        }

        [Fact]
        public void Download_AServerSendingNoContentLength_StillGivesTheFile()
        {
            // courseware pictures come through this download; a chunked answer has no Content-Length
            var server = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
            // Port 0 lets the system choose a free port, which is read back from LocalEndpoint
            // when the URL is built.
            server.Start();
            // A one-shot server: it accepts a single connection, reads the request, answers with a
            // chunked body and closes.
            var answer = System.Threading.Tasks.Task.Run(() =>
            {
                using (var client = server.AcceptTcpClient())
                using (var stream = client.GetStream())
                {
                    var request = new System.IO.StreamReader(stream);
                    // ReadLine gives an empty line at the end of the request headers and null at
                    // the end of the stream, and the loop stops on either.
                    while (!string.IsNullOrEmpty(request.ReadLine())) { }
                    // One chunk of size 5 carrying the 5 bytes "hello", then the zero-size chunk
                    // that ends the body; no Content-Length header is sent.
                    byte[] reply = System.Text.Encoding.ASCII.GetBytes("HTTP/1.1 200 OK\r\nTransfer-Encoding: chunked\r\nConnection: close\r\n\r\n5\r\nhello\r\n0\r\n\r\n");
                    stream.Write(reply, 0, reply.Length);
                }
            });
            int port = ((System.Net.IPEndPoint)server.LocalEndpoint).Port;
            // The stream must hold only the decoded body, "hello", without the chunk sizes around
            // it; 5000 is passed as the timeout.
            using (var file = YxFudao_PC.UtilityHelper.Utility.DownLoadFileToMemoryStream("http://127.0.0.1:" + port + "/page.png", 5000))
            {
                Assert.NotNull(file);
                Assert.Equal("hello", System.Text.Encoding.ASCII.GetString(file.ToArray()));
            }
            // Waiting lets the server task finish writing and closing before the listener is
            // stopped.
            answer.Wait(5000);
            server.Stop();
        }

        [Fact]
        public void QuestionTest_ASecondSubmitOfOneSheetCountsItsRightAnswersOnce()
        {
            // 答题测试's confirm box stays open after 提交, so one sheet can be submitted twice: 10 of 20 right is 50% both times
            var test = (YxFudao_PC.View.VertifyControl)System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(YxFudao_PC.View.VertifyControl));
            // Twenty questions, each answered "A" by the student; the teacher's key is "A" for
            // questions 1 to 10 and "B" for 11 to 20, so 10 of 20 match.
            test.questionMetaList = Enumerable.Range(1, 20).Select(i => new Questions { indexQuestion = i, answers = new List<string> { "A" }, teaAns = new List<string> { i <= 10 ? "A" : "B" } }).ToList();
            // CalculateAccuracy is private, and the control was made without running its
            // constructor, so no window is created; questionMetaList is the only field set.
            var calculate = typeof(YxFudao_PC.View.VertifyControl).GetMethod("CalculateAccuracy", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
            // The first call stands for the first submit and its result is ignored; only the
            // second call's result is checked.
            calculate.Invoke(test, null);
            Assert.Equal(0.5, (double)calculate.Invoke(test, null));
        }

        [Fact]
        public void LoadingOverlay_TwoListsLoadingAtOnce_EachShownOverlayIsClosed()
        {
            // ucResource reloads two lists at once, each list's worker showing and closing the one overlay
            Session.InitCore();
            Control ui = Session.Core; // the domain's one UI thread, as the program's: another message loop would take the X events a scroll on the core's thread waits for
            // Reading Handle forces the form's window to be created on the UI thread, so the
            // overlay has a real owner to show over.
            var host = (Form)ui.Invoke(new Func<Form>(() => { var f = new Form(); var h = f.Handle; return f; }));
            // The barrier releases both threads at once, so both read FrmLoading.Instance at the
            // same moment and the singleton is tested under a race.
            var go = new Barrier(2);
            var other = System.Threading.Tasks.Task.Run(() => { go.SignalAndWait(); return FrmLoading.Instance; });
            go.SignalAndWait();
            FrmLoading first = FrmLoading.Instance;
            Assert.Same(first, other.Result); // both workers ask at once: the overlay one shows is the one the other closes
            // Ui.Until polls the condition, and the assert fails if it does not turn true in time.
            first.ShowLoading(host);
            Assert.True(Ui.Until(() => first.Visible));
            first.CloseLoading(); // one list is done
            // After the close, Instance may hand out a new overlay, which the same list shows for
            // its next load.
            FrmLoading next = FrmLoading.Instance;
            next.ShowLoading(host); // its next load
            Assert.True(Ui.Until(() => next.Visible));
            first.CloseLoading(); // the other list's close, which took the first overlay before it ended
            // Closing through the current Instance must hide the overlay that is showing within
            // 3000 ms, even after the close made through the old reference.
            FrmLoading.Instance.CloseLoading();
            Assert.True(Ui.Until(() => !next.Visible, 3000));
        }

        [Fact]
        public void UploadDialog_AJpegFileIsSubmittedAsAPicture()
        {
            // the upload dialog's picker offers *.jpeg: such a file becomes a picture resource (type 2), as .jpg does
            Session.Login("teacher1", "teacher123", UserType.teacher);
            // A fresh GUID name in Backend.Temp keeps runs from colliding; the extension is
            // ".jpeg", not ".jpg".
            string file = System.IO.Path.Combine(Backend.Temp, Guid.NewGuid() + ".jpeg");
            // A 20 by 10 bitmap saved as JPEG, so the file holds real picture data.
            using (var bmp = new System.Drawing.Bitmap(20, 10)) bmp.Save(file, System.Drawing.Imaging.ImageFormat.Jpeg);
            Session.InitCore();
            Control ui = Session.Core;
            // The dialog is a WinForms control, so it is built, used and disposed inside one
            // Invoke on the core's UI thread.
            var type = (int)ui.Invoke(new Func<int>(() =>
            {
                using (var dialog = new YxFudao_PC.View.MultiInfoEdition(YxFudao_PC.View.ResourceMain.OpResourceForm.Preview))
                {
                    // Adds the file under the display name "photo.jpeg", as picking it in the
                    // dialog would.
                    dialog.SetMultiInfoListName(file, "photo.jpeg");
                    // multiInfoList is a private field of the dialog and is read by reflection.
                    var list = (YxFudao_PC.View.MultiInfoList)typeof(YxFudao_PC.View.MultiInfoEdition).GetField("multiInfoList", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(dialog);
                    // Single makes sure exactly one item was added before its type is read.
                    return list.itemlist.Single().type;
                }
            }));
            Assert.Equal(2, type);
        }

        [Fact]
        public void QuestionPanel_AnotherAnswerThatFailsToLoad_ShowsTheFailureText()
        {
            // the question panel's 换一个答案: the worker fetching the other answer's picture fails (e.g. no network)
            Session.InitCore();
            Control ui = Session.Core;
            var text = (string)ui.Invoke(new Func<string>(() =>
            {
                using (var panel = new YxFudao_PC.View.LessonImgDetailItemControl())
                {
                    var flags = System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic;
                    // Completion arguments as a BackgroundWorker gives them when its work threw:
                    // no result, a WebException as the error, not cancelled.
                    var failed = new System.ComponentModel.RunWorkerCompletedEventArgs(null, new System.Net.WebException("no network"), false);
                    // The private completion handler is called directly, with a null sender, as
                    // the worker would call it.
                    typeof(YxFudao_PC.View.LessonImgDetailItemControl).GetMethod("bg_RunWorkerCompleted", flags).Invoke(panel, new object[] { null, failed });
                    // The label that shows the text of the question is private, so its text is
                    // read by reflection.
                    return ((Label)typeof(YxFudao_PC.View.LessonImgDetailItemControl).GetField("lbl_Body", flags).GetValue(panel)).Text;
                }
            }));
            Assert.Equal("题目图片加载失败!", text);
        }

        [Fact]
        public void UpgradeDialog_CloseWhileDownloading_KeepsTheDialog_AfterTheDownloadItCloses()
        {
            // the class table's upgrade dialog: 立即升级 starts the download; closing then only warns, until the download ends
            Session.InitCore();
            Control ui = Session.Core;
            var closed = (bool[])ui.Invoke(new Func<bool[]>(() =>
            {
                var dialog = new YxFudao_PC.View.FrmUpgrade();
                var flags = System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic;
                // Calls the private close button handler, as a click on it would.
                Action close = () => typeof(YxFudao_PC.View.FrmUpgrade).GetMethod("bt_closeApp_Click", flags).Invoke(dialog, new object[] { null, EventArgs.Empty });
                dialog.Show();
                // Starts the download state that the close button checks.
                dialog.UpgradeImmediately();
                close();
                // Records whether the first close removed the dialog, by disposing or by hiding
                // it.
                bool duringDownload = dialog.IsDisposed || !dialog.Visible;
                // Marks the download as ended, after which the same close must go through.
                dialog.OnUpgradeFinish();
                close();
                return new[] { duringDownload, dialog.IsDisposed || !dialog.Visible };
            }));
            // The close made during the download must have kept the dialog open.
            Assert.False(closed[0]);
            Assert.True(closed[1]);
        }

        [Fact]
        public void FormulaTable_UpperCaseCellsAndASpanInTheSecondColumnKeepEachCellInItsColumn()
        {
            LatexBll.Inital();
            // mTdMetaDic is private and maps each row index to that row's list of cell entries.
            Func<TableLatexData, Dictionary<int, List<TableTDMeta>>> rows = t => (Dictionary<int, List<TableTDMeta>>)typeof(TableLatexData)
                .GetField("mTdMetaDic", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(t);
            // Upper-case TR and TD tags must parse as the lower-case ones do, giving "a" in row 0,
            // cell 0.
            Assert.Equal("a", rows(new TableLatexData("<table><TR><TD>a</TD></TR></table>"))[0][0].originval);
            // Row 0 holds "a" and "b", which spans two rows, while row 1 holds only "c", so "b"
            // covers column 1 of row 1 as well.
            var table = rows(new TableLatexData("<table><tr><td>a</td><td rowspan=\"2\">b</td></tr><tr><td>c</td></tr></table>"));
            Assert.Equal(new[] { "c", "" }, table[1].Select(c => c.originval)); // the second row's own cell stays first, under "a"
        }

        [Fact]
        public void Courseware_ShownAgainFromItsKeptPages_ItsStagesStillLeadToThePages()
        {
            // a downloaded courseware keeps its pages and stage structs; showing it again rebuilds the stage map, and clearing it forgets the disposed pages
            var page = new LessonImgMeta { id = "p1" };
            // The stage "s1" lists the very page object that the item's page list holds, so a
            // lookup by page can find its stage.
            var item = new LessonImgShowItem { imgMetaList = new List<LessonImgMeta> { page }, AttachData = new List<CoursewareStruct> { new CoursewareStruct { Id = "s1", AttachData = new List<LessonImgMeta> { page } } } };
            var presenter = new YxFudao_PC.View.CoursewarePresenter2();
            presenter.SetCoursewareInfo(item, null);
            // Setting the same item a second time stands for showing the courseware again from its
            // kept pages; the stage map must be rebuilt, not lost.
            presenter.SetCoursewareInfo(item, null);
            // The page must still lead to its stage after the second show.
            Assert.Equal("s1", presenter.GetLinkByImgMeta(page));
            presenter.ClearAll();
            // After ClearAll the stage link gives nothing back, so no disposed page stays
            // reachable.
            Assert.Null(presenter.GetDataByLink("s1"));
        }

        [Fact]
        public void ChatImages_TwoSentInOneSecondGetTheirOwnLinks_AMissingFileGetsNone()
        {
            Session.Login("student1", "student123", UserType.student);
            // One small PNG saved under a fresh name; the link and message strings start empty and
            // are filled by reference.
            string file = System.IO.Path.Combine(Backend.Temp, Guid.NewGuid() + ".png"), first = "", second = "", msg = "";
            using (var picture = new System.Drawing.Bitmap(20, 20)) picture.Save(file, System.Drawing.Imaging.ImageFormat.Png);
            // msg is passed as the assertion message, so a failed upload shows the reason it
            // returned.
            Assert.True(KsManagerBll.UploadImageAndGetUrl(file, ref first, ref msg), msg);
            // The same file is sent again at once, within the same second as the first upload.
            Assert.True(KsManagerBll.UploadImageAndGetUrl(file, ref second, ref msg), msg);
            Assert.NotEqual(first, second); // the second upload must not replace the first one's picture
            // A missing file must make the call return false, and no link is made.
            Assert.False(KsManagerBll.UploadImageAndGetUrl(file + ".missing", ref first, ref msg)); // nothing sent, so no link
        }

        // ---- 002: LaTeX to MathML, the first step of every formula picture

        [Fact]
        public void Latex_ConvertsToTheMathMLTreeItsLayoutDraws()
        {
            // Whitespace between tags is removed so the expected markup can be written on one
            // line.
            Func<string, string> mathml = latex => Regex.Replace(new quaberia.MathMLFormula().convertLatexToMathML(latex), @">\s+<", "><");
            Assert.Contains("<msqrt><mfrac><mi>a</mi><mi>b</mi></mfrac></msqrt>", mathml("$\\sqrt{\\frac{a}{b}}$")); // a fraction inside a root stays there
            Assert.Contains("<mroot><mi>x</mi><mn>3</mn></mroot>", mathml("$\\sqrt[3]{x}$"));
            // Letters become mi and digits mn; the braces of the exponent and the index disappear
            // into msup and msub.
            Assert.Contains("<msup><mi>x</mi><mn>2</mn></msup><mo>+</mo><msub><mi>y</mi><mn>1</mn></msub>", mathml("$x^{2}+y_{1}$"));
            Assert.Contains("<mtext>area is&nbsp;</mtext><mi>π</mi>", mathml("$\\text{area is } \\pi$")); // text keeps its space before a formula
            // The \leq command must come out as the ≤ operator, not as text.
            Assert.Contains("<mo>≤</mo>", mathml("$a\\leq b$"));
        }

        [Fact]
        public void Formula_FourFrameSpacingsGoToTopBottomLeftRight()
        {
            // framespacing "top bottom left right" sets the table box's insets: left 30, right 40, top 1, bottom 2
            var settings = new quaberia.FormulaSettings(); var options = new quaberia.StyleContext(); options.nJ(settings);
            // Parsed with the same settings and style context that the Layout helper uses; the
            // insets are read without a LayOut call.
            quaberia.LayoutBox box = quaberia.BoxFactory.CreateBox(quaberia.MathMLTranslator.Parse("<math><mtable framespacing=\"1px 2px 30px 40px\"><mtr><mtd><mi>x</mi></mtd></mtr></mtable></math>", settings, options), null);
            while (!(box is quaberia.MTableBox)) box = (quaberia.LayoutBox)box.GetLayout().zT().@get(0);
            Assert.Equal(new[] { 30, 40, 1, 2 }, new[] { box.InsetLeft(), box.InsetRight(), box.InsetTop(), box.InsetBottom() });
        }

        [Fact]
        public void Formula_WrittenBackAsMathML_ABracketInAnAttributeStaysInsideIt()
        {
            // a style holding '>' and angle fences read from "&lt;" and "&gt;" are escaped, so the written markup parses again
            var settings = new quaberia.FormulaSettings();
            // The parsed formula is written back as MathML text.
            string mathml = quaberia.MathMLWriter.Write(quaberia.MathMLTranslator.Parse("<math><mfenced open=\"&lt;\" close=\"&gt;\"><mi style='content:\"x>y\"'>x</mi></mfenced></math>", settings), null, false);
            // The double quotes in the style become &quot; and the '>' becomes &gt;, so the
            // attribute value still ends where it should.
            Assert.Contains("style=\"content:&quot;x&gt;y&quot;\"", mathml);
            Assert.Contains("open=\"&lt;\" close=\"&gt;\"", mathml);
            // The written markup must parse again, which fails if a bracket or quote inside a
            // value is left unescaped.
            Assert.NotNull(quaberia.MathMLTranslator.Parse(mathml, settings));
        }

        // ---- 003: the resource library's marks, pins and deletes

        [Fact]
        public void Resources_MarkPinAndDeleteShowInTheLists()
        {
            // The resource calls need a teacher's session.
            Session.Login("teacher1", "teacher123", UserType.teacher);
            Func<List<ResItemData>> images = () => (List<ResItemData>)ResProcessManager.Instance.GetImageList(50).AttachData;
            Func<List<ResItemData>> marks = () => (List<ResItemData>)ResProcessManager.Instance.GetMarkList(50).AttachData;
            // R2 is taken from the image list; the same object is then passed to every change.
            ResItemData r2 = images().Single(r => r.id == "R2");
            Assert.DoesNotContain(marks(), r => r.id == "R2");
            // Changing the mark state also updates R2's TeacherResource in place, which the next
            // line checks on the object already held.
            Assert.Equal(ResultCode.Sucess, ResProcessManager.Instance.ChangeMarkState(r2).Code);
            Assert.True(((TeacherResource)r2.realResObj).isFavorite);
            Assert.Contains(marks(), r => r.id == "R2");
            Assert.Equal(ResultCode.Sucess, ResProcessManager.Instance.ChangeTopState(r2).Code); // R2 was pinned: now it is not
            // The pin state is checked on a freshly fetched list, so the server's answer is what
            // counts here.
            Assert.False(((TeacherResource)images().Single(r => r.id == "R2").realResObj).isTop);
            Assert.Equal(ResultCode.Sucess, ResProcessManager.Instance.DeleteResItem(r2).Code);
            // After the delete, a fresh image list no longer holds R2.
            Assert.DoesNotContain(images(), r => r.id == "R2");
        }

        // ---- 004: the classroom kit's answer clicker

        private class Clicker : UIMessageHandler
        {
            /// <summary>
            /// Handlers may run on another thread, so each add locks the list; the test reads Count
            /// while polling.
            /// </summary>
            public readonly List<string> Got = new List<string>();
            public Clicker()
            {
                // The student side's data is an object array; its first element is recorded, which
                // is "True" for a question with more than one answer.
                AppendEvent("QuestionStudentRecive", d => { lock (Got) Got.Add("student:" + ((object[])d)[0]); });
                // The teacher side's data is recorded whole, so its judgement text can be
                // searched.
                AppendEvent("QuestionTeacherJudgeStudentAnswer", d => { lock (Got) Got.Add("teacher:" + d); });
            }
        }

        [Fact]
        public void AnswerClicker_QuestionsAndAnswersGoToTheRightSide()
        {
            var clicker = new Clicker();
            // The board is a single shared instance; Global.utype decides which side handles each
            // question.
            var board = CaldeTix.Process.WhiteBoard.WhiteBoardManager.GetInstance();
            try
            {
                Global.utype = UserType.student;
                board.OnReciveQuestion(new SyncSendQuestion { questionId = "q0", options = "", answers = "" }); // the multiple-choice init: no dialog
                // Two answers, "A,C", make this a multiple-choice question.
                board.OnReciveQuestion(new SyncSendQuestion { questionId = "q1", options = "A,B,C,D", answers = "A,C" });
                Global.utype = UserType.teacher;
                // As the teacher, the student's answer "A" against the key "A,C" must be judged
                // wrong.
                board.OnReciveQuestion(new SyncSendQuestion { questionId = "q1", options = "A,B,C,D", answers = "A,C", stuanswers = "A" });
                Assert.True(Ui.Until(() => clicker.Got.Count == 2));
                // The extra wait lets any late message arrive, so the count check below would
                // catch a third message, for example from the empty q0.
                Thread.Sleep(200);
                Assert.Equal("student:True", clicker.Got[0]); // two answers: multiple choice
                Assert.Contains("学生作答错误", clicker.Got[1]);
                Assert.Equal(2, clicker.Got.Count);
            }
            finally { UIMessageDisptcher.Instance.UnRegisterMessageHandler(clicker); }
        }

        // ---- 005-007: the core's Q&A call outcomes

        private class Ringing : OnReceiveDialListener
        {
            /// <summary>
            /// Written by the core's thread when a dial rings and read by the test's polling, hence
            /// volatile.
            /// </summary>
            public volatile string Student;
            public void OnReceiveDial(string student, QAContent content) { Student = student; }
        }

        // The student's Q&A list dials and waits for the outcome: the class call's failure code, or "joined".
        public static class Dialer
        {
            /// <summary>
            /// Set by the call's callbacks on another thread and read by Outcome, hence volatile.
            /// </summary>
            private static volatile string outcome;
            /// <summary>
            /// Both methods take and return object so backend.Student.Run can take them as
            /// delegates, the teacher's name being passed in as the argument.
            /// </summary>
            public static object Dial(object teacher)
            {
                Session.Login("student1", "student123", UserType.student);
                Session.StartCore();
                // Cleared before each dial, so Outcome cannot return the previous call's result.
                outcome = null;
                // Success writes "joined"; failure writes the numeric code as text, which the test
                // compares with an int cast of ClassCallStartErrorCode.
                ClassVersionManager.Instance.CreateDail((string)teacher, null, () => outcome = "joined", (code, reason) => outcome = code.ToString());
                return null;
            }
            /// <summary>
            /// Waits for a callback to set outcome, then returns it.
            /// </summary>
            public static object Outcome(object _) { Ui.Until(() => outcome != null); return outcome; }
        }

        [Fact]
        public void QACall_RefusedByTheTeacher_OrToABusyOrOfflineTeacher_FailsWithItsReason()
        {
            Session.Login("teacher1", "teacher123", UserType.teacher);
            var ringing = new Ringing();
            // The teacher's core is started with the listener, so incoming dials reach Ringing.
            Session.StartCore(ringing);
            try
            {
                backend.Student.Run(Dialer.Dial, "teacher1");
                // The dial must ring at the teacher with the student's name before it is answered.
                Assert.True(Ui.Until(() => ringing.Student == "student1"));
                // MainForm: the answer window is closed without answering
                ClassVersionManager.Instance.CreateReciveDail(ringing.Student, new QAContent(), null, null, null);
                // Refusing the ringing dial must end the student's call with CALLER_USER_REFUSED.
                ClassVersionManager.Instance.RefuseDail();
                Assert.Equal(((int)ClassCallStartErrorCode.CALLER_USER_REFUSED).ToString(), backend.Student.Run(Dialer.Outcome));

                Classroom.Enter(); // in a lesson: the Q&A check refuses before any ringing
                try
                {
                    backend.Student.Run(Dialer.Dial, "teacher1");
                    Assert.Equal(((int)ClassCallStartErrorCode.QA_SESSION_CONFLICT).ToString(), backend.Student.Run(Dialer.Outcome));
                }
                finally { Classroom.Leave(); }

                backend.Student.Run(Dialer.Dial, "teacher2"); // not signed in: the invitation finds no peer
                Assert.Equal(((int)ClassCallStartErrorCode.CALLER_USER_NOT_RESPONDING).ToString(), backend.Student.Run(Dialer.Outcome));
            }
            finally { LorroRo.RemoveOnReceiveDialListener(ringing); }
        }
    }

    // ---- 002: the formula renderer's layout (bar, right-to-left spans, line breaks)
    [Collection("backend")]
    public class FormulaLayoutTests
    {
        // Lays a MathML formula out as MathMLFormula.drawFormula does, with the fonts JobTests uses (loaded once per run).
        private static quaberia.LayoutBox Layout(string mathml)
        {
            // The font folder is built once under Backend.Temp and reused by later calls; it holds
            // one family, "dejavu", as the default and with symbol search in every font.
            string dir = System.IO.Path.Combine(Backend.Temp, "mathfont-a"), family = System.IO.Path.Combine(dir, "fonts", "dejavu");
            if (!System.IO.Directory.Exists(family))
            {
                System.IO.Directory.CreateDirectory(family);
                System.IO.File.WriteAllText(System.IO.Path.Combine(dir, "fonts", "fonts.properties"), "availableFontFamilies=dejavu\ndefaultFontFamily=dejavu\nsearchSymbolInAllFonts=true\nfont.dejavu.urlFolder=dejavu\n");
                System.IO.File.WriteAllText(System.IO.Path.Combine(family, "descriptor.properties"), "load_order=normal\nnormal=DejaVuSerif.ttf|41|DejaVu Serif;0:20-7E;\n");
                // Copies DejaVu Serif from the system font folder, so the test needs that file
                // installed at this path.
                System.IO.File.Copy("/usr/share/fonts/truetype/dejavu/DejaVuSerif.ttf", System.IO.Path.Combine(family, "DejaVuSerif.ttf"));
            }
            // The library is pointed at the folder on every call, whether or not it was just
            // built.
            quaberia.controls.MathMLFormulaControl.setFolderUrlForFonts(System.IO.Path.Combine(dir, "fonts"));
            var settings = new quaberia.FormulaSettings(); var options = new quaberia.StyleContext(); options.nJ(settings);
            quaberia.MathMLElement root = quaberia.MathMLTranslator.Parse(mathml, settings, options);
            quaberia.FontLoader.UR(root);
            quaberia.LayoutBox box = quaberia.BoxFactory.CreateBox(root, null);
            // LayOut computes the sizes and positions the tests compare.
            box.LayOut();
            return box;
        }

        // The text of every text box, in box order: what the lines show.
        private static string Text(quaberia.LayoutBox box)
        {
            string text = box is quaberia.TextContentBox ? box.GetText() : "";
            // Each entry in the box's layout list is visited in order and its text is appended, so
            // nested boxes read left to right as laid out.
            for (int i = 0; i < box.GetLayout().zT().size(); i++) text += Text((quaberia.LayoutBox)box.GetLayout().zT().@get(i));
            return text;
        }

        [Fact]
        public void Latex_BarIsDrawnOverItsLetter()
        {
            string mathml = Regex.Replace(new quaberia.MathMLFormula().convertLatexToMathML("$\\bar{x}$"), @">\s+<", "><");
            Assert.Contains("<mover><mi>x</mi><mo accent='true'>&oline;</mo></mover>", mathml); // not the text "\latexHardcodedbar" before x
        }

        [Fact]
        public void Table_RightToLeft_ACellSpanningTheFirstTwoColumnsCoversBoth()
        {
            // Right to left: row 0 has one 30px cell spanning two columns; row 1 has two 10px
            // cells.
            quaberia.LayoutBox table = Layout("<math dir=\"rtl\"><mtable><mtr><mtd columnspan=\"2\"><mspace width=\"30px\" height=\"10px\"/></mtd></mtr>"
                + "<mtr><mtd><mspace width=\"10px\" height=\"10px\"/></mtd><mtd><mspace width=\"10px\" height=\"10px\"/></mtd></mtr></mtable></math>");
            while (!(table is quaberia.MTableBox)) table = (quaberia.LayoutBox)table.GetLayout().zT().@get(0);
            // Picks a cell by its row's index in the table and then its own index in that row.
            Func<int, int, quaberia.LayoutBox> cell = (row, column) => (quaberia.LayoutBox)((quaberia.LayoutBox)table.GetLayout().zT().@get(row)).GetLayout().zT().@get(column);
            Assert.Equal(cell(1, 1).CU(), cell(0, 0).CU()); // right to left: the second column is on the left
            // Row 1's column 0 and the span must end at the same place, so with the previous check
            // the span covers both columns.
            Assert.Equal(cell(1, 0).CU() + cell(1, 0).Ou(), cell(0, 0).CU() + cell(0, 0).Ou());
        }

        [Fact]
        public void LineBreak_AQuotedWordTooLongToCut_KeepsItsTextOnTheLine()
        {
            // "ab " is the only cut and lies before the break point, so the text stays whole and only the closing quote moves on
            Assert.Equal("\"ab cdefghijklmnopqrstuvwxyz\"", Text(Layout("<math maxwidth=\"150px\"><ms>ab cdefghijklmnopqrstuvwxyz</ms></math>")));
        }

        [Fact]
        public void LineBreak_AfterATextTooLongToCut_TheFollowingItemsAppearOnce()
        {
            // The long text, then x and y once each: the items after an uncuttable text must not
            // be repeated on the next line.
            Assert.Equal("ab cdefghijklmnopqrstuvwxyzxy", Text(Layout("<math maxwidth=\"150px\"><mtext>ab cdefghijklmnopqrstuvwxyz</mtext><mi>x</mi><mi>y</mi></math>")));
        }
    }

    // ---- 002: the formula library's conversions and lookups (arrays, OMML namespaces, maction, font lookup)
    [Collection("backend")]
    public class FormulaConversionTests
    {
        // a hang shows as a failure, not as a test run that never ends
        private static T Within<T>(Func<T> work)
        {
            // The work runs on a pool thread so the test can stop waiting on it.
            var task = System.Threading.Tasks.Task.Run(work);
            // After 10 000 ms without a result the test fails instead of hanging the run.
            Assert.True(task.Wait(10000), "no result after 10 s");
            return task.Result;
        }

        [Fact]
        public void Formula_ArraysKeepTheirColumnSpecs()
        {
            // "&&" writes an empty middle cell: the cell after it is the third column, right-aligned
            Assert.Contains("<mtd></mtd><mtd columnalign='right'><mi>c</mi>", Regex.Replace(new quaberia.MathMLFormula().convertLatexToMathML("$\\begin{array}{lcr}a&&c\\end{array}$"), @">\s+<", "><"));
            // MathML to LaTeX: an array's first group is its column spec, so one must be written
            Assert.Equal("\\begin{array}{c}a \\\\ b\\end{array}", quaberia.ZJ.vL("<math><mfrac linethickness=\"0\"><mi>a</mi><mi>b</mi></mfrac></math>"));
            // A table of one row writes its cells joined by " & " inside an array with a column
            // spec.
            Assert.Equal("\\begin{array}{c}a & b\\end{array}", quaberia.ZJ.vL("<math><mtable><mtr><mtd><mi>a</mi></mtd><mtd><mi>b</mi></mtd></mtr></mtable></math>"));
        }

        [Fact]
        public void Omml_AnyNamespaceDeclarationIsRemoved()
        {
            // The conversion runs through Within and all whitespace is removed before comparing.
            Func<string, string> mathml = omml => Regex.Replace(Within(() => quaberia.OmmlConverter.DQ(omml)), @"\s+", "");
            // An arbitrary URI as the m namespace must give the same result as the Office math
            // namespace on the next line.
            Assert.Equal("<mathmathvariant='italic'><mi>x</mi></math>", mathml("<m:oMath xmlns:m=\"urn:m\"><m:r><m:t>x</m:t></m:r></m:oMath>"));
            Assert.Equal("<mathmathvariant='italic'><mi>x</mi></math>", mathml("<m:oMath xmlns:m=\"http://schemas.openxmlformats.org/officeDocument/2006/math\"><m:r><m:t>x</m:t></m:r></m:oMath>"));
            Assert.Equal("<oMath><r><t>x y</t></r></oMath>", quaberia.VJ.yK("<m:oMath xmlns:m=\"urn:m\"><m:r xmlns:w=\"http://w\"><m:t>x y</m:t></m:r></m:oMath>"));
            Assert.Equal("<r><t href=\"http://b\">x</t></r>", quaberia.VJ.yK("<m:r><m:t href=\"http://b\">x</m:t></m:r>")); // a colon in a value is no prefix
        }

        [Fact]
        public void Formula_ActionWithoutActionTypeIsLaidOut()
        {
            var settings = new quaberia.FormulaSettings(); var options = new quaberia.StyleContext(); options.nJ(settings);
            // An maction without an actiontype attribute, followed by a parenthesised y.
            quaberia.LayoutBox box = quaberia.BoxFactory.CreateBox(quaberia.MathMLTranslator.Parse("<math><mrow><maction><mi>x</mi></maction><mo>(</mo><mi>y</mi><mo>)</mo></mrow></math>", settings, options), null);
            box.LayOut(); // the action shows no child: nothing to lay out, nothing to throw
        }

        [Fact]
        public void Font_LookupOfAMissingBoldItalicCharacterEnds()
        {
            // a family without the character: the lookup steps bold-italic, bold, normal, then the (empty) fallback list
            string family = quaberia.FontFamilies.CS(), fallback = quaberia.FontFamilies.AS(); bool searchAll = quaberia.FontFamilies.ES();
            // A family named "quaberia-test-empty" with an empty list, so it holds no character at
            // all.
            var empty = new quaberia.FontFamilyConfig(); empty.GS("quaberia-test-empty"); empty.PS(new quaberia.JavaArrayList());
            quaberia.FontFamilies.zS(empty);
            // The settings are static and shared, so the previous values were read first and are
            // put back in finally.
            quaberia.FontFamilies.DS("quaberia-test-empty"); quaberia.FontFamilies.BS(""); quaberia.FontFamilies.FS(true);
            // Within turns a lookup that loops forever into a failure after 10 s; the expected
            // result is null.
            try { Assert.Null(Within(() => quaberia.FontFamilies.tS("quaberia-test-empty", "bold-italic", "a"))); }
            finally { quaberia.FontFamilies.DS(family); quaberia.FontFamilies.BS(fallback); quaberia.FontFamilies.FS(searchAll); }
        }
    }

    // The message hub that the classroom's panels talk through, and the page preload of the courseware
    // opened in class.
    [Collection("backend")]
    public class MessageHubAndPagePreloadTests
    {
        private class Once : IUIMessageHandler
        {
            /// <summary>
            /// Incremented with Interlocked because the hub may call HandleMessage on another
            /// thread.
            /// </summary>
            public int Got;
            private readonly bool leaves;
            public Once(bool leaves) { this.leaves = leaves; }
            public bool IsInterestEvent(string eventname) { return eventname == "HubTest_Once"; }
            /// <summary>
            /// The hash code in the name keeps two instances apart in the hub.
            /// </summary>
            public string GetHandlerName() { return "HubTest_" + GetHashCode(); }
            public void HandleMessage(string eventname, object data = null, CallBackDlg callback = null)
            {
                Interlocked.Increment(ref Got);
                if (leaves) UIMessageDisptcher.Instance.UnRegisterMessageHandler(this); // a one-shot listener
            }
        }

        [Fact]
        public void MessageHub_AHandlerLeavingInsideItsHandler_TheNextHandlerStillGetsTheMessage()
        {
            // Only the first handler leaves during its call; they are registered in the order
            // first, next.
            var first = new Once(true);
            var next = new Once(false);
            UIMessageDisptcher.Instance.RegisterMessageHandler(first);
            UIMessageDisptcher.Instance.RegisterMessageHandler(next);
            try
            {
                UIMessageDisptcher.Instance.PushMessage("HubTest_Once", 1);
                Assert.True(Ui.Until(() => first.Got == 1, 3000));
                // The next handler must still get the message although the first removed itself
                // while the hub was dispatching it.
                Assert.True(Ui.Until(() => next.Got == 1, 3000));
            }
            finally
            {
                // Both are unregistered in finally, so a failed test leaves no handler behind for
                // other tests.
                UIMessageDisptcher.Instance.UnRegisterMessageHandler(first);
                UIMessageDisptcher.Instance.UnRegisterMessageHandler(next);
            }
        }

        [Fact]
        public void PagePreload_ACoursewareOpenedWhileAnotherIsLoading_TheFirstOnesPagesStillFinish()
        {
            // a slow image server: the first request gets no answer, later ones are closed at once
            var server = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
            server.Start();
            var held = new List<System.Net.Sockets.TcpClient>();
            // The accept loop ends when server.Stop makes AcceptTcpClient throw, which the empty
            // catch absorbs.
            new Thread(() =>
            {
                try
                {
                    while (true)
                    {
                        var c = server.AcceptTcpClient();
                        // Only the first connection is kept and never answered; every later one is
                        // closed at once.
                        lock (held) { if (held.Count == 0) held.Add(c); else c.Close(); }
                    }
                }
                catch (Exception) { }
            }) { IsBackground = true }.Start();
            // Each page gets its URL and a fresh temp file path as its local save path.
            Func<string, LessonImgMeta> page = url => new LessonImgMeta { m_sUrl = url, m_sLocalSaveFullPath = System.IO.Path.Combine(System.IO.Path.GetTempPath(), Guid.NewGuid() + ".jpg") };
            try
            {
                var first = page("http://127.0.0.1:" + ((System.Net.IPEndPoint)server.LocalEndpoint).Port + "/1.jpg");
                // A fresh GUID key for each preload, so the two coursewares do not share one.
                ResProcessManager.Instance.StartDownloadMetaImage(Guid.NewGuid().ToString(), new List<LessonImgMeta> { first });
                Assert.True(Ui.Until(() => { lock (held) return held.Count == 1; }, 5000)); // its page is loading
                var second = page(""); // opened with reset, as the classroom's resource list does
                // The true argument asks for the reset the classroom's resource list uses.
                ResProcessManager.Instance.StartDownloadMetaImage(Guid.NewGuid().ToString(), new List<LessonImgMeta> { second }, true);
                // The second page must finish although the first one's request is still held.
                Assert.True(Ui.Until(() => second.CacheimageState == 3, 5000));
                Assert.True(Ui.Until(() => first.CacheimageState >= 2, 5000)); // loaded again: 3, the server gives nothing now
            }
            finally
            {
                server.Stop();
                // Closing the held connection ends the first page's request as well.
                lock (held) held.ForEach(c => c.Close());
            }
        }
    }

    // The classroom tool layer (004 DrawBoardTools): its right panel and the screenshot selection.
    [Collection("backend")]
    public class DrawBoardToolTests
    {
        [Fact]
        public void RightPanel_ATeachersResourcePanelHidesWhenThePreviewCloses()
        {
            // a teacher's page turn opens the panel on "资源" (DocPreviewPage), though only students have that board
            UserType was = Global.utype;
            // The role is saved and set to teacher, and restored in finally.
            Global.utype = UserType.teacher;
            var panel = new CaldeTix.Component.DrawBoardTools.DrawBoardRightContainer();
            try
            {
                // The panel starts visible, on the "资源" board that a page turn selects.
                panel.Visible = true;
                panel.SelectBoard("资源");
                // The preview-close message must hide the panel for a teacher.
                panel.HandleMessage("DocPreviewInfo");
                Assert.False(panel.Visible);
            }
            finally { UIMessageDisptcher.Instance.UnRegisterMessageHandler(panel); panel.Dispose(); Global.utype = was; }
        }

        private class Shot : CaldeTix.Component.DrawBoardTools.ScreenShotForm
        {
            /// <summary>
            /// A 400 by 300 image in dockboard mode; OnLoad is called directly so the selection is
            /// set up without showing the form.
            /// </summary>
            public Shot() : base(new System.Drawing.Bitmap(400, 300), false, CaldeTix.Component.DrawBoardTools.ScreenShotType.dockboard) { OnLoad(EventArgs.Empty); }
            /// <summary>
            /// Raises hover, press, move and release in that order, as a real drag on the
            /// selection's handle would.
            /// </summary>
            public void Drag(int x, int y, int toX, int toY)
            {
                OnMouseMove(new MouseEventArgs(MouseButtons.None, 0, x, y, 0)); // the hover picks the handle
                OnMouseDown(new MouseEventArgs(MouseButtons.Left, 1, x, y, 0));
                OnMouseMove(new MouseEventArgs(MouseButtons.Left, 0, toX, toY, 0));
                OnMouseUp(new MouseEventArgs(MouseButtons.Left, 1, toX, toY, 0));
            }
        }

        [Fact]
        public void Screenshot_DraggingTheRightEdgeOntoTheLeftEdge_StillConfirms()
        {
            using (var shot = new Shot()) // selection (100,75,200,150): its right edge handle is at (298,150)
            {
                // Drags the right edge from x 298 to x 100, the left edge's x, keeping y at 150.
                shot.Drag(298, 150, 100, 150);
                // The confirm handler is private and is called by reflection with null sender and
                // arguments.
                typeof(CaldeTix.Component.DrawBoardTools.ScreenShotForm).GetMethod("btnConfirm_MouseClick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                    .Invoke(shot, new object[] { null, null });
                Assert.Equal(DialogResult.OK, shot.DialogResult);
                // Confirming must still give OK and a clip image with positive width and height.
                Assert.True(shot.ClipImg.Width > 0 && shot.ClipImg.Height > 0);
            }
        }
    }

    // ---- 005-006: the classroom core (QoS reporter, teacher's cover)
    [Collection("backend")]
    public class ClassroomCoreTests
    {
        private readonly Backend backend;
        public ClassroomCoreTests(Backend backend) { this.backend = backend; }

        private class Uploads : FenvaTix.Core.IFileUploader
        {
            /// <summary>
            /// Counts UploadRTCLog calls, which the test polls from its own thread.
            /// </summary>
            public volatile int Logs;
            public string Upload(string filePath, string fileName) { return ""; }
            public void UploadRTCLog(string data) { Logs++; }
        }

        [Fact]
        public void QosReport_UploadsOnlyOnceOpened()
        {
            // the session makes its reporter when it is made; one closed without being opened sends nothing
            var unopened = new Uploads();
            // Made and closed without Open; the 300 ms wait gives any reporter work time to run.
            new FenvaTix.Core.Classroom.QosReport.QosReportImpl(50, 1, "teacher1", unopened).Close();
            Thread.Sleep(300);
            Assert.Equal(0, unopened.Logs);
            var opened = new Uploads();
            var report = new FenvaTix.Core.Classroom.QosReport.QosReportImpl(50, 1, "teacher1", opened);
            report.Open();
            // After Open, at least one log must be uploaded.
            Assert.True(Ui.Until(() => opened.Logs > 0));
            report.Close();
        }

        private class CoverWithoutAddress : FenvaTix.Core.Classroom.FrontCoverProvider
        {
            /// <summary>
            /// The provider draws a 96 by 72 cover but gives it no URL.
            /// </summary>
            public System.Drawing.Image OnClassSessionGetFrontCover() { return new System.Drawing.Bitmap(96, 72); }
            public string OnClassSessionGetFrontCoverURL(System.Drawing.Image image) { return null; }
        }

        [Fact]
        public void Classroom_TeachersCoverGetsNoAddress_TheBoardStillSyncs()
        {
            // The order matters: login, then the core, then entering the lesson.
            Session.Login("teacher1", "teacher123", UserType.teacher);
            Session.StartCore();
            Classroom.Enter();
            try
            {
                var flags = System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic;
                var lesson = (FenvaTix.Core.Classroom.ClassSessionImplV2)Classroom.Lesson;
                // classCache is a private field of the session, read by reflection.
                var cache = (FenvaTix.Core.Classroom.ClassCache)typeof(FenvaTix.Core.Classroom.ClassSessionImplV2).GetField("classCache", flags).GetValue(lesson);
                cache.SetDrewFrontCover(false); // a room whose cover is not drawn yet
                cache.SetLstOpsId(-1);
                lesson.SetFrontCoverProvider(new CoverWithoutAddress());
                // room is a private static field of Classroom.
                var room = (Room)typeof(Classroom).GetField("room", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic).GetValue(null);
                // Cleared so the assertion below sees a new sync and not an earlier one.
                room.Synced = false;
                lesson.OnRTMStateLoginSuccess(); // RTM back: the cover is drawn, its upload gives no address
                // The board must sync again although the cover upload gave no URL.
                Assert.True(Ui.Until(() => room.Synced), "board synced");
            }
            finally { Classroom.Leave(); }
        }
    }
}
