// Stands in for the missing ClassVersionManager of VersionController (written from its callers:
// the timetable items start a lesson with CreateNormalCall, the student's Q&A list dials a teacher
// with CreateDail/CancelDail, MainForm answers a student's dial with CreateReciveDail and
// AcceptDail/RefuseDail). It drives the core's class calls (LorroRo.Join/Dial/Accept) and, when a
// call succeeds, asks the main window to open the classroom (UI message NotifyEnterRoom).
using System;
using System.Threading.Tasks;
using System.Windows.Forms;
using FenvaTix.Core;
using FenvaTix.Core.ClassCall;
using FenvaTix.Core.CoreApi;
using TalveLix.Component;
using TalveLix.Log;
using YxFudao_PC.ProcessV2.Common;
using YxFudao_PC.SynerelApi;

namespace YxFudao_PC.VersionController
{
    public class ClassVersionManager
    {
        /// <summary>Classroom window versions of MainForm.NotifyEnterRoomHandle.</summary>
        public const int ClassVersionOldUi = 1;
        public const int ClassVersionNewUi = 2;
        /// <summary>How long a call may take to start, in milliseconds.</summary>
        private const int CallTimeoutMs = 60 * 1000;
        /// <summary>A Q&A dial's: the check and the join besides the invitation's 60 s ring, after which the teacher has not answered.</summary>
        private const int DialTimeoutMs = 90 * 1000;

        private static ClassVersionManager instance = null;
        private static readonly object lockObj = new object();

        private Control mainControl = null;
        /// <summary>The student's outgoing Q&A dial.</summary>
        private IClassCall dialCall = null;
        /// <summary>A student's incoming Q&A dial, until the teacher answers it.</summary>
        private IClassCall receiveCall = null;

