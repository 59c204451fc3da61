/*
 * A page-title strip for the classroom view: a label reading 第N张 and a 查看解答 button that starts
 * hidden. Clicking either the control or the button logs the click and forwards it through
 * ShowMaxHandler. The same label and button geometry is reused to paint a standalone title bitmap,
 * which adds a choice-question hint when the bound page's question has style 1 or 2. Callers wrap
 * batches of changes in ForbidRedraw and AllowRedraw, and can store a default position that this
 * control only records and returns.
 */
using System;
using System.Windows.Forms;
using YxFudao_PC.SynerelApi;
using System.Drawing;
using System.ComponentModel;

namespace YxFudao_PC.View.ClassRoom_new
{
    public class QuestionDetailComponent : UserControl
    {
        /// <summary>
        /// Drawn into the title bitmap only when IsSelectedQuestion is true. The live button never
        /// shows this text.
        /// </summary>
        public const string tipsOfChoiceQuestion = "本题支持在线选项，做完后请选择答案";

        private LessonImgMeta _curImgMeta;
        /// <summary>
        /// Receives the original sender, either the button or the control. When it is null, a click
        /// is only logged.
        /// </summary>
        public EventHandler ShowMaxHandler = null;

        private Label lbl_curShowIndex;
        private CCWin.SkinControl.SkinButton btn_detail;
        private Panel panel1;

        public bool IsSelectedQuestion
        {
            get
            {
                bool res = false;
                // Style 1 or 2 counts as an on-screen choice question. Without _curImgMeta set,
                // as with the parameterless constructor or null meta, this reads as false.
                if (_curImgMeta != null && _curImgMeta.newQuestionObj != null && (_curImgMeta.newQuestionObj.style==2 || _curImgMeta.newQuestionObj.style==1))
                {
                    res = true;
                }
                else res = false;
                return res;

            }
        }

        /// <summary>
        /// Pixel-unit fonts keep the rendered size independent of DPI. The two brushes are used
        /// only by DrawStuQuestionIndexTitleImg: dark grey for the index and lighter grey for the
        /// hint.
        /// </summary>
        Font Indexfont=new Font("Microsoft YaHei UI", 14, FontStyle.Bold, GraphicsUnit.Pixel);
        Font Textfont=new Font("Microsoft YaHei UI", 14, FontStyle.Regular, GraphicsUnit.Pixel);
        Brush indexbrush=new SolidBrush(Color.FromArgb(51,51,51));
        Brush textbrush=new SolidBrush(Color.FromArgb(153,153,153));

        private IContainer components = null;

        /// <summary>
        ///构造函数
        /// </summary>
        public QuestionDetailComponent()
        {
            InitializeComponent();

            // These 14px fonts replace the designer's 9pt ones. The other constructor skips this,
            // so its title image is measured and drawn with the designer fonts.
            lbl_curShowIndex.Font = Indexfont;
            btn_detail.Font = Textfont; 
        }

        /// <summary>
        /// Only SetDefaultLocation writes this and GetDefaultLocaitonPoint reads it. Nothing here
        /// moves the control to it.
        /// </summary>
        public Point mDefaultLocation = new Point();

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="meta"></param>
        public QuestionDetailComponent(LessonImgMeta meta, int alpha)
        {
            InitializeComponent();
            // Double buffering with all painting in WM_PAINT keeps the control from flickering
            // when it is resized or redrawn.
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer | ControlStyles.OptimizedDoubleBuffer, true);
            this.UpdateStyles();
            // Set after InitializeComponent, which had set Font scaling, so the designer pixel
            // sizes are not rescaled.
            this.AutoScaleMode = AutoScaleMode.None;

            _curImgMeta = meta;
            if (_curImgMeta != null)
            {
                if (_curImgMeta.m_eImgType == LessonImgType.PdfImg)
                {
                    // PDF pages narrow the control by the button's width, e.g. 163 - 64 = 99 with
                    // the designer sizes.
                    this.Width -= btn_detail.Width;
                }
            }
        }
        
