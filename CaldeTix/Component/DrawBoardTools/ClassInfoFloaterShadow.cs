/*
 * Draws a semi-transparent black bubble behind a separate text form and keeps that form in step
 * with it. The text form is owned by this one, placed at this form's left edge 3 px lower, moved
 * on every location change, and shown or hidden whenever this form is. InitControlItem fills the
 * labels, sizes this form from the text form, and rebuilds the outline that OnPaint fills. White
 * is both background and transparency key, so only the black fill shows, at 0.7 opacity.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using TalveLix.Log;

namespace CaldeTix.Component.DrawBoardTools {
    public partial class ClassInfoFloaterShadow : Form {
        /// <summary>
        /// Outline filled by OnPaint; while null, OnPaint fills the whole client area instead.
        /// </summary>
        private GraphicsPath fillBubblePath;
        private GraphicsPath UnStartBubblePath;

        /// <summary>
        /// As the Owner, this form keeps the text form displayed above it and closes it along with
        /// itself.
        /// </summary>
        private ClassInfoFloaterControl cifc = new ClassInfoFloaterControl();

        /// <summary>
        /// Used as the arc diameter, not a radius, so each corner is drawn inside a 4 by 4 box.
        /// </summary>
        private int _radius = 4;

        private Rectangle drawRectangle = new Rectangle(0, 0, 0, 0);

        public ClassInfoFloaterShadow() {
            InitializeComponent();
            // Painting is done entirely in OnPaint with double buffering, and ResizeRedraw
            // repaints after every size change.
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.DoubleBuffer, true);
            SetStyle(ControlStyles.ResizeRedraw, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
        }

        /// <summary>
        /// Owner and manual placement are set before first display; the 3 px offset matches the top
        /// of drawRectangle.
        /// </summary>
        private void ClassInfoFloaterShadow_Load(object sender, EventArgs e) {
            cifc.Owner = this;
            cifc.StartPosition = FormStartPosition.Manual;
            cifc.Location = new Point(Location.X, Location.Y + 3);
        }

        private void ClassInfoFloaterShadow_LocationChanged(object sender, EventArgs e) {
            cifc.Owner = this;
            cifc.Location = new Point(Location.X, Location.Y + 3);
            Invalidate();
        }

        /// <summary>
        /// Each time this form becomes visible, one Class_ClassInfo statistics entry is also
        /// recorded.
        /// </summary>
        private void ClassInfoFloaterShadow_VisibleChange(object sender, EventArgs e) {
            cifc.Visible = Visible;
            if (Visible) StaticsBll.Instance.AddNewStaticsMeta(default(StaticsMetaType), TalveLix.Log.StaticsEvent.Class_ClassInfo.ToString());
        }

        /// <summary>
        /// 检查鼠标位置是否在显示或隐藏按钮内
        /// </summary>
        public bool CheckMousePosInZoom() {
            // The client rectangle is converted to screen coordinates because Cursor.Position is
            // in screen coordinates; IsDisposed is tested first so a disposed form returns false.
            if (!IsDisposed && RectangleToScreen(ClientRectangle).Contains(Cursor.Position) && Visible) {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 初始化控件值
        /// </summary>
        public void InitControlItem(string classType, string ClassId, string startTime) {
            cifc.InitItem(classType, ClassId, startTime);
            // Adds a 1 px margin on each side and 14 px in height, e.g. a 300x209 text form gives
            // 302x223.
            Size = new Size(cifc.Width + 2, cifc.Height + 14);
            // Only this exact start-time text builds the small 48x22 rounded path at (70,53); any
            // other value clears it.
            if (startTime == "未开始") {
                Rectangle unrect = new Rectangle(70, 53, 48, 22);
                UnStartBubblePath = GetRoundedRectPath2(unrect, 16);
            } else {
                UnStartBubblePath = null;
            }
            RefreshRadiusRegion();
        }

        public void ShowAndHide(bool flag) {
            if (flag) {
                Show();
                cifc.Show();
                cifc.Owner = this;
                cifc.Location = new Point(Location.X, Location.Y + 3);
            } else {
                Hide();
                cifc.Hide();
            }
        }

        /// <summary>
        /// Insets the outline 1 px at left, right and bottom and 3 px at top, leaving room for the
        /// peak; e.g. 302x223 gives (1,3,300,219).
        /// </summary>
        private void RefreshRadiusRegion() {
            drawRectangle = new Rectangle(1, 3, Size.Width - 2, Size.Height - 4);
            // With a radius of zero or less, the previous path is kept, or the full-rectangle fill
            // is used if there is none yet.
            if (_radius > 0) {
                fillBubblePath = GetRoundedRectPath(drawRectangle, _radius);
            }
            Invalidate();
        }

        /// <summary>
        /// Traces clockwise from the top-left arc, adding a peak 28 to 36 px from the left edge
        /// that rises 2 px above the top. Right and bottom arcs are pulled in 3 px more; for
        /// (1,3,300,219) with diameter 4, the right arcs sit at x=294 and the bottom arcs at y=215.
        /// GraphicsPath joins consecutive arcs with straight lines.
        /// </summary>
        private GraphicsPath GetRoundedRectPath(Rectangle rect, int radius) {
            int diameter = radius;
            Rectangle arcRect = new Rectangle(rect.Location, new Size(diameter, diameter));
            GraphicsPath path = new GraphicsPath();
            path.AddArc(arcRect, 180, 90);
            Point p1 = new Point(rect.Left + 28, rect.Top);
            Point p2 = new Point(rect.Left + 32, rect.Top - 2);
            Point p3 = new Point(rect.Left + 36, rect.Top);
            path.AddLine(p1, p2);
            path.AddLine(p2, p3);

            arcRect.X = rect.Right - diameter - 3;
            path.AddArc(arcRect, 270, 90);

            arcRect.Y = rect.Bottom - diameter - 3;
            path.AddArc(arcRect, 0, 90);

            arcRect.X = rect.Left;
            path.AddArc(arcRect, 90, 90);

            path.CloseFigure();
            return path;
        }

        /// <summary>
        /// Same outline without the peak; for (70,53,48,22) with diameter 16, the right arcs sit at
        /// x=99 and the bottom arcs at y=56.
        /// </summary>
        private GraphicsPath GetRoundedRectPath2(Rectangle rect, int radius) {
            int diameter = radius;
            Rectangle arcRect = new Rectangle(rect.Location, new Size(diameter, diameter));
            GraphicsPath path = new GraphicsPath();
            path.AddArc(arcRect, 180, 90);

            arcRect.X = rect.Right - diameter - 3;
            path.AddArc(arcRect, 270, 90);

            arcRect.Y = rect.Bottom - diameter - 3;
            path.AddArc(arcRect, 0, 90);

            arcRect.X = rect.Left;
            path.AddArc(arcRect, 90, 90);

            path.CloseFigure();
            return path;
        }

        protected override void OnPaint(PaintEventArgs e) {
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            e.Graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
            e.Graphics.CompositingQuality = CompositingQuality.HighQuality;
            if (fillBubblePath != null)
                e.Graphics.FillPath(new SolidBrush(Color.Black), fillBubblePath);
            else
                e.Graphics.FillRectangle(new SolidBrush(Color.Black), ClientRectangle);
            base.OnPaint(e);
        }
    }
}
