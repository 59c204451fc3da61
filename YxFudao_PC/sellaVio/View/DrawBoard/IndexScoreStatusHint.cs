/*
 * Shows a rounded hint strip that tells a teacher whether a slide index has been scored, with a
 * link that opens the scoring dialog, and can also render a standalone end-of-slide notice image.
 * SetCurShowIndex stores the hint model that the link's click handler later passes to FrmScore, so
 * it needs to run before the link is clicked. OnCreateControl clips the control to the rounded
 * path from GetRoundPath, and OnPaint traces a white outline along that same path.
 * DrawStuIndexCourseEndImg draws the designer's icon and a text line onto a new bitmap, using
 * DrawBackImage when a rounded background is wanted.
 */
using sellaVio.Class;
using sellaVio.View.FrmHint;
using System.ComponentModel;
using System.Windows.Forms;
using System;
using System.Drawing.Drawing2D;
using System.Drawing;

namespace sellaVio.View.DrawBoard
{
    public partial class IndexScoreStatusHint : UserControl
    {
        // 圆角属性
        [Browsable(true)]
        [Description("圆角弧度(0为不要圆角)")]
        public int Radius
        {
            get { return radius; }
            set
            {
                // Negative values are clamped to 0, and Refresh then triggers a repaint.
                if (value < 0) { radius = 0; }
                else { radius = value; }
                Refresh();
            }
        }
        private int radius;

        public int indexItem;
        public bool flagCurBeSocred;
        public ScoreIndexHintModel scoreHint;
        public IndexScoreStatusHint()
        {
            InitializeComponent();
            SetStyles();
            // Field initializers run before the constructor body, so Indexfont already exists
            // here; it replaces the designer's 10pt font with a 14-pixel one.
            lbl_tipstring.Font = Indexfont;
        }

        public void SetCurShowIndex(UserType user, ScoreIndexHintModel scoreHintIndex,bool bPreScored)
        {

            // A null model returns early and leaves the text, the stored model and the link
            // visibility unchanged.
            if (scoreHintIndex == null) { return; }
            scoreHint = scoreHintIndex;
            // Only the teacher branch changes the text and link visibility; any other user type
            // just stores the model and refreshes the label.
            if (user == UserType.teacher)
            {
                //给老师
                if (bPreScored)
                {
                    lbl_tipstring.Text = string.Format("第{0}张内容讲解结束，并且你已给学生打分！", scoreHintIndex.index.ToString());
                    //置灰给分
                    lbl_btnScore.Visible = false;
                }
                else
                {
                    lbl_tipstring.Text = string.Format("第{0}张内容讲解结束，但你还没给学生打分，",
                        scoreHintIndex.index.ToString());
                    lbl_btnScore.Visible = true;
                }
            }
            lbl_tipstring.Refresh();
        }


        private void SetStyles()
        {
            // User painting with double buffering lets OnPaint draw the outline without flicker,
            // and ResizeRedraw repaints the outline whenever the size changes.
            SetStyle(ControlStyles.UserPaint |
               ControlStyles.ResizeRedraw |
               ControlStyles.AllPaintingInWmPaint |
               ControlStyles.DoubleBuffer |
               ControlStyles.OptimizedDoubleBuffer,
               true);
            UpdateStyles();
            // Turning scaling off keeps the control at its designed 376x30 size instead of
            // rescaling it by font.
            AutoScaleMode = AutoScaleMode.None;
        }
     
        public Point defaultLocation = new Point();
        public void SetDefaultLocation(Point targetpoint)
        {
            // Stores the position for later callers and moves the control there immediately.
            defaultLocation = targetpoint;
            Location = defaultLocation;
        }

        public Point GetDefaultLocaitonPoint()
        {
            return new Point(defaultLocation.X, defaultLocation.Y);
        }

        //立即打分
        private void lbl_btnScore_Click(object sender, EventArgs e)
        {
            // The dialog works on the model stored by SetCurShowIndex. Only an OK result shows the
            // toast, switches the text to the scored message and hides the link; any other result
            // leaves the strip as it was.
            if (sender == null) { return; }
            FrmScore frmScore = new FrmScore();
            frmScore.SetFrmScoreIndex(scoreHint);
            if (frmScore.ShowDialog() == DialogResult.OK)
            {
                ToastShowControl.ShowToast(ToastType.Success, "打分成功！", null, ShowLocation.CenterParent, 2);
                lbl_tipstring.Text = string.Format("第{0}张内容讲解结束，并且你已给学生打分！", scoreHint.index.ToString());
                //置灰给分
                lbl_btnScore.Visible = false;
            }
        }
        Font Indexfont = new Font("Microsoft YaHei UI", 14f, FontStyle.Regular, GraphicsUnit.Pixel);
        Brush textbrush = new SolidBrush(Color.FromArgb(119, 135, 149));

