/*
 * Holds the string keys that the class screen uses to name its notifications, grouped by regions
 * for class lifecycle, hints, audio and video state, member list, pen and drawboard, IM messages,
 * layout and toast. Each member is a public const string, so its value is compiled into every
 * assembly that references it. Changing a value therefore needs those callers rebuilt. No two
 * members here share a value. Where a name and its value differ in wording, code that matches on
 * the string sees the value, not the name.
 */
namespace CaldeTix.Component
{
    /// <summary>
    /// 课程界面通知常量参数
    /// </summary>
    public static class Constants
    {
        #region 通知常量
        #region 课程基础通知
        /// <summary>
        /// Exit and finish are separate keys, so a handler for one is not triggered by the other.
        /// </summary>
        public const string TRY_EXIT_CLASS = "TryExitClass";
        public const string TRY_FINISH_CLASS = "TryFinishClass";
        #endregion

        #region 课程提示
        /// <summary>
        /// The value says "Other" where the constant name says "PEER"; code that matches the raw
        /// string sees "ShowOtherStateChange".
        /// </summary>
        public const string SHOW_CLASS_PEER_STATE_CHANGE = "ShowOtherStateChange";
        public const string SHOW_CLASS_STATE_TIP = "ShowClassStateTip";
        public const string SHOW_CLASS_NETWORK_TIP = "ShowClassNetworkTip";
        public const string HIDE_CLASS_NETWORK_TIP = "HideClassNetworkTip";
        /// <summary>
        /// The value is spelled "ShowObersverTip", and any string match must use that exact
        /// spelling.
        /// </summary>
        public const string SHOW_OBSERVER_TIP = "ShowObersverTip";
        public const string SHOW_CLASS_NETWORK_LOST_HINT = "ShowClassNetworkLostHint";
        public const string SHOW_NOTIFY_JOIN_RTC_FAIL_HINT = "ShowNotifyJoinRtcFailHint";
        public const string SHOW_CLASS_WILL_EXPIRE_HINT = "ShowClassWillExpireHint";
        public const string SHOW_CLASS_KICKOUT_HINT = "ShowClassKickoutHint";
        public const string SHOW_CLASS_WARNING_HINT = "ShowClassWarningHint";
        public const string SHOW_CLASS_ERROR_HINT = "ShowClassErrorHint";
        public const string RING_CLASS_BELL = "RingClassBell";
        public const string UPDATE_CLASS_DURATION = "UpdateClassDuration";
        /// <summary>
        /// The value reads "UpdateClassVailedStartTime", which differs in spelling from the
        /// constant name's "VALIED".
        /// </summary>
        public const string UPDATE_CLASS_VALIED_START_TIME = "UpdateClassVailedStartTime";
    
        #endregion

        #region 课程视频
        /// <summary>
        /// Network, loudspeaker, video and mic keys each come as a local, peer and third-party
        /// triple. The local values begin with a lowercase letter and the others with uppercase, so
        /// a case-sensitive comparison must keep that exact case.
        /// </summary>
        public const string LOCAL_NETWORK_STATE = "localNetworkState";
        public const string PEER_NETWORK_STATE = "PeerNetworkState";
        public const string THIRDPARTY_NETWORK_STATE = "ThirdPartyNetworkState";



        /// <summary>
        /// These LOU_ keys and the MIC_ keys below both describe muted state per party but carry
        /// different values ("localMicState" against "AudioLocalMutedState"). They are distinct
        /// notifications, not aliases.
        /// </summary>
        public const string LOU_LOCAL_MUTED_STATE = "localMicState";
        public const string LOU_PEER_MUTED_STATE = "PeerMicState";
        public const string LOU_THIRDPARTY_MUTED_STATE = "ThirdPartyMicState";

        public const string VIDEO_LOCAL_STATE = "localVideoState";
        public const string VIDEO_PEER_STATE = "PeerVideoState";
        public const string VIDEO_THIRDPARTY_STATE = "ThirdPartyVideoState";

        /// <summary>
        /// Stands alone outside the local, peer and third-party pattern of the neighbouring video
        /// keys.
        /// </summary>
        public const string VIDEO_CONSULTANTS_CONNECTED = "VideoConsutantsConnected";
        

        public const string MIC_LOCAL_MUTED_STATE = "AudioLocalMutedState";
        public const string MIC_PEER_MUTED_STATE = "AudioPeerMutedState";
        public const string MIC_THIRDPARTY_MUTED_STATE = "AudioThirdPartyMutedState";
        #endregion

        #region 成员列表
        /// <summary>
        /// 添加用户
        /// </summary>
        public const string LIST_ADD_USER = "ListAddUser";
        /// <summary>
        /// 更新用户状态
        /// </summary>
        public const string LIST_UPDATE_USER = "ListUpdateUser";
        /// <summary>
        /// 删除用户
        /// </summary>
        public const string LIST_REMOVE_USER = "ListRemoveUser";

