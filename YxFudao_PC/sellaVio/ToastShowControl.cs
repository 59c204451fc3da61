/*
 * Shows a short, self-closing notification. The constructor picks an icon by type, sets the text
 * and widens the form to fit it, then creates a one-shot timer and wraps the form in a
 * PopupTool.Popup. StartShow places that popup, and its VisibleChanged handler turns the skin on
 * and starts the timer. When the timer fires, CloseAll hides and disposes the popup and closes the
 * form on the UI thread. The static ShowToast overloads construct and show in one call; the styled
 * one resizes, recolours and sets ForceToHideSkin before showing.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using sellaVio.UtilityHelper;
using sellaVio.Net.Download;
using System.Timers;
using sellaVio.Gui;

namespace sellaVio
{
    public partial class ToastShowControl : GuiMain
    {
        /// <summary>
        /// Its Elapsed handler closes the toast and fires on a thread-pool thread, which is why
        /// CloseAll marshals itself.
        /// </summary>
        private System.Timers.Timer toastTimer;
        private PopupTool.Popup curPopup;

        private System.Windows.Forms.Control targetShowContrl;

        /// <summary>
        /// Set by the styled ShowToast overload before StartShow. It makes the visibility handler
        /// keep IsShowSkin false and skip Start().
        /// </summary>
        private bool ForceToHideSkin = false;


        #region 构造方法

        public ToastShowControl()
        {
            InitializeComponent();
        }
       
        public ToastShowControl(ToastType type, string info, Control showcontrol,int showtime=2)
        {
            InitializeComponent();

            base.IsShowSkin = false;
            base.IsSkinCanAddToMainParent = false;
            base.IsUseScreenPoint = true;
            this.TopLevel = false;
           
            //设置显示的提示类型
            switch (type)
            {
                case ToastType.Error:
                    this.pic_ShowIcon.Image = sellaVio.Properties.Resources.ziyuan_icon_error;
                    break;
                case ToastType.Success:
                    this.pic_ShowIcon.Image = sellaVio.Properties.Resources.ziyuan_icon_sure_;
                    break;
                case ToastType.Warning:
                    this.pic_ShowIcon.Image = sellaVio.Properties.Resources.ziyuan_icon_warning;
                    break;
                case ToastType.None:
                    this.pic_ShowIcon.Visible = false; 
                    this.pic_ShowIcon.Image = null;
                    // Without an icon, the label moves to a 10-pixel margin and is narrowed by 20,
                    // keeping 10 pixels free on each side.
                    this.lbl_tip.Location = new Point(10,0);
                    this.lbl_tip.Width = this.Width - 20;
                    break;
                default:
                    break;
            }
            this.lbl_tip.Text = info;

            Graphics gr = this.CreateGraphics();
            SizeF size = gr.MeasureString(info, lbl_tip.Font);

            int newwidth = this.Width;

            // Widens the form to fit the measured text, capped at 800 pixels of text. With the
            // label at x = 43, text measuring 300 gives 300 + 10 + 43 = 353, text measuring 900
            // gives 843, and text no wider than the label keeps the current width. The label is
            // anchored left and right, so it stretches with the form.
            if (size.Width > 800)
            {
                newwidth = 800 + this.lbl_tip.Location.X;
            }
            else if (size.Width > this.lbl_tip.Width)
            {
                int joinval = 10;
                newwidth = (int)(size.Width + joinval) + this.lbl_tip.Location.X;
            }


            this.Width = newwidth;
           

            this.targetShowContrl = showcontrol;

            //设置显示的时间
            if (showtime < 1 || showtime > 10)
            {
                // Durations outside 1 to 10 seconds fall back to 3. The interval is in
                // milliseconds, so 2 becomes 2000.
                showtime = 3;//默认3秒
            }
            this.toastTimer = new System.Timers.Timer(showtime * 1000);
            this.toastTimer.AutoReset = false;
            // Enabling here starts the countdown at construction. The ForceToHideSkin path of
            // curPopup_VisibleChanged returns before Start(), so this is what times out those
            // toasts.
            this.toastTimer.Enabled = true;
            this.toastTimer.Elapsed += new ElapsedEventHandler((sender, args) =>
                {
                    // CloseAll sets curPopup to null, so a tick after the toast is closed does
                    // nothing.
                    if (this.curPopup != null)
                    {
                        CloseAll();
                    }
                });

            // The form itself becomes the popup's content; VisibleChanged then drives the skin and
            // the timer.
            this.curPopup = new PopupTool.Popup(this);
            this.curPopup.DropShadowEnabled = false;
            this.curPopup.VisibleChanged += new EventHandler(curPopup_VisibleChanged);
        }
        #endregion

        #region 开始显示

        public void StartShow( ShowLocation showlocate = ShowLocation.CenterParent)
        {
            
            // With no reference control, or an explicit CenterScreen, the toast is centred by size
            // with null as the reference. TargetParent hands the control to Popup.Show, and every
            // other value centres over the control.
            if (targetShowContrl == null || showlocate == ShowLocation.CenterScreen)
            {
                this.curPopup.Show(FrmManangerHelper.GetCenterPoint(Size, null));
                return;
            }

            if (showlocate == ShowLocation.TargetParent)
            {
                this.curPopup.Show(targetShowContrl);
            }
            else
            {
                this.curPopup.Show(FrmManangerHelper.GetCenterPoint(Size, targetShowContrl));
            }
        }

        void curPopup_VisibleChanged(object sender, EventArgs e)
        {
            //如果强制隐藏Skin
            if (ForceToHideSkin)
            {
                this.IsShowSkin = false;
                return;
            }

            //本体控制
            if (this.curPopup.Visible == true)
            {
                this.IsShowSkin = true;

                this.toastTimer.Start();
            }
            else
            {
                this.skin.Visible = false;
            }
        }
       
        #endregion

        public void CloseAll()
        {
            // When called from the timer thread, it re-enters itself through Invoke and returns,
            // so the rest runs on the UI thread.
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(()=>{
                    CloseAll();
                }));
                return;
            }
            if (this.skin != null)
	        {
		        this.skin.Visible = false;
	        }
            // The popup is hidden before it is disposed. Clearing curPopup is what stops the
            // Elapsed handler from closing a second time.
            this.curPopup.Visible = false;
            this.curPopup.Dispose();
            this.curPopup = null;
            this.Close();

        }


        #region 静态方法


        /// <summary>
        /// 显示提示信息
        /// </summary>
        /// <param name="type">类型</param>
        /// <param name="info">信息</param>
        /// <param name="showcontrol">参照控件</param>
        /// <param name="showlocate">显示的位置</param>
        /// <param name="showtime">显示时间</param>
        public static void ShowToast(ToastType type, string info, Control showcontrol = null, ShowLocation showlocate = ShowLocation.CenterParent,int showtime = 2)
        {
            ToastShowControl toast = new ToastShowControl(type, info,showcontrol, showtime);
            toast.StartShow(showlocate);
        }


        /// <summary>
        /// 推荐使用这个来显示Top的
        /// </summary>
        /// <param name="type"></param>
        /// <param name="info"></param>
        /// <param name="size"></param>
        /// <param name="bkColor"></param>
        /// <param name="foreColor"></param>
        /// <param name="showcontrol"></param>
        /// <param name="showlocate">显示在父控件之上,所以时间长短无所谓</param>
        /// <param name="showtime"></param>
        public static void ShowToast(ToastType type, string info,SizeF size, Color bkColor, Color foreColor,
            Control showcontrol = null, ShowLocation showlocate = ShowLocation.CenterParent, int showtime = 2)
        {
            //显示提示对话框
            ToastShowControl toast = new ToastShowControl(type, info,showcontrol, showtime);
            // Size and colours are applied after the constructor, so the requested size overrides
            // the width computed from the text.
            toast.SetToastSize(size);
            toast.SetBackColor(bkColor,foreColor);
            // Must be set before StartShow, because showing the popup raises VisibleChanged, which
            // reads this flag.
            toast.ForceToHideSkin = true;

            toast.StartShow(showlocate);
        }

        public void SetToastSize(SizeF size)
        {
            int lesswidth = 0;
            // Only the height gets padding: size (200, 30) gives a form 200 wide and 40 high.
            int lessheight = 10;
            this.Width = (int)size.Width + lesswidth;
            this.Height = (int)size.Height + lessheight;

        }


        #endregion
        /// <summary>
        /// 设置显示的颜色
        /// </summary>
        /// <param name="bkColor"></param>
        public void SetBackColor(Color bkColor, Color foreColor)
        {
            this.pannel_tipitem.BackColor = bkColor;
            this.lbl_tip.ForeColor = foreColor;
            this.lbl_tip.TextAlign = ContentAlignment.MiddleCenter;
        }
    }

   
}
