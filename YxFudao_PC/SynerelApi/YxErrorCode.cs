/*
 * Turns numeric error codes from the enter-class API and from the classroom and video callbacks
 * into Chinese messages for the user. It also holds fixed message text for login, class start and
 * Q&A calls. The classroom and video methods also set, through a ref parameter, whether the
 * message shows as a dialog (Yes) or a toast. Some messages show a number built from the code or
 * reason, others show text only.
 */
namespace YxFudao_PC.SynerelApi
{
    public class YxErrorCode
    {
        #region API返回的错误信息

        /// <summary>
        /// Codes without their own case get 90000 added when isAuthApi is true and 100000 when it
        /// is false, so 4003 shows as 94003 or 104003. 4901 and 4001 always add 90000, and 4902 and
        /// 4002 always add 100000, whatever isAuthApi says.
        /// </summary>
        public static string GetEnterClassApiErrorDescription(int errorCode, bool isAuthApi, bool sysSelect = false)
        {
            string errorDes = "";
            switch (errorCode)
            {
                case 4901:
                    errorDes = string.Format("进入课堂失败（{0}），请稍后重试", 90000 + errorCode);
                    break;
                case 4001:
                    errorDes = string.Format("进入课堂失败（{0}），请稍后重试", 90000 + errorCode);
                    break;
                case 4902:
                    errorDes = string.Format("进入课堂失败（{0}），请稍后重试", 100000 + errorCode);
                    break;
                case 4002:
                    errorDes = string.Format("进入课堂失败（{0}），请稍后重试", 100000 + errorCode);
                    break;
                // 5001 and 5003 to 5006 show plain text with no number.
                case 5001:
                    errorDes = string.Format("该课不存在，请刷新课程表重试");
                    break;
                case 5002:
                    // An ended class shows 95002 for the auth API and 105002 otherwise, and
                    // sysSelect overrides both with 115002.
                    int subtractingNumber = isAuthApi ? 95002 : 105002;
                    if(sysSelect) subtractingNumber = 115002;
                    errorDes = string.Format("该课已结束（{0}），不可以再次进入该课堂", subtractingNumber);
                    break;
                case 5003:
                    errorDes = string.Format("不在上课时间内，不可以进入课堂");
                    break;
                case 5004:
                    errorDes = string.Format("学生的账户被禁用，不能进入课堂，请联系您的跟进人");
                    break;
                case 5005:
                    errorDes = string.Format("老师账户被禁用，本节课不能进入课堂，请联系您的跟进人");
                    break;
                case 5006:
                    errorDes = string.Format("您还未和对方绑定上课关系，请联系学生跟进人绑定关系");
                    break;
                default:
                    int defaultErrorNumber = isAuthApi ? 90000 : 100000;
                    errorDes = string.Format("进入课堂失败（{0}），请稍后重试", defaultErrorNumber + errorCode);
                    break;
            }
            return errorDes;
        }
        #endregion


        #region 上课API（课堂DLL）返回的错误信息

