/*
 * A WinForms user control that shows a rounded hint bar: an icon, a message naming a page index,
 * and a clickable "score now" label. SetCurShowIndex stores the hint model and, for teachers, sets
 * the message and whether the score label shows, based on whether scoring has already happened.
 * Clicking the label opens FrmScore with the stored model; on OK it shows a toast, changes the
 * text, hides the label and repaints. On creation the control clips itself to a 30-pixel rounded
 * path, and each paint draws that path's outline in white. DrawStuIndexCourseEndImg separately
 * renders the icon and a message into a new bitmap.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using CCWin.SkinControl;
using CCWin;
using YxFudao_PC.SynerelApi;

namespace YxFudao_PC.View.ClassRoom_old
{
    public class IndexScoreStatusHint : UserControl
    {
        /// <summary>
        /// Replaced by SetCurShowIndex and passed to the score dialog, whose page index also feeds
        /// the text shown after a successful score.
        /// </summary>
        public ScoreIndexHintModel scoreHint = null; //当前所需提示的分数数据结构
        /// <summary>
        /// Kept by SetDefaultLocation so callers can read the starting position back through
        /// GetDefaultLocaitonPoint after the control has moved.
        /// </summary>
        public Point defaultLocation = new Point();
        public int indexItem = 0;//序列
        public bool flagCurBeSocred = false;//是否被打分
        /// <summary>
        /// A pixel-sized font shared by the tip label and by the measuring and drawing in
        /// DrawStuIndexCourseEndImg, so on-screen and rendered text match in size.
        /// </summary>
        Font Indexfont = new System.Drawing.Font("Microsoft YaHei UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
        /// <summary>
        /// Same colour as the designer's ForeColor for lbl_tipstring, 119,135,149.
        /// </summary>
        Brush textbrush = new SolidBrush(Color.FromArgb(0x77, 0x87, 0x95));

        #region 公开属性

        private int radius;

        [Browsable(true), Description("圆角弧度(0为不要圆角)")]
        public int Radius
        {
            get
            {
                return radius;
            }

            set
            {
                // Negative values are clamped to 0; Refresh repaints at once after every set.
                if (value < 0)
                    radius = 0;
                else
                    radius = value;
                Refresh();
            }
        }
        #endregion

        public IndexScoreStatusHint()
        {
            InitializeComponent();
            SetStyles();
            // Must run after InitializeComponent, which creates the label and gives it a
            // point-sized font that this line overrides.
            lbl_tipstring.Font = Indexfont;
        }

        //设置当前显示的提示信息
        public void SetCurShowIndex(UserType user, ScoreIndexHintModel scoreHintIndex, bool bPreScored)
        {
            // A null model leaves the previous model and text untouched.
            if (scoreHintIndex == null) return;
            scoreHint = scoreHintIndex;
            // For any other user type only scoreHint changes; the label text and button visibility
            // keep their earlier state.
            if (user == UserType.teacher)
            {
                if (bPreScored)
                {
                    lbl_tipstring.Text = string.Format("第{0}张内容讲解结束，并且你已给学生打分！", scoreHintIndex.index.ToString());
                    lbl_btnScore.Visible = false;
                }
                else
                {
                    lbl_tipstring.Text = string.Format("第{0}张内容讲解结束，但你还没给学生打分，", scoreHintIndex.index.ToString());
                    lbl_btnScore.Visible = true;
                }
            }
            lbl_tipstring.Refresh();
        }

        //设置样式
        private void SetStyles()
        {
            // User painting plus double buffering avoids flicker when OnPaint redraws the outline;
            // ResizeRedraw repaints on every resize.
            SetStyle(
                ControlStyles.UserPaint |
                ControlStyles.ResizeRedraw |
                ControlStyles.AllPaintingInWmPaint |
                ControlStyles.DoubleBuffer |
                ControlStyles.OptimizedDoubleBuffer,
                true);
            UpdateStyles();
            // Overrides the Font scaling mode set in InitializeComponent, so the control is not
            // rescaled by font DPI.
            AutoScaleMode = AutoScaleMode.None;
        }

        /// <summary>
        /// 设置默认位置
        /// </summary>
        /// <param name="targetpoint"></param>
        public void SetDefaultLocation(Point targetpoint)
        {
            defaultLocation = targetpoint;
            // Moves the control at once as well as recording the point.
            Location = defaultLocation;
        }

        //获取默认位置
        public Point GetDefaultLocaitonPoint()
        {
            return new Point(defaultLocation.X, defaultLocation.Y);
        }

        #region 重绘代码
        public void ForbidRedraw()
        {
            // WM_SETREDRAW with 0 stops the window repainting until AllowRedraw is called, so the
            // two calls should be paired.
            Win32.SendMessage(Handle, Win32.WM_SETREDRAW, 0, 0);
        }

        public void AllowRedraw()
        {
            //允许控件重绘
            Win32.SendMessage(Handle, Win32.WM_SETREDRAW, 1, 0);
            // Repainting is not restored by re-enabling alone, so Refresh forces one full redraw.
            Refresh();
        }
        #endregion

        //点击跳转至打分界面
        private void lbl_btnScore_Click(object sender, EventArgs e)
        {
            // The model is handed over before ShowDialog so the modal score form knows which page
            // it scores.
            if (sender == null) return; FrmScore _frmScore = new FrmScore(); _frmScore.SetFrmScoreIndex(scoreHint);
            if (_frmScore.ShowDialog() == DialogResult.OK)
            {
                ToastShowControl.ShowToast(ToastType.Success, "打分成功！", null, ShowLocation.CenterParent, 2);
                lbl_tipstring.Text = string.Format("第{0}张内容讲解结束，并且你已给学生打分！", scoreHint.index.ToString());
                lbl_btnScore.Visible = false;
                // Also serves as the repaint after the text and visibility changes.
                AllowRedraw();
            }
        }

        /// <summary>
        /// 获取当前页的画面
        /// </summary>
        /// <param name="index"></param>
        /// <param name="isEllipse"></param>
        /// <returns></returns>
        public Image DrawStuIndexCourseEndImg(int index, bool isEllipse)
        {
            // This screen Graphics is used only to measure the message before the bitmap size is
            // known.
            Graphics g_getSize = CreateGraphics();
            g_getSize.SmoothingMode = SmoothingMode.AntiAlias;
            g_getSize.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
            g_getSize.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
            string showString = string.Format("第{0}张内容讲解结束", index);
            SizeF szStr = g_getSize.MeasureString(showString, Indexfont);
            Image img = lbl_img.Image;
            int _bottomyDraw = 10;
            int _bottomleft_right_distance = 25;
            int _nInterval = 5;
            // Example: a 20×20 icon and text measuring 150×19 give width 20+150+25 = 195 and
            // height max(19,20)+10 = 30.
            int _nWidth = (int)(img.Width + szStr.Width) + _bottomleft_right_distance;
            int _nHeigth = (szStr.Height > img.Height ? (int)szStr.Height : img.Height) + _bottomyDraw;
            // Continuing the example, p = ((195−150)/2−5, (30−20)/2) = (17, 5); the text then
            // starts at 17+20+5 = 42 and ends at 192, inside the 195-wide bitmap.
            Point p = new Point((_nWidth - (int)szStr.Width) / 2 - _nInterval, (_nHeigth - img.Height) / 2);

            Graphics g = null;
            // The caller receives this bitmap and is responsible for disposing it.
            Image _drawImgCourseEnd = new Bitmap(_nWidth, _nHeigth);
            g = Graphics.FromImage(_drawImgCourseEnd);
            SizeF _draw_szStr = g.MeasureString(showString, Indexfont);
            Console.WriteLine("szStr = {0},_draw_szStr = {1}", szStr, _draw_szStr);

            SolidBrush brushback = new SolidBrush(this.BackColor);
            // With isEllipse the rounded fill leaves the corners of the new bitmap transparent;
            // otherwise the whole area takes BackColor.
            if (isEllipse)
                DrawBackImage(g, brushback, _nWidth, _nHeigth);
            else
                g.FillRectangle(brushback, 0, 0, _drawImgCourseEnd.Width, _drawImgCourseEnd.Height);

            g.DrawImage(img, p);
            // Text sits 5 pixels right of the icon, with its top aligned to the icon's top at p.Y.
            g.DrawString(showString, Indexfont, textbrush, p.X + img.Width + _nInterval, p.Y);
            brushback.Dispose();
            return _drawImgCourseEnd;
        }
        /// <summary>
        /// 画椭圆背景图
        /// </summary>
        /// <param name="_drawGraphics"></param>
        /// <param name="brush"></param>
        /// <param name="width"></param>
        /// <param name="height"></param>
        public void DrawBackImage(Graphics _drawGraphics, Brush brush, int width, int height)
        {
            if (brush == null) return;
            // Each corner arc sits in a 30×30 box, giving a 15-pixel corner radius; sizes under 30
            // make opposite arcs overlap.
            int big = 30;
            Rectangle tomato = new Rectangle(0, 0, width, height);
            // The path comes from the given width and height with fixed 30-pixel arcs.
            GraphicsPath RoundRect = new GraphicsPath();
            RoundRect.AddArc(tomato.X, tomato.Y, big, big, 180, 90);
            RoundRect.AddArc(tomato.Right - big, tomato.Y, big, big, 270, 90);
            RoundRect.AddArc(tomato.Right - big, tomato.Bottom - big, big, big, 0, 90);
            RoundRect.AddArc(tomato.X, tomato.Bottom - big, big, big, 90, 90);
            RoundRect.CloseAllFigures();
            _drawGraphics.FillPath(brush, RoundRect);
            RoundRect.Dispose();
        }


        /// <summary>
        /// 获得控件的路径
        /// </summary>
        /// <param name="angle">圆角弧度(0为不要圆角)</param>
        /// <returns></returns>
        public GraphicsPath GetRoundPath(int angle = 30)
        {
            GraphicsPath roundpath = new GraphicsPath();
            int x = 0;
            int y = 0;
            int X = this.Width;
            int y1 = this.Height;
            // angle is the size of each corner arc's box; at 0 the else branch traces the plain
            // four edges of the control.
            if (angle > 0)
            {
                roundpath.AddArc(x, y, angle, angle, 180, 90);
                roundpath.AddArc(X - angle, y, angle, angle, 270, 90);
                roundpath.AddArc(X - angle, y1 - angle, angle, angle, 0, 90);
                roundpath.AddArc(x, y1 - angle, angle, angle, 90, 90);
                roundpath.CloseAllFigures();
            }
            else
            {
                roundpath.AddLine(x + angle, y, X - angle, y);
                roundpath.AddLine(X, y + angle, X, y1 - angle);
                roundpath.AddLine(X - angle, y1, x + angle, y1);
                roundpath.AddLine(x, y + angle, x, y1 - angle);
                roundpath.CloseAllFigures();
            }
            return roundpath;
        }

        protected override void OnCreateControl()
        {
            // Region is built from the size at creation only, while OnPaint rebuilds the path from
            // the current size on every paint.
            GraphicsPath roundpath = GetRoundPath(30);
            Region = new Region(roundpath);
            base.OnCreateControl();
            roundpath.Dispose();
        }

        //重绘代码
        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);
            GraphicsPath roundpath = GetRoundPath(30);
            Graphics graphics = pe.Graphics;
            graphics.SmoothingMode = SmoothingMode.AntiAlias;
            graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
            graphics.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
            // A thin white outline is drawn on top of the base painting, along the same rounded
            // path as the clipping region.
            Pen p = new Pen(new SolidBrush(Color.White), 0.5f);
            graphics.DrawPath(p, roundpath);
            roundpath.Dispose();
        }

        #region 组件设计器生成的代码
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Label lbl_img;
        private System.Windows.Forms.Label lbl_tipstring;
        private System.Windows.Forms.Label lbl_btnScore;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Releases designer-held components only when disposing explicitly, then lets the base
            // control clean up.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lbl_img = new System.Windows.Forms.Label();
            this.lbl_tipstring = new System.Windows.Forms.Label();
            this.lbl_btnScore = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lbl_img
            // 
            this.lbl_img.BackColor = System.Drawing.Color.Transparent;
            this.lbl_img.ForeColor = System.Drawing.Color.Transparent;
            this.lbl_img.Image = global::YxFudao_PC.Properties.Resources.connectclass_icon_tips;
            this.lbl_img.Location = new System.Drawing.Point(3, 4);
            this.lbl_img.Name = "lbl_img";
            this.lbl_img.Size = new System.Drawing.Size(30, 23);
            this.lbl_img.TabIndex = 4;
            // 
            // lbl_tipstring
            // 
            this.lbl_tipstring.BackColor = System.Drawing.Color.Transparent;
            this.lbl_tipstring.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_tipstring.ForeColor = System.Drawing.Color.FromArgb(119, 135, 149);
            this.lbl_tipstring.Location = new System.Drawing.Point(32, 4);
            this.lbl_tipstring.Name = "lbl_tipstring";
            this.lbl_tipstring.Size = new System.Drawing.Size(283, 23);
            this.lbl_tipstring.TabIndex = 5;
            this.lbl_tipstring.Text = "第6张内容讲解结束，但你还没给学生打分，";
            this.lbl_tipstring.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_btnScore
            // 
            this.lbl_btnScore.BackColor = System.Drawing.Color.Transparent;
            this.lbl_btnScore.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbl_btnScore.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_btnScore.ForeColor = System.Drawing.Color.FromArgb(29, 173, 246);
            this.lbl_btnScore.Location = new System.Drawing.Point(304, 4);
            this.lbl_btnScore.Name = "lbl_btnScore";
            this.lbl_btnScore.Size = new System.Drawing.Size(70, 23);
            this.lbl_btnScore.TabIndex = 6;
            this.lbl_btnScore.Text = "立即打分>";
            this.lbl_btnScore.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl_btnScore.Click += new System.EventHandler(this.lbl_btnScore_Click);
            // 
            // IndexScoreStatusHint
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(223, 226, 229);
            this.Controls.Add(this.lbl_btnScore);
            this.Controls.Add(this.lbl_tipstring);
            this.Controls.Add(this.lbl_img);
            this.Name = "IndexScoreStatusHint";
            this.Size = new System.Drawing.Size(376, 30);
            this.ResumeLayout(false);

        }

        #endregion
        #endregion
    }


}
