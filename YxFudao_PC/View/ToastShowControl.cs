/*
 * Shows a short-lived toast, an icon plus a message label, inside a Popup, and the toast closes
 * itself after a few seconds. The static ShowToast helpers move the work onto the target control's
 * UI thread, then build the toast and call StartShow to place the popup. The constructor picks the
 * icon, widens the toast to fit the measured text, creates the popup and starts a one-shot timer.
 * When the timer elapses on a worker thread, CloseAll marshals back to the UI thread, hides the
 * skin and popup, disposes the popup and closes the form. The popup's VisibleChanged handler keeps
 * the skin in step with the popup unless ForceToHideSkin is set.
 */
using System;
using System.Drawing;
using System.Timers;
using System.Windows.Forms;
using WhiteBoardDll;
using YxFudao_PC.UtilityHelper;
using Rectangle = System.Drawing.Rectangle;
using PopupTool;

namespace YxFudao_PC.View
{
    public partial class ToastShowControl : GuiMain
    {
        /// <summary>
        /// One-shot timer: it is enabled in the constructor, so the countdown begins when the toast
        /// is built.
        /// </summary>
        private System.Timers.Timer toastTimer = null;

        private Popup curPopup = null;

        private Control targetShowContrl = null;

        /// <summary>
        /// Set by the custom-size ShowToast before StartShow; while true the VisibleChanged handler
        /// keeps the skin hidden and does not restart the timer.
        /// </summary>
        private bool ForceToHideSkin = false;

        public ToastShowControl()
        {
            InitializeComponent();
        }

        public ToastShowControl(ToastType type, string info, Control showcontrol, int showtime = 2)
        {
            InitializeComponent();

            IsShowSkin = false;
            this.IsSkinCanAddToMainParent = false;
            IsUseScreenPoint = true;
            // TopLevel false lets the form be hosted as the content of the Popup.
            TopLevel = false;
            switch (type)
            {
                case ToastType.Error:
                    pic_ShowIcon.Image = Properties.Resources.ziyuan_icon_error;
                    break;
                case ToastType.Success:
                    pic_ShowIcon.Image = Properties.Resources.ziyuan_icon_sure;
                    break;
                case ToastType.Warning:
                    pic_ShowIcon.Image = Properties.Resources.ziyuan_icon_warning;
                    break;
                case ToastType.None:
                    pic_ShowIcon.Visible = false;
                    pic_ShowIcon.Image = null;
                    // With no icon the label moves to x 10 and spans the width minus 20, e.g. 153
                    // - 20 = 133 on the designer width.
                    this.lbl_tip.Location = new Point(10, 0);
                    this.lbl_tip.Width = this.Width - 20;
                    break;
                default:
                    break;
            }
            lbl_tip.Text = info;

            var g = this.CreateGraphics();
            var size = g.MeasureString(info, lbl_tip.Font);

            var width = this.Width;
            //文本所需要的宽度 > 配置Toast最大宽度
            if (size.Width > 800)
            {
                width = 800 + lbl_tip.Location.X;
            }
            else
            {
                //文本所需要的宽度 > 默认中心文本控件宽度
                if (size.Width > lbl_tip.Width)
                {
                    var skewingWidth = 10;
                    // E.g. text measuring 150 with the label at x 43 gives 150 + 10 + 43 = 203;
                    // text that fits the label keeps the designer width of 153.
                    width = (int)size.Width + skewingWidth + lbl_tip.Location.X;
                }
            }
            this.Width = width;

            targetShowContrl = showcontrol;

            // Durations outside 1 to 10 seconds fall back to 3, so showtime 0 gives a 3000 ms
            // timer.
            if (showtime < 1 || showtime > 10)
            {
                showtime = 3;
            }
            toastTimer = new System.Timers.Timer(showtime * 1000);
            toastTimer.AutoReset = false;
            toastTimer.Enabled = true;

            // Elapsed runs on a thread-pool thread; CloseAll marshals back to the UI thread, and
            // the null check skips a toast that is already closed.
            toastTimer.Elapsed += new ElapsedEventHandler((sender, args) =>
            {
                if (curPopup != null)
                {
                    CloseAll();
                }
            });

            curPopup = new Popup(this);
            curPopup.DropShadowEnabled = false;
            curPopup.VisibleChanged += curPopup_VisibleChanged;
        }

