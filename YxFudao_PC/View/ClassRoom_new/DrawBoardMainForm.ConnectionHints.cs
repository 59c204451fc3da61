/*
 * Turns class-session connection callbacks into on-screen hints for the drawing board control. The
 * disconnect, reconnect and connect-lost callbacks record a status per DisconnectType in
 * disconnectStatusDic. They then queue UI work with BeginInvoke, either to show or hide a
 * disconnect toast or to raise a modal alert. Two owned toast windows, each paired with a shadow
 * form, compete for the screen: the class progress toast and the disconnect hint. Showing the
 * progress toast hides the disconnect hint without clearing its state, and the progress toast's
 * timeout action or a restore from minimised brings the hint back.
 */
using System;
using System.Windows.Forms;
using YxFudao_PC.SynerelApi;
using YxFudao_PC.UtilityHelper;
using FenvaTix.Core.Classroom;
using YxFudao_PC.Model;
using TalveLix.Log;
using Newtonsoft.Json;
using FenvaTix.Core;

namespace YxFudao_PC.View.ClassRoom_new
{
    /// <summary>
    /// 画板主界面
    /// </summary>
    public partial class DrawBoardMainForm : UserControl, ClassSessionListener, IMessageFilter
    {
        #region 课程相关

        public void OnClassSessionDisconnected(bool isOtherSide, bool isRtcDisconnect)
        {
            var disconnectType = ClassDisconnectTipHelper.GetDisconnectType (isOtherSide, isRtcDisconnect);
            // The status is written on the calling thread before the UI work is queued, so a later
            // reconnect callback sees it when it scans the dictionary for the next hint to show.
            disconnectStatusDic [disconnectType] = DisconnectStatus.Disconnect;
            LogManager.WriteInfo(string.Format("【网络提醒】:OnClassSessionDisconnected回调disconnectType为{0}", disconnectType));
            this.BeginInvoke (new MethodInvoker (()=>{
                // If a hint is already showing, its text is left as is, so the first disconnect
                // type shown keeps its message until a reconnect re-evaluates the dictionary.
                if (agoraDisconnectHint != null && agoraDisconnectHint.GetShowState ()) {
                    return;
                }
                showDisconnectHint (disconnectType);
            }));
        }

        public void OnClassSessionReconnected(bool isOtherSide, bool isRtcDisconnect)
        {
            var reconnectType = ClassDisconnectTipHelper.GetDisconnectType (isOtherSide, isRtcDisconnect);
            disconnectStatusDic [reconnectType] = DisconnectStatus.Normal;
            LogManager.WriteInfo(string.Format("【网络提醒】:OnClassSessionReconnected回调reconnectType为{0}", reconnectType));
            // Takes the first entry, in the dictionary's enumeration order, whose status is not
            // Normal; both Disconnect and ReconnectTimeout count. For example, if our own side
            // reconnects while the other side is still Disconnect, the hint switches to the other
            // side's text instead of closing.
            var nextShowDisconnectType = -1;
            foreach (var item in disconnectStatusDic) {
                if (item.Value != DisconnectStatus.Normal) {
                    nextShowDisconnectType = (int)item.Key;
                    break;
                }    
            }
            // -1 works as the "all normal" marker only while no DisconnectType member casts to -1.
            if (nextShowDisconnectType == -1) { 
                this.BeginInvoke (new MethodInvoker (()=>{
                    hideDisconnectHint ();
                }));
            } else {
                this.BeginInvoke (new MethodInvoker (()=>{
                    showDisconnectHint ((DisconnectType)nextShowDisconnectType);
                }));
            }
        }

        public void OnClassSessionConnectLost(bool isOtherSide, bool isRtcDisconnect)
        {
            var connectLostType = ClassDisconnectTipHelper.GetDisconnectType (isOtherSide, isRtcDisconnect);
            // ReconnectTimeout stays non-Normal, so a later reconnect of another type still finds
            // this entry and keeps a hint up for it.
            disconnectStatusDic [connectLostType] = DisconnectStatus.ReconnectTimeout;
            LogManager.WriteInfo(string.Format("【网络提醒】:OnClassSessionConnectLost回调connectLostType为{0}", connectLostType));
            // A lost connection on the other side is only recorded; only our own side raises the
            // exit prompt.
            if (!isOtherSide) {
                this.BeginInvoke (new MethodInvoker (()=>{
                    var disconnectDescription = ClassDisconnectTipHelper.GetConnectionStateChangeErrorDescriptionType(isOtherSide,isRtcDisconnect,true);
                    // Yes ends the class through CloseClassShow(false); No only dismisses the
                    // alert and leaves the session as it is.
                    var alert = new FrmAlert (AlertType.YesOrNo, "提示", EnumHelper.GetDescription (disconnectDescription,true), "退出课堂", "稍后退出");
                    alert.YesHandler += (sender, args) => {
                        alert.InvokeClose ();
                        this.CloseClassShow (false);
                    };
                    alert.NoHandler += (sender, args) => {
                        alert.InvokeClose ();
                    };
                    // With the close button hidden, the user has to pick one of the two buttons.
                    alert.bt_Close_Visible (false);
                    alert.TopMost = true;
                    // ShowDialog blocks inside the queued delegate until the user answers.
                    alert.ShowDialog ();
                }));
            }
        }

