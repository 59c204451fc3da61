/*
 * Turns numeric error codes from three kinds of calls into alert text: entering a class, starting
 * a Q&A, and a teacher accepting one. It also shows the chosen text as a modal alert on a new
 * background thread. Each text packs the title, message and button into one string separated by
 * underscores. ShowErrorFrm splits that string, replaces the literal "code" in the message with
 * the reason number, and opens the dialog. Only errorCode 11101 makes the yes button call the
 * caller's handler. The device-kickout alert builds its texts directly, and on confirmation marks
 * the main form as logging out and asks it to close or reconnect.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Threading;
using YxFudao_PC.GaldaNo;
namespace YxFudao_PC.View
{
    /// <summary>
    /// 提示相关信息
    /// </summary>
    public class ClientErrorHint
    {
        /// <summary>
        /// Supplied by callers of the class-entry alert and called only when the user confirms the
        /// 11101 alert.
        /// </summary>
        public delegate void InvalidCookieDelegate();

        /// <summary>
        /// 进入课堂失败提示
        /// </summary>
        public static void ShowClassCallStartErrorFrm(int errorCode, int reason,InvalidCookieDelegate handler=null)
        {
            // Codes not listed below keep this generic text, because the default branch leaves it
            // unchanged.
            string showText = "提示_进入课堂失败（code），请稍后重试_知道了";
            switch (errorCode)
            {
                case 9999:
                    //网络异常
                    showText = "提示_网络异常（code），请检查网络后重试_知道了";
                    break;
                case 10000:
                    showText = "提示_进入课堂失败（code），请稍后重试_知道了";
                    break;
                // This is the only code whose confirmation runs the handler in ShowErrorFrm. Its
                // text has no "code" placeholder, so the reason is not shown.
                case 11101:
                    //登录状态失效
                    showText = "提示_登录状态失效，请重新登录后上课_重新登录";
                    break;
                case 12003:
                    //课程已结束
                    showText = "提示_该课已结束（code），不可以再次进入该课堂_知道了";
                    break;
                case 12006:
                    //新旧课堂（旧课堂）
                    showText = "提示_该课堂是旧系统课堂，进入新系统课堂您需要联系您的学管师_知道了";
                    break;
                case 15001:
                    //没有课程
                    showText = "提示_该课不存在，请刷新课程表重试_知道了";
                    break;
                case 15002:
                    //课程已结束
                    showText = "提示_该课已结束（code），不可以再次进入该课堂_知道了";
                    break;
                case 15003:
                    //课程时间不对
                    showText = "提示_不在上课时间内，不可以进入课堂_知道了";
                    break;
                case 15004:
                    //学生账号禁用
                    showText = "提示_您的账户被禁用，不能进入课堂，请联系您的跟进人_知道了";
                    break;
                case 15005:
                    //老师账号禁用
                    showText = "提示_老师账户被禁用，本节课不能进入课堂，请联系您的跟进人_知道了";
                    break;
                case 15006:
                    //学生老师没有排课关系
                    showText = "提示_您还未和对方绑定上课关系，请联系学生跟进人绑定关系_知道了";
                    break;
                case 20000:
                    showText = "提示_进入课堂失败（code），请稍后重试_知道了";
                    break;
                case 30000:
                    showText = "提示_进入课堂失败（code），请稍后重试_知道了";
                    break;
                case 40000:
                    //进入课堂超时
                    showText = "提示_进入课堂超时，请稍后重试_知道了";
                    break;
                default:
                    break;
            }

            // The handler is forwarded only from here; the two Q&A entry points pass null.
            ShowErrorFrm(showText,errorCode, reason, handler);
        }

        /// <summary>
        /// 答疑豆接口调用失败提示
        /// </summary>
        public static void ShowQACallErrorFrm(int errorCode,int reason)
        {
            // This empty value never reaches ShowErrorFrm, because every branch, including
            // default, assigns a text.
            string showText = "";

            switch (errorCode)
            {
                case 50000:
                    showText = "提示_发起答疑失败（code），请稍后重试_知道了";
                    break;
                case 53001:
                    //学生账户禁用
                    showText = "提示_您的账户被禁用，不能发起答疑，请联系您的跟进人_知道了";
                    break;
                case 53002:
                    //老师账户禁用
                    showText = "提示_老师账户被禁用，请更换老师答疑_知道了";
                    break;
                case 53003:
                    //学生已在老师名下排课
                    showText = "提示_您已在老师名下排课，请在课表上课_知道了";
                    break;
                case 53004:
                    //学生答疑豆不足
                    showText = "提示_您的答疑豆不足，不能发起答疑_知道了";
                    break;
                case 53005:
                    //老师即将上课
                    showText = "提示_老师即将上课，请更换老师答疑_知道了";
                    break;
                case 60001:
                    //老师不在线
                    showText = "提示_老师不在线，请更换老师答疑_知道了";
                    break;
                case 60003:
                    //老师无应答答疑
                    showText = "提示_老师无应答，请更换老师答疑_知道了";
                    break;
                case 60020:
                    //老师拒绝答疑
                    showText = "提示_老师拒绝了您的答疑，请更换老师答疑_知道了";
                    break;
                // Unlisted codes fall back to the generic failure text, with the reason number in
                // the parentheses.
                default:
                    //其他错误
                    showText = "提示_发起答疑失败（code），请稍后重试_知道了";
                    break;
            }

            ShowErrorFrm(showText, errorCode,reason,null);
        }

        /// <summary>
        /// 老师接受答疑失败提示
        /// </summary>
        public static void ShowAcceptQACallErrorFrm(int errorCode, int reason)
        {
            string showText = "";

            switch (errorCode)
            {
                case 70000:
                    //通用错误
                    showText = "提示_接收答疑失败（code），请让学生重新发起答疑_知道了";
                    break;
                case 80000:
                    //通用错误
                    showText = "提示_接收答疑失败（code），请让学生重新发起答疑_知道了";
                    break;
                case 80020:
                    //学生取消答疑
                    showText = "提示_学生取消了答疑_知道了";
                    break;
                // As with the other generic branches, the number shown is reason, not errorCode.
                default:
                    //通用错误
                    showText = "提示_接收答疑失败（code），请让学生重新发起答疑_知道了";
                    break;
            }

            ShowErrorFrm(showText, errorCode, reason,null);
        }

        /// <summary>
        /// 调用失败提示
        /// </summary>
        public static void ShowErrorFrm(string errorDescription,int errorCode,int reason,InvalidCookieDelegate handler=null)
        {
            string frmTitle = "";                   //弹框Title
            string frmMessage = "";                 //弹框Message
            string buttonText = "";                 //弹框Button

            // The text must split into exactly three parts. An extra underscore in any part, or a
            // missing one, makes the method return without showing anything. A null description
            // throws in Split before this check.
            List<string> showText = errorDescription.Split('_').ToList();
            if (showText != null && showText.Count == 3)
            {
                frmTitle = showText[0];
                frmMessage = showText[1];
                buttonText = showText[2];

                // Replace swaps every occurrence of "code". For example, reason 503 turns
                // "进入课堂失败（code）" into "进入课堂失败（503）".
                if (frmMessage.Contains("code"))
                {
                    frmMessage = frmMessage.Replace("code", reason.ToString());
                }

                // The dialog is built and shown on its own thread, so the caller is not blocked.
                // ShowDialog runs that thread's message loop until the alert closes.
                ThreadStart threadStart = delegate()
                {
                    //创建一个弹出框
                    FrmAlert Frm = new FrmAlert(AlertType.Yes, frmTitle, frmMessage, buttonText,"");
                    // errorCode and handler are captured by the closure, so the check happens when
                    // the button is pressed, on the alert thread.
                    Frm.YesHandler += new EventHandler( (object sender, EventArgs args) => 
                            { 
                                //说明登录状态失效
                                if (errorCode == 11101)
                                {
                                    //回调关联
                                    if (handler != null)
                                    {
                                        handler();
                                    }
                                }
                            } );
                    // The alert has no owner form, and TopMost keeps it above the application's
                    // other windows.
                    Frm.TopMost = true;
                    Frm.ShowDialog();
                };
                Thread thread = new Thread(threadStart);
                // As a background thread it does not keep the process alive, so an open alert
                // closes when the application exits.
                thread.IsBackground = true;
                thread.Start();
            }
        }

        /// <summary>
        /// 其他设备登录弹框
        /// </summary>
        public static void ShowDeviceKickoutFrm()
        {
            string frmTitle = "提示";                   //弹框Title
            string frmMessage = "其他设备登录了您的账号，如不是本人操作，请重置密码后重新登录";                 //弹框Message
            string buttonText = "重新登录";                 //弹框Button

            // Unlike ShowErrorFrm, this alert has fixed text and no "code" substitution.
            ThreadStart threadStart = delegate()
            {
                //创建一个弹出框
                FrmAlert Frm = new FrmAlert(AlertType.Yes, frmTitle, frmMessage, buttonText,"");
                Frm.YesHandler += new EventHandler( (object sender, EventArgs args) => 
                        { 
                            // If no main form is registered, confirming only closes the alert.
                            if (Global.g_frmMain != null)
                            {
                                // The flag is set before CloseOrReconnect runs, so that call
                                // already sees it as true. Both run on the alert thread, not on
                                // the main form's thread.
                                Global.g_frmMain.isLogout = true;
                                Global.g_frmMain.CloseOrReconnect();
                            }
                         } );
                Frm.TopMost = true;
                Frm.ShowDialog();
            };
            Thread thread = new Thread(threadStart);
            thread.IsBackground = true;
            thread.Start();
        }
    }
}