        public Color panelBkColor = Color.White;

        /// <summary>
        /// Also records the panel colour into panelBkColor each time the button is shown or hidden.
        /// </summary>
        public void SetQfrmVisual(bool bVisual)
        {
            btn_detail.Visible = bVisual;
            panelBkColor = panel1.BackColor;
        }

        public void SetCurShowIndexText(string strIndex)
        {
            // For example, "5" gives 第5张. The string is used as passed, without a number check.
            lbl_curShowIndex.Text = string.Format("第{0}张", strIndex);
        }

        public void SetQuestionDetailWidth(int width)
        {
            // A later call replaces any width set in the constructor, including the narrower PDF
            // width.
            this.Width = width;
        }

        #region 绘制相关函数接口

        public void ForbidRedraw()
        {
            //禁用绘制
            Win32.SendMessage(this.Handle, Win32.WM_SETREDRAW, 0, 0);
        }

        /// <summary>
        /// Pair with ForbidRedraw. Refresh repaints whatever changed while redraw was off.
        /// </summary>
        public void AllowRedraw()
        {
            //可以绘制
            Win32.SendMessage(this.Handle, Win32.WM_SETREDRAW, 1, 0);
            this.Refresh();
        }
        #endregion

        #region 设置组件位置
        public void SetDefaultLocation(Point targetpoint)
        {
            mDefaultLocation = targetpoint;
        }
        #endregion

        #region 获取组件位置
        public Point GetDefaultLocaitonPoint()
        {
            return new Point(mDefaultLocation.X, mDefaultLocation.Y);
        }
        #endregion

        /// <summary>
        /// Shared by the detail button and by clicks on the control itself.
        /// </summary>
        private void QuestionDetailComponent_Click(object sender, EventArgs e)
        {
            // Returns before logging, so a null sender neither logs nor reaches ShowMaxHandler.
            if (sender == null) return;

            TalveLix.Log.LogManager.WriteInfo("【课堂Info】:点击查看解答...");

            if (ShowMaxHandler != null)
            {
                ShowMaxHandler.Invoke(sender, e);
            }            
        }

        /// <summary>
        /// Returns a new bitmap that the caller must dispose. Only the index text and the choice
        /// hint are drawn, never the button.
        /// </summary>
        public Image DrawStuQuestionIndexTitleImg(int index, int wid, int height)
        {
            Graphics mgr = null;
            // The bitmap takes the caller's size, not the control's. Text that lands outside wid
            // by height is clipped.
            Image img = new Bitmap(wid, height);
            mgr = Graphics.FromImage(img);

            Brush backBrush = new SolidBrush(panel1.BackColor);
            mgr.FillRectangle(backBrush, 0, 0, img.Width, img.Height);
            string strText = string.Format("第{0}张", index);
            SizeF sizeIndex = mgr.MeasureString(strText, lbl_curShowIndex.Font);
            // Text is offset downward by half its measured height from the label's top. With the
            // label at Y 4 and text 20 px tall, the text starts at 14.
            mgr.DrawString(strText,
                lbl_curShowIndex.Font, indexbrush,
                lbl_curShowIndex.Location.X, lbl_curShowIndex.Location.Y+sizeIndex.Height/2);
            
            if (IsSelectedQuestion)
            {
                int Space = 5;
                string txt = tipsOfChoiceQuestion;
                SizeF sizeTxt = mgr.MeasureString(txt, btn_detail.Font);
                mgr.DrawString(txt,
               btn_detail.Font, textbrush,
               lbl_curShowIndex.Location.X+lbl_curShowIndex.Width+Space, lbl_curShowIndex.Location.Y+sizeTxt.Height/2);
            }

            backBrush.Dispose();

            return img;
        }

        private void btn_detail_MouseEnter(object sender, EventArgs e)
        {
            // Hover gives the button a pale blue fill and border behind the blue text.
            btn_detail.MouseBaseColor = Color.FromArgb(239, 249, 254);
            btn_detail.BorderColor = Color.FromArgb(239, 249, 254);
            btn_detail.ForeColor = Color.FromArgb(29, 174, 248);
        }

