/*
 * Shows a strip that is 163 by 40 pixels, with a "第N张" picture index and a hidden "查看解答" button,
 * and hands clicks on the strip or the button to whatever delegate is stored in ShowMaxHandler.
 * The two-argument constructor keeps the LessonImgMeta that IsSelectedQuestion reads, and it
 * narrows the strip for PDF pictures. DrawStuQuestionIndexTitleImg renders the same index text
 * into a new bitmap, adding a tip for choice questions, using the label's position, the current
 * fonts and panel1's colour. ForbidRedraw and AllowRedraw work as a pair around bulk changes, and
 * AllowRedraw repaints once drawing is allowed again.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using YxFudao_PC.SynerelApi;
using System.Drawing.Drawing2D;
using TalveLix.Log;

namespace YxFudao_PC.View.ClassRoom_old
{
    public class QuestionDetailComponent : UserControl
    {
        public const string tipsOfChoiceQuestion = "本题支持在线选项，做完后请选择答案";

        /// <summary>
        /// Pixel units fix the text height at 14 pixels instead of deriving it from points and
        /// screen DPI.
        /// </summary>
        private Font Indexfont = new Font("Microsoft YaHei UI", 14, FontStyle.Bold, GraphicsUnit.Pixel);
        private Font Textfont = new Font("Microsoft YaHei UI", 14, FontStyle.Regular, GraphicsUnit.Pixel);
        /// <summary>
        /// Only DrawStuQuestionIndexTitleImg uses these brushes: dark grey for the index and
        /// lighter grey for the choice tip.
        /// </summary>
        private Brush indexbrush = new SolidBrush(Color.FromArgb(51, 51, 51));
        private Brush textbrush = new SolidBrush(Color.FromArgb(153, 153, 153));

        private LessonImgMeta _curImgMeta = null;
        /// <summary>
        /// Nothing in this class moves the control to this point, so callers store it with
        /// SetDefaultLocation and read it back with GetDefaultLocaitonPoint.
        /// </summary>
        public Point mDefaultLocation = new Point();
        //手动控制，存储上一次图片的背景色
        public Color panelBkColor = Color.White;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lbl_curShowIndex;
        private CCWin.SkinControl.SkinButton btn_detail;
        private System.Windows.Forms.Panel panel1;

        public QuestionDetailComponent()
        {
            InitializeComponent();
            // Only this constructor replaces the designer's 9pt fonts with 14px fonts. The title
            // image measures and draws with these label and button fonts.
            lbl_curShowIndex.Font = Indexfont;
            btn_detail.Font = Textfont;
        }

        /// <summary>
        /// Counts as a choice question only when newQuestionObj exists and its style is 1 or 2. It
        /// is false when _curImgMeta is null, and only the two-argument constructor sets
        /// _curImgMeta.
        /// </summary>
        public bool IsSelectedQuestion
        {
            get { bool a = false;
                if (_curImgMeta != null && _curImgMeta.newQuestionObj!=null&&(_curImgMeta.newQuestionObj.style == 2||_curImgMeta.newQuestionObj.style==1))
                {
                    a = true;
                }
                else
                {
                    a = false;
                }
                return  a; }
        }
        public QuestionDetailComponent(LessonImgMeta meta, int alpha)
        {
            InitializeComponent();
            // With these styles the control paints itself through an off-screen buffer, and it
            // repaints fully whenever it is resized.
            SetStyle(ControlStyles.AllPaintingInWmPaint
                | ControlStyles.OptimizedDoubleBuffer
                | ControlStyles.ResizeRedraw
                | ControlStyles.DoubleBuffer
                | ControlStyles.UserPaint, true);
            UpdateStyles();
  
            // This runs after InitializeComponent, which set scaling to Font mode. It turns
            // scaling off so the designer's pixel sizes and positions stay fixed.
            AutoScaleMode = AutoScaleMode.None;
            _curImgMeta = meta;
            if (_curImgMeta != null)
            {
                if (_curImgMeta.m_eImgType == LessonImgType.PdfImg)
                {//PDF题目支持查看解释按钮
                    // With the designer width of 163 and the button width of 64, the strip becomes
                    // 99 wide.
                    this.Width -= btn_detail.Width;
                }
            }
        }
        public void SetQfrmVisual(bool bVisual)
        {
            btn_detail.Visible = bVisual;
            // panelBkColor is read from panel1 only at this call, so later changes to panel1's
            // colour are not reflected in it.
            panelBkColor = panel1.BackColor;
        }
        
        public void SetCurShowIndexText(string strIndex)
        {
            // For example, passing "3" shows "第3张".
            lbl_curShowIndex.Text = string.Format("第{0}张", strIndex);
        }
        public void SetQuestionDetailWidth(int width)
        {
            this.Width = width;
        }
        /// <summary>
        /// Every call needs a matching AllowRedraw later, or the control stays unpainted. Reading
        /// Handle creates the window handle if it does not exist yet.
        /// </summary>
        public void ForbidRedraw()
        {
            //禁止该控件重绘
            Win32.SendMessage(this.Handle, 11, 0, 0);
        }
        public void AllowRedraw()
        {
            //允许该控件重绘
            Win32.SendMessage(this.Handle, 11, 1, 0); //1表示允许重绘，0表示禁止重绘

            //不调用Refresh()不行，刷新该子控件本身(不包括子控件)
            this.Refresh();
        }
        public void SetDefaultLocation(Point targetpoint)
        {
            mDefaultLocation = targetpoint;
        }
        public Point GetDefaultLocaitonPoint()
        {
            return new Point(mDefaultLocation.X, mDefaultLocation.Y);
        }
        private void QuestionDetailComponent_Click(object sender, EventArgs e)
        {
            // A null sender is ignored, so nothing is logged and the handler is not called.
            if (sender == null) return;
            LogManager.WriteInfo("【课堂Info】:点击查看解答...");
            // Both the button and the control itself route clicks here. Sender is whichever was
            // clicked.
            if (ShowMaxHandler != null)
            {
                ShowMaxHandler(sender, e);
            }

        }
        /// <summary>
        /// The caller owns the returned bitmap and must dispose it. The background uses panel1's
        /// current colour so the image matches the strip.
        /// </summary>
        public Image DrawStuQuestionIndexTitleImg(int index,int wid,int height) {
            Graphics g = null;
            Image questionTitleimg = new Bitmap(wid, height);
            g = Graphics.FromImage(questionTitleimg);
            Brush myBrush = new SolidBrush(this.panel1.BackColor);
            g.FillRectangle(myBrush, 0, 0, questionTitleimg.Width, questionTitleimg.Height);
            String t = String.Format("第{0}张", index);
            SizeF size = g.MeasureString(t, lbl_curShowIndex.Font);
            //画标头提示
            g.DrawString(t, lbl_curShowIndex.Font, indexbrush, lbl_curShowIndex.Location.X,
                           lbl_curShowIndex.Location.Y + size.Height / 2);
            if (IsSelectedQuestion) {
                int space = 5;
                SizeF size2 = g.MeasureString(tipsOfChoiceQuestion, btn_detail.Font);
                // With the designer layout, the tip starts at 3 + 74 + 5 = 82.
                g.DrawString(tipsOfChoiceQuestion, btn_detail.Font, textbrush, lbl_curShowIndex.Location.X + lbl_curShowIndex.Width + space,
                               lbl_curShowIndex.Location.Y + size2.Height / 2);
            }
            myBrush.Dispose();
            g.Dispose();
            return questionTitleimg;
        }

        private void btn_detail_MouseEnter(object sender, EventArgs e)
        {
            // While hovering, the base and border turn pale blue and the text stays blue.
            btn_detail.MouseBaseColor = Color.FromArgb(239, 249, 254);

            btn_detail.BorderColor = Color.FromArgb(239, 249, 254);
            btn_detail.ForeColor = Color.FromArgb(29, 174, 248);

        }

        private void btn_detail_MouseLeave(object sender, EventArgs e)
        {
            // On leave, the base becomes grey 216 rather than the designer's white, and the text
            // returns to blue after a press.
            btn_detail.MouseBaseColor = Color.FromArgb(216, 216, 216);

            btn_detail.ForeColor = Color.FromArgb(29, 174, 248);
            btn_detail.BorderColor = Color.FromArgb(255, 239, 249, 254);

        }
        private void btn_detail_MouseDown(object sender, MouseEventArgs e)
        {
            // The pressed base colour is blue, so the text turns white to stay readable.
            // MouseLeave restores the blue.
            btn_detail.ForeColor = Color.White;
        }
        /// <summary>
        /// This is a plain public delegate field, so assigning it replaces any earlier handler.
        /// While it is null, clicks are only logged.
        /// </summary>
        public System.EventHandler ShowMaxHandler;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The label sits at (3,4) with size 74 by 32 and the button at (81,7) with size 64 by 26,
        /// inside a panel that fills the control. The button starts hidden until SetQfrmVisual
        /// shows it.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lbl_curShowIndex = new System.Windows.Forms.Label();
            this.btn_detail = new CCWin.SkinControl.SkinButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbl_curShowIndex
            // 
            this.lbl_curShowIndex.BackColor = System.Drawing.Color.White;
            this.lbl_curShowIndex.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_curShowIndex.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lbl_curShowIndex.Location = new System.Drawing.Point(3, 4);
            this.lbl_curShowIndex.Name = "lbl_curShowIndex";
            this.lbl_curShowIndex.Size = new System.Drawing.Size(74, 32);
            this.lbl_curShowIndex.TabIndex = 0;
            this.lbl_curShowIndex.Text = "第6张";
            this.lbl_curShowIndex.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btn_detail
            // 
            this.btn_detail.BackColor = System.Drawing.Color.Transparent;
            this.btn_detail.BaseColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.btn_detail.BorderColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.btn_detail.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btn_detail.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_detail.DownBack = null;
            this.btn_detail.DownBaseColor = System.Drawing.Color.FromArgb(29, 174, 248);
            this.btn_detail.FadeGlow = false;
            this.btn_detail.ForeColor = System.Drawing.Color.FromArgb(29, 174, 248);
            this.btn_detail.GlowColor = System.Drawing.Color.DodgerBlue;
            this.btn_detail.InnerBorderColor = System.Drawing.Color.Transparent;
            this.btn_detail.IsDrawGlass = false;
            this.btn_detail.Location = new System.Drawing.Point(81, 7);
            this.btn_detail.Margin = new System.Windows.Forms.Padding(3, 5, 3, 3);
            this.btn_detail.MouseBack = null;
            this.btn_detail.MouseBaseColor = System.Drawing.Color.White;
            this.btn_detail.Name = "btn_detail";
            this.btn_detail.NormlBack = null;
            this.btn_detail.Radius = 26;
            this.btn_detail.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.btn_detail.Size = new System.Drawing.Size(64, 26);
            this.btn_detail.TabIndex = 62;
            this.btn_detail.Text = "查看解答";
            this.btn_detail.UseVisualStyleBackColor = false;
            this.btn_detail.Visible = false;
            this.btn_detail.Click += new System.EventHandler(this.QuestionDetailComponent_Click);
            this.btn_detail.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btn_detail_MouseDown);
            this.btn_detail.MouseEnter += new System.EventHandler(this.btn_detail_MouseEnter);
            this.btn_detail.MouseLeave += new System.EventHandler(this.btn_detail_MouseLeave);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btn_detail);
            this.panel1.Controls.Add(this.lbl_curShowIndex);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(163, 40);
            this.panel1.TabIndex = 63;
            // 
            // QuestionDetailComponent
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.panel1);
            this.ForeColor = System.Drawing.Color.White;
            this.Name = "QuestionDetailComponent";
            this.Size = new System.Drawing.Size(163, 40);
            this.Click += new System.EventHandler(this.QuestionDetailComponent_Click);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