        public void OnClassSessionNotifyJoinRtcFail()
        {
            this.BeginInvoke (new MethodInvoker(() => { 
                LogManager.WriteInfo (string.Format ("【网络提醒】通知对方加入rtc频道失败回调"));
                var alert = new FrmAlert(AlertType.YesOrNo, "提示", "链接失败，请检查网络后重试", "退出课堂", "重新连接");
                alert.bt_Close_Visible(false);
                alert.YesHandler += (sender, args) =>
                {
                    alert.InvokeClose();
                    CloseClassShow(false);
                };
                alert.NoHandler += (sender, args) =>
                {
                    alert.InvokeClose();
                    // Choosing to reconnect asks the session to send the join-RTC notification
                    // again; a further failure raises this same alert again.
                    classSession.RetryNotifyJoinRtc();
                };
                alert.TopMost = true;
                alert.ShowDialog();
            }));
        }

        /// <summary>
        /// Creates the hint lazily from showDisconnectHint; the shadow must exist before
        /// SetOwnerShadow so the toast can attach to it.
        /// </summary>
        private void initAgoraDisconnectHint() {
            agoraDisconnectHintShadow = new ClassToastShadow();
            agoraDisconnectHintShadow.Owner = this.ParentForm;
            //agoraDisconnectHint但是要设置父窗体为ParentForm,不然窗体切换的时候会弹起
            agoraDisconnectHint = new DisconnectToast();
            agoraDisconnectHint.SetOwnerShadow(agoraDisconnectHintShadow);
        }

        private void closeAgoraDisconnectHint()
        {
            if (agoraDisconnectHint != null)
            {
                agoraDisconnectHint.CloseAll();
            }
            // Clearing the field makes the next showDisconnectHint build a fresh toast and shadow.
            agoraDisconnectHint = null;
        }

        private void showDisconnectHint(DisconnectType disconnectType) {
            var description = ClassDisconnectTipHelper.GetDisconnectDescriptionType (disconnectType);
            if (agoraDisconnectHint == null) {
                initAgoraDisconnectHint ();
            }
            LogManager.WriteInfo(string.Format("【网络提醒】:showDisconnectHint description:{0}", description));
            // True only when the main form is not minimised and the progress toast is not showing,
            // so the disconnect hint gives way to the progress toast.
            var classToastFrmShowState = isCurMainFormMinmized == false && !classToastFrm.GetShowState();
            agoraDisconnectHint.ShowToastHint (classToastFrmShowState, EnumHelper.GetDescription (description,true));
        }

        /// <summary>
        /// 隐藏掉线弹窗
        /// </summary>
        /// <param name="isChangeHintShowState">是否修改掉线弹窗显示状态</param>
        private void  hideDisconnectHint(bool isChangeHintShowState = true) {
            if (agoraDisconnectHint == null)
            {
                return;
            }
            // The default path hides through the toast itself. The other path is used when a
            // progress toast takes the screen.
            if (isChangeHintShowState)
            {
                agoraDisconnectHint.HideHint();
            }
            else {
                //这个地方这么修改的目的 在学生旁听的时候  窗口大小会变化  变化会导致调用下课弹窗
                //故隐藏掉线弹窗 但是不会修改掉线弹窗的状态
                agoraDisconnectHint.SetPriority(true);
                agoraDisconnectHint.Visible = false;
                agoraDisconnectHintShadow.Visible = false;
            }
        }

        /// <summary>
        /// 初始化课堂显示弹窗
        /// </summary>
        private void initClassToast() {
            classToastShadow = new ClassToastShadow();
            classToastShadow.Owner = this.ParentForm;//toast但是要设置父窗体为ParentForm,不然窗体切换的时候会弹起
            classToastFrm = new ClassToastFrm();
            classToastFrm.SetOwnerShadow(classToastShadow);
            // When the progress toast times out, a disconnect hint that is still marked as shown
            // is re-displayed. It is passed an empty string rather than a new description.
            classToastFrm.SetShowTimeoutAction(() => { 
                if(agoraDisconnectHint!=null){
                    agoraDisconnectHint.SetPriority(false);
                    if (agoraDisconnectHint.GetShowState())
                    {
                        agoraDisconnectHint.ShowToastHint(!isCurMainFormMinmized, "");
                    }
                }
            });
        }

