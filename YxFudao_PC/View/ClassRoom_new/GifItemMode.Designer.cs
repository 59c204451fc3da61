using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

namespace YxFudao_PC.View.ClassRoom_new
{
    public class GifItemMode : UserControl
    {
        public delegate void GifItemModeClickHandle(GifItemMode gifitem);
        /// <summary>
        /// 回调
        /// </summary>
        public event GifItemModeClickHandle eventGifItmeModeClick;
        /// <summary>
        /// 发布者类型
        /// </summary>
        public WhiteBoardDll.RewardSendRole sendFrom = new WhiteBoardDll.RewardSendRole();
        /// <summary>
        /// 点赞或谢谢类型
        /// </summary>
        public int rewardType = 0;
        /// <summary>
        /// 图片
        /// </summary>
        public Image gifModeImg = null;
        /// <summary>
        /// 描述说明
        /// </summary>
        public string discripition = null;

        #region 组件
        /// <summary>
        /// 背景图
        /// </summary>
        private YxFudao_PC.Component.BgShadow background_shadow;
        private System.Timers.Timer itemShowTimer = null;
        private PopupTool.Popup curPopup = null;
        /// <summary>
        /// 显示的目标
        /// </summary>
        private Control targetShowContrl = null;

        #endregion

        private IContainer components = null;

        /// <summary>
        /// 初始化
        /// </summary>
        public GifItemMode()
        {
            InitializeComponent();

            this.lbl_gifName.Size = new Size(78, 37);
            this.lbl_gifName.ForeColor = Color.FromArgb(51, 51, 51);
            this.lbl_gifName.Font = new Font("Microsoft YaHei UI", 26f, FontStyle.Regular, GraphicsUnit.Pixel);
            this.picBox_Gif.Size = new Size(150, 120);
        }

        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="img"></param>
        /// <param name="name"></param>
        public GifItemMode(Image img, string name, WhiteBoardDll.RewardSendRole role, int type)
        {
            InitializeComponent();
            sendFrom = role;
            if (img == null || name == null)
                return;
            picBox_Gif.Image = img;
            lbl_gifName.Text = name;
            rewardType = type;
            gifModeImg = img;
            discripition = name;
        }

        private void picBox_Gif_Click(object sender, EventArgs e)
        {
            if (sender == null)
                return;
            if (eventGifItmeModeClick != null)
            {
                eventGifItmeModeClick(this);
            }
            Console.WriteLine("点击回调。。。");

        }

        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="img"></param>
        /// <param name="str"></param>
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

            //默认显示时间
            if (showtime < 1 || showtime> 10)
            {
                showtime = 3;
            }

            background_shadow = new YxFudao_PC.Component.BgShadow();
            background_shadow.ShowInTaskbar = false;
            background_shadow.BringToFront();
            background_shadow.Visible = true;
            background_shadow.Owner = Global.g_frmMain;

            //显示的时间
            itemShowTimer = new System.Timers.Timer(showtime * 1000);
            //单次定时器
            itemShowTimer.AutoReset = false;
            itemShowTimer.Enabled = true;
            itemShowTimer.Elapsed += new System.Timers.ElapsedEventHandler((object sender, System.Timers.ElapsedEventArgs args) =>
            {
                if (curPopup != null)
                {
                    CloseAll();
                }
            });
        }

        /// <summary>
        /// 公共显示入口
        /// </summary>
        /// <param name="img"></param>
        /// <param name="str"></param>
        /// <param name="font"></param>
        /// <param name="color"></param>
        /// <param name="pageBackGroundColor"></param>
        /// <param name="showlocate"></param>
        /// <param name="showtime"></param>
        /// <returns></returns>
        public static GifItemMode ShowItemMode(Image img, string str, Font font, Color color, Color pageBackGroundColor, Size sz, Size gifSz, Size nameSz, 
            ShowLocation showlocate = ShowLocation.CenterParent,
            int showtime = 2)
        {
            GifItemMode gifmode = new GifItemMode(img, str, font, color, pageBackGroundColor,  sz,  gifSz, nameSz, showtime);

            //获取截图背景，作为GIF的背景
            Point position = YxFudao_PC.UtilityHelper.FrmManangerHelper.GetCenterPoint(sz, null);
            Bitmap bmp = new Bitmap(sz.Width, sz.Height);

            Graphics g = Graphics.FromImage(bmp);
            g.CopyFromScreen(position, new Point(0, 0), bmp.Size);

            gifmode.SetBackgroundImg(bmp);
            g.Dispose();
            gifmode.StartShow(ShowLocation.CenterScreen);
            return gifmode;
        }