        /// <summary>
        /// Unlike the add, update and remove keys above, this key has no doc comment; only its name
        /// hints at a member count.
        /// </summary>
        public const string LIST_UPDATE_MEMBER_COUNT = "ListUpdateMemberCount";

        /// <summary>
        /// 第三方请求上麦成功
        /// </summary>
        public const string LIST_THIRDPARTY_UPMIC_SUCC = "ListThirdPartyUpMicSucc";
        /// <summary>
        /// 第三方请求上麦失败
        /// </summary>
        public const string LIST_THIRDPARTY_UPMIC_FAIL = "ListThirdPartyUpMicFail";
        /// <summary>
        /// 第三方请求上麦被拒绝
        /// </summary>
        public const string LIST_THIRDPARTY_UPMIC_REFUSE = "ListThirdPartyUpMicRefuse";
        /// <summary>
        /// 第三方请求下麦成功
        /// </summary>
        public const string LIST_THIRDPARTY_DOWNMIC_SUCC = "ListThirdPartyDownMicSucc";
        /// <summary>
        /// 第三方请求下麦失败
        /// </summary>
        public const string LIST_THIRDPARTY_DOWNMIC_FAIL = "ListThirdPartyDownMicFail";
        /// <summary>
        /// 课程界面成员进入房间
        /// </summary>
        public const string CLASS_PEER_JOIN_ROOM = "ClassPeerJoinRoom";
        /// <summary>
        /// 课程界面成员离开房间
        /// </summary>
        public const string CLASS_PEER_LEAVE_ROOM = "ClassPeerLeaveRoom";

        #endregion

        #region 画笔
        /// <summary>
        /// 笔尖画笔提示
        /// </summary>
        public const string TOOL_ROBOTPEN_HINT = "ToolRobotPenHint";
        /// <summary>
        /// 笔尖画笔位置
        /// </summary>
        public const string TOOL_ROBOTPEN_POSITION = "ToolRobotPenPosition";

        /// <summary>
        /// The name ends in RESULT but the value ends in "AnsewerRight", and
        /// QUESTION_STUDENT_RECIVE carries the value "QuestionStudentRecive".
        /// </summary>
        public const string QUESTION_STUDENT_ANSWER_RESULT = "QuestionStudentAnsewerRight";
        public const string QUESTION_TEACHR_JUDGE_STUDENT_ANSWER = "QuestionTeacherJudgeStudentAnswer";
        public const string QUESTION_STUDENT_RECIVE = "QuestionStudentRecive";

        /// <summary>
        /// Start, in-progress, error and complete steps of drawboard data recovery. The in-progress
        /// key's value is "RecoverDrawBoardData", without "ing".
        /// </summary>
        public const string RECOVER_DRAWBOARD_DATA_START = "RecoverDrawBoardDataStart";
        public const string RECOVERING_DRAWBOARD_DATA = "RecoverDrawBoardData";
        public const string RECOVER_DRAWBOARD_DATA_ERROR = "RecoverDrawBoardDataError";
        public const string RECOVER_DRAWBOARD_DATA_COMPLETE = "RecoverDrawBoardDataComplete";
        #endregion

        #region IM通知类型
        /// <summary>
        /// Praise and thanks name two GIF kinds; the third key names a sending-too-often case
        /// rather than a GIF.
        /// </summary>
        public const string GIF_PRAISE = "GifPraise";
        public const string GIF_THANKS = "GifThanks";
        public const string GIF_SEND_TOO_FREQUENTLY = "GifSendTooFrequently";

        public const string PICTURE_TEACHER_SEND_QUESTION_HINT = "PictureTeacherSendQuestionHint";
        /// <summary>
        /// The value ends in "ScoreIndexContrl", which is longer than the constant name suggests.
        /// </summary>
        public const string PICTURE_TEACHER_SHOW_SOCRE_INDEX = "PictureTeacherShowScoreIndexContrl";
        public const string PICTURE_TEACHER_SHOW_SCORE_HINT = "PictureTeacherShowScoreHint";
        public const string PICTURE_TEACHER_SHOW_VIEW_ANSWER_HINT = "PictureTeacherShowViewAnswerHint";
        #endregion

        #region 垂直版调整
        /// <summary>
        /// 布局版本切换通知
        /// </summary>
        public const string LAYOUT_VERSION_CHANGE = "LayoutVersionChange";
        #endregion
        #endregion

        #region Toast提示
        /// <summary>
        /// Sits outside the outer notification region; regions have no effect on the compiled
        /// constants.
        /// </summary>
        public const string SHOW_TOAST_HINT = "ShowToastHint";
        #endregion
    }
}