        /// <summary>
        /// errorCoder picks the text, most messages include the reason, and alertType is set to Yes
        /// or Toast.
        /// </summary>
        public static string GetClassErrorDescription(int errorCoder, int reason, ref YxFudao_PC.View.AlertType alertType)
        {
            string errorDes = "";
            switch (errorCoder)
            {
                // 9999, 10000, 30000, 40000, 50000 and 60000 all give the same text with the
                // reason, each as a dialog.
                case 9999: //机构通道ID配置不正确，用户无法进入；
                    errorDes = string.Format("课堂异常({0}),请退出重进课堂", reason);
                    alertType = YxFudao_PC.View.AlertType.Yes;
                    break;
                case 10000: //系统异常，用户无法进入上课；
                    errorDes = string.Format("课堂异常({0}),请退出重进课堂", reason);
                    alertType = YxFudao_PC.View.AlertType.Yes;
                    break;
                // This is the only code in this method that is shown as a toast.
                case 20000: //课堂异常并已使用备份链路，用户可以继续上课，但是出现该情况说明当前使用通道可能质量不佳，建议提示用户使用场景进行排查质量；
                    errorDes = string.Format("课堂异常（{0}）正在尝试自动恢复，请等待或退出课堂重新进入", reason);
                    alertType = YxFudao_PC.View.AlertType.Toast;
                    break;
                case 20007: //上课过程中老师禁用学生账号，该回调后4秒会自动退出课堂，建议签退SDK，避免下次上课用户依旧进入该课堂；
                    errorDes = string.Format("您的帐户被禁用，不能继续上课，请及时退出课堂");
                    alertType = YxFudao_PC.View.AlertType.Yes;
                    break;
                case 20008: //其它设备登录账号，该回调后4秒会自动退出课堂，建议签退SDK，避免下次上课用户依旧进入该课堂；
                    errorDes = string.Format("其他设备登录了您的账号，请重新登录，如不是本人操作需及时修改密码");
                    alertType = YxFudao_PC.View.AlertType.Yes;
                    break;
                case 30000: //课堂异常，不影响老师离开时候的下课回调，用户无法继续上课；
                    errorDes = string.Format("课堂异常({0}),请退出重进课堂", reason);
                    alertType = YxFudao_PC.View.AlertType.Yes;
                    break;
                case 40000: //课堂异常，且服务器无法恢复，用户无法继续上课，建议签退SDK，等待手动由相关直播课堂服务端人员解决；
                    errorDes = string.Format("课堂异常({0}),请退出重进课堂", reason);
                    alertType = YxFudao_PC.View.AlertType.Yes;
                    break;
                // 40109 is a reminder to rest the eyes rather than a failure, yet it still shows
                // as a dialog.
                case 40109:
                    errorDes = string.Format("温馨提示，您保持在课堂时间很久了，注意保护眼睛哦！");
                    alertType = YxFudao_PC.View.AlertType.Yes;
                    break;
                case 50000: //老师使用结束课堂时候异常回调；
                    errorDes = string.Format("课堂异常({0}),请退出重进课堂", reason); 
                    alertType = YxFudao_PC.View.AlertType.Yes;
                    break;
                // 55001 puts the reason into the text, while 55002 to 55006 do not.
                case 55001: //学生使用结束课堂时候异常回调，学生用户回调后，老师端仍然可以继续上课；
                    errorDes = string.Format("课堂异常({0}),无法继续上课，请退出课堂", reason); //reason 001(学生账户被禁用)|002(绑定关系被解除)|003(课堂不存在)|004(课堂非开课状态)|005(课堂信息异常)|999(未知异常)
                    alertType = YxFudao_PC.View.AlertType.Yes;
                    break;
                case 55002: //学生使用结束课堂时候异常回调，学生用户回调后，老师端仍然可以继续上课；
                    errorDes = string.Format("该课已下课，请及时退出课堂");
                    alertType = YxFudao_PC.View.AlertType.Yes;
                    break;
                case 55003: //学生使用结束课堂时候异常回调
                    errorDes = string.Format("不在上课时间内，请及时退出课堂"); //不在上课时间的时候点了课堂结束，弹窗该提示。
                    alertType = YxFudao_PC.View.AlertType.Yes;
                    break;
                case 55004: //学生使用结束课堂时候异常回调，学生用户回调后，老师端仍然可以继续上课；
                    errorDes = string.Format("您的帐户被禁用，不能继续上课，请及时退出课堂");
                    alertType = YxFudao_PC.View.AlertType.Yes;
                    break;
                case 55005: //学生使用结束课堂时候异常回调，学生用户回调后，老师端仍然可以继续上课；
                    errorDes = string.Format("老师帐户被禁用，不能继续上课，请及时退出课堂");
                    alertType = YxFudao_PC.View.AlertType.Yes;
                    break;
                case 55006: //学生使用结束课堂时候异常回调，学生用户回调后，老师端仍然可以继续上课；
                    errorDes = string.Format("您还未和对方绑定上课关系，请及时退出课堂");
                    alertType = YxFudao_PC.View.AlertType.Yes;
                    break;
                case 60000: //课堂使用结束课堂时候异常回调；
                    errorDes = string.Format("课堂异常({0}),请退出重进课堂", reason); 
                    alertType = YxFudao_PC.View.AlertType.Yes;
                    break;
                // 70000 returns an empty string and leaves the caller's alertType untouched.
                case 70000:
                    break;
                // 76000 asks the user to leave and re-enter without showing the reason.
                case 76000://课堂数据异常 QX_SDK_ERROR_DATAERROR
                    errorDes = string.Format("当前课堂存在数据异常，请退出课堂后再重新进入");
                    alertType = YxFudao_PC.View.AlertType.Yes;
                    break;
                // Unknown codes get a generic message without the reason.
                default:
                    errorDes = string.Format("课堂异常,请退出重进课堂");
                    alertType = YxFudao_PC.View.AlertType.Yes;
                    break;
            }
            return errorDes;
        }
        /// <summary>
        /// Returns "" for 10000 and null for any code it does not list, so an ignored code and an
        /// unknown one give different results. alertType changes only for 20000 (Toast) and 3000
        /// (Yes).
        /// </summary>
        public static string ClassVideoErrorCode(int errorCode,int reason,ref YxFudao_PC.View.AlertType alertType) //Agora 视频错误通知
        {
            string errorDes = "";
            switch (errorCode)
            {
                case 10000:
                    break;
                case 20000:
                    errorDes = string.Format("视频开启失败({0}),不影响音频上课", reason);
                    alertType = YxFudao_PC.View.AlertType.Toast;
                    break;
                // 3000 shows as a dialog even though its text says the class is not affected.
                case 3000:
                    errorDes = string.Format("RTM警告({0}),不影响上课", reason);
                    alertType = YxFudao_PC.View.AlertType.Yes;
                    break;
                default:
                    return null;
            }
            return errorDes;
        }
        #endregion



