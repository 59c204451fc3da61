/*
 * Shows one row of a supervision list: a device icon, the user name, a role tag with clipped
 * corners and an invite-mic link, laid out left to right. SetSuperviseData fills the row and
 * resizes it to fit. SetSuperiseMicStatus sets the link text and stores the operation. A click on
 * the link passes this control, the stored user name and that operation to the callback set
 * through SetInviteMicClickCallback. ClientInfo carries an opaque object for the caller.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using FenvaTix.Core;
using CoreApi = FenvaTix.Core.CoreApi;

namespace YxFudao_PC.Component
{
    public partial class ClassSuperviseData : UserControl
    {
        /// <summary>
        /// 客户端信息
        /// </summary>
        public object ClientInfo;

        /// <summary>
        /// 外部回调方法，点击连麦按钮时调用
        /// </summary>
        private Action<object, string, InviteMicOperationType> inviteMicClickAction;

        /// <summary>
        /// 当前用户名
        /// </summary>
        private string username;
        /// <summary>
        /// Holds the role as passed in, without the leading space added to the label.
        /// </summary>
        private string userRole;

        /// <summary>
        /// This operation is reported on click; it stays upMic until SetSuperiseMicStatus changes
        /// it.
        /// </summary>
        private InviteMicOperationType opType = InviteMicOperationType.upMic;

        public ClassSuperviseData()
        {
            InitializeComponent();
        }
        /// <summary>
        /// The device integer is cast to CoreApi.Device, and values without a matching case fall to
        /// the Windows icon.
        /// </summary>
        public void SetSuperviseData(int device, string userName, string userRole, object clientInfo)
        {
            this.username = userName;
            this.userRole = userRole;
            this.ClientInfo = clientInfo;
            setDeviceIcon((CoreApi.Device)device);
            // A null or empty name shows a placeholder, but the username field keeps the value as
            // passed.
            lbl_UserName.Text = !string.IsNullOrEmpty(userName) ? userName : "未知";
            skinLabel_UserRole.Text = " " + userRole;

            // The positions chain off AutoSize label widths, so the texts must be set before this
            // layout runs.
            lbl_UserName.Location = new Point(this.panel_DeviceIcon.Right + 1, this.panel_DeviceIcon.Top);
            skinLabel_UserRole.Location = new Point(lbl_UserName.Right, lbl_UserName.Top);
            this.lbl_inviteMic.Location = new Point(skinLabel_UserRole.Right + 5, lbl_UserName.Top);
            // With the designer sizes this gives 17 + 70 + 48 + 52 + 10 = 197; the 10 covers the 1
            // px and 5 px gaps.
            this.Width = panel_DeviceIcon.Width + lbl_UserName.Width + skinLabel_UserRole.Width + lbl_inviteMic.Width + 10;

            // The role tag is clipped after its text, and so its final size, is set.
            drawRoundRect(this.skinLabel_UserRole);
        }

        public void SetInviteMicClickCallback(Action<object, string, InviteMicOperationType> callback)
        {
            this.inviteMicClickAction = callback;
        }

        public string GetSuperviseUsername()
        {
            return username;
        }

        public string GetSuperviseUserRole()
        {
            return userRole;
        }

        public void SetSuperiseMicEnable(bool isEnable)
        {
            this.lbl_inviteMic.Visible = isEnable;
        }

        /// <summary>
        /// For values without a case the link text is unchanged, but opType is still stored.
        /// </summary>
        public void SetSuperiseMicStatus(InviteMicOperationType status)
        {
            this.opType = status;

            switch (status)
            {
                case InviteMicOperationType.upMic:
                    this.lbl_inviteMic.Text = "邀请连麦";
                    break;
                case InviteMicOperationType.CancelMic:
                    this.lbl_inviteMic.Text = "取消邀请";
                    break;
                case InviteMicOperationType.downMic:
                    this.lbl_inviteMic.Text = "下麦";
                    break;
                default:
                    break;
            }
        }

        private void setDeviceIcon(CoreApi.Device device)
        {
            switch (device)
            {
                case CoreApi.Device.Windows:
                    this.panel_DeviceIcon.BackgroundImage = global::YxFudao_PC.Properties.Resources.device_windows;
                    break;
                case CoreApi.Device.iOSPhone:
                case CoreApi.Device.AndroidPhone:
                    this.panel_DeviceIcon.BackgroundImage = global::YxFudao_PC.Properties.Resources.device_phone;
                    break;
                case CoreApi.Device.iOSPad:
                case CoreApi.Device.AndroidPad:
                    this.panel_DeviceIcon.BackgroundImage = global::YxFudao_PC.Properties.Resources.device_pad;
                    break;
                // Web reuses the PC icon; only the link colour turns grey, and clicks still
                // reach the callback.
                case CoreApi.Device.Web:
                    this.panel_DeviceIcon.BackgroundImage = global::YxFudao_PC.Properties.Resources.device_windows;
                    this.lbl_inviteMic.ForeColor = Color.FromArgb(147, 147, 147);
                    break;
                default:
                    this.panel_DeviceIcon.BackgroundImage = global::YxFudao_PC.Properties.Resources.device_windows;
                    break;
            }
        }

        /// <summary>
        /// Clips the label to an octagon that cuts 2 px off each corner. For a 48x17 label the top
        /// edge runs from (2,0) to (46,0), and the region closes the path back to its start.
        /// </summary>
        private void drawRoundRect(Label label)
        {
            float w = label.Width;//分配宽度
            float h = label.Height;//分配高度
            PointF[] pts ={
                new PointF(2,0),
                new PointF(w-2,0),
                new PointF(w,2),
                new PointF(w,h-2),
                 new PointF(w-2,h),
                 new PointF(2,h),
                 new PointF(0,h-2),
                 new PointF(0,2)
                    
            };
            GraphicsPath path = new GraphicsPath();
            path.AddLines(pts);
            label.Region = new Region(path);
        }

        /// <summary>
        /// With no callback set, a click does nothing.
        /// </summary>
        private void lbl_inviteMic_Click(object sender, EventArgs e)
        {
            if (inviteMicClickAction != null)
            {
                inviteMicClickAction(this, this.username, opType);
            }
        }
    }
}