        /// <summary>
        /// 关闭课堂弹窗
        /// </summary>
        private void closeClassToastHint()
        {
            if (classToastFrm != null)
            {
                classToastFrm.CloseAll();
            }
            classToastFrm = null;
        }

        /// <summary>
        /// 课程进度弹窗
        /// </summary>
        /// <param name="tip"></param>
        public void ClassJoinLeaveToast(string tip, int seconds = -1)
        {
            // Does nothing until initClassToast has run, or while the toast form is being
            // disposed.
            if (classToastShadow != null && classToastFrm != null && !classToastFrm.Disposing && !classToastFrm.IsDisposed)
            {
                classToastFrm.ShowToastHint(!isCurMainFormMinmized, tip, seconds);
                LogManager.WriteInfo(string.Format("【课堂提示】:{0}", tip));
                // Hides the disconnect hint without changing its state, so it can come back when
                // this toast times out.
                hideDisconnectHint (false);
            }
        }

        /// <summary>
        /// 更新状态
        /// </summary>
        private void UpdateToastStatusWithQos()
        {
            // A start time of zero or less is read as the class not yet started, so each role gets
            // a waiting text. Otherwise the text says the other party has left.
            if (Global.g_startTime <= 0)
            {
                if (mUserType == UserType.teacher)
                {
                    ClassJoinLeaveToast(EnumHelper.GetDescription(TeacherToastText.TextWaitStudentEnterClassroom, true), -1);
                }
                else
                {
                    ClassJoinLeaveToast(EnumHelper.GetDescription(StudentToastText.TextWaiteTeacherEnterClassroom, true), -1);
                }
            }
            else
            {
                if (mUserType == UserType.teacher)
                {
                    ClassJoinLeaveToast(EnumHelper.GetDescription(TeacherToastText.TextStudentExitClassroom, true), -1);
                }
                else
                {
                    ClassJoinLeaveToast(EnumHelper.GetDescription(StudentToastText.TextTeacherExitClassRoom, true), -1);
                }
            }
        }

        public delegate void CloseNewDrwaBoardMainFormDelegate();
        public delegate void KickOutNewDrwaBoardMainFormDelegate();

        public OnMainFormResizeHandler GetMainFormResizeCallback()
        {
            // Returns a closure for the host to call on resize. It updates isCurMainFormMinmized,
            // which every later show call reads.
            return (bool isMinimize) =>
            {
                if (videoFrmView != null && videoPresenter != null)
                {
                    // The video view is told first, before the flag changes.
                    videoPresenter.OnVideoParentFormResize(isMinimize);
                }
                isCurMainFormMinmized = isMinimize;
                if (!isCurMainFormMinmized)
                {
                    // On restore, a showing progress toast wins and keeps the disconnect hint
                    // hidden. The hint is re-shown only when no progress toast is up.
                    if (classToastFrm != null && classToastFrm.GetShowState())
                    {
                        classToastFrm.ShowToastHint(true, "", -1);
                        hideDisconnectHint (false);
                    }
                    else if (agoraDisconnectHint != null && agoraDisconnectHint.GetShowState())
                    { 
                        agoraDisconnectHint.SetPriority(false);
                        agoraDisconnectHint.ShowToastHint(true, "");
                    }
                }
            };
        }

        private void button1_Click(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// 区分断线类型
        /// 1：双方自己断网
        /// 2: 一方自己断线
        /// 3：另一方掉线
        /// 4：自己恢复联系 
        /// 5：自己恢复网络
        /// 6：对方恢复联系
        /// 7：自己网络连接状态改变
        /// 8：自己服务器连接状态改变
        /// 9：对方连接状态改变
        /// </summary>
        /// <param name="code"></param>
        private void doDisconnectTest(int code) { 
            // Codes outside 1 to 9 match no case and do nothing. Each case calls a callback
            // directly, so it runs the same BeginInvoke paths as real session events.
            switch (code)
            {
                case 1:
                    OnClassSessionDisconnected(false, true);
                    break;
                case 2:
                    OnClassSessionDisconnected(false, false);
                    break;
                case 3:
                    OnClassSessionDisconnected(true, true);
                    break;
                case 4:
                    OnClassSessionReconnected(false, true);
                    break;
                case 5:
                    OnClassSessionReconnected(false, false);
                    break;
                case 6:
                    OnClassSessionReconnected(true, true);
                    break;
                case 7:
                    OnClassSessionConnectLost(false, true);
                    break;
                case 8:
                    OnClassSessionConnectLost(false, false);
                    break;
                case 9:
                    OnClassSessionConnectLost(true, true);
                    break;
            }
        }

        #endregion
    }
}