        public void StartShow(ShowLocation showlocate = ShowLocation.CenterParent)
        {
            // With no target control, or for CenterScreen, the toast goes at GetCenterPoint of its
            // size with a null control; Default lets the Popup place itself against the target;
            // other values center it on the target.
            if (targetShowContrl == null || showlocate == ShowLocation.CenterScreen)
            {
                curPopup.Show(YxFudao_PC.UtilityHelper.FrmManangerHelper.GetCenterPoint(Size, null));
            }
            else
            {
                if (showlocate == ShowLocation.Default)
                {
                    curPopup.Show(targetShowContrl);
                }
                else
                {
                    curPopup.Show(YxFudao_PC.UtilityHelper.FrmManangerHelper.GetCenterPoint(Size, targetShowContrl));
                }
            }
            curPopup.BringToFront();
        }

        /// <summary>
        /// Showing the popup shows the skin and starts the timer; hiding it hides the skin.
        /// </summary>
        void curPopup_VisibleChanged(object sender, EventArgs e)
        {
            if (ForceToHideSkin)
            {
                IsShowSkin = false;
            }
            else if (curPopup.Visible)
            {
                IsShowSkin = true;
                toastTimer.Start();
            }
            else
            {
                skin.Visible = false;
            }
        }

        public void CloseAll()
        {
            // Re-enters through Invoke so that disposing the popup and closing the form happen on
            // the thread that owns the form.
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    CloseAll();
                }));
            }
            else
            {
                if (skin != null)
                {
                    skin.Visible = false;
                }
                curPopup.Visible = false;
                curPopup.Dispose();
                // Nulling the popup keeps a later Elapsed call from closing the toast a second
                // time.
                curPopup = null;
                this.Close();
            }

        }

        public static void ShowToast(ToastType type, string info, Control showcontrol = null, ShowLocation showlocate = ShowLocation.CenterParent, int showtime = 2)
        {
            // Toasts created from a worker thread are posted to the control's thread; chk then
            // calls ShowToast again there, where InvokeRequired is false. With a null control the
            // toast is created on the calling thread.
            if (showcontrol != null && showcontrol.InvokeRequired)
            {
                showcontrol.BeginInvoke(new MethodInvoker(chk));
            }
            else
            {
                ToastShowControl toobj = new ToastShowControl(type, info, showcontrol, showtime);
                toobj.StartShow(showlocate);
            }
            void chk()
            {
                ToastShowControl.ShowToast(type, info, showcontrol, showlocate, showtime);
            }
        }


        /// <summary>
        /// Builds the toast on the calling thread, applies the size and colours, and sets
        /// ForceToHideSkin before StartShow so the VisibleChanged handler already sees it.
        /// </summary>
        public static void ShowToast(ToastType type, string info, SizeF size, Color bkColor, Color foreColor, Control showcontrol = null, ShowLocation showlocate = ShowLocation.CenterParent, int showtime = 2)
        {
            ToastShowControl toobj = new ToastShowControl(type, info, showcontrol, showtime);
            toobj.SetToastSize(size);
            toobj.SetBackColor(bkColor, foreColor);
            toobj.ForceToHideSkin = true;
            toobj.StartShow(showlocate);
        }

        /// <summary>
        /// Text-only variant: no icon, centered white text on black with alpha 125, the default
        /// 2-second duration, centered on the control; chl repeats the same steps on the control's
        /// thread.
        /// </summary>
        public static void ShowToast_v2(string info, Control showcontrol = null)
        {
            if (showcontrol != null && showcontrol.InvokeRequired)
            {
                showcontrol.BeginInvoke(new MethodInvoker(chl));
            }
            else
            {
                ToastShowControl toobj = new ToastShowControl(ToastType.None, info, showcontrol);
                toobj.SetBackColor(Color.FromArgb(125, 0, 0, 0), Color.White);
                toobj.StartShow(ShowLocation.CenterParent);
            }
            void chl()
            {
                ToastShowControl toobj = new ToastShowControl(ToastType.None, info, showcontrol);
                toobj.SetBackColor(Color.FromArgb(125, 0, 0, 0), Color.White);
                toobj.StartShow(ShowLocation.CenterParent);
            }
        }

        /// <summary>
        /// Width is used as given and height gets 10 extra pixels, e.g. 200x30 becomes 200x40.
        /// </summary>
        public void SetToastSize(SizeF size)
        {
            var skewingWidth = 0; //默认宽度差距一致，上下的高度差，是阴影高度
            int skewingHeight = 10;
            this.Width = (int)size.Width + skewingWidth;
            this.Height = (int)size.Height + skewingHeight;
        }

        /// <summary>
        /// Also centers the label text, which otherwise stays left-aligned beside the icon.
        /// </summary>
        public void SetBackColor(Color bkColor, Color foreColor)
        {
            this.pannel_tipitem.BackColor = bkColor;
            this.lbl_tip.ForeColor = foreColor;
            this.lbl_tip.TextAlign = ContentAlignment.MiddleCenter;
        }
    }
}