        private void btn_detail_MouseLeave(object sender, EventArgs e)
        {
            // MouseLeave sets the base colour to grey 216, not the white the designer set. After
            // the first hover, the resting look therefore differs from the initial one.
            btn_detail.MouseBaseColor = Color.FromArgb(216, 216, 216);
            btn_detail.ForeColor = Color.FromArgb(29, 174, 248);
            btn_detail.BorderColor = Color.FromArgb(255, 239, 249, 254);
        }

        private void btn_detail_MouseDown(object sender, MouseEventArgs e)
        {
            // White text stands out against the blue DownBaseColor that the button shows while
            // pressed.
            btn_detail.ForeColor = Color.White;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The panel fills the control and covers its client area. The button stays hidden until
        /// SetQfrmVisual(true), and both the button and the control route clicks to the same
        /// handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.lbl_curShowIndex = new Label();
            this.btn_detail = new CCWin.SkinControl.SkinButton();
            this.panel1 = new Panel();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbl_curShowIndex
            // 
            this.lbl_curShowIndex.BackColor = Color.White;
            this.lbl_curShowIndex.Font = new Font("Microsoft YaHei UI", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.lbl_curShowIndex.ForeColor = Color.FromArgb(51, 51, 51);
            this.lbl_curShowIndex.Location = new Point(3, 4);
            this.lbl_curShowIndex.Name = "lbl_curShowIndex";
            this.lbl_curShowIndex.Size = new Size(74, 32);
            this.lbl_curShowIndex.TabIndex = 0;
            this.lbl_curShowIndex.Text = "第6张";
            this.lbl_curShowIndex.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // btn_detail
            // 
            this.btn_detail.BackColor = Color.Transparent;
            this.btn_detail.BaseColor = Color.FromArgb(242, 242, 242);
            this.btn_detail.BorderColor = Color.FromArgb(242, 242, 242);
            this.btn_detail.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btn_detail.Cursor = Cursors.Hand;
            this.btn_detail.DownBack = null;
            this.btn_detail.DownBaseColor = Color.FromArgb(29, 174, 248);
            this.btn_detail.FadeGlow = false;
            this.btn_detail.ForeColor = Color.FromArgb(29, 174, 248);
            this.btn_detail.GlowColor = Color.DodgerBlue;
            this.btn_detail.InnerBorderColor = Color.Transparent;
            this.btn_detail.IsDrawGlass = false;
            this.btn_detail.Location = new Point(81, 7);
            this.btn_detail.Margin = new Padding(3, 5, 3, 3);
            this.btn_detail.MouseBack = null;
            this.btn_detail.MouseBaseColor = Color.White;
            this.btn_detail.Name = "btn_detail";
            this.btn_detail.NormlBack = null;
            this.btn_detail.Radius = 26;
            this.btn_detail.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.btn_detail.Size = new Size(64, 26);
            this.btn_detail.TabIndex = 62;
            this.btn_detail.Text = "查看解答";
            this.btn_detail.UseVisualStyleBackColor = false;
            this.btn_detail.Visible = false;
            this.btn_detail.Click += new EventHandler(this.QuestionDetailComponent_Click);
            this.btn_detail.MouseDown += new MouseEventHandler(this.btn_detail_MouseDown);
            this.btn_detail.MouseEnter += new EventHandler(this.btn_detail_MouseEnter);
            this.btn_detail.MouseLeave += new EventHandler(this.btn_detail_MouseLeave);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btn_detail);
            this.panel1.Controls.Add(this.lbl_curShowIndex);
            this.panel1.Dock = DockStyle.Fill;
            this.panel1.Location = new Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(163, 40);
            this.panel1.TabIndex = 63;
            // 
            // QuestionDetailComponent
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.Controls.Add(this.panel1);
            this.ForeColor = Color.White;
            this.Name = "QuestionDetailComponent";
            this.Size = new Size(163, 40);
            this.Click += new EventHandler(this.QuestionDetailComponent_Click);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