        public Image DrawStuIndexCourseEndImg(int index,bool isEllipse)
        {
            Graphics _drawGraphics = CreateGraphics();
            _drawGraphics.SmoothingMode = SmoothingMode.AntiAlias;
            _drawGraphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
            _drawGraphics.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
            string ShowStr = string.Format("第{0}张内容讲解结束",index);
            SizeF szStr = _drawGraphics.MeasureString(ShowStr, Indexfont);
            Image image = lbl_img.Image;
            //Padding
            int PaddingTop = 10;
            int PaddingRight = 25;
            int PaddingMid = 5;

            //Size
            int WIDTH = (int)(image.Width + szStr.Width) + PaddingRight;
            int HEIGHT = (szStr.Height > image.Height ? (int)szStr.Height : image.Height) + PaddingTop;
            Point curPoint = new Point((WIDTH - (int)szStr.Width) / 2 - PaddingMid, (HEIGHT - image.Height) / 2);
            Graphics _drawGraphic = null;

            Image returnImg = new Bitmap(WIDTH, HEIGHT);
            _drawGraphic = Graphics.FromImage(returnImg);

            // The text is measured a second time with the bitmap's Graphics, and the two sizes are
            // printed to the console for comparison; the layout only uses the first measurement.
            SizeF _draw_szStr = _drawGraphic.MeasureString(ShowStr, Indexfont);
            System.Console.WriteLine("szStr = {0},_draw_szStr = {1}", szStr, _draw_szStr);

            PictureBox _pbTmp = new PictureBox();
            _pbTmp.Image = returnImg;
            Brush brush = new SolidBrush(BackColor);
            // isEllipse selects a rounded fill in the control's BackColor; otherwise the whole
            // bitmap is filled as a plain rectangle.
            if (isEllipse)
            {
                DrawBackImage(_drawGraphic, brush, WIDTH, HEIGHT);
            }
            else
            {             
                _drawGraphic.FillRectangle(brush, 0, 0, returnImg.Width, returnImg.Height);
            }

            _drawGraphic.DrawImage(image, curPoint);
            _drawGraphic.DrawString(ShowStr, Indexfont, textbrush, curPoint.X + image.Width + PaddingMid, curPoint.Y);
            brush.Dispose();
            // The caller receives the new bitmap and owns it.
            return returnImg;
        }

        public void DrawBackImage(Graphics _drawGraphics, Brush brush, int width, int height)
        {
            // With a null brush nothing is drawn, and the target keeps whatever it already had.
            if (brush == null) { return; }
            int angle = 30;
            GraphicsPath path = new GraphicsPath();
            // Each corner is a quarter arc in a 30x30 box, added clockwise from the top left;
            // CloseAllFigures joins them with straight edges.
            path.AddArc(0, 0, angle, angle, 180, 90);
            path.AddArc(width - angle, 0, angle, angle, 270, 90);
            path.AddArc(width - angle, height - angle, angle, angle, 0, 90);
            path.AddArc(0, height - angle, angle, angle, 90, 90);
            path.CloseAllFigures();
            _drawGraphics.FillPath(brush, path);
            path.Dispose();
        }
        /// <summary>
        /// 得到一个圆角矩形的 path
        /// </summary>
        /// <param name="angle">弧度值</param>
        /// <returns></returns>
        public GraphicsPath GetRoundPath(int angle=30)
        {
            GraphicsPath rectPath = new GraphicsPath();
            int x = 0;
            int y = 0;
            int w = Width;
            int h = Height;
            // With angle 0, the line branch produces the plain outline of the rectangle from (0,0)
            // to (Width,Height).
            if (angle > 0)
            {
               Graphics g= CreateGraphics();
               g.Dispose();
                rectPath.AddArc(x, y, angle, angle, 180, 90);
                rectPath.AddArc(w-angle, y, angle, angle, 270, 90);
                rectPath.AddArc(w - angle, h - angle, angle, angle, 0, 90);
                rectPath.AddArc(x, h - angle, angle, angle, 90, 90);
                rectPath.CloseAllFigures();
            }
            else
            {
                // 不带弧角的矩形...   
                rectPath.AddLine(x + angle, y, w- angle, y);
                rectPath.AddLine(w, y + angle, w, h - angle);
                rectPath.AddLine(w - angle, h, x + angle, h);
                rectPath.AddLine(x, y + angle, x, h - angle);
                rectPath.CloseAllFigures();
            }
            return rectPath;
        }


        protected override void OnCreateControl()
        {
            GraphicsPath path = GetRoundPath(30);
            // The Region is built from the size at creation time, which clips drawing and
            // hit-testing to the rounded shape.
            Region = new Region(path);
            base.OnCreateControl();
            path.Dispose();
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);
            GraphicsPath path = GetRoundPath(30);
            Graphics g = pe.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
            g.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
            // The 0.5-pixel white pen traces the same rounded path that the Region clips to.
            g.DrawPath(new Pen(new SolidBrush(Color.White), 0.5f), path);
            path.Dispose();
        }

    }
}