        #region 登录错误信息
        /// <summary>
        /// Four of these constants hold the literal word code inside the parentheses, and nothing
        /// in this class puts a number there. ONLINE_API_ERROR, RTM_TOKEN_API_ERROR and
        /// RTM_LOGIN_FAILED carry the same text.
        /// </summary>
        public class LoginErrorDescription
        {
            /// <summary>
            /// 获取课表信息
            /// </summary>
            public const string API_ERROR = "网络异常（code），请检查网络后重试";
            /// <summary>
            /// 设置在线状态API返回错误
            /// </summary>
            public const string ONLINE_API_ERROR = "设置在线状态失败（code），请稍后重试";
            /// <summary>
            /// RTMToken API返回错误
            /// </summary>
            public const string RTM_TOKEN_API_ERROR = "设置在线状态失败（code），请稍后重试";
            /// <summary>
            /// 登录到服务器失败
            /// </summary>
            public const string RTM_LOGIN_FAILED = "设置在线状态失败（code），请稍后重试";
            /// <summary>
            /// 其他设备登录账户
            /// </summary>
            public const string RELOGIN = "其他设备登录了您的账号，如不是本人操作，请重置密码后重新登录";
        }
        #endregion

        #region 发起上课请求返回的错误信息
        /// <summary>
        /// Each value joins three parts with '_': the heading 提示 ("notice"), the message, and a
        /// button caption such as 知道了 ("got it") or 重新登录 ("log in again"). No middle part contains
        /// '_', so splitting on it gives exactly three pieces. API_ERROR, CLASS_CLOSED and
        /// JOIN_CLASS_FAILED carry the literal word code where a number would go.
        /// </summary>
        public class ClassCallStartErrorDescription
        {
            /// <summary>
            /// 获取课表信息
            /// </summary>
            public const string API_ERROR = "提示_网络异常（code），请检查网络后重试_知道了";
            /// <summary>
            /// 进入课堂—鉴权信息获取 code=401
            /// </summary>
            public const string COOKIE_INVALID = "提示_登录状态失效，请重新登录后上课_重新登录";
            /// <summary>
            /// 进入课堂—鉴权信息获取  code=5001
            /// </summary>
            public const string CLASS_NOT_EXIT = "提示_该课不存在，请刷新课程表重试_知道了";
            /// <summary>
            /// 进入课堂—鉴权信息获取  code=5002
            /// </summary>
            public const string CLASS_CLOSED = "提示_该课已结束（code），不可以再次进入该课堂_知道了";
            /// <summary>
            /// 进入课堂—鉴权信息获取  code=5003
            /// </summary>
            public const string NOT_CLASS_TIME = "提示_不在上课时间内，不可以进入课堂_知道了";
            /// <summary>
            /// 进入课堂—鉴权信息获取  code=5004
            /// </summary>
            public const string DISABLE_STUDENT = "提示_您的账户被禁用，不能进入课堂，请联系您的跟进人_知道了";
            /// <summary>
            /// 进入课堂—鉴权信息获取  code=5005
            /// </summary>
            public const string DISABLE_TEACHER = "提示_老师账户被禁用，本节课不能进入课堂，请联系您的跟进人_知道了";
            /// <summary>
            /// 进入课堂—鉴权信息获取 code=5006
            /// </summary>
            public const string NO_BIND_RELATIONSHIP = "提示_您还未和对方绑定上课关系，请联系学生跟进人绑定关系_知道了";
            /// <summary>
            /// 其他
            /// </summary>
            public const string JOIN_CLASS_FAILED = "提示_进入课堂失败（code），请稍后重试_知道了";
            /// <summary>
            /// 进入课堂——鉴权信息获取请求发起后超时
            /// </summary>
            public const string START_TIMEOUT = "提示_进入课堂超时，请稍后重试_知道了";
            /// <summary>
            /// 从SEE UI进入课堂时，课堂类型非新系统课
            /// </summary>
            public const string FORBID_JOIN_AGORA = "提示_该课堂是旧系统课堂，进入新系统课堂您需要联系您的学管师_知道了";
        }
        #endregion

