/*
 * Shows an image above a caption and serves two roles. As a selectable tile, the role/type
 * constructor stores reward data, and a click on the picture raises eventGifItmeModeClick with the
 * tile itself. As a short-lived notice, the styled constructor sizes and colors the parts and arms
 * a one-shot timer. ShowItemMode or StartShow then wraps the control in a Popup, and when the
 * timer fires, CloseAll hides and disposes that popup on the UI thread.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using sellaVio.Class.Drawing;
using PopupTool;

namespace sellaVio.View.DrawBoard.PraiseThanks
{
    public partial class GifItemMode : UserControl
    {
        /// <summary>
        /// gif回调事件
        /// </summary>
        /// <param name="gifitem"></param>
        public delegate void GifItemModeClickHandle(GifItemMode gifitem);
        /// <summary>
        /// Backing delegate for eventGifItmeModeClick; picBox_Gif_Click invokes it directly.
        /// </summary>
        GifItemModeClickHandle my;
        /// <summary>
        /// Add and remove use no lock: each reads the current delegate and builds the combined or
        /// reduced one. CompareExchange stores it only if no other thread changed the field in
        /// between; otherwise the loop retries with the newer value.
        /// </summary>
        public event GifItemModeClickHandle eventGifItmeModeClick
        {
            add
            {
                GifItemModeClickHandle temp = my;
                GifItemModeClickHandle newevent;
                do
                {
                    newevent = temp;
                    GifItemModeClickHandle newtemp = (GifItemModeClickHandle)Delegate.Combine(newevent, value);
                    temp = System.Threading.Interlocked.CompareExchange<GifItemModeClickHandle>(ref my, newtemp, newevent);
                } while (temp != newevent);
            }
            remove
            {
                GifItemModeClickHandle temp = my;
                GifItemModeClickHandle newevent;
                do
                {
                    newevent = temp;
                    GifItemModeClickHandle newtemp = (GifItemModeClickHandle)Delegate.Remove(newevent, value);
                    temp = System.Threading.Interlocked.CompareExchange<GifItemModeClickHandle>(ref my, newtemp, newevent);
                } while (temp != newevent);
            }
        }

        /// <summary>
        /// Filled by the role/type constructor so click subscribers can tell which reward tile was
        /// chosen.
        /// </summary>
        public RewardSendRole sendFrom;
        public int rewardType;
        public Image gifModeImg;
        public string discripition;

        /// <summary>
        /// Overrides the designer layout: the label narrows from 150 to 78 with a 26-pixel font,
        /// and the picture grows to 150 by 120.
        /// </summary>
        public GifItemMode()
        {
            this.InitializeComponent();
            this.lbl_gifName.Size = new Size(78, 37);
            this.lbl_gifName.ForeColor = Color.FromArgb(51, 51, 51);
            this.lbl_gifName.Font = new Font("Microsoft YaHei UI", 26f, FontStyle.Regular, GraphicsUnit.Pixel);
            this.picBox_Gif.Size = new Size(150, 120);

        }
        /// <summary>
        /// 带参构造函数
        /// </summary>
        /// <param name="img">图片</param>
        /// <param name="name">名称</param>
        /// <param name="role">奖励类型。老师：夸夸。学生；谢谢</param>
        /// <param name="type">奖励图片类型</param>
        public GifItemMode(Image img, string name, RewardSendRole role, int type)
        {
            this.InitializeComponent();
            this.sendFrom = role;
            // With a null image or name only sendFrom is set, giving an empty tile whose
            // rewardType stays 0 and whose image and description fields stay null.
            if (img == null || name == null)
            {
                return;
            }

            this.picBox_Gif.Image = img;
            this.lbl_gifName.Text = name;
            this.rewardType = type;
            this.gifModeImg = img;
            this.discripition = name;
        }
        /// <summary>
        /// gifitem点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void picBox_Gif_Click(object sender, EventArgs e)
        {
            if (sender == null)
            {
                return;
            }
            // Passes this tile to every subscriber; with none, the click only reaches the console
            // line.
            if (my != null)
            {
                my(this);

            }

            Console.WriteLine("点击回调。。。");
        }
        /// <summary>
        /// 带参构造函数
        /// 传入的自动显示的宽度
        /// </summary>
        /// <param name="img"></param>
        /// <param name="str"></param>
        /// <param name="font"></param>
        /// <param name="color"></param>
        /// <param name="bkColor"></param>
        /// <param name="showtime"></param>
        public GifItemMode(Image img, string str, Font font, Color color, Color bkColor, Size sz, Size gifSz, Size nameSz, int showtime = 2)
        {
            // Sizes come from the arguments: sz for the control, gifSz for the picture and nameSz
            // for the label, which sits at y = 220.
            this.InitializeComponent();
            this.picBox_Gif.Image = img;
            this.lbl_gifName.Text = str;
            this.lbl_gifName.Font = font;
            this.lbl_gifName.ForeColor = color;
            this.lbl_gifName.Location = new System.Drawing.Point(0, 220);
            Width = sz.Width;
            this.Height = sz.Height;
            this.picBox_Gif.Width = gifSz.Width;
            this.picBox_Gif.Height = gifSz.Height;
            this.lbl_gifName.Width = nameSz.Width;
            this.lbl_gifName.Height = nameSz.Height;
            this.BackColor = bkColor;
            this.panel_itemMode.BackColor = Color.Transparent;
            //时间控制。默认2秒显示时间

            if (showtime < 1 || showtime > 10)
            {
                // A showtime outside 1 to 10 seconds becomes 3, so 0 or 15 gives a 3000 ms timer
                // while the default 2 gives 2000 ms.
                showtime = 3;
            }
            this.itemShowTimer = new System.Timers.Timer(showtime * 1000);

            // AutoReset false makes the timer fire once, and setting Enabled starts the countdown
            // here, at construction.
            this.itemShowTimer.AutoReset = false;
            this.itemShowTimer.Enabled = true;
            // System.Timers.Timer raises Elapsed on a thread-pool thread, which is why CloseAll
            // marshals back to the control's thread; nothing closes if no popup was shown.
            itemShowTimer.Elapsed += (sender, args) =>
            {
                if (this.curPopup != null)
                {
                    CloseAll();
                }
            };
        }
        /// <summary>
        /// gif显示
        /// </summary>
        /// <param name="img"></param>
        /// <param name="str"></param>
        /// <param name="font"></param>
        /// <param name="color"></param>
        public static void ShowItemMode(Image img, string str, Font font, Color color, Color pageBackGroundColor, Size sz, Size gifSz, Size nameSz,
            ShowLocation showlocate = ShowLocation.CenterParent, int showtime = 2)
        {
            GifItemMode gifitem = new GifItemMode(img, str, font, color, pageBackGroundColor, sz, gifSz, nameSz, showtime);

            // Copies the screen area of size sz, starting at the point GetCenterPoint returns,
            // into a bitmap that becomes the panel background, so the popup shows what lies
            // beneath it on screen.
            Point p = sellaVio.UtilityHelper.FrmManangerHelper.GetCenterPoint(sz);

            Bitmap bit = new Bitmap(sz.Width, sz.Height);
            Graphics g = Graphics.FromImage(bit);

            g.CopyFromScreen(p, new Point(0, 0), bit.Size);

            gifitem.SetBackgroundImg(bit);
            g.Dispose();

            gifitem.StartShow(ShowLocation.CenterScreen);
        }

        /// <summary>
        /// 显示模拟gifitem
        /// </summary>
        /// <param name="img"></param>
        /// <param name="str"></param>
        /// <param name="font"></param>
        /// <param name="color"></param>
        public static void ShowItemMode(Image img, string str, Font font, Color color, Color pageBackGroundColor, Size sz, Size gifSz, Size nameSz)
        {

            // Like the other overload, but with no screen capture and a fixed 2-second display.
            GifItemMode gifitem = new GifItemMode(img, str, font, color, pageBackGroundColor, sz, gifSz, nameSz, 2);
            gifitem.StartShow(ShowLocation.CenterScreen);
        }
        /// <summary>
        /// 关闭控件
        /// </summary>
        public void CloseAll()
        {
            // When reached from the timer thread, re-enters itself through a synchronous Invoke on
            // the control's thread before touching the popup.
            if (this.InvokeRequired)
            {
                MethodInvoker closemethod = new MethodInvoker(() =>
                {
                    this.CloseAll();
                });
                this.Invoke(closemethod);
                return;
            }
            // Requires curPopup to be set; clearing it afterwards lets the Elapsed check see that
            // no popup is open.
            this.curPopup.Visible = false;
            this.curPopup.Dispose();
            this.curPopup = null;
        }
        /// <summary>
        /// 设置背景图片
        /// </summary>
        public void SetBackgroundImg(Image img)
        {
            panel_itemMode.BackgroundImage = img;
        }
        /// <summary>
        /// 开始显示推送
        /// </summary>
        /// <param name="showlocate"></param>
        public void StartShow(ShowLocation showlocate = ShowLocation.CenterParent)
        {
            this.curPopup = new Popup(this);
            this.curPopup.DropShadowEnabled = false;
            this.curPopup.VisibleChanged += curPopup_VisibleChanged;

            // With targetShowContrl null or CenterScreen requested, the popup is centered on
            // screen for this control's size; otherwise it opens on or centered over that control.
            if (this.targetShowContrl == null || showlocate == ShowLocation.CenterScreen)
            {
                this.curPopup.Show(sellaVio.UtilityHelper.FrmManangerHelper.GetCenterPoint(this.Size));
            }
            else if (showlocate == ShowLocation.CenterParent)
            {
                this.curPopup.Show(this.targetShowContrl);
            }
            else
            {
                this.curPopup.Show(sellaVio.UtilityHelper.FrmManangerHelper.GetCenterPoint(this.Size, this.targetShowContrl));
            }

            // itemShowTimer must exist here, so StartShow works only on instances from the styled
            // constructor.
            this.itemShowTimer.Start();
        }

        private Control targetShowContrl;
        private System.Timers.Timer itemShowTimer;
        /// <summary>
        /// 当前popup.
        /// </summary>
        private Popup curPopup;


        void curPopup_VisibleChanged(object sender, EventArgs e)
        {
        }
    }
}
