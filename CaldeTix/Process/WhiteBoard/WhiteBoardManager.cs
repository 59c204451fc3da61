/*
 * Runs one classroom whiteboard session for teacher or student. It ties the DrawBoard control to
 * the ClassSession that syncs strokes, images, questions and rewards, and reports to the UI by
 * pushing named messages through UIMessageDisptcher. Init must run before anything else, because
 * most methods dereference the stored board or session. Recovery pre-creates pages on a background
 * task and then opens the session, which reports back through the OnSync callbacks. Images are
 * resized, saved, compressed and uploaded off the UI thread, then placed below the existing
 * content by insertLessonImgData; on the teacher side each image also gets a scoring slot. Most
 * behaviour branches on Global.GetUsertype(), and the object is a lazily created singleton that
 * Dispose clears.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using WhiteBoardDll;
using TalveLix.Models;
using FenvaTix.Core.Classroom;
using CaldeTix.Process.Common.Config;
using System.IO;
using TalveLix.Util;
using TalveLix.Component;
using TalveLix.Log;
using CaldeTix.Component;
using YxFudao_PC.View.ClassRoom_new;
using YxFudao_PC.SynerelApi;
using YxFudao_PC.UtilityHelper;
using System.ComponentModel;
using TalveLix.Http;
using TalveLix.Api;
using System.Threading.Tasks;
using YxFudao_PC.Model;
using TalveLix;
using ImageHelper = WhiteBoardDll.ImageHelper;
using UserType = FenvaTix.Core.CoreApi.AppUserType;
using LessonType = FenvaTix.Core.CoreApi.LessonType;
using QuestionStyle = YxFudao_PC.SynerelApi.QuestionStyle;
using TeacherToastText = YxFudao_PC.SynerelApi.TeacherToastText;
using StudentClassTimeConfig = YxFudao_PC.SynerelApi.SubcribeConfig;
using ChartStyle = TalveLix.Models.ChartStyle;
using Win32 = YxFudao_PC.Win32;

namespace CaldeTix.Process.WhiteBoard
{
    /// <summary>
    /// 白板管理类
    /// </summary>
    internal class WhiteBoardManager
    {
        #region field

        /// <summary>
        /// 白板控件
        /// </summary>
        private DrawBoard whiteBoard;
        /// <summary>
        /// 课程管理类
        /// </summary>
        private ClassSession classSession;
        /// <summary>
        /// 画笔设置
        /// </summary>
        private Pen classPen = new Pen(Color.Black, 1.5F);
        /// <summary>
        /// 橡皮设置
        /// </summary>
        private Pen classEraser = new Pen(Color.Transparent, 15);
        /// <summary>
        /// 当前的罗伯特手写笔的坐标点和按键信息
        /// </summary>
        private RobotPenPointDataMeta curRobotPenPointData = null;
        /// <summary>
        /// 罗伯特手写笔的坐标卡尺
        /// </summary>
        private Size robotPenRangeSize;
        /// <summary>
        /// 罗伯特手写笔的坐标偏移位置点
        /// </summary>
        private Point robotPenOffsetPoint;
        /// <summary>
        /// 是否中断恢复数据
        /// </summary>
        private volatile bool isForceStop = false;
        /// <summary>
        /// 重试恢复数据次数
        /// </summary>
        private int retryRecoverTimes = 4;
        /// <summary>
        /// 发送礼物次数
        /// </summary>
        private int stuThanksTims = 0;
        /// <summary>
        /// 在线图表画板
        /// </summary>
        private ChartDrawBoard chartDrawBoard;
        /// <summary>
        /// 是否处于表格编辑状态
        /// </summary>
        private bool isInChartEditStatus = false;
        /// <summary>
        /// 是否已经显示发送多选题提示狂
        /// </summary>
        private bool isShowedSendMultipleChoiceAlet = false;
        /// <summary>
        /// 是否展示批阅提示
        /// </summary>
        private bool isShowedScoreGuide = false;
        /// <summary>
        /// 已经发送的图片索引
        /// </summary>
        private int sendedImageIndex = 0;
        /// <summary>
        /// 当前批阅模块信息
        /// </summary>
        private ScoreIndexHintModel currentScoreIndexMode = null;
        /// <summary>
        /// 教师批阅数据存储类
        /// </summary>
        private TeacherScoreIndexHelper teacherScoreDataManager;
        /// <summary>
        /// 老师下课提醒时间间隔
        /// </summary>
        private int teacherQuitClassNoticeTime;
        /// <summary>
        /// 后台配置的下课课评评价时长配置
        /// </summary>
        private LessonReportNoticeTime lessonReportClassConfig;
        /// <summary>
        /// Read-only view of the lesson-report durations. Init sets defaults of 25 and 20
        /// synchronously, so this is not null afterwards, but a background worker may swap in
        /// server values at any later moment, so an early read can still see the defaults.
        /// </summary>
        public LessonReportNoticeTime LessonReportClassConfig { get { return lessonReportClassConfig; } }
        /// <summary>
        /// 处理获取免费课时信息的backgroundWorker
        /// </summary>
        private BackgroundWorker bgWorkerFreePeriods = new BackgroundWorker();
        /// <summary>
        /// 画板的图片信息存储目录
        /// </summary>
        private string drawBoardImageSavePath = string.Empty;
        /// <summary>
        /// 课堂顶部的提示栏资料当前状态的帮助类
        /// </summary>
        private ClassTipHelper classTipHelper = new ClassTipHelper();

        #endregion field

        #region instance

        /// <summary>
        /// Shared instance that GetInstance creates on first use. Dispose sets it back to null so
        /// the next GetInstance call builds a fresh manager with fresh counters and flags.
        /// </summary>
        private static WhiteBoardManager instance = null;
        private static readonly object lockObject = new object();
        /// <summary>
        /// 获取WhiteBoardManager的单例对象
        /// </summary>
        /// <returns>返回WhiteBoardManager的单例对象</returns>
        public static WhiteBoardManager GetInstance()
        {
            // Double-checked locking: the outer test skips the lock once the instance exists, and
            // the inner test under the lock stops two threads that both saw null from each
            // building their own manager.
            if (instance == null)
            {
                lock (lockObject)
                {
                    if (instance == null)
                    {
                        instance = new WhiteBoardManager();
                    }
                }
            }

            return instance;
        }

        public WhiteBoardManager()
        {

        }

        /// <summary>
        /// 获得画板图片保存路径
        /// </summary>
        public string DrawBoardImageSavePath
        {
            get
            {
                // Cached after the first computation, so the directory is built and created only
                // once per manager; an empty string means it has not been computed yet.
                if (!string.IsNullOrEmpty(drawBoardImageSavePath))
                {
                    return drawBoardImageSavePath;
                }

                // One folder per class session under the drawboard image root, named by the
                // session id; for example session 12345 gives "<root>\12345".
                var filedir = Path.Combine(Global.GetDrawBoardImageRootPath(), Global.GetRoomInfo().sessionId.ToString());
                // The folder is created before the path is cached and returned, so callers can
                // write into it straight away.
                FileHelper.CreateDir(filedir);
                drawBoardImageSavePath = filedir;
                return drawBoardImageSavePath;
            }
        }

        #endregion instance

        #region Method

        /// <summary>
        /// 初始化参数
        /// </summary>
        /// <param name="classSession">课程管理类</param>
        public void Init(ClassSession classSession, DrawBoard whiteBoard)
        {
            // Order matters here: the board and session are stored first because every following
            // step uses them, and the pen mapping reads the board's page size. The scoring helper
            // must exist before any image reaches insertLessonImgData.
            LogManager.WriteInfo(string.Format("[WhiteBoardManager:init]"));
            this.classSession = classSession;
            this.whiteBoard = whiteBoard;
            // Gives the session the cover provider it uses for the class front cover.
            classSession.SetFrontCoverProvider(new ClassFrontCoverProvider());
            initRobotPenModule();
            initTeacherScoreManager();
            // Re-applies the default black 1.5 pen so the board starts in line-drawing mode with
            // the arrow cursor.
            this.SetClassPen(classPen.Color, classPen.Width);
            // Loads the per-session tip state from the running root, which showEndClassTip later
            // checks so the end-of-class tip shows once.
            classTipHelper.InitClassTipConfig(Global.GetRoomInfo().sessionId.ToString(), Global.GetRunningRootPath());
            // Sets the default report durations synchronously, then fetches server values on a
            // background worker.
            doOnGetNoticeTimeConfig();
            // Attaches the free-period handlers; each call to Init attaches another pair to the
            // same worker.
            initFreePeriodsBgWorker();
        }

        /// <summary>
        /// 开始恢复白板画面的数据
        /// </summary>
        public void StartRecoverData()
        {
            LogManager.WriteInfo(string.Format("[WhiteBoardManager:StartRecoverData]"));
            // Counts the saved board background images for this session to decide how many pages
            // to pre-create before the history sync starts.
            var drawBoardImageFilePath = Path.Combine(Global.GetDrawBoardImageRootPath(), Global.GetRoomInfo().sessionId.ToString());
            int originNum = FileHelper.FindMaxNumFile(drawBoardImageFilePath, "png", "board_BG");

            // Any result below 5, including -1 for no file found, becomes 5. With 5 the loop below
            // never runs and the session opens at once; 3 also becomes 5.
            originNum = originNum == -1 || originNum < 5 ? 5 : originNum;
            LogManager.WriteInfo(string.Format("[WhiteBoardManager:StartRecoverData] originNum:{0}", originNum));
            // addnumpertime is the batch size per step and pagetotal holds the page count last
            // returned by CreateDrawPage, starting from the 5 pages the board is assumed to have.
            int addnumpertime = 2;//每次添加的页数
            int pagetotal = 5;//逢回退添加页面的临界值
            // Runs off the UI thread so the pauses below do not freeze the window; only the page
            // creation itself is marshalled back through Invoke.
            Task.Run(() =>
            {
                // For originNum 10 the loop runs with i = 5, 7 and 9, so there are three batches.
                for (int i = 5; i < originNum; i += addnumpertime)
                {
                    // A 300 ms pause between batches keeps the UI responsive and gives
                    // StopRecoverData a window to set the stop flag.
                    System.Threading.Thread.Sleep(300);

                    //强制关闭页面后，退出该任务
                    if (isForceStop)
                    {
                        return;
                    }
                    // Percentage is i over originNum with float arithmetic to avoid integer
                    // division; i = 7 of 10 shows 70%.
                    UIMessageDisptcher.Instance.PushMessage("RecoverDrawBoardData", string.Format("正在恢复本节课画板的历史内容，请稍等...{0}%", (int)((i * 1f / originNum) * 100)));
                    try
                    {
                        if (whiteBoard != null)
                        {
                            // Invoke blocks this task until the UI thread has run the delegate, so
                            // addnumpertime and pagetotal, which the closure changes, are updated
                            // before the next loop pass reads them.
                            whiteBoard.Invoke(new MethodInvoker(() =>
                            {
                                // Shrinks the last batch so it does not overshoot: with originNum
                                // 10 and pagetotal 9 the batch becomes 1; if pagetotal has already
                                // reached originNum the difference is 0 or less and the batch is
                                // forced to 1.
                                if ((originNum - pagetotal) < addnumpertime)
                                {
                                    addnumpertime = originNum - pagetotal;
                                    if (addnumpertime <= 0)
                                    {
                                        addnumpertime = 1;
                                    }
                                }

                                // pagetotal is replaced by what CreateDrawPage returns, and that
                                // page is made visible so the user sees the pages grow.
                                pagetotal = whiteBoard.CreateDrawPage(addnumpertime);
                                whiteBoard.SetToTargetPageVisible(pagetotal);
                            }));
                        }
                    }
                    catch (Exception ex)
                    {
                        // A failed batch is only logged; the loop carries on with the next batch.
                        YxLogger.Error(string.Format("【ERROR】DrawBoardMainForm画板添加页创建失败:{0}" + ex.Message, ex));
                    }
                }
                // Starts the history sync once page creation is finished, including when some
                // batches failed; progress and completion then come back through the OnSync
                // methods.
                classSession.Open();
            });
        }

        /// <summary>
        /// 停止同步数据
        /// </summary>
        public void StopRecoverData()
        {
            TalveLix.Log.LogManager.WriteInfo(string.Format("[WhiteBoardManager:StopRecoverData]"));
            // Sets the flag the recovery task checks before each batch, then stops the session's
            // own sync.
            isForceStop = true;
            classSession.StopSync();
        }

        /// <summary>
        /// 重试恢复数据
        /// </summary>
        public void RetryRecoverData()
        {
            TalveLix.Log.LogManager.WriteInfo(string.Format("[WhiteBoardManager:RetryRecoverData]"));

            //丢失白板数据重试
            classSession.RetrySync();
        }

        /// <summary>
        /// 开始拉取lesson数据
        /// </summary>
        public void OnSyncStart()
        {
            LogManager.WriteInfo(string.Format("[WhiteBoardManager:OnSyncStart]"));
        }

        /// <summary>
        /// 拉取lesson数据完毕
        /// </summary>
        public void OnSyncCompleted()
        {
            LogManager.WriteInfo(string.Format("[WhiteBoardManager:OnSyncCompleted]"));
            // Tells the UI that recovery finished so it can close the progress display.
            UIMessageDisptcher.Instance.PushMessage("RecoverDrawBoardDataComplete");
            //将页面置于历史最新
            int barmaximum = whiteBoard.DrawBottom - whiteBoard.RealPageSize.Height;
            if (barmaximum > 0)
            {
                whiteBoard.ScrollTo(barmaximum);
            }
            // A successful sync restores the full budget of four error reports for the next
            // recovery.
            retryRecoverTimes = 4;
        }

        /// <summary>
        /// 拉取lesson数据进度
        /// </summary>
        /// <param name="curr">已接收数据量</param>
        /// <param name="total">接收数据总量</param>
        public void OnSyncProgress(int curr, int total)
        {
            // Same progress message as StartRecoverData, now driven by received data: curr 30 of
            // total 120 shows 25%.
            UIMessageDisptcher.Instance.PushMessage("RecoverDrawBoardData", string.Format("正在恢复本节课画板的历史内容，请稍等....{0}%", (int)((curr * 1f / total) * 100)));
        }

        /// <summary>
        /// 拉取lesson数据出错
        /// </summary>
        public void OnSyncError()
        {
            // Each error uses one of the four retries. The payload is true only when the count
            // reaches exactly zero, so the fourth consecutive error after a reset tells the UI
            // that retries are spent.
            retryRecoverTimes--;
            UIMessageDisptcher.Instance.PushMessage("RecoverDrawBoardDataError", retryRecoverTimes == 0);
            LogManager.WriteInfo(string.Format("[WhiteBoardManager:OnSyncCompleted] retryRecoverTimes:{0}", retryRecoverTimes));
        }

        /// <summary>
        /// 发送老师问题
        /// </summary>
        /// <param name="questionId">问题Id</param>
        /// <param name="options">选项列表,过个选项用逗号隔开</param>
        /// <param name="answers">正确答案列表,多个答案用逗号隔开</param>
        public void SendTeacherQuestion(string questionId, string options, string answers)
        {
            // A teacher question carries no student answer, so stuanswers is left empty.
            SyncSendQuestion question = new SyncSendQuestion();
            question.questionId = questionId;
            question.options = options;
            question.answers = answers;
            question.stuanswers = "";

            // Questions and answers share the session's RichMedia channel; the receiver tells them
            // apart in OnReciveQuestion.
            classSession.RichMedia().SendQuestion(question);
            LogManager.WriteInfo(string.Format("[WhiteBoardManager:SendTeacherQuestion] questionId:{0}, options:{1}, answers:{2}", questionId, options, answers));
        }

        /// <summary>
        /// 发送学生作答信息
        /// </summary>
        /// <param name="questionId">问题Id</param>
        /// <param name="options">选项Id列表，学生未做选择的无须提供</param>
        /// <param name="answers">正确答案列表,多个答案用逗号隔开</param>
        /// <param name="stuanswers">学生选择的选项列表，多个选项用逗号隔开</param>
        public void SendStudentAnswer(string questionId, string options, string answers, string stuanswers)
        {
            SyncSendQuestion question = new SyncSendQuestion();
            question.questionId = questionId;
            question.options = options;
            question.answers = answers;
            // Same message type as the teacher question, with the student's choice filled in.
            question.stuanswers = stuanswers;

            classSession.RichMedia().SendQuestion(question);
            // The local UI learns whether the student was right straight away, using the
            // comparison computed by SyncSendQuestion.
            UIMessageDisptcher.Instance.PushMessage("QuestionStudentAnsewerRight", question.IsStuanswersSameWithAnswer);

            LogManager.WriteInfo(string.Format("[WhiteBoardManager:SendStudentAnswer] questionId:{0}, options:{1}, answers:{2}, stuAnswers:{3}",
                questionId, options, answers, stuanswers));
        }

        /// <summary>
        /// 接收到学生作答信息后的处理
        /// </summary>
        /// <param name="question"></param>
        public void OnReciveQuestion(SyncSendQuestion question)
        {
            // A message with both answers and options empty is a multiple-choice initialisation
            // and opens no dialog; if either one is set, processing continues.
            if (string.IsNullOrEmpty(question.answers) && string.IsNullOrEmpty(question.options))
            {
                //多选初始化，不弹出作答框
                return;
            }

            //针对学生和老师暂时分开处理
            if (Global.GetUsertype() == UserType.Teacher)
            {
                OnTeacherReciveAnswer(question);
            }
            else
            {
                OnStudentReciveQuestion(question);
            }
        }

        /// <summary>
        /// 学生接收到问题的处理分支
        /// </summary>
        /// <param name="question"></param>
        private void OnStudentReciveQuestion(SyncSendQuestion question)
        {
            string questionId = question.questionId;
            string options = question.options;
            string answers = question.answers;
            // A comma in the answers marks a multiple-choice question: "A,C" gives true and "B"
            // gives false.
            bool isMutilChoice = question.answers.Contains(',');
            // The payload is positional (multi-choice flag, id, options, answers), so the receiver
            // must read it in this order.
            UIMessageDisptcher.Instance.PushMessage("QuestionStudentRecive", new object[] { isMutilChoice, questionId, options, answers });

            LogManager.WriteInfo(string.Format("[WhiteBoardManager:OnStudentReciveQuestion] questionId:{0}, options:{1}, answers:{2}, isMutilChoice:{3}",
                questionId, options, answers, isMutilChoice));
        }

        /// <summary>
        /// 老师接收到学生问题的处理分支
        /// </summary>
        /// <param name="question"></param>
        private void OnTeacherReciveAnswer(SyncSendQuestion question)
        {
            string msg = string.Empty;
            // The message wording depends only on whether the student's answer matched the correct
            // answers.
            if (question.IsStuanswersSameWithAnswer)
            {
                msg = (string.Format("学生选择的是{0} 答案是{1}，学生作正确，快夸奖学生吧~", question.stuanswers, question.answers));
            }
            else
            {
                msg = string.Format("学生选择的是{0} 答案是{1}，学生作答错误，了解孩子错在哪里，并解决孩子问题吧~", question.stuanswers, question.answers);
            }

            if (question != null && !string.IsNullOrEmpty(msg))
            {
                UIMessageDisptcher.Instance.PushMessage("QuestionTeacherJudgeStudentAnswer", msg);
            }

            LogManager.WriteInfo(string.Format("[WhiteBoardManager:SendStudentAnswer] questionId:{0}, options:{1}, answers:{2}, stuAnswers:{3}",
                question.questionId, question.options, question.answers, question.stuanswers));
        }

        /// <summary>
        /// 设置画笔信息
        /// </summary>
        /// <param name="color">颜色</param>
        /// <param name="width">宽度</param>
        public void SetClassPen(Color color, float width)
        {
            // classPen is the same object GetClassPen hands out, so changing its colour and width
            // here is seen by every holder of that reference. The board is then put into
            // line-drawing mode with the arrow cursor.
            classPen.Color = color;
            classPen.Width = width;
            whiteBoard.SetMouseIcon(Cursors.Arrow);
            whiteBoard.SwitchToDrawLineState(classPen.Color, classPen.Width);
            LogManager.WriteInfo(string.Format("[WhiteBoardManager:SetClassPen] color:{0}, width:{1}", color, width));
        }

        /// <summary>
        /// 获得画笔信息
        /// </summary>
        /// <returns></returns>
        public Pen GetClassPen()
        {
            // Returns the live pen, not a copy; a caller that changes it also changes what later
            // drawing and ChartSelect use.
            return classPen;
        }

        /// <summary>
        /// 设置橡皮信息
        /// </summary>
        /// <param name="width">宽度</param>
        public void SetClassEraser(float width)
        {
            // Switches the board to erasing at the new width. If the rectangle-erase or
            // rectangle-cut mode is already active it is kept; any other mode becomes stroke
            // erasing.
            classEraser.Width = width;
            whiteBoard.SwitchToEraseState(classEraser.Width);
            if (whiteBoard.CurrentDrawType != DrawOpType.EraseRect
                    && whiteBoard.CurrentDrawType != DrawOpType.EraseRectCut)
            {
                whiteBoard.CurrentDrawType = DrawOpType.EraseStroke;
            }

            LogManager.WriteInfo(string.Format("[WhiteBoardManager:SetClassPen] width:{0}", width));
        }

        /// <summary>
        /// 获得橡皮信息
        /// </summary>
        /// <returns></returns>
        public Pen GetClassEraser()
        {
            // Returns the live eraser pen, whose width only SetClassEraser updates.
            return classEraser;
        }

        public bool IsDockExist()
        {
            // Asks the board whether its dock area exists.
            return whiteBoard.CheckDockExist();
        }

        /// <summary>
        /// 保存资料库选取的区域,由子截图程序发来的消息触发
        /// </summary>
        public void DockAreaSelectedCompleted(Rectangle rect)
        {
            // Passes the rectangle chosen in the screenshot child process on to the board.
            whiteBoard.SelectDockCompleted(rect);
        }

        /// <summary>
        /// 发送奖励信息
        /// </summary>
        /// <param name="type">奖励类型(7 缺8好 9牛)</param>
        /// <param name="description">表情表述</param>
        public void SendGif(int type, string description)
        {
            // A teacher sends praise and a student sends thanks. The description is used only in
            // the teacher's local message.
            if (Global.GetUsertype() == UserType.Teacher)
            {
                teacherSendPraise(type, description);
            }
            else
            {
                studentSendThanks(type, description);
            }

            LogManager.WriteInfo(string.Format("[WhiteBoardManager:SendGif] type:{0}, description:{1}", type, description));
        }

        /// <summary>
        /// 接收到奖励消息后进行弹窗显示
        /// </summary>
        /// <param name="gifInfo"></param>
        public void OnReciveGif(SyncSendReward gifInfo)
        {
            if (Global.GetUsertype() == UserType.Teacher)
            {
                // A teacher receiving a reward always gets the same thanks message; no server call
                // is made.
                string info = string.Format("学生向你表示了感谢！");
                int type = gifInfo.rewardType;
                UIMessageDisptcher.Instance.PushMessage("GifThanks", new object[] { type, info });
            }
            else
            {
                string info = string.Empty;
                int type = gifInfo.rewardType;
                // The student side queries the server off the UI thread. finally pushes the toast
                // even if PostTask throws, and in that case info is still the empty string.
                Task.Run(() =>
                {
                    try
                    {
                        ProcessResult pr = StudentApi.Instance.PostTask(2001, Global.GetRoomInfo().sessionId.ToString());
                        if (pr.Code == ResultCode.Sucess)
                        {
                            List<TakeOperatioResult> r = (List<TakeOperatioResult>)pr.AttachData;
                            // The credit message shows only when the list has entries and the
                            // first rewardNum is 5 or less; rewardNum 3 gives the credit text,
                            // while 6 or an empty list gives the encouragement text.
                            info = !(r.Count == 0 || r[0].rewardNum > 5) ? string.Format("老师表扬了你，奖励你2学分！") : string.Format("老师表扬了你，要继续努力哦！");
                        }
                        else
                        {
                            info = string.Format("老师表扬了你，要继续努力哦！");
                        }
                    }
                    finally
                    {
                        UIMessageDisptcher.Instance.PushMessage("GifPraise", new object[] { type, info });
                    }
                });
            }

            LogManager.WriteInfo(string.Format("[WhiteBoardManager:SendGif] OnReciveGif:{0}", gifInfo.rewardType));
        }

        /// <summary>
        /// 学生发送感谢奖励
        /// </summary>
        /// <param name="rewardType">奖励类型</param>
        private void studentSendThanks(int rewardType, string description)
        {
            // Limits a student to 10 thanks for this manager instance. The counter goes up on the
            // calling thread before the task starts, so fast repeated clicks are counted at once,
            // and the eleventh gets the too-frequent message.
            if (stuThanksTims < 10)
            {
                stuThanksTims++;
                Task.Run(() =>
                {
                    // Inside the task the thanks is broadcast to the class first, then the server
                    // query picks the toast text, and the thanks is recorded last.
                    SyncSendReward gifinfo = new SyncSendReward();
                    gifinfo.sendFrom = RewardSendRole.UserSend;
                    gifinfo.rewardType = rewardType;
                    classSession.RichMedia().SendGif(gifinfo);

                    string info = string.Empty;
                    ProcessResult pr = StudentApi.Instance.PostTask(2002, Global.GetRoomInfo().sessionId.ToString());
                    if (pr.Code == ResultCode.Sucess)
                    {
                        List<TakeOperatioResult> r = (List<TakeOperatioResult>)pr.AttachData;
                        // Same rule as OnReciveGif: the first rewardNum must be 5 or less and the
                        // list must not be empty to show the credit text.
                        info = !(r.Count == 0 || r[0].rewardNum > 5) ? string.Format("已发出感谢，奖励你2学分！") : string.Format("老师已收到你的感谢！");
                    }
                    else
                    {
                        info = string.Format("老师已收到你的感谢！");
                    }

                    UIMessageDisptcher.Instance.PushMessage("GifThanks", new object[] { rewardType, info });

                    StudentApi.Instance.PostStudentThanks(Global.GetRoomInfo().sessionId.ToString(), rewardType);
                });
            }
            else
            {
                UIMessageDisptcher.Instance.PushMessage("GifSendTooFrequently");
            }
        }

        /// <summary>
        /// 老师发送表扬信号
        /// </summary>
        /// <param name="rewardType"></param>
        private void teacherSendPraise(int rewardType, string description)
        {
            //老师给学生点赞发送的礼物
            SyncSendReward gifinfo = new SyncSendReward();
            // The teacher's praise is broadcast and shown locally at once; the server record is
            // posted in the background and its result is not waited for.
            gifinfo.sendFrom = RewardSendRole.Teacher;
            gifinfo.rewardType = rewardType;
            classSession.RichMedia().SendGif(gifinfo);

            string info = string.Format("已表扬学生{0}", description);
            UIMessageDisptcher.Instance.PushMessage("GifPraise", new object[] { rewardType, info });
            Task.Run(() =>
            {
                TeacherApi.Instance.PostTeacherPraise(Global.GetRoomInfo().sessionId.ToString(), rewardType);
            });
        }

        /// <summary>
        /// 旋转编辑结束回调方法
        /// </summary>
        /// <param name="rotateType">旋转类型</param>
        /// <param name="rect">选择图片的矩形大小</param>
        public void rotateEditCompleted(Rectangle targetRect, ImageRotateType rotateType)
        {
            // Applied only when the rectangle has a positive size and fits within the page; a
            // zero-width rectangle or one wider than the page is ignored.
            LogManager.WriteInfo(string.Format("[WhiteBoardManager:rotateEditCompleted] target rectangle:{0}, rotate type:{1}", targetRect.ToString(), rotateType));
            if (targetRect.Width > 0 && targetRect.Height > 0 &&
                targetRect.Width <= whiteBoard.RealPageSize.Width &&
                targetRect.Height <= whiteBoard.RealPageSize.Height)
            {
                // The rectangle becomes a start point at its top-left corner and an end point at
                // its bottom-right corner.
                classSession.Whiteborad().DrawRotate(new DrawMeta() { startPoint = targetRect.Location, endPoint = new Point(targetRect.Right, targetRect.Bottom) }, rotateType);
            }
        }

        /// <summary>
        /// 设置在线图控件
        /// </summary>
        /// <param name="chartFrm"></param>
        public void SetChartFrm(ChartDrawBoard chartFrm)
        {
            // A null board is ignored. Each call adds another pair of handlers, so setting the
            // same board twice makes every callback run twice.
            if (chartFrm == null)
                return;

            chartDrawBoard = chartFrm;
            chartDrawBoard.ChartFinishedCallBack += new ChartDrawBoard.ChartFinishedHandle(targetMeta =>
            {
                chartEditCompleted(targetMeta);
            });

            chartDrawBoard.LeaveEditStatusHandler += new EventHandler((s, e) =>
            {
                chartEditLeave();
            });
        }

        /// <summary>
        /// 插入图表
        /// </summary>
        /// <param name="cs"></param>
        public void ChartSelect(ChartStyle cs)
        {
            LogManager.WriteInfo(string.Format("[WhiteBoardManager:ChartSelect] chart style:{0}", cs));
            isInChartEditStatus = true;
            // Snapshots are taken only when the chart editor opens. Background plus strokes
            // becomes the backdrop, and strokes plus graphics becomes the cut layer; a chart added
            // while the editor is open reuses the current snapshots.
            if (!chartDrawBoard.Visible)
            {
                var bckImg = whiteBoard.GetCurVisibleBoardImageMeta(CaptureCanvasLevel.BackgroundAndStorkeCanvasLevel);
                chartDrawBoard.ResetBckImg(bckImg, true);
                var cutImg = whiteBoard.GetCurVisibleBoardImageMeta(CaptureCanvasLevel.StrokeAndGraphicCanvasLevel);
                //底幕被切割出现半遮掩效果
                chartDrawBoard.ResetCutImg(cutImg);
                chartDrawBoard.Visible = true;
                chartDrawBoard.BringToFront();
            }
            // Converts the model's ChartStyle to the view's ChartStyle by enum name, so both enums
            // must share member names or Enum.Parse throws. The new chart uses the current pen
            // colour.
            chartDrawBoard.AddMetaAccordingToChartStyle((YxFudao_PC.View.ClassRoom_new.ChartStyle)Enum.Parse(typeof(YxFudao_PC.View.ClassRoom_new.ChartStyle), cs.ToString()), classPen.Color);
        }

        /// <summary>
        /// 在画板上面加图
        /// </summary>
        /// <param name="meta"></param>
        private void chartEditCompleted(InsertImageMeta meta)
        {
            LogManager.WriteInfo(string.Format("[WhiteBoardManager:chartEditCompleted]"));
            // A finished chart with no image is dropped; otherwise it is drawn through the session
            // with ImageDrawType.BOTH.
            if (meta == null || meta.srcImg == null)
                return;
            classSession.Whiteborad().DrawImage(meta, ImageDrawType.BOTH);
        }

        /// <summary>
        /// 离开编辑状态
        /// </summary>
        private void chartEditLeave()
        {
            LogManager.WriteInfo(string.Format("[WhiteBoardManager:chartEditLeave]"));
            // Gives focus back to the board and hides the editor, so the next ChartSelect captures
            // fresh snapshots.
            whiteBoard.SetNextFocus();
            isInChartEditStatus = false;
            chartDrawBoard.Visible = false;
        }

        /// <summary>
        /// 初始化罗伯特相关的模块内容
        /// </summary>
        private void initRobotPenModule()
        {
            try
            {
                // Pen samples arrive through this callback. The offset and range set here are the
                // values the callback uses to map pen coordinates to the board: the page width
                // plus 55 wide, and the work-area height plus 30 high.
                RobotPenHelper.Instance.robotPenPostionCallBack += new RobotPenHelper.RobotPenPositionDelegate(robotPenDataRouteCallback);
                robotPenOffsetPoint = new Point(-55, 0);
                robotPenRangeSize = new Size(whiteBoard.RealPageSize.Width + 55, Screen.PrimaryScreen.WorkingArea.Height + 30);
                // Missing pen libraries only raise a notice; Init goes on either way.
                checkRobotDllExist();
            }
            catch (Exception ex)
            {
                // Any setup error is logged and swallowed, so Init continues without pen support.
                LogManager.WriteError(string.Format("[WhiteBoardManager:initRobotPenModule]{0}", ex.Message));
            }
        }

        /// <summary>
        /// 坐标点发生变化的回调
        /// </summary>
        /// <param name="datameta">手写笔传递的坐标点和按键数据</param>
        private void robotPenDataRouteCallback(RobotPenPointDataMeta datameta)
        {
            // Samples are filtered in order: null, identical to the last stored sample, then the
            // Leave status. Only status changes are stored, so the duplicate test compares against
            // the last Disabled or Enable sample, not the last movement.
            if (datameta == null)
                return;

            if (curRobotPenPointData != null
                && curRobotPenPointData.IsSame(datameta))
            {
                return;
            }

            if (datameta.ePenStatus == PenStatus.Leave)
            {
                return;
            }

            // A status change updates the stored sample, shows a connection toast and moves no
            // cursor.
            if (datameta.ePenStatus == PenStatus.Disabled)
            {
                curRobotPenPointData = datameta;
                UIMessageDisptcher.Instance.PushMessage("ToolRobotPenHint", new object[] { "罗伯特手写笔-P1", "手写笔不可用" });
                return;
            }
            else if (datameta.ePenStatus == PenStatus.Enable)
            {
                curRobotPenPointData = datameta;
                UIMessageDisptcher.Instance.PushMessage("ToolRobotPenHint", new object[] { "罗伯特手写笔-P1", "手写笔已连接" });
                return;
            }

            // Maps the pen position onto board coordinates, offset to the left by the hand-input
            // panel width.
            Point movePoint = datameta.GetPointToDrawBoard(robotPenOffsetPoint, robotPenRangeSize, ScreenStyle.Horizon);

            int handInterface_Height = 55;
            int handInterface_maxHeight = Screen.PrimaryScreen.WorkingArea.Height + 30;
            //在该尺寸范围内进行移动,主要包含手绘界面区域和画板区域
            Size rangeSize = new Size(whiteBoard.RealPageSize.Width + handInterface_Height, handInterface_maxHeight);
            Control.CheckForIllegalCrossThreadCalls = false;
            Point adjustedPoint = datameta.GetPointToDrawBoard(new Point(-handInterface_Height, 0), rangeSize, ScreenStyle.Horizon);

            Point pMove = movePoint;
            // The pen drives the system cursor, so the board receives it as ordinary mouse input.
            Win32.SetCursorPos(pMove.X, pMove.Y);

            if (datameta.ePenStatus == PenStatus.DrawBegin)
            {
                // DrawBegin presses and DrawEnd releases the left button at the cursor position;
                // every other status only moves the cursor, which draws while the button is held.
                Win32.mouse_event(Win32.MOUSEEVENTF_LEFTDOWN, 0, 0, 0, -1);
            }

            if (datameta.ePenStatus == PenStatus.DrawEnd)
            {
                Win32.mouse_event(Win32.MOUSEEVENTF_LEFTUP, 0, 0, 0, 0);
            }
        }

        /// <summary>
        /// 检查罗伯特需要的组件是否存在
        /// </summary>
        private void checkRobotDllExist()
        {
            // Both pen libraries must be in the running root; if either is missing, a hint says
            // the pen will not work.
            string gatewayDllPath = Path.Combine(CaldeTix.Process.Common.Config.Global.GetRunningRootPath(), "RobotpenGateway.dll");
            string usbDllPath = Path.Combine(CaldeTix.Process.Common.Config.Global.GetRunningRootPath(), "RobotUsbWrapper.dll");
            bool f1 = File.Exists(gatewayDllPath);
            bool f2 = File.Exists(usbDllPath);

            if (!f1 || !f2)
                UIMessageDisptcher.Instance.PushMessage("ToolRobotPenHint", new object[] { "温馨提示", "电磁笔相关组件丢失，将无法使用电磁笔" });
        }

        /// <summary>
        /// 初始化批阅相关模块
        /// </summary>
        private void initTeacherScoreManager()
        {
            // The scoring helper is built for the current role. Its upload callback, set below,
            // runs after a lesson picture has been uploaded.
            teacherScoreDataManager = new TeacherScoreIndexHelper(Global.GetUsertype());
            teacherScoreDataManager.ImgUploadDelegateHandler = (LessonImgMeta lessonImgMeta, string pictureId) =>
            {
                // Only choice pictures (single or multiple answer) also send a question. The picture
                // id falls back to originId when none was given, and options and answers are
                // comma-joined, as SendTeacherQuestion expects.
                if (lessonImgMeta.newQuestionObj != null &&
                        (lessonImgMeta.newQuestionObj.style == (int)QuestionStyle.SINGLE_CHOICE ||
                            lessonImgMeta.newQuestionObj.style == (int)QuestionStyle.MULTI_CHOICE))
                {
                    var imgId = string.IsNullOrEmpty(pictureId) ? lessonImgMeta.originId : pictureId;
                    var options = string.Join(",", lessonImgMeta.newQuestionObj.options);
                    var answers = string.Join(",", lessonImgMeta.newQuestionObj.answers);

                    SendTeacherQuestion(imgId, options, answers);
                }
            };
        }

        /// <summary>
        /// 获得当前批阅区做评分使用
        /// </summary>
        /// <returns></returns>
        public ScoreIndexHintModel GetCurrentScoreIndexMode()
        {
            // Returns the model created for the most recently inserted image; it stays null until
            // insertLessonImgData has run once.
            return currentScoreIndexMode;
        }

        /// <summary>
        /// 老师发送批阅分数
        /// </summary>
        /// <param name="scoreValue"></param>
        /// <param name="mark"></param>
        /// <param name="index"></param>
        public void PostExplainScoreDetail(int scoreValue, string mark, int index = -1)
        {
            // index -1 means the current image: its end time is stamped, and then the resolve time
            // and score are posted. An image must have been inserted first, or the current model
            // is null.
            if (index == -1)
            {
                currentScoreIndexMode.endTime = TimeHelper.GetTimeStampMs(DateTime.Now);
                currentScoreIndexMode.hasScore = true;
                currentScoreIndexMode.teacherScoreValue = scoreValue;
                currentScoreIndexMode.teacherMarkInfo = mark;
                teacherScoreDataManager.PostCurIndexModelResoleTimeInfo(currentScoreIndexMode.index);
                teacherScoreDataManager.PostCurIndexModelScoreVal(currentScoreIndexMode.index);
            }
            else
            {
                // An explicit index updates that model's score and mark without an end time, and
                // then posts the same two records.
                var model = teacherScoreDataManager.GetTargetModel(index);
                model.hasScore = true;
                model.teacherScoreValue = scoreValue;
                model.teacherMarkInfo = mark;
                teacherScoreDataManager.PostCurIndexModelResoleTimeInfo(index);
                teacherScoreDataManager.PostCurIndexModelScoreVal(index);
            }
        }

        /// <summary>
        /// 下发的发送缩略图回调
        /// </summary>
        /// <param name="targetimage">选择选择的图像</param>
        /// <param name="suggestedRect">建议信息</param>
        /// <param name="imgshowtype">消息的显示状态</param>
        public void HintSmallPictureSend(Image targetimage, Rectangle suggestedRect, SyncImageShowType imgshowtype = SyncImageShowType.ShowOnlyCommited)
        {
            // A null image is ignored and nothing is sent.
            if (targetimage == null)
                return;

            var image = targetimage;
            // The image is sent in content coordinates with the given show type and a resized copy
            // built from its own width and height.
            var coimg = new SyncCompressImage
            {
                dataId = new DateTime().Millisecond,
                rect = suggestedRect,
                pointType = CoordinateType.ContentCoordinate,
                imgShowType = imgshowtype,
                image = ImageHelper.ResizeImage(image, new Size(image.Width, image.Height)),
            };

            classSession.Whiteborad().DrawImage(coimg, ImageDrawType.BOTH);
            // The image passed in is disposed here, after sending, so callers must not use it
            // again.
            image.Dispose();
        }

        /// <summary>
        /// 获得当前课件缩略图信息
        /// </summary>
        /// <returns></returns>
        public InsertImageMeta GetImageMeta()
        {
            // Captures every canvas layer of the visible board area.
            return whiteBoard.GetCurVisibleBoardImageMeta(CaptureCanvasLevel.ALLLevel);
        }

        /// <summary>
        /// 发送本地图片的相关接口
        /// </summary>
        /// <param name="imagePath">图片路径</param>
        public void SendLocalImage(string imagePath, Action<int> callback)
        {
            try
            {
                TalveLix.Log.LogManager.WriteInfo("[WhiteBoardManager:SendLocalImage] local image path:" + imagePath);
                // An unreadable file gives null and the method returns without calling back.
                Image selectImg = FileHelper.GetImageFromLocalFile(imagePath);
                if (selectImg == null)
                {
                    return;
                }

                //图片方向确定
                RotateFlipType fliptype = ImageHelper.ReadPictureDegree(selectImg);
                // Turns the image upright according to its stored orientation before it is sent.
                selectImg.RotateFlip(fliptype);

                // Callback codes: 0 for success and 1 for failure come from the send path; -999
                // below marks a file that is not a valid image.
                sendImage(selectImg, 0.6, callback);
            }
            catch (System.Runtime.InteropServices.ExternalException)
            {
                //非正确格式图片文件路径
                if (callback != null)
                    callback(-999);
                // GDI+ raises ExternalException for image data it cannot handle; any other
                // exception is swallowed without a callback.
                return;
            }
            catch
            {
                //未知错误
            }
        }

        /// <summary>
        /// 图片发送到画板
        /// </summary>
        /// <param name="selectImg"></param>
        /// <param name="scalex"></param>
        public void sendImage(Image selectImg, double scalex = 0.6, Action<int> callback = null)
        {
            LogManager.WriteInfo(string.Format("[WhiteBoardManager:sendImage] send image"));

            // Wraps the image as a Photo entry. The clone lets the caller keep its own image,
            // scaleY is fixed at 0.6 whatever scalex is, and the entry goes through the preview
            // path.
            LessonImgMeta lessonimgdata = new LessonImgMeta();
            lessonimgdata.m_eImgType = LessonImgType.Photo;
            InsertImageMeta imgdata = new InsertImageMeta();
            imgdata.srcImg = (Image)selectImg.Clone();
            imgdata.scaleX = scalex;
            imgdata.scaleY = 0.6;
            imgdata.positionType = InsertImagePositionType.SelectImageLocation;
            imgdata.imgType = InsertImageType.AttachImageToLesson;
            lessonimgdata.insertImgMeta = imgdata;
            sendPreviewImage(lessonimgdata, scalex, callback);
        }

        /// <summary>
        /// 发送预览时执行的图片缩放方法
        /// </summary>
        /// <param name="meta">图片元数据</param>
        /// <param name="scalex">缩放比例</param>
        public void sendPreviewImage(LessonImgMeta meta, double scalex = 1.0, Action<int> callback = null)
        {
            // A null entry is ignored with no callback. The work runs on a task, and the
            // continuation below reports the result and inserts the image.
            if (meta == null)
                return;

            string imgurl = "";
            string errormsg = "";
            bool isCallbackSended = false;
            Task.Run(() =>
            {
                // An existing local file is reused; otherwise a new random .jpg path under the
                // data root is assigned. The compressed copy always gets a new path.
                if (!File.Exists(meta.m_sLocalSaveFullPath))
                {
                    meta.m_sLocalSaveFullPath = Path.Combine(Global.GetDataRootPath(), Guid.NewGuid().ToString() + ".jpg");
                }
                meta.m_sLocalCompressedSavePath = Path.Combine(Global.GetDataRootPath(), Guid.NewGuid().ToString() + ".jpg");

                InsertImageMeta imgdata = meta.insertImgMeta;
                // A photo's source image is written to disk first, so GetImage can reload it later
                // if needed.
                if (meta.m_eImgType == LessonImgType.Photo)
                {
                    if (imgdata != null && imgdata.srcImg != null)
                        FileHelper.SafetySaveImg(imgdata.srcImg, meta.m_sLocalSaveFullPath, true);
                }

                // Without an in-memory image the source is reloaded from disk.
                if (imgdata != null && imgdata.srcImg == null)
                {
                    //图片有可能已经被修改过，还是从本地读取
                    imgdata.srcImg = meta.GetImage(true);
                }

                // Nothing to send: failure is reported here, and the flag stops the continuation
                // from reporting it a second time.
                if (imgdata == null || imgdata.srcImg == null)
                {
                    if (callback != null) callback(1);
                    isCallbackSended = true;
                }
                else
                {
                    //初始化target区域
                    try
                    {
                        if (imgdata.srcImg != null)
                            imgdata.targetRect = new Rectangle(0, 0, imgdata.srcImg.Width, imgdata.srcImg.Height);

                        // The board computes the display size and a centred start point; the
                        // source is replaced by a resized copy and the old bitmap is disposed. For
                        // example a 2000x1000 source the board sizes to 1000x500 is stored at
                        // 1000x500 at the returned point.
                        Size result = whiteBoard.GenerateImageArea(imgdata, true);
                        Point startPoint = whiteBoard.GetCenterImageStartPoint(imgdata.targetRect.Location, result);
                        Image img = ImageHelper.ResizeImage(imgdata.srcImg, result);
                        imgdata.srcImg.Dispose();
                        imgdata.srcImg = null;
                        imgdata.srcImg = img;
                        imgdata.targetRect.X = startPoint.X;
                        imgdata.targetRect.Y = startPoint.Y;
                        imgdata.targetRect.Width = result.Width;
                        imgdata.targetRect.Height = result.Height;
                        //因为第一次互动时关闭预览，InsertImageMeta中没有缩放比例，第二次发送时会重新计算缩放比例，导致图片比例错误
                        imgdata.scaleX = 0;
                        imgdata.scaleY = 0;

                        FileHelper.SafetySaveImg(imgdata.srcImg, meta.m_sLocalSaveFullPath, true);
                        // Writes the resized image, then a copy at quality 70 to the compressed
                        // path, which is what gets uploaded.
                        ImageHelper.LosslessCompressImage(meta.m_sLocalSaveFullPath, meta.m_sLocalCompressedSavePath, 70);
                    }
                    catch
                    {
                        YxStaticLoger.Instance.Log("Image compression failed");
                        FileHelper.SafetySaveImg(imgdata.srcImg, meta.m_sLocalSaveFullPath, true);
                        meta.m_sLocalCompressedSavePath = meta.m_sLocalSaveFullPath;
                        YxStaticLoger.Instance.Log("Only uncompressed pictures can be used");
                    }

                    imgdata.imgLocalPath = meta.m_sLocalCompressedSavePath;
                    bool uploadResult = false;
                    // Up to three attempts, stopping at the first success: fail then succeed makes
                    // two calls.
                    for (int i = 0; (i < 3) && (uploadResult == false); i++)
                    {
                        uploadResult = KsManagerBll.UploadImageAndGetUrl(meta.m_sLocalCompressedSavePath, ref imgurl, ref errormsg);
                    }

                    // Success needs both a true result and a non-empty URL; otherwise the URL is
                    // cleared, which the continuation reads as failure.
                    if (uploadResult && !string.IsNullOrEmpty(imgurl))
                    {
                        meta.m_sUrl = imgurl;
                    }
                    else
                    {
                        //图片插入失败
                        meta.m_sUrl = "";
                        YxStaticLoger.Instance.Log("sendPreviewImage UploadImageAndGetUrl error");
                    }
                }
            }).ContinueWith(t =>
            {
                if (string.IsNullOrEmpty(meta.m_sUrl))
                {
                    if (callback != null && !isCallbackSended) callback(1);
                }
                else
                {
                    if (callback != null) callback(0);
                    insertLessonImgData(meta);
                }
            });
        }

        /// <summary>
        /// 图片发送到画板
        /// </summary>
        /// <param name="meta"></param>
        /// <param name="scalex"></param>
        public void sendImage(LessonImgMeta meta, double scalex = 1.0, Action<int> callback = null, bool isSelectComposeImage = false)
        {
            LogManager.WriteInfo(string.Format("[WhiteBoardManager:sendImage] send lessonImgMeta"));
            // Unlike sendPreviewImage, this builds a fresh insert entry, can use the cached
            // composite image, stops on a compression failure, and reports and inserts inside the
            // task itself.
            if (meta == null)
                return;

            string imgurl = "";
            string errormsg = "";
            bool isCallbackSended = false;
            Task.Run(() =>
            {
                if (!File.Exists(meta.m_sLocalSaveFullPath))
                {
                    meta.m_sLocalSaveFullPath = Path.Combine(Global.GetDataRootPath(), Guid.NewGuid().ToString() + ".jpg");
                }
                meta.m_sLocalCompressedSavePath = Path.Combine(Global.GetDataRootPath(), Guid.NewGuid().ToString() + ".jpg");

                // Replaces any earlier insert entry with a new one that has no source image, so
                // the image is loaded below.
                meta.insertImgMeta = genereateImageMeta(meta.m_sLocalSaveFullPath, scalex, meta.m_eImgType);
                InsertImageMeta imgdata = meta.insertImgMeta;

                // An XueBaAnswer entry writes its answer image to the local path before it is
                // loaded.
                if (meta.m_eImgType == LessonImgType.XueBaAnswer)
                {
                    FileHelper.SafetySaveImg(meta.GetXbAnswerImage(false), meta.m_sLocalSaveFullPath, true);
                }
                else
                {
                    if (meta.m_eImgType == LessonImgType.Photo)
                    {
                        if (imgdata != null && imgdata.srcImg != null)
                            FileHelper.SafetySaveImg(imgdata.srcImg, meta.m_sLocalSaveFullPath, true);
                    }
                }

                if (imgdata != null && imgdata.srcImg == null)
                {
                    // The cached composite image is used only when the caller asks for it and a
                    // cache exists; otherwise the image is reloaded from disk.
                    if (isSelectComposeImage && meta.CacheComposeImage != null)
                    {
                        imgdata.srcImg = meta.CacheComposeImage;
                    }
                    else
                    {
                        //图片有可能已经被修改过，还是从本地读取
                        imgdata.srcImg = meta.GetImage(true);
                    }
                }

                if (imgdata == null || imgdata.srcImg == null)
                {
                    if (callback != null) callback(1);
                    isCallbackSended = true;
                }
                else
                {
                    //初始化target区域
                    try
                    {
                        // Same sizing and centring as in sendPreviewImage: the source is resized
                        // to the board's area and replaced, and the scales are cleared.
                        if (imgdata.srcImg != null)
                            imgdata.targetRect = new Rectangle(0, 0, imgdata.srcImg.Width, imgdata.srcImg.Height);

                        Size result = whiteBoard.GenerateImageArea(imgdata, true);
                        Point startPoint = whiteBoard.GetCenterImageStartPoint(imgdata.targetRect.Location, result);
                        Image img = ImageHelper.ResizeImage(imgdata.srcImg, result);
                        imgdata.srcImg.Dispose();
                        imgdata.srcImg = null;
                        imgdata.srcImg = img;
                        imgdata.targetRect.X = startPoint.X;
                        imgdata.targetRect.Y = startPoint.Y;
                        imgdata.targetRect.Width = result.Width;
                        imgdata.targetRect.Height = result.Height;
                        //因为第一次互动时关闭预览，InsertImageMeta中没有缩放比例，第二次发送时会重新计算缩放比例，导致图片比例错误
                        imgdata.scaleX = 0;
                        imgdata.scaleY = 0;

                        FileHelper.SafetySaveImg(imgdata.srcImg, meta.m_sLocalSaveFullPath, true);
                        ImageHelper.LosslessCompressImage(meta.m_sLocalSaveFullPath, meta.m_sLocalCompressedSavePath, 70);
                    }
                    catch (Exception)
                    {
                        YxStaticLoger.Instance.Log("Image compression failed");
                        if (callback != null) callback(1);
                        isCallbackSended = true;
                        return;
                    }

                    imgdata.imgLocalPath = meta.m_sLocalCompressedSavePath;
                    bool uploadResult = false;
                    // Up to three upload attempts, stopping at the first success.
                    for (int i = 0; (i < 3) && (uploadResult == false); i++)
                    {
                        uploadResult = KsManagerBll.UploadImageAndGetUrl(meta.m_sLocalCompressedSavePath, ref imgurl, ref errormsg);
                    }

                    if (uploadResult && !string.IsNullOrEmpty(imgurl))
                    {
                        meta.m_sUrl = imgurl;
                    }
                    else
                    {
                        meta.m_sUrl = "";
                        YxStaticLoger.Instance.Log("sendImage UploadImageAndGetUrl error");
                    }

                    // Reports 0 and inserts when a URL was obtained; otherwise reports 1, unless
                    // failure was already reported.
                    if (string.IsNullOrEmpty(meta.m_sUrl))
                    {
                        if (callback != null && !isCallbackSended) callback(1);
                    }
                    else
                    {
                        if (callback != null) callback(0);
                        insertLessonImgData(meta);
                    }
                }
            });
        }

        /// <summary>
        /// 一节课程调用本地图片传送方法
        /// </summary>
        /// <param name="meta"></param>
        private void insertLessonImgData(LessonImgMeta meta)
        {
            // An entry without an insert entry is ignored.
            if (meta == null || meta.insertImgMeta == null)
                return;
            InsertImageMeta insertDrop = meta.insertImgMeta;
            // The session decides from the image's bottom edge whether the board can take it; if
            // not, the board shows its full state and the image is not counted or drawn.
            if (!classSession.Whiteborad().CheckSendable(insertDrop.targetRect.Bottom))
            {
                whiteBoard.ShowFull();
                return;
            }
            // Each accepted image gets the next index and a new scoring model, which becomes the
            // current one; the third image gets index 3.
            sendedImageIndex++;
            currentScoreIndexMode = teacherScoreDataManager.AddNewScoreModel(sendedImageIndex);
            teacherScoreDataManager.UpLoadInsertImgMeta(meta, sendedImageIndex);

            if (Global.GetUsertype() == UserType.Teacher)
            {
                //老师模式下，先发送批阅组件，再发送图片
                ScoreIndexHintModel lastModel = teacherScoreDataManager.GetTargetModel(sendedImageIndex - 1);
                if (lastModel != null)
                {
                    UIMessageDisptcher.Instance.PushMessage("PictureTeacherShowScoreHint", new object[] { lastModel.index, lastModel.hasScore });
                    // The 500 ms pauses space out the UI messages; they block the calling thread,
                    // which is a background task in both send paths.
                    System.Threading.Thread.Sleep(500);
                }
                UIMessageDisptcher.Instance.PushMessage("PictureTeacherShowViewAnswerHint", new object[] { sendedImageIndex, meta });
                System.Threading.Thread.Sleep(500);

                //老师模式下，上述步骤之后在发送图片
                //根据当前课件显示坐标计算课件显示Rect
                insertDrop.targetRect.Offset(0, whiteBoard.DrawBottom - insertDrop.targetRect.Top);
                classSession.Whiteborad().DrawImageURL(insertDrop, meta.m_sUrl, ImageDrawType.BOTH);

                // The choice-question hint is shown once per manager instance, for the first
                // single- or multiple-choice picture.
                if (!isShowedSendMultipleChoiceAlet && meta.questionObj != null &&
                    (meta.questionObj.QuesStyle == QuestionStyle.SINGLE_CHOICE ||
                    meta.questionObj.QuesStyle == QuestionStyle.MULTI_CHOICE))
                {
                    //显示多选适合提示内容
                    UIMessageDisptcher.Instance.PushMessage("PictureTeacherSendQuestionHint");
                    isShowedSendMultipleChoiceAlet = true;
                }

                UIMessageDisptcher.Instance.PushMessage("PictureTeacherShowScoreIndexContrl", sendedImageIndex);
            }
            else
            {
                // Students place and draw the image the same way, without scoring hints.
                insertDrop.targetRect.Offset(0, whiteBoard.DrawBottom - insertDrop.targetRect.Top);
                classSession.Whiteborad().DrawImageURL(insertDrop, meta.m_sUrl, ImageDrawType.BOTH);
            }

            whiteBoard.SetNextFocus();
        }

        /// <summary>
        /// 创建生成插入图片时InsertImageMeta元素
        /// </summary>
        /// <param name="imgfullpath">图片绝对路径</param>
        /// <param name="scalex">图片与画板的缩放比例</param>
        private InsertImageMeta genereateImageMeta(string imgfullpath, double scalex, LessonImgType lssimgtype)
        {
            // Question-bank and XueBaAnswer images are placed on the content background at scale
            // 1; every other type is placed at the chosen location, scaled by scalex on both axes.
            InsertImageMeta imgdata = new InsertImageMeta();
            imgdata.srcImg = null;
            imgdata.imgLocalPath = imgfullpath;
            imgdata.imgType = InsertImageType.AttachImageToLesson;
            imgdata.pointyType = PointYType.HistoryOrNext;

            //比较合理的做法是切换到题库后，画板给予10%不能超越的封顶
            if (lssimgtype == LessonImgType.QuestionBankPhoto || lssimgtype == LessonImgType.XueBaAnswer)
            {
                imgdata.positionType = InsertImagePositionType.SelectContentBackgroudLocation;
                imgdata.scaleX = 1;
                imgdata.scaleY = 1;
            }
            else
            {
                imgdata.positionType = InsertImagePositionType.SelectImageLocation;
                imgdata.scaleX = scalex;
                imgdata.scaleY = scalex;
            }

            return imgdata;
        }

        /// <summary>
        /// 销毁对象（重置参数）
        /// </summary>
        public void Dispose(bool isDeleteCache)
        {
            // Resets the board, passing on whether its cache should be deleted, and clears the
            // singleton; the old object keeps its references and handlers.
            TalveLix.Log.LogManager.WriteInfo(string.Format("[WhiteBoardManager:Dispose] is delete cache:{0}", isDeleteCache));
            //清理指针数据
            if (whiteBoard != null)
            {
                whiteBoard.Reset(isDeleteCache);
            }

            instance = null;
        }

        /// <summary>
        /// 处理队员通知提醒时间的接口配置
        /// </summary>
        private void doOnGetNoticeTimeConfig()
        {
            // Each role fetches its config from its own API.
            if (Global.GetUsertype() == UserType.Teacher)
            {
                doOnGetTeaNoticeTimeConfig();
            }
            else
            {
                doOnGetStuNoticeTimeConfig();
            }
        }

        /// <summary>
        /// 处理老师端对应提醒时间的接口配置
        /// </summary>
        private void doOnGetTeaNoticeTimeConfig()
        {
            //初始化下课评价默认正式课25分钟，试听课20分钟
            //要求设置成小于25分钟时不显示下课评价
            lessonReportClassConfig = new LessonReportNoticeTime();
            // The defaults are set synchronously so the getter has a value at once. The notice
            // time stays 0 unless the server answers.
            lessonReportClassConfig.formalLesson = 25;
            lessonReportClassConfig.freeLesson = 20;
            BackgroundWorker bg = new BackgroundWorker();
            bg.DoWork += new DoWorkEventHandler((s, e) =>
            {
                // Runs on the worker thread, so both fields are written from there while the UI
                // thread may be reading them.
                ProcessResult pr = TeacherApi.Instance.GetClassTimeConfig();
                if (pr.Code == ResultCode.Sucess && pr.AttachData != null)
                {
                    TeacherClassTimeConfig ttc = (TeacherClassTimeConfig)pr.AttachData;
                    teacherQuitClassNoticeTime = ttc.qcNoticeTime;
                    if (ttc.lessonReportNoticeTime != null)
                    {
                        // The notice time is stored whenever the call succeeds; the report
                        // durations are replaced only when the server includes them.
                        lessonReportClassConfig = ttc.lessonReportNoticeTime;
                        LogManager.WriteInfo(string.Format("【6040】教师下课提醒时间为：{0},正式课最小评价时长为：{1},试听课最小评价时长为：{2}",
                            ttc.qcNoticeTime, ttc.lessonReportNoticeTime.formalLesson, ttc.lessonReportNoticeTime.freeLesson));
                    }
                }
            });
            bg.RunWorkerAsync();
        }

        /// <summary>
        /// 处理学生端对应提醒时间的接口配置
        /// </summary>
        private void doOnGetStuNoticeTimeConfig()
        {
            //初始化下课评价默认正式课25分钟，试听课20分钟
            //要求设置成小于25分钟时不显示下课评价
            lessonReportClassConfig = new LessonReportNoticeTime();
            // The student version sets the same defaults but has no class-end notice time.
            lessonReportClassConfig.formalLesson = 25;
            lessonReportClassConfig.freeLesson = 20;
            BackgroundWorker bg = new BackgroundWorker();
            bg.DoWork += new DoWorkEventHandler((s, e) =>
            {
                ProcessResult pr = StudentApi.Instance.GetClassTimeConfig();
                if (pr.Code == ResultCode.Sucess && pr.AttachData != null)
                {
                    StudentClassTimeConfig ttc = (StudentClassTimeConfig)pr.AttachData;
                    if (ttc != null && ttc.lessonReportNoticeTime != null)
                    {
                        lessonReportClassConfig = ttc.lessonReportNoticeTime;
                        LogManager.WriteInfo(string.Format("【6040】学生正式课最小评价时长为：{0},试听课最小评价时长为：{1}",
                            ttc.lessonReportNoticeTime.formalLesson, ttc.lessonReportNoticeTime.freeLesson));
                    }
                }
            });
            bg.RunWorkerAsync();
        }

        /// <summary>
        /// 展示课程结束提示
        /// </summary>
        /// <param name="curTotalMintus">当前课程已上时长</param>
        public void showEndClassTip(int curTotalMintus)
        {
            // Class length in whole minutes; a 59.5-minute span gives 59.
            int totalTime = (int)TimeHelper.GetTwoTimeDiffMS(Global.GetClassStartTime(), Global.GetClassEndTime()) / 60000;
            //非有无限剩余课时提示
            if (Global.GetClassType() != LessonType.TrialLesson &&
                Global.GetUsertype() == UserType.Teacher && !classTipHelper.IsShowedClassTip())
            {
                // Fires only when the elapsed minute exactly equals length minus notice time: a
                // 60-minute class with a 10-minute notice fires at minute 50, so the caller must
                // pass every minute value.
                if (curTotalMintus == totalTime - teacherQuitClassNoticeTime)
                {
                    // RunWorkerAsync throws while the worker is running, so a busy worker is left
                    // alone.
                    if (!bgWorkerFreePeriods.IsBusy)
                    {
                        bgWorkerFreePeriods.RunWorkerAsync();
                    }
                }
                // Non-trial teachers never reach the trial tip below; students get neither tip.
                return;
            }
            //试听课提示
            if (Global.GetClassType() == LessonType.TrialLesson &&
                Global.GetUsertype() == UserType.Teacher && !classTipHelper.IsShowedClassTip())
            {
                // Trial classes show a fixed tip at minute 15 and then record that the tip was
                // shown, so it does not repeat.
                if (curTotalMintus == 15)
                {
                    ShowToast(EnumHelper.GetDescription(TeacherToastText.TextQA15miniutes, true));
                    classTipHelper.UpdateClassTipConfig();
                }
            }
        }

        /// <summary>
        /// 处理执行gettask 1001接口的后台线程
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void GetFreePeriods_DoWork(object sender, DoWorkEventArgs e)
        {
            FreeClassBalance fcb = null;
            // A failed call leaves fcb null and the total 0, which the completion handler reads as
            // no periods left.
            ProcessResult pr = TeacherApi.Instance.GetStuFreeClassBalance(Global.GetUserId());
            if (pr.Code == ResultCode.Sucess && pr.AttachData != null)
            {
                fcb = (FreeClassBalance)pr.AttachData;
            }
            int totalPeriod = 0;
            if (fcb != null)
            {
                // Counts bound periods only when their teacherId matches the current user, then
                // adds every standard package period; null entries are skipped. For example bound
                // values of 3 for this teacher and 2 for another, plus a standard value of 4, give
                // 7.
                if (fcb.boundPeriod != null && fcb.boundPeriod.Count != 0)
                {
                    foreach (BoundPeriod bp in fcb.boundPeriod)
                    {
                        if (bp == null)
                        {
                            continue;
                        }
                        if (bp.teacherId == Global.GetUserId())
                            totalPeriod += bp.value;
                    }
                    LogManager.WriteInfo(string.Format("【6040】学生剩余对应老师绑定课时数量：{0}", totalPeriod));
                }
                if (fcb.standardClassPackagePeriod != null && fcb.standardClassPackagePeriod.Count != 0)
                {
                    foreach (standardClassPackagePeriod sp in fcb.standardClassPackagePeriod)
                    {
                        if (sp == null)
                        {
                            continue;
                        }
                        totalPeriod += sp.value;
                    }
                    LogManager.WriteInfo(string.Format("【6040】学生剩余绑定课时+标准课时数量：{0}", totalPeriod));
                }
            }
            e.Result = totalPeriod;
        }

        /// <summary>
        /// 执行gettask 1001接口的后台线程完成时的回调方法
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void freePeriodsWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Picks one of four texts from two facts, whether the periods are used up and whether
            // a notice time is set: 0 periods with 10 minutes gives "10" plus the after-minutes
            // text. The initial value equals the non-empty, zero-notice case.
            int totalPeriod = (int)e.Result;
            bool isPeriodEmpty = (totalPeriod == 0);
            int tpqcn = teacherQuitClassNoticeTime;
            string freeClassResult = EnumHelper.GetDescription(TeacherToastText.TextTimeToClassOver2, true);
            if (isPeriodEmpty && tpqcn == 0)
            {
                freeClassResult = EnumHelper.GetDescription(TeacherToastText.TextTimeToClassOver, true);
            }
            else if (isPeriodEmpty && tpqcn != 0)
            {
                freeClassResult = tpqcn.ToString() + EnumHelper.GetDescription(TeacherToastText.TextTimeToClassOverAfterMinutes, true);
            }
            else if (!isPeriodEmpty && tpqcn == 0)
            {
                freeClassResult = EnumHelper.GetDescription(TeacherToastText.TextTimeToClassOver2, true);
            }
            else if (!isPeriodEmpty && tpqcn != 0)
            {
                freeClassResult = tpqcn.ToString() + EnumHelper.GetDescription(TeacherToastText.TextTimeToClassOver2AfterMinutes, true);
            }
            //非Osve类型的课程类型通知老师还有多少绑定课时数或者剩余课时数
            //显示Toast
            ClassJoinLeaveToast(freeClassResult, 5);
            LogManager.WriteInfo(string.Format("【6040】学生剩余课时是否用完：{0}", isPeriodEmpty));
            // Records that the tip was shown, so showEndClassTip starts no further checks.
            classTipHelper.UpdateClassTipConfig();
        }

        /// <summary>
        /// 教师端用到的显示Toast接口
        /// </summary>
        /// <param name="tip"></param>
        public void ClassJoinLeaveToast(string tip, int seconds = -1)
        {
            ShowToast(tip);
        }

        /// <summary>
        /// 执行消息提示方法
        /// </summary>
        /// <param name="tip"></param>
        private void ShowToast(string tip)
        {
            // Shows the toast centred on the board's parent window.
            YxFudao_PC.View.ToastShowControl.ShowToast(YxFudao_PC.View.ToastType.None, tip, whiteBoard, YxFudao_PC.View.ShowLocation.CenterParent, 2);
        }

        /// <summary>
        /// 初始化获取免费课时信息的 BackgroundWorker
        /// </summary>
        private void initFreePeriodsBgWorker()
        {
            // Recreates the worker if it was released, then attaches the handlers; each call adds
            // another pair.
            if (bgWorkerFreePeriods == null)
            {
                bgWorkerFreePeriods = new BackgroundWorker();
            }

            bgWorkerFreePeriods.DoWork += new DoWorkEventHandler(GetFreePeriods_DoWork);
            bgWorkerFreePeriods.RunWorkerCompleted += new RunWorkerCompletedEventHandler(freePeriodsWorker_RunWorkerCompleted);
        }

        /// <summary>
        /// 停止获取免费课时信息的 BackgroundWorker
        /// </summary>
        public void DisposeWorkerFreePeriods(bool deleImg = false)
        {
            // Acts only on an idle worker: cancellation is enabled and requested, then the worker
            // is disposed and the field cleared. A busy worker is left running.
            if (bgWorkerFreePeriods != null && !bgWorkerFreePeriods.IsBusy)
            {
                bgWorkerFreePeriods.WorkerSupportsCancellation = true;
                bgWorkerFreePeriods.CancelAsync();
                bgWorkerFreePeriods.Dispose();
                bgWorkerFreePeriods = null;
            }
        }

        #endregion Method
    }
}