        #region 发起答疑请求返回的错误信息
        /// <summary>
        /// Uses the same three-part layout as ClassCallStartErrorDescription. CHECK_QA_API_ERROR
        /// and CREAT_QA_FAILED have the same text, so the shown message does not tell those two
        /// steps apart, and they are the only ones here that carry the word code.
        /// </summary>
        public class QACallErrorDescription
        {
            /// <summary>
            /// 发起答疑—检查答疑请求 code=2007
            /// </summary>
            public const string ALREADY_BIND = "提示_您已在老师名下排课，请在课表上课_知道了";
            /// <summary>
            /// 发起答疑—检查答疑请求 code=2008
            /// </summary>
            public const string NO_DOU_DOU = "提示_您的答疑豆不足，不能发起答疑_知道了";
            /// <summary>
            /// 发起答疑—检查答疑请求 code=2009
            /// </summary>
            public const string CLASS_CONFLICT = "提示_老师即将上课，请更换老师答疑_知道了";
            /// <summary>
            /// 发起答疑—检查答疑请求 code=2010
            /// </summary>
            public const string DISABLE_STUDENT = "提示_您的账户被禁用，不能发起答疑，请联系您的跟进人_知道了";
            /// <summary>
            /// 发起答疑—检查答疑请求 code=2011
            /// </summary>
            public const string DISABLE_TEACHER = "提示_老师账户被禁用，请更换老师答疑_知道了";
            /// <summary>
            /// 发起答疑—检查答疑请求 API
            /// </summary>
            public const string CHECK_QA_API_ERROR = "提示_发起答疑失败（code），请稍后重试_知道了";
            /// <summary>
            /// 发起答疑—发起答疑
            /// </summary>
            public const string CREAT_QA_FAILED = "提示_发起答疑失败（code），请稍后重试_知道了";
            /// <summary>
            /// RTM onLocalInvitationFailure
            /// </summary>
            public const string TEACHER_OFFLINE = "提示_老师不在线，请更换老师答疑_知道了";
            /// <summary>
            /// RTM  onLocalInvitationFailure
            /// </summary>
            public const string TEACHER_NO_ANSWER = "提示_老师无应答，请更换老师答疑_知道了";
            /// <summary>
            /// RTM  onLocalInvitationRefused
            /// </summary>
            public const string TEACHER_REJECT = "提示_老师拒绝了您的答疑，请更换老师答疑_知道了";
        }
        #endregion

        #region 接收答疑请求返回的错误信息
        /// <summary>
        /// Uses the same layout. CREAT_QA_FAILED and TEACHER_RECEIVE_FAILED share their text and
        /// the code placeholder, while STUDENT_CANCEL has neither.
        /// </summary>
        public class AcceptQACallErrorDescription
        {
            /// <summary>
            /// 发起答疑—鉴权信息获取  code !=1
            /// </summary>
            public const string CREAT_QA_FAILED = "提示_接收答疑失败（code），请让学生重新发起答疑_知道了";
            /// <summary>
            /// 答疑接听—接收答疑->code != 1
            /// </summary>
            public const string TEACHER_RECEIVE_FAILED = "提示_接收答疑失败（code），请让学生重新发起答疑_知道了";
            /// <summary>
            /// RTM onRemoteInvitationCanceled
            /// </summary>
            public const string STUDENT_CANCEL = "提示_学生取消了答疑_知道了";
        }
        #endregion
    }
}
