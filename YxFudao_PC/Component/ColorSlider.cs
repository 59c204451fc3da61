// Stands in for the missing ColorSlider of YxFudao_PC.Component (written from its callers: the
// playback position and volume bars of PlayBackVideo and PlayBackVideoFrm, the eye-shield
// transparency of FrmShield and the speaker/microphone volumes of CourseDetailForm, which set
// the colours, shapes, range and steps below and listen to Scroll, ValueChanged and the mouse).
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace YxFudao_PC.Component
{
    /// <summary>
    /// A horizontal slider drawn with colours: a rounded bar, the part left of the thumb in the
    /// "elapsed" colours, and a thumb (a rounded rectangle, a circle or ThumbCustomShape). Dragging
    /// or clicking moves the thumb and raises Scroll; any change of Value raises ValueChanged.
    /// </summary>
    public class ColorSlider : Control
    {
        /// <summary>
        /// Invariant kept by the Minimum, Maximum and Value setters: minimum &lt;= value &lt;=
        /// maximum; only the Value setter raises ValueChanged, so the range setters route any
        /// needed move of the value through it.
        /// </summary>
        private int minimum = 0;
        private int maximum = 100;
        private int value = 50;
        /// <summary>
        /// Thumb width in pixels, and also its height (capped by the client height) when there is
        /// no custom shape; setting ThumbCustomShape overwrites it with the shape's width.
        /// </summary>
        private int thumbSize = 15;
        /// <summary>
        /// True from a left-button press until the button is released; while set, mouse moves drag
        /// the thumb and the thumb is drawn lightened.
        /// </summary>
        private bool dragging = false;
        /// <summary>
        /// Hover state, recomputed on each mouse move; the control repaints only when it flips.
        /// </summary>
        private bool mouseInThumb = false;
        private GraphicsPath thumbCustomShape = null;

        /// <summary>Raised when the user moves the thumb (mouse, wheel or keys).</summary>
        public event ScrollEventHandler Scroll;

        /// <summary>Raised whenever Value changes.</summary>
        public event EventHandler ValueChanged;

        public ColorSlider()
        {
            // UserPaint, AllPaintingInWmPaint and OptimizedDoubleBuffer let OnPaint draw
            // everything without flicker, and ResizeRedraw repaints on every resize.
            // SupportsTransparentBackColor must be set before the next line, because WinForms
            // rejects a transparent BackColor otherwise. Selectable lets the control take focus
            // for the keys.
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.Selectable | ControlStyles.SupportsTransparentBackColor | ControlStyles.UserMouse | ControlStyles.UserPaint, true);
            this.BackColor = Color.Transparent;
            this.SmallChange = 1;
            this.LargeChange = 5;
            this.MouseEffects = true;
            this.DrawFocusRectangle = true;
            this.IsNeedDrawThumbCircle = true;
            this.BarRadius = 0;
            this.ThumbRoundRectSize = new Size(8, 8);
            this.BorderRoundRectSize = new Size(8, 8);
            this.ThumbOuterColor = Color.White;
            this.ThumbInnerColor = Color.Gainsboro;
            this.ThumbPenColor = Color.Silver;
            this.BarOuterColor = Color.SkyBlue;
            this.BarInnerColor = Color.DarkSlateBlue;
            this.BarPenColor = Color.Gainsboro;
            this.ElapsedOuterColor = Color.DarkGreen;
            this.ElapsedInnerColor = Color.Chartreuse;
            this.Size = new Size(200, 30);
        }

        public int Minimum
        {
            get { return minimum; }
            set
            {
                minimum = value;
                // Raising Minimum above Maximum pulls Maximum up with it. Example: range 0..100
                // with value 50, then Minimum = 60, gives range 60..100 and value 60.
                if (maximum < minimum) maximum = minimum;
                if (this.value < minimum) Value = minimum;
                Invalidate();
            }
        }

        public int Maximum
        {
            get { return maximum; }
            set
            {
                maximum = value;
                // Mirror of Minimum. Example: range 0..100, then Maximum = -5, gives range -5..-5
                // and value -5.
                if (minimum > maximum) minimum = maximum;
                if (this.value > maximum) Value = maximum;
                Invalidate();
            }
        }

        /// <summary>The thumb's position, kept within Minimum..Maximum.</summary>
        public int Value
        {
            get { return value; }
            set
            {
                int v = Math.Max(minimum, Math.Min(maximum, value));
                // A set that clamps to the current value does nothing, so dragging within one
                // value raises no ValueChanged and causes no repaint.
                if (v == this.value) return;
                this.value = v;
                if (ValueChanged != null) ValueChanged(this, EventArgs.Empty);
                Invalidate();
            }
        }

        /// <summary>
        /// Step sizes for the wheel and arrow keys (SmallChange) and for PageUp/PageDown
        /// (LargeChange); they are cast to int where used.
        /// </summary>
        public uint SmallChange { get; set; }
        public uint LargeChange { get; set; }

        /// <summary>Width of the thumb, in pixels.</summary>
        public int ThumbSize
        {
            get { return thumbSize; }
            // Kept at least 1 so the thumb always has width.
            set { thumbSize = Math.Max(1, value); Invalidate(); }
        }

        /// <summary>A shape drawn as the thumb instead of the rounded rectangle (its bounds give its size).</summary>
        [Browsable(false)]
        public GraphicsPath ThumbCustomShape
        {
            get { return thumbCustomShape; }
            set
            {
                thumbCustomShape = value;
                // The shape's bounds width becomes the thumb width, so the track and hit-testing
                // follow the shape; setting ThumbSize afterwards overrides it.
                if (value != null) thumbSize = Math.Max(1, (int)value.GetBounds().Width);
                Invalidate();
            }
        }

        /// <summary>
        /// Width and height of each corner arc's bounding box for the rounded-rectangle thumb,
        /// passed straight to RoundRect.
        /// </summary>
        public Size ThumbRoundRectSize { get; set; }
        public Size BorderRoundRectSize { get; set; }
        /// <summary>Corner radius of the bar; 0 takes the bar's half height.</summary>
        public int BarRadius { get; set; }
        /// <summary>Draw the thumb as a circle (when there is no custom shape) instead of a rounded rectangle.</summary>
        public bool IsNeedDrawThumbCircle { get; set; }
        public bool DrawFocusRectangle { get; set; }
        /// <summary>Lighten the thumb while the mouse is over it.</summary>
        public bool MouseEffects { get; set; }

        public Color ThumbOuterColor { get; set; }
        public Color ThumbInnerColor { get; set; }
        public Color ThumbPenColor { get; set; }
        public Color BarOuterColor { get; set; }
        public Color BarInnerColor { get; set; }
        public Color BarPenColor { get; set; }
        public Color ElapsedOuterColor { get; set; }
        public Color ElapsedInnerColor { get; set; }

        /// <summary>
        /// Maps the value linearly onto the thumb's left edge, which runs from 0 to (client width -
        /// thumb width). Example: width 200, thumb 15, range 0..100, value 50 gives track 185 and x
        /// = 50*185/100 = 92. The long cast keeps the product from overflowing, and an empty range
        /// pins the thumb at x = 0.
        /// </summary>
        private Rectangle ThumbRect()
        {
            int track = Math.Max(1, this.ClientSize.Width - thumbSize);
            int range = maximum - minimum;
            int x = range > 0 ? (int)((long)(value - minimum) * track / range) : 0;
            int h = thumbCustomShape != null ? Math.Max(1, (int)thumbCustomShape.GetBounds().Height) : Math.Min(this.ClientSize.Height, thumbSize);
            // The thumb is centred vertically.
            return new Rectangle(x, (this.ClientSize.Height - h) / 2, thumbSize, h);
        }

        /// <summary>
        /// Inverse of ThumbRect, treating the pointer as the thumb's centre. Example: width 200,
        /// thumb 15, range 0..100, x = 100 gives (100-7)*100/185 = 50.27, which clamps and rounds
        /// to 50.
        /// </summary>
        private int ValueAt(int x)
        {
            int track = Math.Max(1, this.ClientSize.Width - thumbSize);
            double v = minimum + (double)(x - thumbSize / 2) * (maximum - minimum) / track;
            return (int)Math.Round(Math.Max(minimum, Math.Min(maximum, v)));
        }

        private static GraphicsPath RoundRect(RectangleF r, float rx, float ry)
        {
            GraphicsPath p = new GraphicsPath();
            // rx and ry are arc box sizes, which are twice the corner radius, capped to the
            // rectangle. A zero or negative size falls back to square corners.
            rx = Math.Min(rx, r.Width); ry = Math.Min(ry, r.Height);
            if (rx <= 0 || ry <= 0)
            {
                p.AddRectangle(r);
                return p;
            }
            // Four 90-degree arcs run clockwise from the top-left; CloseFigure joins them with the
            // straight edges.
            p.AddArc(r.X, r.Y, rx, ry, 180, 90);
            p.AddArc(r.Right - rx, r.Y, rx, ry, 270, 90);
            p.AddArc(r.Right - rx, r.Bottom - ry, rx, ry, 0, 90);
            p.AddArc(r.X, r.Bottom - ry, rx, ry, 90, 90);
            p.CloseFigure();
            return p;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            Rectangle thumb = ThumbRect();
            // The bar is a third of the client height, held between 2 and 6 px. Example: height 30
            // gives 10, which is capped to 6.
            float barH = Math.Max(2, Math.Min(this.ClientSize.Height / 3f, 6f));
            // The bar runs from half a thumb in from each edge, so the thumb's centre travels
            // exactly along it.
            RectangleF bar = new RectangleF(thumbSize / 2f, (this.ClientSize.Height - barH) / 2f, Math.Max(1, this.ClientSize.Width - thumbSize), barH);
            // RoundRect takes the arc box size, so BarRadius is doubled; the 0 default uses barH,
            // which gives half-height corners.
            float radius = BarRadius > 0 ? BarRadius * 2 : barH;
            // The elapsed part ends at the thumb's centre. At the minimum value its width is 0, so
            // it is skipped below.
            RectangleF elapsed = new RectangleF(bar.X, bar.Y, Math.Max(0, thumb.X + thumbSize / 2f - bar.X), bar.Height);

            // Only the bar turns grey when disabled; the elapsed part and thumb keep their
            // colours.
            Color outer = Enabled ? BarOuterColor : Color.Gainsboro;
            Color inner = Enabled ? BarInnerColor : Color.Silver;
            using (GraphicsPath barPath = RoundRect(bar, radius, radius))
            using (LinearGradientBrush b = new LinearGradientBrush(new RectangleF(bar.X, bar.Y - 1, bar.Width, bar.Height + 2), outer, inner, LinearGradientMode.Vertical))
            using (Pen pen = new Pen(BarPenColor))
            {
                g.FillPath(b, barPath);
                g.DrawPath(pen, barPath);
            }
            if (elapsed.Width > 0)
            {
                // The arc width is capped to the elapsed width so a very short elapsed part still
                // draws a valid path.
                using (GraphicsPath elPath = RoundRect(elapsed, Math.Min(radius, elapsed.Width), radius))
                using (LinearGradientBrush b = new LinearGradientBrush(new RectangleF(elapsed.X, elapsed.Y - 1, Math.Max(1, elapsed.Width), elapsed.Height + 2), ElapsedOuterColor, ElapsedInnerColor, LinearGradientMode.Vertical))
                {
                    g.FillPath(b, elPath);
                }
            }

            Color tOuter = ThumbOuterColor, tInner = ThumbInnerColor;
            // The thumb lightens while it is hovered or dragged.
            if (MouseEffects && (mouseInThumb || dragging))
            {
                tOuter = ControlPaint.Light(tOuter);
                tInner = ControlPaint.Light(tInner);
            }
            // The Math.Max(1, …) sizes keep the gradient brush's rectangle non-empty, which
            // LinearGradientBrush requires.
            using (GraphicsPath tp = ThumbPath(thumb))
            using (LinearGradientBrush b = new LinearGradientBrush(new RectangleF(thumb.X, thumb.Y, Math.Max(1, thumb.Width), Math.Max(1, thumb.Height)), tOuter, tInner, LinearGradientMode.ForwardDiagonal))
            using (Pen pen = new Pen(ThumbPenColor))
            {
                g.FillPath(b, tp);
                g.DrawPath(pen, tp);
            }

            if (DrawFocusRectangle && this.Focused)
            {
                ControlPaint.DrawFocusRectangle(g, new Rectangle(0, 0, this.ClientSize.Width - 1, this.ClientSize.Height - 1));
            }
        }

        /// <summary>
        /// A custom shape is cloned and shifted so its bounds' top-left lands on the thumb's
        /// top-left. The clone is disposed by the caller, so the stored shape is left untouched. A
        /// circle uses the smaller thumb side as its diameter, centred in the thumb.
        /// </summary>
        private GraphicsPath ThumbPath(Rectangle thumb)
        {
            if (thumbCustomShape != null)
            {
                GraphicsPath p = (GraphicsPath)thumbCustomShape.Clone();
                RectangleF sb = thumbCustomShape.GetBounds();
                using (Matrix m = new Matrix())
                {
                    m.Translate(thumb.X - sb.X, thumb.Y - sb.Y);
                    p.Transform(m);
                }
                return p;
            }
            if (IsNeedDrawThumbCircle)
            {
                GraphicsPath p = new GraphicsPath();
                int d = Math.Min(thumb.Width, thumb.Height);
                p.AddEllipse(thumb.X + (thumb.Width - d) / 2, thumb.Y + (thumb.Height - d) / 2, d, d);
                return p;
            }
            return RoundRect(thumb, ThumbRoundRectSize.Width, ThumbRoundRectSize.Height);
        }

        private void MoveTo(int newValue, ScrollEventType type)
        {
            // Value clamps the new value and may raise ValueChanged first. Scroll then fires even
            // when nothing moved, such as pressing Right at the maximum, and carries the clamped
            // value.
            Value = newValue;
            if (Scroll != null) Scroll(this, new ScrollEventArgs(type, value));
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Button != MouseButtons.Left) return;
            this.Focus();
            // Capture keeps mouse moves and the release arriving when the pointer leaves the
            // control, so a drag continues outside it. A press anywhere jumps the thumb's centre
            // to the pointer.
            this.Capture = true;
            dragging = true;
            MoveTo(ValueAt(e.X), ScrollEventType.ThumbTrack);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            bool inThumb = ThumbRect().Contains(e.Location);
            if (inThumb != mouseInThumb)
            {
                mouseInThumb = inThumb;
                Invalidate();
            }
            if (dragging)
            {
                MoveTo(ValueAt(e.X), ScrollEventType.ThumbTrack);
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            // EndScroll is raised only at the end of a drag. The repaint drops the lightened
            // thumb.
            if (!dragging) return;
            dragging = false;
            this.Capture = false;
            if (Scroll != null) Scroll(this, new ScrollEventArgs(ScrollEventType.EndScroll, value));
            Invalidate();
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            mouseInThumb = false;
            Invalidate();
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            // One wheel notch is 120. Integer division turns a partial delta into 0 steps, which
            // still raises Scroll with the value unchanged. Example: Delta -240 gives -2, so the
            // value moves down by 2*SmallChange.
            int steps = e.Delta / 120;
            MoveTo(value + steps * (int)SmallChange, steps > 0 ? ScrollEventType.SmallIncrement : ScrollEventType.SmallDecrement);
        }

        protected override bool IsInputKey(Keys keyData)
        {
            // Without this, the arrow keys would move focus to another control instead of reaching
            // OnKeyDown.
            switch (keyData)
            {
                case Keys.Left:
                case Keys.Right:
                case Keys.Up:
                case Keys.Down:
                    return true;
            }
            return base.IsInputKey(keyData);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            // Left/Down decrease and Right/Up increase by SmallChange, PageDown/PageUp move by
            // LargeChange, and Home/End jump to the ends.
            switch (e.KeyCode)
            {
                case Keys.Left:
                case Keys.Down:
                    MoveTo(value - (int)SmallChange, ScrollEventType.SmallDecrement);
                    break;
                case Keys.Right:
                case Keys.Up:
                    MoveTo(value + (int)SmallChange, ScrollEventType.SmallIncrement);
                    break;
                case Keys.PageDown:
                    MoveTo(value - (int)LargeChange, ScrollEventType.LargeDecrement);
                    break;
                case Keys.PageUp:
                    MoveTo(value + (int)LargeChange, ScrollEventType.LargeIncrement);
                    break;
                case Keys.Home:
                    MoveTo(minimum, ScrollEventType.First);
                    break;
                case Keys.End:
                    MoveTo(maximum, ScrollEventType.Last);
                    break;
            }
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            // Repaints on focus changes so the focus rectangle appears or disappears.
            Invalidate();
        }

        protected override void OnLostFocus(EventArgs e)
        {
            base.OnLostFocus(e);
            Invalidate();
        }
    }
}