        public static ClassVersionManager Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (lockObj)
                    {
                        if (instance == null)
                        {
                            instance = new ClassVersionManager();
                        }
                    }
                }
                return instance;
            }
        }

        /// <summary>The main window; the callbacks are raised on its UI thread.</summary>
        public void SetMainControl(Control control)
        {
            mainControl = control;
        }

        private void RunOnUi(Action action)
        {
            if (action == null) return;
            Control ctl = mainControl;
            if (ctl != null && !ctl.IsDisposed && ctl.IsHandleCreated)
            {
                ctl.BeginInvoke(new MethodInvoker(() => action()));
            }
            else
            {
                action();
            }
        }

        private void EnterRoom(int classVersion, JoinRoomResult roomInfo)
        {
            UIMessageDisptcher.Instance.PushMessage(Constants.NotifyEnterRoom, new object[] { classVersion, roomInfo });
        }

        private IClassCall StartCall(IClassCall call, int classVersion, Action onSuccess, Action<int, int> onFail, bool start = true)
        {
            call.SetOnStartSuccess((roomInfo) =>
            {
                YxStaticLoger.Instance.Log(string.Format("class call start success, version = {0}", classVersion));
                // The joined room's session: the classroom's board folder, cover, feedback, judgement and statistics
                // read it from these globals.
                Global.g_sessionId = roomInfo.sessionId.ToString();
                Global.g_quavirixId = roomInfo.sessionId.ToString();
                RunOnUi(onSuccess);
                EnterRoom(classVersion, roomInfo);
            });
            call.SetOnStartFail((code, reason) =>
            {
                YxStaticLoger.Instance.Log(string.Format("class call start fail, code = {0}, reason = {1}", code, reason));
                RunOnUi(() => { if (onFail != null) onFail((int)code, reason); });
            });
            if (start)
            {
                call.Start(CallTimeoutMs);
            }
            return call;
        }

        /// <summary>
        /// Joins the lesson of lessonToken. onVerifyPass runs when the join starts, onStartPass
        /// when the room is joined (the classroom then opens: the older UI when
        /// isOldVersionSelected, else the new one), onStartFailed(code, reason) when it fails.
        /// </summary>
        public void CreateNormalCall(object classInfo, string lessonToken, bool isOldVersionSelected,
            Action onVerifyPass, Action onStartPass, Action<int, int> onStartFailed)
        {
            int classVersion = isOldVersionSelected ? ClassVersionOldUi : ClassVersionNewUi;
            AssignLessonGlobals(classInfo as TimeTableMeta);
            RunOnUi(onVerifyPass);
            StartCall(LorroRo.Join(lessonToken), classVersion, onStartPass, onStartFailed);
        }

        /// <summary>
        /// The lesson's globals that the classroom reads (type, times, the other side, courseware), set from the
        /// timetable item's lesson as the timetable's AssignmentGlobalVariable does.
        /// </summary>
        private void AssignLessonGlobals(TimeTableMeta meta)
        {
            if (meta == null) return;
            Global.g_EnterClassStatue = EnterClassStatue.None;
            Global.g_startNormalTime = meta.StartTime;
            Global.g_endNormalTime = meta.EndTime;
            Global.g_lessonType = (SchedulingLessonType)meta.lessonType;
            Global.g_lessonKey = meta.id;
            if (Global.utype == UserType.teacher)
            {
                Global.g_peerUserName = meta.studentUsername;
                Global.g_peerName = meta.studentName;
                Global.g_peerId = meta.studentId;
                Global.g_coursewareId = meta.courseware;
                Global.g_coursewareName = meta.coursewareName;
            }
            else
            {
                Global.g_peerUserName = meta.teacherUsername;
                Global.g_peerName = meta.teacherFamilyName + "老师";
                Global.g_peerId = meta.teacherId;
            }
        }

        /// <summary>
        /// The other side of a Q&A call, as AssignLessonGlobals sets a lesson's: its username, and its id
        /// (the student's rating sends it as teacherInfoId), looked up as the chat's contact info is while the call rings.
        /// </summary>
        private void AssignCallPeer(string peerUsername)
        {
            Global.g_peerUserName = peerUsername;
            Global.g_peerId = null;
            Task.Run(() =>
            {
                HttpResponseResult result = Global.utype == UserType.teacher ? TeacherFlatApi.GetUserNameInfo(peerUsername) : FudaoBeApi.GetUserNameInfo(peerUsername);
                UsernameInfoConversion info = result == null ? null : result.finaleObj as UsernameInfoConversion;
                if (info != null) Global.g_peerId = info.id;
            });
        }

        /// <summary>
        /// Student: dials teacher for a Q&A lesson. onCalling runs at once (the waiting window),
        /// onSuccess when the teacher answered and the room is joined, onFail(code, reason) when
        /// the call fails or is refused.
        /// </summary>
        public void CreateDail(string teacher, Action onCalling, Action onSuccess, Action<int, int> onFail)
        {
            CancelDail();
            Global.g_lessonType = SchedulingLessonType.QALESSON;
            AssignCallPeer(teacher);
            dialCall = LorroRo.Dial(teacher);
            RunOnUi(onCalling);
            StartCall(dialCall, ClassVersionOldUi, onSuccess, onFail, false).Start(DialTimeoutMs);
        }

        /// <summary>Student: hangs up the outgoing dial.</summary>
        public void CancelDail()
        {
            IClassCall call = dialCall;
            dialCall = null;
            if (call != null)
            {
                call.Stop();
            }
        }

        /// <summary>
        /// Teacher: a student dials. onRinging runs at once (the answer window); the call waits for
        /// AcceptDail or RefuseDail. onSuccess runs when the room is joined, onFail(code, reason)
        /// when the call fails or the student hangs up.
        /// </summary>
        public void CreateReciveDail(string student, QAContent content, Action onRinging, Action onSuccess, Action<int, int> onFail)
        {
            RefuseDail();
            Global.g_lessonType = SchedulingLessonType.QALESSON;
            AssignCallPeer(student);
            if (content != null) Global.g_peerName = content.realname;
            YxStaticLoger.Instance.Log(string.Format("receive dial from {0} ({1})", student, content == null ? "" : content.realname));
            receiveCall = StartCall(LorroRo.Accept(student), ClassVersionOldUi, onSuccess, onFail, false);
            RunOnUi(onRinging);
        }

        /// <summary>Teacher: answers the incoming dial.</summary>
        public void AcceptDail()
        {
            IClassCall call = receiveCall;
            receiveCall = null;
            if (call != null)
            {
                call.Start(CallTimeoutMs);
            }
        }

        /// <summary>Teacher: refuses the incoming dial.</summary>
        public void RefuseDail()
        {
            IClassCall call = receiveCall;
            receiveCall = null;
            if (call != null)
            {
                call.Stop();
            }
        }
    }
}
