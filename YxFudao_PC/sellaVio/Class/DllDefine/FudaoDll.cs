/*
 * Declares the managed side of a native library: cdecl delegate types the library calls back
 * through, static fields that hold registered delegate instances, extern entry points, and int and
 * string code constants. Control runs both ways. Managed code calls resetPelrozoLib,
 * setDesktopCallback and connectMsgClient with delegates, and the library later invokes them with
 * ints, strings or bare IntPtr handles. Each handle either comes from a *Create import or arrives
 * as an IntPtr callback argument, and every call on a handle passes it as the first argument. Text
 * comes back through pairs of imports bound to one export, one filling a raw IntPtr buffer and one
 * filling a StringBuilder.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;

namespace sellaVio.Class.DllDefine
{
    /// <summary>
    /// Static P/Invoke surface over PelrozoLibDLL.dll. Nothing loads the library until the first
    /// call into it. A missing DLL surfaces there as DllNotFoundException, and a missing export
    /// surfaces as EntryPointNotFoundException. No CharSet is given on any import, so every string
    /// parameter and StringBuilder is marshaled as ANSI in the system code page. Characters outside
    /// that code page do not survive the round trip.
    /// </summary>
    public class FudaoDll
    {
        /// <summary>
        /// Being a const, this string is copied into every caller at compile time, so changing it
        /// only reaches code in other assemblies when they are rebuilt.
        /// </summary>
        public const string version = "5.0";

        /// <summary>
        /// Cdecl makes each thunk match a native caller that cleans its own stack; on 32-bit x86 a
        /// mismatch with the caller's convention unbalances the stack at every callback. The bool
        /// return has no MarshalAs, so it goes back as a 4-byte Win32 BOOL, 1 for true and 0 for
        /// false.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate bool PelrozoLibCallBackCloseSession(int closeType);
        /// <summary>
        /// status is handed over as a plain 32-bit int with no conversion; the handler receives
        /// whatever number the library passes.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate void PelrozoLibCallBackConnectStatus(int status);
        /// <summary>
        /// This callback takes nothing and hands an int back to the library, so the value comes
        /// from the managed handler. An exception that escapes this callback, or any of the others,
        /// would have to unwind through the library's native frames, which the runtime does not
        /// support reliably.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate int PelrozoLibCallBackDefaultStatus();
        /// <summary>
        /// Same signature as PelrozoLibCallBackErrorOccur, but delegate types are not
        /// interchangeable in C#, so a handler built as one of the two cannot be passed where the
        /// other is expected without wrapping it in a new delegate.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate bool PelrozoLibCallBackDesktopErrorOccur(int errorCode);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate void PelrozoLibCallBackDoPlayTeacherOfflineSound();
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate bool PelrozoLibCallBackErrorOccur(int errorCode);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate void PelrozoLibCallBackInvalidateAudioRelated();
        /// <summary>
        /// text is a raw pointer, not a string, so the handler reads it itself, for example with
        /// Marshal.PtrToStringAnsi, which returns null for IntPtr.Zero. postIfInbackground has no
        /// MarshalAs and arrives as a 4-byte BOOL, where any nonzero value reads as true.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate void PelrozoLibCallBackPostTextMessage(IntPtr text, bool postIfInbackground);
        /// <summary>
        /// Both strings arrive as native char pointers that the marshaler copies into new managed
        /// strings before the handler runs; a null pointer arrives as a null string, so the handler
        /// must allow for null.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate void PelrozoLibCallBackReceiveTeacherStar(string student, string starLevel);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate void PelrozoLibCallBackResponseLogInfo(string logtext);
        /// <summary>
        /// arg comes as a plain int and obj only as an address. The managed side can read what lies
        /// behind obj only through imports that take an IntPtr handle; the marshaler copies nothing
        /// from it.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate bool PelrozoLibCallBackResponseNetlib(int arg, IntPtr obj);
        /// <summary>
        /// isFree is a 4-byte BOOL here, studentName is copied into a managed string, and fudaoType
        /// is a raw int that the FUDAO_TYPE constants further down can be compared against.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate bool PelrozoLibCallBackResponseNetlibSetStudent(bool isFree, string studentName, int fudaoType);
        /// <summary>
        /// notifyType is a plain int and notifyContent is copied into a managed string; the
        /// handler's bool goes back to the library as a 4-byte BOOL.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate bool PelrozoLibCallBackServerNotify(int notifyType, string notifyContent);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate void PelrozoLibCallBackStatusDidChange(int status);
        /// <summary>
        /// The type name is spelled SycNetlibCoData, and the dlg_ field and the setDesktopCallback
        /// parameter use that spelling too; keep it as it is when matching them up.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate bool PelrozoLibCallBackSycNetlibCoData(IntPtr data);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate bool PelrozoLibCallBackSyncAudioStatus(bool isOpen);
        /// <summary>
        /// Like the other Sync* callbacks that take an IntPtr, this one receives only an address.
        /// The matching Get* imports below, which also take an IntPtr, are the managed way to read
        /// such a handle.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate bool PelrozoLibCallBackSyncDockView(IntPtr dockView);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate bool PelrozoLibCallBackSyncDrawLine(IntPtr lines);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate bool PelrozoLibCallBackSyncEraserLine(IntPtr lines);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate bool PelrozoLibCallBackSyncImage(IntPtr image);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate bool PelrozoLibCallBackSyncResource(IntPtr resource);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate bool PelrozoLibCallBackSyncRotate(IntPtr rotate);
        /// <summary>
        /// active has no MarshalAs and arrives as a 4-byte BOOL, where any nonzero value reads as
        /// true.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate bool PelrozoLibCallBackSyncSetActive(bool active);
        /// <summary>
        /// This parameter and the one in PelrozoLibCallBackSyncToBeActive share the name
        /// studentStatus but not the type: here it is a bare pointer, there it is a string the
        /// marshaler copies.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate bool PelrozoLibCallBackSyncStudentStats(IntPtr studentStatus);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate bool PelrozoLibCallBackSyncToBeActive(string studentStatus);

        /// <summary>
        /// These static fields are what keep the callback delegates alive. The marshaler hands
        /// native code a thunk for each delegate and does not root it. If the delegate passed to
        /// resetPelrozoLib, setDesktopCallback or connectMsgClient is only a local or a lambda,
        /// the garbage collector can reclaim it while the library still holds the pointer, and the
        /// next callback then jumps into freed memory. Assign each delegate here before passing it,
        /// and leave it assigned for as long as the library may call back.
        /// </summary>
        public static PelrozoLibCallBackResponseNetlib dlg_PelrozoLibCallBackResponseNetlib;
        /// <summary>
        /// The fields from dlg_PelrozoLibCallBackResponseNetlib through
        /// dlg_PelrozoLibCallBackResponseLogInfo match the ten delegate parameters of
        /// resetPelrozoLib one to one, in the same order. Each field is null until assigned, and a
        /// null delegate reaches native code as a null function pointer.
        /// </summary>
        public static PelrozoLibCallBackResponseNetlibSetStudent dlg_PelrozoLibCallBackResponseNetlibSetStudent;
        public static PelrozoLibCallBackErrorOccur dlg_PelrozoLibCallBackErrorOccur;
        /// <summary>
        /// The fields are public and not readonly. Assigning a new delegate here drops the root on
        /// the old one, so the old one should only be replaced after the library has been given the
        /// new instance.
        /// </summary>
        public static PelrozoLibCallBackStatusDidChange dlg_PelrozoLibCallBackStatusDidChange;
        public static PelrozoLibCallBackDefaultStatus dlg_PelrozoLibCallBackDefaultStatus;
        public static PelrozoLibCallBackInvalidateAudioRelated dlg_PelrozoLibCallBackInvalidateAudioRelated;
        public static PelrozoLibCallBackDoPlayTeacherOfflineSound dlg_PelrozoLibCallBackDoPlayTeacherOfflineSound;
        public static PelrozoLibCallBackPostTextMessage dlg_PelrozoLibCallBackPostTextMessage;
        public static PelrozoLibCallBackConnectStatus dlg_PelrozoLibCallBackConnectStatus;
        public static PelrozoLibCallBackResponseLogInfo dlg_PelrozoLibCallBackResponseLogInfo;

        /// <summary>
        /// From here to dlg_PelrozoLibCallBackReceiveTeacherStar, then the two fields after the
        /// gap, the seventeen fields match the seventeen delegate parameters of setDesktopCallback
        /// one to one, in the same order.
        /// </summary>
        public static PelrozoLibCallBackDesktopErrorOccur dlg_PelrozoLibCallBackDesktopErrorOccur;
        public static PelrozoLibCallBackCloseSession dlg_PelrozoLibCallBackCloseSession;
        public static PelrozoLibCallBackSyncDrawLine dlg_PelrozoLibCallBackSyncDrawLine;
        public static PelrozoLibCallBackSyncEraserLine dlg_PelrozoLibCallBackSyncEraserLine;
        public static PelrozoLibCallBackSycNetlibCoData dlg_PelrozoLibCallBackSycNetlibCoData;
        public static PelrozoLibCallBackSyncResource dlg_PelrozoLibCallBackSyncResource;
        public static PelrozoLibCallBackSyncDockView dlg_PelrozoLibCallBackSyncDockView;
        public static PelrozoLibCallBackSyncImage dlg_PelrozoLibCallBackSyncImage;
        public static PelrozoLibCallBackSyncRotate dlg_PelrozoLibCallBackSyncRotate;
        public static PelrozoLibCallBackSyncStudentStats dlg_PelrozoLibCallBackSyncStudentStats;
        public static PelrozoLibCallBackSyncToBeActive dlg_PelrozoLibCallBackSyncToBeActive;
        public static PelrozoLibCallBackSyncSetActive dlg_PelrozoLibCallBackSyncSetActive;
        public static PelrozoLibCallBackSyncAudioStatus dlg_PelrozoLibCallBackSyncAudioStatus;
         /// <summary>
         /// This field is indented one space more than its neighbours; that changes nothing at
         /// compile time.
         /// </summary>
         public static PelrozoLibCallBackServerNotify dlg_PelrozoLibCallBackServerNotify;
        public static PelrozoLibCallBackReceiveTeacherStar dlg_PelrozoLibCallBackReceiveTeacherStar;

        /// <summary>
        /// The fields are named SyncSendReward and SyncSendQuestion, while their types are
        /// PelrozoLibCallBackSendReward and PelrozoLibCallBackSendQuestion. Those types are
        /// declared near the end of the class, which C# allows because member order does not
        /// matter.
        /// </summary>
        public static PelrozoLibCallBackSendReward dlg_PelrozoLibCallBackSyncSendReward;
        public static PelrozoLibCallBackSendQuestion dlg_PelrozoLibCallBackSyncSendQuestion;

        /// <summary>
        /// The fields from dlg_PelrozoMsgClientDidLoginFailed through
        /// dlg_PelrozoMsgClientDidReceiveNewFudaoNotification match the twelve delegate parameters
        /// of connectMsgClient one to one, in the same order.
        /// </summary>
        public static PelrozoMsgClientDidLoginFailed dlg_PelrozoMsgClientDidLoginFailed;
        public static PelrozoMsgClientDidAppVersionNotSupport dlg_PelrozoMsgClientDidAppVersionNotSupport;
        public static PelrozoMsgClientDidReceiveNewMsg dlg_PelrozoMsgClientDidReceiveNewMsg;
        public static PelrozoMsgClientDidReceiveUserStatus dlg_PelrozoMsgClientDidReceiveUserStatus;
        public static PelrozoMsgClientDidReceiveQuestionStatus dlg_PelrozoMsgClientDidReceiveQuestionStatus;
        public static PelrozoMsgClientDidReceiveDouStatus dlg_PelrozoMsgClientDidReceiveDouStatus;
        public static PelrozoMsgClientDidReceiveQuestion dlg_PelrozoMsgClientDidReceiveQuestion;
        public static PelrozoMsgClientDidReceiveTeacherStatus dlg_PelrozoMsgClientDidReceiveTeacherStatus;
        public static PelrozoMsgClientDidReceiveAdvertise dlg_PelrozoMsgClientDidReceiveAdvertise;
        public static PelrozoMsgClientDidReceiveNotify dlg_PelrozoMsgClientDidReceiveNotify;
        public static PelrozoMsgClientDidReceiveFeeInfoNotification dlg_PelrozoMsgClientDidReceiveFeeInfoNotification;
        public static PelrozoMsgClientDidReceiveNewFudaoNotification dlg_PelrozoMsgClientDidReceiveNewFudaoNotification;
        
        // 导入DLL dll里命名不要重复跟C# 相同
        [DllImport("PelrozoLibDLL.dll", CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool resetPelrozoLib(string myUsername, string myPassword, int myUserType,
            PelrozoLibCallBackResponseNetlib responseNetlib,
            PelrozoLibCallBackResponseNetlibSetStudent responseNetlibSetStudent,
            PelrozoLibCallBackErrorOccur errorOccur,
            PelrozoLibCallBackStatusDidChange statusDidChange,
            PelrozoLibCallBackDefaultStatus defaultStatus,
            PelrozoLibCallBackInvalidateAudioRelated invalidateAudioRelated,
            PelrozoLibCallBackDoPlayTeacherOfflineSound doPlayTeacherOfflineSound,
            PelrozoLibCallBackPostTextMessage postTextMessage,
            PelrozoLibCallBackConnectStatus connectStatus,
            PelrozoLibCallBackResponseLogInfo logInfo);

        /// <summary>
        /// This registers the whiteboard callbacks. The width and height are passed as ints. The
        /// stored dlg_ delegates should be the instances passed here, for the same lifetime reason
        /// as resetPelrozoLib.
        /// </summary>
        [DllImport("PelrozoLibDLL.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void setDesktopCallback(int desktopWidth, int desktopHeight,
            PelrozoLibCallBackDesktopErrorOccur desktopErrorOccur,
            PelrozoLibCallBackCloseSession closeSession,
            PelrozoLibCallBackSyncDrawLine syncDrawLine,
            PelrozoLibCallBackSyncEraserLine syncEraserLine,
            PelrozoLibCallBackSycNetlibCoData sycNetlibCoData,
            PelrozoLibCallBackSyncResource syncResource,
            PelrozoLibCallBackSyncDockView syncDockView,
            PelrozoLibCallBackSyncImage syncImage,
            PelrozoLibCallBackSyncRotate syncRotate,
            PelrozoLibCallBackSyncStudentStats syncStudentStats,
            PelrozoLibCallBackSyncToBeActive syncToBeActive,
            PelrozoLibCallBackSyncSetActive syncSetActive,
            PelrozoLibCallBackSyncAudioStatus syncAudioStatus,
            PelrozoLibCallBackServerNotify serverNotify,
            PelrozoLibCallBackReceiveTeacherStar receiveTeacherStar,
            PelrozoLibCallBackSendReward sendreward, PelrozoLibCallBackSendQuestion sendquestion);

        /// <summary>
        /// MarshalAs I1 on the return reads a single byte, so only the low byte of the native
        /// result decides true or false. Imports without it read a 4-byte BOOL instead, and both
        /// forms appear in this class.
        /// </summary>
        [DllImport("PelrozoLibDLL.dll", CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool initPelrozoLib(string appVersion, string appBuildVersion, string systemName, string deviceInfo);

        [DllImport("PelrozoLibDLL.dll", CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool cleanPelrozoLib();

        /// <summary>
        /// server is passed as a string, and port and audioPort as plain ints. Nothing on the
        /// managed side checks that a port lies within 0 to 65535, so any int reaches native code
        /// unchanged.
        /// </summary>
        [DllImport("PelrozoLibDLL.dll", CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool teacherToBeOnline(string server, int port, int audioPort);

        /// <summary>
        /// The I1 attribute covers only the return value. The bool isFree parameter has no
        /// MarshalAs and is passed as a 4-byte BOOL, 1 for true and 0 for false.
        /// </summary>
        [DllImport("PelrozoLibDLL.dll", CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool studentToConnectToTeacher(string teacher, bool isFree, string server, int port, int audioPort);

        /// <summary>
        /// The caller owns dest: allocate it, for example with Marshal.AllocHGlobal(64), pass 64 as
        /// size, read it with Marshal.PtrToStringAnsi (which stops at the first zero byte), then
        /// free it with Marshal.FreeHGlobal. The release is not automatic, even if the call returns
        /// false.
        /// </summary>
        [DllImport("PelrozoLibDLL.dll", CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool getSessionId(IntPtr dest, int size);

        /// <summary>
        /// This binds the same getSessionId export through EntryPoint. The marshaler sizes the
        /// native buffer from the StringBuilder's Capacity and copies the text back up to the first
        /// zero byte. len should therefore not exceed Capacity: new StringBuilder(128) pairs with
        /// len 128.
        /// </summary>
        [DllImport("PelrozoLibDLL.dll", EntryPoint = "getSessionId", CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool getSessionIdByMarshal
            (
            [Out, MarshalAs(UnmanagedType.LPStr)]System.Text.StringBuilder outHello,
            int len
            );

        /// <summary>
        /// Imports without an EntryPoint bind by their method name, so renaming this method makes
        /// the first call fail with EntryPointNotFoundException. The ByMarshal form below names the
        /// export explicitly and is unaffected by a rename.
        /// </summary>
        [DllImport("PelrozoLibDLL.dll", CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool getMyUsername(IntPtr dest, int size);

        /// <summary>
        /// Declared void, so whatever the export returns is not read in this form. Only the
        /// StringBuilder contents carry the result, and they cannot tell an empty answer from a
        /// failed call.
        /// </summary>
        [DllImport("PelrozoLibDLL.dll", EntryPoint = "getMyUsername", CallingConvention = CallingConvention.Cdecl)]
        public static extern void getMyUsernameByMarshal
(
[Out, MarshalAs(UnmanagedType.LPStr)]System.Text.StringBuilder outHello,
int len
);

        /// <summary>
        /// The result is a raw int with no conversion; resetPelrozoLib also takes the user type as
        /// a plain int.
        /// </summary>
        [DllImport("PelrozoLibDLL.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int getMyUserType();

        /// <summary>
        /// The result can be compared against the FUDAO_TYPE constants below, which are not
        /// contiguous.
        /// </summary>
        [DllImport("PelrozoLibDLL.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int getFudaoType();

        /// <summary>
        /// The name is spelled getStudentUername, and the export is bound by that exact spelling.
        /// Correcting it in the method name alone would break the binding, while the ByMarshal form
        /// below, which names it through EntryPoint, would keep working.
        /// </summary>
        [DllImport("PelrozoLibDLL.dll", CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool getStudentUername(IntPtr dest, int size);

        [DllImport("PelrozoLibDLL.dll", EntryPoint = "getStudentUername", CallingConvention = CallingConvention.Cdecl)]
        public static extern void getStudentUernameByMarshal
        (
        [Out, MarshalAs(UnmanagedType.LPStr)]System.Text.StringBuilder outHello,
        int len
        );


        [DllImport("PelrozoLibDLL.dll", CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool getTeacherUsername(IntPtr dest, int size);

        /// <summary>
        /// Like the other ByMarshal forms, the StringBuilder passed here needs Capacity at least
        /// len before the call. Its contents are replaced on return, not appended to.
        /// </summary>
        [DllImport("PelrozoLibDLL.dll", EntryPoint = "getTeacherUsername", CallingConvention = CallingConvention.Cdecl)]
        public static extern void getTeacherUsernameByMarshal
        (
       [Out, MarshalAs(UnmanagedType.LPStr)]System.Text.StringBuilder outHello,
       int len
        );

        /// <summary>
        /// This bool return has no MarshalAs, so it is read as a 4-byte BOOL and any nonzero value
        /// is true. getQuestionId below uses the 1-byte I1 form.
        /// </summary>
        [DllImport("PelrozoLibDLL.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern bool getIsFree();

        [DllImport("PelrozoLibDLL.dll", CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool getQuestionId(IntPtr dest, int size);

        [DllImport("PelrozoLibDLL.dll", EntryPoint = "getQuestionId", CallingConvention = CallingConvention.Cdecl)]
        public static extern void getQuestionIdByMarshal
        (
        [Out, MarshalAs(UnmanagedType.LPStr)]System.Text.StringBuilder outHello,
        int len
        );

        /// <summary>
        /// Returns a bare pointer. The marshaler neither copies nor frees anything behind it, so
        /// its lifetime is decided entirely by the library.
        /// </summary>
        [DllImport("PelrozoLibDLL.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr getQuestionImage();

        /// <summary>
        /// Same two-form pattern as getSessionId: this form fills a caller-owned unmanaged buffer,
        /// and the ByMarshal form below fills a StringBuilder.
        /// </summary>
        [DllImport("PelrozoLibDLL.dll", CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool getQuestionImageUrl(IntPtr dest, int size);

        [DllImport("PelrozoLibDLL.dll", EntryPoint = "getQuestionImageUrl", CallingConvention = CallingConvention.Cdecl)]
        public static extern void getQuestionImageUrlByMarshal
        (
        [Out, MarshalAs(UnmanagedType.LPStr)]System.Text.StringBuilder outHello,
        int len
        );

        [DllImport("PelrozoLibDLL.dll", CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool getCourseId(IntPtr dest, int size);

        [DllImport("PelrozoLibDLL.dll", EntryPoint = "getCourseId", CallingConvention = CallingConvention.Cdecl)]
        public static extern void getCourseIdByMarshal
        (
        [Out, MarshalAs(UnmanagedType.LPStr)]System.Text.StringBuilder outHello,
        int len
        );

        /// <summary>
        /// The handle returned here lives in native memory that the garbage collector does not
        /// track. The setters, AddPoint and the getters all take it as their first argument until
        /// SyncDrawLineRelease is called on it.
        /// </summary>
        [DllImport("PelrozoLibDLL.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr SyncDrawLineCreate();


        /// <summary>
        /// A value of the int parameter of SyncDrawLineSetSyncDrawType. Like every const here, it
        /// is copied into callers at compile time.
        /// </summary>
        public const int SYNC_DRAW_TYPE_LINES_WITH_COLOR_1_BYTE = 1;
        /// <summary>
        /// timestamp is a 32-bit unsigned int. A long value must be cast to pass, and an unchecked
        /// cast keeps only the low 32 bits, so 4,294,967,296 arrives as 0.
        /// </summary>
        [DllImport("PelrozoLibDLL.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void SyncDrawLineSetActionTime(IntPtr obj, uint timestamp);
        /// <summary>
        /// The color goes over as a 32-bit int and comes back through SyncDrawLineGetColor in the
        /// same form, with no conversion on the managed side.
        /// </summary>
        [DllImport("PelrozoLibDLL.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void SyncDrawLineSetColor(IntPtr obj, int color);
        [DllImport("PelrozoLibDLL.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void SyncDrawLineSetSyncDrawType(IntPtr obj, int syncDrawType);

        /// <summary>
        /// For the duration of the call the marshaler passes a native copy of the string, or a
        /// pinned one, and then lets it go. The library must copy the text if it needs it after
        /// returning. The same holds for every string parameter in this class.
        /// </summary>
        [DllImport("PelrozoLibDLL.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void SyncDrawLineSetSessionId(IntPtr obj, string sessionId);
        /// <summary>
        /// The class constant version is also a string and fits this parameter, though nothing in
        /// this class ties the two together.
        /// </summary>
        [DllImport("PelrozoLibDLL.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void SyncDrawLineSetVersion(IntPtr obj, string version);
        [DllImport("PelrozoLibDLL.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void SyncDrawLineAddPoint(IntPtr obj, float x, float y);
        /// <summary>
        /// Takes only the handle, no coordinates; it works on whatever SyncDrawLineAddPoint has
        /// already put into the object.
        /// </summary>
        [DllImport("PelrozoLibDLL.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void SyncDrawLineAddPointToSend(IntPtr obj);
        [DllImport("PelrozoLibDLL.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SyncDrawLineGetPointCount(IntPtr obj);
        /// <summary>
        /// Use this with SyncDrawLineGetPointCount: for a count of 3, call it with index 0, 1 and
        /// 2. Both floats are ref, so each must be assigned before the call. The bool return has no
        /// MarshalAs and is read as a 4-byte BOOL.
        /// </summary>
        [DllImport("PelrozoLibDLL.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern bool SyncDrawLineGetPoint(IntPtr obj, int index, ref float x, ref float y);
        [DllImport("PelrozoLibDLL.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void SyncDrawLineScaleOut(IntPtr obj, float stretchRatio);
        [DllImport("PelrozoLibDLL.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void SyncDrawLineScaleIn(IntPtr obj, float stretchRatio);
        /// <summary>
        /// All four bounds are ref floats and must be definitely assigned before the call, for
        /// example float l = 0, t = 0, r = 0, b = 0. The library writes the results back into them.
        /// </summary>
        [DllImport("PelrozoLibDLL.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void SyncDrawLineComputeBounds(IntPtr obj, ref float left, ref float top, ref float right, ref float bottom);

        [DllImport("PelrozoLibDLL.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SyncDrawLineGetColor(IntPtr obj);
        /// <summary>
        /// The IntPtr is passed by value, so this call does not clear the caller's variable. Any
        /// copy still holding the old value then points at memory the library has released.
        /// </summary>
        [DllImport("PelrozoLibDLL.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void SyncDrawLineRelease(IntPtr obj);

        /// <summary>
        /// This family mirrors the draw-line imports, with a float width in place of the int color.
        /// </summary>
        [DllImport("PelrozoLibDLL.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr SyncEraserLineCreate();
        [DllImport("PelrozoLibDLL.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void SyncEraserLineSetWidth(IntPtr obj, float width);

        [DllImport("PelrozoLibDLL.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void SyncEraserLineSetSessionId(IntPtr obj, string sessionId);
        [DllImport("PelrozoLibDLL.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void SyncEraserLineAddPoint(IntPtr obj, float x, float y);
        [DllImport("PelrozoLibDLL.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void SyncEraserLineAddPointToSend(IntPtr obj);
        [DllImport("PelrozoLibDLL.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SyncEraserLineGetPointCount(IntPtr obj);
        /// <summary>
        /// Like SyncDrawLineGetPoint, valid indexes run from 0 to SyncEraserLineGetPointCount minus
        /// 1. The bool return is read as a 4-byte BOOL.
        /// </summary>
        [DllImport("PelrozoLibDLL.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern bool SyncEraserLineGetPoint(IntPtr obj, int index, ref float x, ref float y);
        /// <summary>
        /// Unlike SyncDrawLineGetColor, the width comes back through a ref float rather than as the
        /// return value, so the caller supplies an assigned float to receive it.
        /// </summary>
        [DllImport("PelrozoLibDLL.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void SyncEraserLineGetWid(IntPtr obj, ref float wid);
        [DllImport("PelrozoLibDLL.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void SyncEraserLineRelease(IntPtr obj);

        /// <summary>
        /// This family has getters and NetlibSetDesktopRelease but no setter or Create import, so
        /// the handles it reads come from outside these imports.
        /// </summary>
        [DllImport("PelrozoLibDLL.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int NetlibSetDesktopGetContentWidth(IntPtr obj);
        [DllImport("PelrozoLibDLL.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int NetlibSetDesktopGetMaxPageNum(IntPtr obj);
        [DllImport("PelrozoLibDLL.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int NetlibSetDesktopGetContentHeightPerPage(IntPtr obj);

        /// <summary>
        /// Another bool return without MarshalAs, read as a 4-byte BOOL.
        /// </summary>
        [DllImport("PelrozoLibDLL.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern bool NetlibSetDesktopGetIsFree(IntPtr obj);

        [DllImport("PelrozoLibDLL.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int NetlibSetDesktopGetPlayableMinutes(IntPtr obj);
        [DllImport("PelrozoLibDLL.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void NetlibSetDesktopRelease(IntPtr obj);


        /// <summary>
        /// Type, X and Y are plain ints, and the URL is a string in both directions.
        /// </summary>
        [DllImport("PelrozoLibDLL.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr SyncResourceCreate();
        [DllImport("PelrozoLibDLL.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SyncResourceGetType(IntPtr obj);
        [DllImport("PelrozoLibDLL.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SyncResourceGetX(IntPtr obj);
        [DllImport("PelrozoLibDLL.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SyncResourceGetY(IntPtr obj);
        /// <summary>
        /// Same export as getResourceUrlByMarshal below. The obj handle comes first, then the
        /// caller-owned buffer and its size, in that order in both forms.
        /// </summary>
        [DllImport("PelrozoLibDLL.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void SyncResourceGetUrl(IntPtr obj, IntPtr dest, int size);
        [DllImport("PelrozoLibDLL.dll", EntryPoint = "SyncResourceGetUrl", CallingConvention = CallingConvention.Cdecl)]
        public static extern void getResourceUrlByMarshal(IntPtr obj,
        [Out, MarshalAs(UnmanagedType.LPStr)]System.Text.StringBuilder outHello,
        int len
        );
        [DllImport("PelrozoLibDLL.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void SyncResourceSetType(IntPtr obj, int type);
        [DllImport("PelrozoLibDLL.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void SyncResourceSetX(IntPtr obj, int x);
        [DllImport("PelrozoLibDLL.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void SyncResourceSetY(IntPtr obj, int y);
        /// <summary>
        /// The URL passes through the ANSI marshaling the class uses, so a URL containing
        /// characters outside the system code page reaches the library altered.
        /// </summary>
        [DllImport("PelrozoLibDLL.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void SyncResourceSetUrl(IntPtr obj, string src);
        [DllImport("PelrozoLibDLL.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void SyncResourceSetSessionId(IntPtr obj, string sessionId);
        [DllImport("PelrozoLibDLL.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void SyncResourceRelease(IntPtr obj);
        [DllImport("PelrozoLibDLL.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void SyncResourceToSend(IntPtr obj);

        [DllImport("PelrozoLibDLL.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr SyncDockViewCreate();
        /// <summary>
        /// The id is an unsigned 64-bit value, and SyncDockViewGetSendSyncCoDataId returns the same
        /// type, so it round-trips without a cast.
        /// </summary>
        [DllImport("PelrozoLibDLL.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void SyncDockViewSetSendSyncCoDataId(IntPtr obj, UInt64 dataId);
        [DllImport("PelrozoLibDLL.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void SyncDockViewSetRect(IntPtr obj, float left, float top, float right, float bottom);
        [DllImport("PelrozoLibDLL.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SyncDockViewGetPixelCount(IntPtr obj);
        [DllImport("PelrozoLibDLL.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void SyncDockViewGetRect(IntPtr obj, ref float left, ref float top, ref float right, ref float bottom);
        [DllImport("PelrozoLibDLL.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void SyncDockViewSetSessionId(IntPtr obj, string sessionId);
        [DllImport("PelrozoLibDLL.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern UInt64 SyncDockViewGetSendSyncCoDataId(IntPtr obj);
        [DllImport("PelrozoLibDLL.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void SyncDockViewToSend(IntPtr obj);
        [DllImport("PelrozoLibDLL.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void SyncDockViewRelease(IntPtr obj);

        /// <summary>
        /// The compressed-image handle carries a signed long data id, a rect, a show type string
        /// and a byte payload.
        /// </summary>
        [DllImport("PelrozoLibDLL.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr SyncCompressImageCreate();
        /// <summary>
        /// The id here is a signed long, while the dock view's id is UInt64. Moving a value between
        /// the two needs an explicit cast; an unchecked cast keeps all 64 bits, so
        /// 9,223,372,036,854,775,808 as UInt64 becomes -9,223,372,036,854,775,808 as long.
        /// </summary>
        [DllImport("PelrozoLibDLL.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern long SyncCompressImageGetDataId(IntPtr obj);
        [DllImport("PelrozoLibDLL.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void SyncCompressImageSetDataId(IntPtr obj, long dataId);
        [DllImport("PelrozoLibDLL.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void SyncCompressImageSetRect(IntPtr obj, float left, float top, float right, float bottom);

        [DllImport("PelrozoLibDLL.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void SyncCompressImageGetRect(IntPtr obj, ref float left, ref float top, ref float right, ref float bottom);

        [DllImport("PelrozoLibDLL.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void SyncCompressImageSetSessionId(IntPtr obj, string sessionId);
        /// <summary>
        /// The byte array is blittable and is pinned for the call, not copied, so the library sees
        /// the array itself until it returns. length should not exceed data.Length: a 1024-byte
        /// array pairs with 1024.
        /// </summary>
        [DllImport("PelrozoLibDLL.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void SyncCompressImageSetImageData(IntPtr obj,byte[] data, int length);
        /// <summary>
        /// Pass the first element of a managed buffer by ref: with a data length of 2048 from
        /// SyncCompressImageGetDataLength, allocate new byte[2048] and call with ref buf[0] and
        /// 2048. A zero length cannot go through this form, since buf[0] on an empty array throws
        /// IndexOutOfRangeException.
        /// </summary>
        [DllImport("PelrozoLibDLL.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void SyncCompressImageGetImageData(IntPtr obj, ref byte dest, int size);
        /// <summary>
        /// The EntryPoint repeats the method name, so the binding survives a rename of the method.
        /// objs is a caller-supplied pointer and size an int count; the int result is passed back
        /// unchanged.
        /// </summary>
        [DllImport("PelrozoLibDLL.dll", EntryPoint = "SyncCompressImageSplit", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SyncCompressImageSplit(IntPtr obj, IntPtr objs, int size);

        [DllImport("PelrozoLibDLL.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void SyncCompressImageRelease(IntPtr obj);
        [DllImport("PelrozoLibDLL.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SyncCompressImageGetDataLength(IntPtr obj);
        /// <summary>
        /// Unlike SyncResourceToSend, SyncDockViewToSend and SyncRotateToSend, this one returns an
        /// int, so a caller can inspect the result.
        /// </summary>
        [DllImport("PelrozoLibDLL.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SyncCompressImageToSend(IntPtr obj);

        /// <summary>
        /// The explicit LPStr matches the default ANSI marshaling used everywhere else in the
        /// class, so this string is handled the same way as the other string parameters.
        /// </summary>
        [DllImport("PelrozoLibDLL.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void SyncCompressImageSetShowType(IntPtr obj, [MarshalAs(UnmanagedType.LPStr)]string showtype);
        /// <summary>
        /// The bool return has no MarshalAs and is read as a 4-byte BOOL. size should not exceed
        /// the StringBuilder's Capacity, as with the ByMarshal getters.
        /// </summary>
        [DllImport("PelrozoLibDLL.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern bool SyncCompressImageGetShowType(IntPtr obj, [Out, MarshalAs(UnmanagedType.LPStr)]System.Text.StringBuilder outstr, int size);
       
        /// <summary>
        /// The rotate handle carries a pivot point, a content area and an int rotate type; its
        /// getters write back through ref floats.
        /// </summary>
        [DllImport("PelrozoLibDLL.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr SyncRotateCreate();
        [DllImport("PelrozoLibDLL.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void SyncRotateSetSessionId(IntPtr obj, string sessionId);
        [DllImport("PelrozoLibDLL.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void SyncRotateGetPivotPoint(IntPtr obj, ref float x, ref float y);
        [DllImport("PelrozoLibDLL.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void SyncRotateSetPivotPoint(IntPtr obj, float x, float y);
        [DllImport("PelrozoLibDLL.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void SyncRotateSetContentArea(IntPtr obj, float left, float top, float right, float bottom);
        /// <summary>
        /// This setter returns an int, unlike the other setters in the class, so a caller can read
        /// the library's answer to the rotate type it set.
        /// </summary>
        [DllImport("PelrozoLibDLL.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SyncRotateSetRotateType(IntPtr obj, int rotateType);
        [DllImport("PelrozoLibDLL.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void SyncRotateGetContentArea(IntPtr obj, ref float left, ref float top, ref float right, ref float bottom);
        [DllImport("PelrozoLibDLL.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SyncRotateGetRotateType(IntPtr obj);
        /// <summary>
        /// Four ref floats, like SyncRotateGetContentArea, so each must be definitely assigned
        /// before the call.
        /// </summary>
        [DllImport("PelrozoLibDLL.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void SyncRotateGetRotatedRect(IntPtr obj, ref float left, ref float top, ref float right, ref float bottom);
        [DllImport("PelrozoLibDLL.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void SyncRotateToSend(IntPtr obj);
        [DllImport("PelrozoLibDLL.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void SyncRotateRelease(IntPtr obj);


        /// <summary>
        /// Two plain int codes; the second is spelled ERROR_CODE_OTHRE, and callers must use that
        /// spelling.
        /// </summary>
        public const int ERROR_CODE_RECONNECT = 0;
        public const int ERROR_CODE_OTHRE = 1;
        /// <summary>
        /// The FUDAO_TYPE values are not contiguous. They run -1, 0, 1, 2, 3, 5, 6, 7, 8, plus 100
        /// for ORDINARY_WITH_RELATED_IMAGE_URL. A range test such as 0 to 8 would wrongly accept 4
        /// and miss 100, so exact comparisons are needed.
        /// </summary>
        public const int FUDAO_TYPE_NONE = -1;
        public const int FUDAO_TYPE_ORDINARY = 0;
        public const int FUDAO_TYPE_ORDINARY_WITH_RELATED_IMAGE_URL = 100;
        public const int FUDAO_TYPE_CLASS = 1;
        public const int FUDAO_TYPE_QUESTION = 2;
        public const int FUDAO_TYPE_APPOINTMENT = 3;
        public const int FUDAO_TYPE_VIP_QUESTION = 5;
        public const int FUDAO_TYPE_VIP_INFO = 6;
        public const int FUDAO_TYPE_CALL_TEACHER = 7;
        public const int FUDAO_TYPE_ANSWER_QUESTION = 8;
        /// <summary>
        /// These NETLIB_CODE values are ints from 1 to 5, separate from the string QUAVIRIX codes,
        /// so they compare as numbers.
        /// </summary>
        public const int NETLIB_CODE_SETTEACHERACK = 1;
        public const int NETLIB_CODE_RECONNECTACK = 2;
        public const int NETLIB_CODE_CLOSESESSION = 3;
        public const int NETLIB_CODE_SETDESKTOP = 4;
        public const int NETLIB_CODE_LOGINFAIL = 5;
        /// <summary>
        /// These QUAVIRIX codes are strings, unlike the int codes above, so they are compared as text
        /// and not as numbers.
        /// </summary>
        public const string QUAVIRIX_CODE_VERSIONRES_OK = "0";
        public const string QUAVIRIX_CODE_VERSIONRES_ERROR = "1";

        public const string QUAVIRIX_CODE_LOGINRES_OK = "0";
        public const string QUAVIRIX_CODE_LOGINRES_ONLINE = "1";
        public const string QUAVIRIX_CODE_LOGINRES_DATABASEERR = "2";
        /// <summary>
        /// LOGINRES_ONLINE and LOGINRES_ERROR share the text "1", so an equality test cannot tell
        /// them apart, and a switch on strings can carry only one of them as a case label; two
        /// equal constant labels fail to compile.
        /// </summary>
        public const string QUAVIRIX_CODE_LOGINRES_ERROR = "1";

        /// <summary>
        /// The SETTEACHERACK codes run "0" to "13", and VERSIONRES, LOGINRES, SETSTUDENTACK and
        /// TOCLOSE reuse the same digits for other meanings. A code string therefore means
        /// something only together with the kind of response it came in.
        /// </summary>
        public const string QUAVIRIX_CODE_SETTEACHERACK_OK = "0";
        public const string QUAVIRIX_CODE_SETTEACHERACK_NOTAVAILABLE = "1";
        public const string QUAVIRIX_CODE_SETTEACHERACK_REFUSE = "2";
        public const string QUAVIRIX_CODE_SETTEACHERACK_NO_ENOUGH_MONEY = "3";
        public const string QUAVIRIX_CODE_SETTEACHERACK_NO_ENOUGH_DOUDOU = "4";
        public const string QUAVIRIX_CODE_SETTEACHERACK_VIP_QUESTION_NOT_ALLOWED = "5";
        public const string QUAVIRIX_CODE_SETTEACHERACK_STUDENT_NOT_ALLOWED = "6";
        public const string QUAVIRIX_CODE_SETTEACHERACK_TEACHER_NOT_ALLOWED = "7";
        public const string QUAVIRIX_CODE_SETTEACHERACK_PELROZO_ZIXUN_NOT_ALLOW_PRIRORA_DEVICE = "8";
        public const string QUAVIRIX_CODE_SETTEACHERACK_PELROZO_ZIXUN_NOT_ALLOW_PRIRORA_ACCOUNT = "9";
        /// <summary>
        /// Compare these codes for exact equality only. As strings, "10" is not equal to "1", yet
        /// ordinally "10" sorts before "2", so ordering or range tests on the text give wrong
        /// answers unless the code is parsed to an int first.
        /// </summary>
        public const string QUAVIRIX_CODE_SETTEACHERACK_PRIRORA_ZIXUN_NOT_ALLOW_PELROZO_ACCOUNT = "10";
        public const string QUAVIRIX_CODE_SETTEACHERACK_PELROZO_PUTONG_NOT_ALLOW_PRIRORA_DEVICE = "11";
        public const string QUAVIRIX_CODE_SETTEACHERACK_PELROZO_PUTONG_NOT_ALLOW_PRIRORA_ACCOUNT = "12";
        public const string QUAVIRIX_CODE_SETTEACHERACK_PRIRORA_PUTONG_NOT_ALLOW_PELROZO_ACCOUNT = "13";

        /// <summary>
        /// Only two SETSTUDENTACK values exist, "0" and "1"; any other text matches neither
        /// constant.
        /// </summary>
        public const string QUAVIRIX_CODE_SETSTUDENTACK_OK = "0";
        public const string QUAVIRIX_CODE_SETSTUDENTACK_REFUSE = "1";
        public const string QUAVIRIX_CODE_TOCLOSE_TYPE_NORMAL = "0";
        public const string QUAVIRIX_CODE_TOCLOSE_TYPE_TEACHER = "1";
        public const string QUAVIRIX_CODE_TOCLOSE_TYPE_STUDENT = "2";
        public const string QUAVIRIX_CODE_TOCLOSE_TYPE_EXPERROR = "3";
        /// <summary>
        /// NORMAL1 is "4", which has no TOCLOSE_TYPE int counterpart below.
        /// </summary>
        public const string QUAVIRIX_CODE_TOCLOSE_TYPE_NORMAL1 = "4";
        public const string QUAVIRIX_CODE_TOCLOSE_TYPE_NETERROR = "5";
        
        /// <summary>
        /// Four int notification kinds, 1 to 4. The ServerNotify callback's notifyType parameter
        /// has the same int type.
        /// </summary>
        public const int SERVER_NOTIFICATION_TYPE_STUDENT_GO_INTO_BACKGROUND = 1;
        public const int SERVER_NOTIFICATION_TYPE_STUDENT_BACK_INTO_FOREFRONT = 2;
        public const int SERVER_NOTIFICATION_TYPE_SELF_CLIENT_NETWORK_STATUS_REPORT = 3;
        public const int SERVER_NOTIFICATION_TYPE_OTHER_CLIENT_NETWORK_STATUS_REPORT = 4;
        /// <summary>
        /// Dock view codes 1 to 3 are ints with no zero value defined, so a 0 matches none of them.
        /// </summary>
        public const int QUAVIRIX_SYNC_DOCKVIEW_CODE_CLOSE = 1;
        public const int QUAVIRIX_SYNC_DOCKVIEW_CODE_MINIMIZE = 2;
        public const int QUAVIRIX_SYNC_DOCKVIEW_CODE_MAXIMIZE = 3;

        /// <summary>
        /// These int close types line up with the QUAVIRIX_CODE_TOCLOSE strings for 0, 1, 2, 3 and
        /// 5. For example, int.Parse(QUAVIRIX_CODE_TOCLOSE_TYPE_NETERROR) gives 5, which equals
        /// TOCLOSE_TYPE_NETERROR. The values 10, 101, 104, 110 and 404 have no string form.
        /// </summary>
        public const int TOCLOSE_TYPE_NORMAL = 0;
        public const int TOCLOSE_TYPE_TEACHER = 1;
        public const int TOCLOSE_TYPE_STUDENT = 2;
        public const int TOCLOSE_TYPE_EXPERROR = 3;
        public const int TOCLOSE_TYPE_NETERROR = 5;
        public const int TOCLOSE_TYPE_KICKOFF = 10;
        public const int TOCLOSE_TYPE_UNEXPECT = 101;
        public const int TOCLOSE_TYPE_NETERROR2 = 104;
        public const int TOCLOSE_TYPE_NETERROR3 = 110;

        /// <summary>
        /// At 404, this value lies well outside the 0 to 110 range of the other close types, so it
        /// cannot collide with them.
        /// </summary>
        public const int TOCLOSE_TYPE_LOCALNETERROR = 404;
		
        
        /// <summary>
        /// The bool parameter has no MarshalAs and is passed as a 4-byte BOOL, 1 for true and 0 for
        /// false.
        /// </summary>
        [DllImport("PelrozoLibDLL.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void ResponseToSetStudentAck(bool response);

        /// <summary>
        /// Export names are matched case-sensitively. This one starts with a capital D, while
        /// disconnectNormallyWithoutDelete below starts lower case, so each method name must keep
        /// its exact casing.
        /// </summary>
        [DllImport("PelrozoLibDLL.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void DisconnectNormally();
		
		[DllImport("PelrozoLibDLL.dll", CallingConvention = CallingConvention.Cdecl)]
		public static extern void disconnectNormallyWithoutDelete();


        /// <summary>
        /// Every msg-client callback returns void, so unlike most desktop callbacks, nothing the
        /// handler computes goes back to the library.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate void PelrozoMsgClientDidLoginFailed();

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate void PelrozoMsgClientDidAppVersionNotSupport();

        /// <summary>
        /// message is only an address, and the marshaler copies nothing from it; the handler reads
        /// it through imports that take an IntPtr.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate void PelrozoMsgClientDidReceiveNewMsg(IntPtr message);

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate void PelrozoMsgClientDidReceiveUserStatus(IntPtr us);


        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate void PelrozoMsgClientDidReceiveQuestionStatus(IntPtr qs);

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate void PelrozoMsgClientDidReceiveDouStatus(IntPtr ds);

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate void PelrozoMsgClientDidReceiveQuestion(IntPtr ques);

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate void PelrozoMsgClientDidReceiveTeacherStatus(IntPtr ts);

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate void PelrozoMsgClientDidReceiveAdvertise(IntPtr ad);

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate void PelrozoMsgClientDidReceiveNotify(IntPtr noti);

        /// <summary>
        /// The last two callback types share one signature but are separate delegate types, so each
        /// needs its own instance, stored in its own dlg_ field.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate void PelrozoMsgClientDidReceiveFeeInfoNotification(IntPtr notification);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate void PelrozoMsgClientDidReceiveNewFudaoNotification(IntPtr notification);


        // 消息集成
        [DllImport("PelrozoLibDLL.dll", CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
public static extern bool initMsgClient(string appVersion, string appBuildVersion, string systemName, string deviceInfo,
        string myUsername,        // 当前登录用户的username
        string myBpSid);   // 如果能取到，传入bpsid,没有的话传入空字符串

        /// <summary>
        /// Takes the server and port, then twelve callbacks in the order of the
        /// dlg_PelrozoMsgClient fields. A null argument reaches native code as a null function
        /// pointer, and I1 reads only the low byte of the result.
        /// </summary>
        [DllImport("PelrozoLibDLL.dll", CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool connectMsgClient(string server, int port,
        PelrozoMsgClientDidLoginFailed didLoginFailed,
        PelrozoMsgClientDidAppVersionNotSupport didAppVersionNotSupport,
        PelrozoMsgClientDidReceiveNewMsg didReceiveNewMsg,
        PelrozoMsgClientDidReceiveUserStatus didReceiveUserStatus,
        PelrozoMsgClientDidReceiveQuestionStatus didReceiveQuestionStatus,
        PelrozoMsgClientDidReceiveDouStatus didReceiveDouStatus,
        PelrozoMsgClientDidReceiveQuestion didReceiveQuestion,
        PelrozoMsgClientDidReceiveTeacherStatus didReceiveTeacherStatus,
        PelrozoMsgClientDidReceiveAdvertise didReceiveAdvertise,
        PelrozoMsgClientDidReceiveNotify didReceiveNotify,
        PelrozoMsgClientDidReceiveFeeInfoNotification didReceiveFeeInfoNotification,
        PelrozoMsgClientDidReceiveNewFudaoNotification didReceiveNewFudaoNotification);
        
        /// <summary>
        /// mmType is a plain int and msg a string, which takes the ANSI marshaling of the class;
        /// the result is read from one byte.
        /// </summary>
        [DllImport("PelrozoLibDLL.dll", CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool sendMsgToUser(string username, string msg, int mmType);
        
        
        /// <summary>
        /// The getMsg imports take an IntPtr handle first. Id, version, hint tag, status and type
        /// come back as plain ints.
        /// </summary>
        [DllImport("PelrozoLibDLL.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int getMsgId(IntPtr obj);
        
        [DllImport("PelrozoLibDLL.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int getMsgVersion(IntPtr obj);
        
        [DllImport("PelrozoLibDLL.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int getMsgNoSupportHintTag(IntPtr obj);
        
        /// <summary>
        /// Same two-form pattern as the other text getters: this form fills a caller-owned
        /// unmanaged buffer of size bytes, and getMsgFromByMarshal fills a StringBuilder whose
        /// Capacity should be at least size.
        /// </summary>
        [DllImport("PelrozoLibDLL.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void getMsgFrom(IntPtr obj, IntPtr dest, int size);
		
		[DllImport("PelrozoLibDLL.dll", EntryPoint = "getMsgFrom", CallingConvention = CallingConvention.Cdecl)]
        public static extern void getMsgFromByMarshal(IntPtr obj,
		[Out, MarshalAs(UnmanagedType.LPStr)]System.Text.StringBuilder outHello, int size);
        
        [DllImport("PelrozoLibDLL.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void getMsgTo(IntPtr obj, IntPtr dest, int size);
		
		[DllImport("PelrozoLibDLL.dll", EntryPoint = "getMsgTo", CallingConvention = CallingConvention.Cdecl)]
        public static extern void getMsgToByMarshal(IntPtr obj, 
		[Out, MarshalAs(UnmanagedType.LPStr)]System.Text.StringBuilder outHello, int size);
        
        [DllImport("PelrozoLibDLL.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int getMsgStatus(IntPtr obj);
        
        [DllImport("PelrozoLibDLL.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int getMsgType(IntPtr obj);
        
        /// <summary>
        /// Message content goes through the same buffer rules. If size is too small for the text,
        /// what fits is decided by the library, not the marshaler.
        /// </summary>
        [DllImport("PelrozoLibDLL.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void getMsgContent(IntPtr obj, IntPtr dest, int size);
		
		[DllImport("PelrozoLibDLL.dll", EntryPoint = "getMsgContent", CallingConvention = CallingConvention.Cdecl)]
        public static extern void getMsgContentByMarshal(IntPtr obj, 
		[Out, MarshalAs(UnmanagedType.LPStr)]System.Text.StringBuilder outHello, int size);
        
        /// <summary>
        /// Send and receive times are signed 32-bit ints, passed back without conversion.
        /// </summary>
        [DllImport("PelrozoLibDLL.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int getMsgSendTime(IntPtr obj);
        
        [DllImport("PelrozoLibDLL.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int getMsgRecvTime(IntPtr obj);


        /// <summary>
        /// These traffic counters are signed 32-bit ints, so any count above 2,147,483,647 cannot
        /// be represented in the value the caller receives.
        /// </summary>
        [DllImport("PelrozoLibDLL.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int getPackageSendCount();
       
        [DllImport("PelrozoLibDLL.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int getPackageReceiveCount();

        [DllImport("PelrozoLibDLL.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int getBytesSendCount();
        
        [DllImport("PelrozoLibDLL.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int getBytesReceiveCount();

        [DllImport("PelrozoLibDLL.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int getBytesRecordCount();
        
        [DllImport("PelrozoLibDLL.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int getBytesPlayCount();


        // 奖励
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate bool PelrozoLibCallBackSendReward(IntPtr reward);
        /// <summary>
        /// Like the other Sync* callbacks, the handler's bool goes back as a 4-byte BOOL, and the
        /// payload arrives only as an address.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate bool PelrozoLibCallBackSendQuestion(IntPtr question);

        /// <summary>
        /// The reward handle takes a session id and two int values. The getters are spelled
        /// GetsendFrom and GetrewardType, and those exact spellings are what bind to the exports.
        /// </summary>
        [DllImport("PelrozoLibDLL.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr SyncSendRewardCreate();
        [DllImport("PelrozoLibDLL.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SyncSendRewardGetsendFrom(IntPtr obj);
        [DllImport("PelrozoLibDLL.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SyncSendRewardGetrewardType(IntPtr obj);
        [DllImport("PelrozoLibDLL.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void SyncSendRewardSetSessionId(IntPtr obj, string sessionId);
        [DllImport("PelrozoLibDLL.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void SyncSendRewardSetSendFrom(IntPtr obj, int val);
        [DllImport("PelrozoLibDLL.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void SyncSendRewardSetRewardType(IntPtr obj, int val);
        /// <summary>
        /// Named SyncRewardToSend, without the Send prefix the other reward imports use, and bound
        /// by that exact name.
        /// </summary>
        [DllImport("PelrozoLibDLL.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void SyncRewardToSend(IntPtr obj);

        //question

        [DllImport("PelrozoLibDLL.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr SyncSendQuestionCreate();
        /// <summary>
        /// Options, answers and student answers come back through a StringBuilder whose Capacity
        /// should be at least len, and go in through the matching setters as plain strings.
        /// </summary>
        [DllImport("PelrozoLibDLL.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void SyncSendQuestionGetOptions(IntPtr obj, [Out, MarshalAs(UnmanagedType.LPStr)]System.Text.StringBuilder dest, int len);
        [DllImport("PelrozoLibDLL.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void SyncSendQuestionGetAnswers(IntPtr obj, [Out, MarshalAs(UnmanagedType.LPStr)]System.Text.StringBuilder dest, int len);

        [DllImport("PelrozoLibDLL.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void SyncSendQuestionGetStudentAnswers(IntPtr obj, [Out, MarshalAs(UnmanagedType.LPStr)]System.Text.StringBuilder dest, int len);
        [DllImport("PelrozoLibDLL.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void SyncSendQuestionSetSessionId(IntPtr obj, string sessionId);
         /// <summary>
         /// This import is indented one space more than its neighbours; that changes nothing at
         /// compile time.
         /// </summary>
         [DllImport("PelrozoLibDLL.dll", CallingConvention = CallingConvention.Cdecl)]
         public static extern void SyncSendQuestionSetOptions(IntPtr obj, string val);

        [DllImport("PelrozoLibDLL.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void SyncSendQuestionSetAnswers(IntPtr obj, string val);
        [DllImport("PelrozoLibDLL.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void SyncSendQuestionSetStudentAnswers(IntPtr obj, string val);
       /// <summary>
       /// Named SyncQuestionToSend, without the Send prefix of the other question imports, and
       /// bound by that exact name.
       /// </summary>
       [DllImport("PelrozoLibDLL.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void SyncQuestionToSend(IntPtr obj);


        /// <summary>
        /// The explicit LPStr gives this string the same ANSI marshaling as the default, so it
        /// behaves like the other string parameters.
        /// </summary>
        [DllImport("PelrozoLibDLL.dll", CallingConvention = CallingConvention.Cdecl)]
       public static extern void SetReceiveCmdString([MarshalAs(UnmanagedType.LPStr)] string cmdstr);

        /// <summary>
        /// Takes a handle and a string naming its type; both pass through unchanged apart from the
        /// ANSI marshaling of the string.
        /// </summary>
        [DllImport("PelrozoLibDLL.dll", CallingConvention = CallingConvention.Cdecl)]
       public static extern void SendCmdForLocalTest(IntPtr obj,string objtype);
    }



}
