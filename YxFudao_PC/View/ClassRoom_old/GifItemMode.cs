/*
 * Builds one reward tile, a picture with a caption, which is used in two ways: as a clickable
 * entry in a selection list through the four-argument constructor and the click event, or as a
 * self-closing popup banner through the nine-argument constructor, ShowItemMode and StartShow. In
 * the popup path the constructor creates a background shadow form and a one-shot timer. StartShow
 * hosts the control in a Popup and starts that timer. When the timer elapses, CloseAll hides and
 * disposes the popup, and the popup's VisibleChanged handler then closes the shadow.
 * CloseShowImmediately runs the same teardown early and also disposes the control.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using System.Timers;
using YxFudao_PC.UtilityHelper;
using YxFudao_PC.Component;

namespace YxFudao_PC.View.ClassRoom_old
{
    public partial class GifItemMode : UserControl
    {
        public delegate void GifItemModeClickHandle(GifItemMode gifitem);

        /// <summary>
        /// Raised from the picture's click with this tile as the argument, so a subscriber can read
        /// sendFrom, rewardType, gifModeImg and discripition from it.
        /// </summary>
        public event GifItemModeClickHandle eventGifItmeModeClick;
        /// <summary>
        /// These four fields are filled only by the four-argument constructor; the other
        /// constructors leave them at their defaults.
        /// </summary>
        public WhiteBoardDll_old.RewardSendRole sendFrom;
        public int rewardType;
        public System.Drawing.Image gifModeImg;
        public string discripition;

        /// <summary>
        /// Overrides several designer values after InitializeComponent: a narrower caption, a
        /// 26-pixel font and a 150x120 picture box.
        /// </summary>
        public GifItemMode()
        {
            InitializeComponent();
            lbl_gifName.Size = new System.Drawing.Size(78, 37);
            lbl_gifName.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            lbl_gifName.Font = new System.Drawing.Font("Microsoft YaHei UI", 26F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            picBox_Gif.Size = new System.Drawing.Size(150, 120);
        }
        public GifItemMode(System.Drawing.Image img, string name, WhiteBoardDll_old.RewardSendRole role, int type)
        {
            InitializeComponent();
            // A null image or name leaves the tile blank and the reward fields at their defaults
            // (rewardType 0, gifModeImg null), but the picture's click handler is already wired,
            // so the tile can still be clicked and raise the event.
            if (img == null || name==null)
            {
                return;
            }
            picBox_Gif.Image = img;
            lbl_gifName.Text = name;
            rewardType = type;
            sendFrom = role;

            gifModeImg = img;
            discripition = name;
        }

        private void picBox_Gif_Click(object sender, EventArgs e)
        {
            if (sender != null)
            {
                if (this.eventGifItmeModeClick != null)
                {
                    this.eventGifItmeModeClick(this);
                }

                Console.WriteLine("点击回调。。。");
            }
        }

        /// <summary>
        /// Timer, popup and target control used only by the popup-banner path. itemShowTimer is
        /// created only by the nine-argument constructor, so StartShow and CloseShowImmediately
        /// need an instance built that way.
        /// </summary>
        private System.Timers.Timer itemShowTimer = null;
        private PopupTool.Popup curPopup = null;
        private Control targetShowContrl = null;

        public GifItemMode(Image img, string str, Font font, Color color, Color bkColor, Size sz, Size gifSz, Size nameSz, int showtime = 2)
        {
            InitializeComponent();
            picBox_Gif.Image = img;
            lbl_gifName.Text = str;
            lbl_gifName.Font = font;
            lbl_gifName.ForeColor = color;

            lbl_gifName.Location = new Point(0, 220);

            this.Width = sz.Width;
            this.Height = sz.Height;

            picBox_Gif.Width = gifSz.Width;
            picBox_Gif.Height = gifSz.Height;

            lbl_gifName.Width = nameSz.Width;
            lbl_gifName.Height = nameSz.Height;
            this.BackColor = bkColor;
            panel_itemMode.BackColor = Color.Transparent;

            // Durations outside 1 to 10 seconds fall back to 3. For example, 0 or 11 becomes 3,
            // while 5 stays 5 and gives a 5000 ms timer.
            if (showtime < 1 || showtime > 10)
            {
                showtime = 3;
            }

            // The shadow form is shown at once, owned by the main form, and is closed when the
            // popup becomes hidden.
            background_shadow = new YxFudao_PC.Component.BgShadow();
            background_shadow.ShowInTaskbar = false;
            background_shadow.BringToFront();
            background_shadow.Visible = true;
            background_shadow.Owner = Global.g_frmMain;
            itemShowTimer = new System.Timers.Timer(showtime * 1000);
            // AutoReset false makes the timer fire once. Its Elapsed handler runs on a thread-pool
            // thread, which is why CloseAll marshals back to the UI thread.
            itemShowTimer.AutoReset = false;
            itemShowTimer.Enabled = true;
            itemShowTimer.Elapsed += new ElapsedEventHandler((object sender, ElapsedEventArgs args) => {
                // Skips closing when no popup has been shown yet or it has already been closed and
                // set to null.
                if (curPopup != null)
                {
                    CloseAll();
                }

            });
        }

        /// <summary>
        /// Copies the screen area of size sz centered on the screen, which is where the tile will
        /// appear, and uses it as the panel background so the tile seems drawn over what is already
        /// on screen. It then shows the tile centered on the screen.
        /// </summary>
        public static GifItemMode ShowItemMode(Image img, string str, Font font, Color color, Color pageBackGroundColor, Size sz, Size gifSz, Size nameSz, ShowLocation showlocate = ShowLocation.CenterParent, int showtime = 2)
        {
            GifItemMode gifItemMode = new GifItemMode(img, str, font, color, pageBackGroundColor, sz, gifSz, nameSz, showtime);
            //在屏幕中间
            Point centerPnt = YxFudao_PC.UtilityHelper.FrmManangerHelper.GetCenterPoint(sz, null);
            Bitmap bitmap = new Bitmap((int)sz.Width, (int)sz.Height);
            Graphics graphics = Graphics.FromImage(bitmap);
            graphics.CopyFromScreen(centerPnt, new Point(0, 0), bitmap.Size);
            gifItemMode.SetBackgroundImg(bitmap);
            // The bitmap stays in use as the panel background, so only the Graphics object is
            // disposed here.
            graphics.Dispose();
            gifItemMode.StartShow(ShowLocation.CenterScreen);
            return gifItemMode;
        }
        /// <summary>
        /// Same popup with a two-second duration and no screen-capture background.
        /// </summary>
        public static void ShowItemMode(Image img, string str, Font font, Color color, Color pageBackGroundColor, Size sz, Size gifSz, Size nameSz)
        {
            GifItemMode gifItemMode = new GifItemMode(img, str, font, color, pageBackGroundColor, sz, gifSz, nameSz, 2);
            gifItemMode.StartShow(ShowLocation.CenterScreen);
        }

        /// <summary>
        /// Re-enters itself through Invoke when called from another thread, such as the timer's
        /// Elapsed handler. Callers check that curPopup is not null first, because the else branch
        /// dereferences it.
        /// </summary>
        public void CloseAll()
        {
            if (this.InvokeRequired)
            {
                MethodInvoker mi = new MethodInvoker(() =>
                {
                    this.CloseAll();
                });
                this.Invoke(mi);
            }
            else
            {
                this.curPopup.Visible = false;
                this.curPopup.Dispose();
                this.curPopup = null;
            }
        }

        //显示到画布之前执行
        public void SetBackgroundImg(Image img)
        {
            this.panel_itemMode.BackgroundImage = img;
        }
        /// <summary>
        /// Wraps the control in a new Popup and picks where to show it. It uses the screen center
        /// when there is no target control or CenterScreen is asked for, the target control itself
        /// for Default, and otherwise a point centered on the target. After showing, it starts the
        /// display timer.
        /// </summary>
        public void StartShow(ShowLocation showlocate = ShowLocation.CenterParent)
        {
            this.curPopup = new PopupTool.Popup(this);
            curPopup.DropShadowEnabled = false;
            curPopup.VisibleChanged += new EventHandler(curPopup_VisibleChanged);
            if (this.targetShowContrl == null || showlocate == ShowLocation.CenterScreen)
            {
                this.curPopup.Show(YxFudao_PC.UtilityHelper.FrmManangerHelper.GetCenterPoint(this.Size, null));
            }
            else
            {
                if (showlocate == ShowLocation.Default)
                {
                    this.curPopup.Show(targetShowContrl);
                }
                else
                {
                    this.curPopup.Show(YxFudao_PC.UtilityHelper.FrmManangerHelper.GetCenterPoint(this.Size, targetShowContrl));
                }
            }

            itemShowTimer.Start();
        }

        /// <summary>
        /// Hiding the popup, whether by the timer or by any other means, is what closes the shadow
        /// form.
        /// </summary>
        void curPopup_VisibleChanged(object sender, EventArgs e)
        {
            if (curPopup.Visible)
            {
            }
            else
            {
                if (background_shadow != null)
                {
                    background_shadow.Visible = false;
                    background_shadow.Close();
                }

            }
        }
        /// <summary>
        /// Tears down early: stops the timer so it cannot fire later, closes the popup if it is
        /// still open, closes the shadow, and disposes this control.
        /// </summary>
        public void CloseShowImmediately()
        {
            itemShowTimer.Stop();
            if (this.curPopup != null)
                CloseAll();

            if (background_shadow != null)
            {
                background_shadow.Visible = false;
                background_shadow.Close();
            }
            if (this != null)
                this.Dispose();
        }

        /// <summary>
        /// Shadow form created by the nine-argument constructor and closed from
        /// curPopup_VisibleChanged and CloseShowImmediately.
        /// </summary>
        private YxFudao_PC.Component.BgShadow background_shadow = null;
    }
}