        /// <summary>
        /// 公共显示入口
        /// </summary>
        /// <param name="img"></param>
        /// <param name="str"></param>
        /// <param name="font"></param>
        /// <param name="color"></param>
        /// <param name="pageBackGroundColor"></param>
        public static void ShowItemMode(Image img, string str, Font font, Color color, Color pageBackGroundColor, Size sz, Size gifSz, Size nameSz)
        {
            GifItemMode gifmode = new GifItemMode(img, str, font, color, pageBackGroundColor, sz, gifSz, nameSz, 2);
            gifmode.StartShow(ShowLocation.CenterScreen);
        }

        public void CloseAll()
        {
            if (this.InvokeRequired)
            {
                MethodInvoker method = delegate ()
                {
                    CloseAll();
                };

                this.Invoke(method);
            }
            else
            {
                curPopup.Visible = false;
                curPopup.Dispose();
                curPopup = null;
            }
        }

        /// <summary>
        /// 设置背景图片
        /// </summary>
        /// <param name="img"></param>
        public void SetBackgroundImg(Image img)
        {
            panel_itemMode.BackgroundImage = img;
        }

        /// <summary>
        /// 显示位置
        /// </summary>
        public void StartShow(ShowLocation showlocate = ShowLocation.CenterParent)
        {
            curPopup = new PopupTool.Popup(this);
            curPopup.DropShadowEnabled = false;
            curPopup.VisibleChanged += new EventHandler(curPopup_VisibleChanged);

            //位置显示设置-->暂时默认屏幕中央显示
            if (this.targetShowContrl == null || showlocate == ShowLocation.CenterScreen)
            {
                //屏幕中间
                curPopup.Show(YxFudao_PC.UtilityHelper.FrmManangerHelper.GetCenterPoint(this.Size, null));
            }
            else
            {
                if (showlocate == ShowLocation.Default)
                {
                    curPopup.Show(this.targetShowContrl);
                }
                else
                {
                    curPopup.Show(YxFudao_PC.UtilityHelper.FrmManangerHelper.GetCenterPoint(this.Size, this.targetShowContrl));
                }
            }
            itemShowTimer.Start();
        }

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
        /// 即时关闭显示
        /// </summary>
        public void CloseShowImmediately()
        {
            itemShowTimer.Stop();
            if (curPopup != null)
                CloseAll();
            if (background_shadow != null)
            {
                background_shadow.Visible = false;
                background_shadow.Close();
            }
            if (this != null)
                this.Dispose();
        }

        #region 释放

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.lbl_gifName = new System.Windows.Forms.Label();
            this.picBox_Gif = new System.Windows.Forms.PictureBox();
            this.panel_itemMode = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.picBox_Gif)).BeginInit();
            this.panel_itemMode.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbl_gifName
            // 
            this.lbl_gifName.Font = new System.Drawing.Font("Microsoft YaHei UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_gifName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lbl_gifName.Location = new System.Drawing.Point(0, 114);
            this.lbl_gifName.Name = "lbl_gifName";
            this.lbl_gifName.Size = new System.Drawing.Size(150, 37);
            this.lbl_gifName.TabIndex = 1;
            this.lbl_gifName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // picBox_Gif
            // 
            this.picBox_Gif.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.picBox_Gif.Location = new System.Drawing.Point(16, 11);
            this.picBox_Gif.Name = "picBox_Gif";
            this.picBox_Gif.Size = new System.Drawing.Size(121, 101);
            this.picBox_Gif.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picBox_Gif.TabIndex = 0;
            this.picBox_Gif.TabStop = false;
            this.picBox_Gif.Click += new System.EventHandler(this.picBox_Gif_Click);
            // 
            // panel_itemMode
            // 
            this.panel_itemMode.Controls.Add(this.picBox_Gif);
            this.panel_itemMode.Controls.Add(this.lbl_gifName);
            this.panel_itemMode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_itemMode.Location = new System.Drawing.Point(0, 0);
            this.panel_itemMode.Name = "panel_itemMode";
            this.panel_itemMode.Size = new System.Drawing.Size(150, 165);
            this.panel_itemMode.TabIndex = 2;
            // 
            // GifItemMode
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.panel_itemMode);
            this.Name = "GifItemMode";
            this.Size = new System.Drawing.Size(150, 165);
            ((System.ComponentModel.ISupportInitialize)(this.picBox_Gif)).EndInit();
            this.panel_itemMode.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        #region 内部组件
        private Label lbl_gifName;
        private PictureBox picBox_Gif;
        private Panel panel_itemMode;
        #endregion
    }
}
