/*
 * Draws a ring-shaped percentage gauge. Value sets how far the arcs sweep and MainColor sets the
 * colour of the progress arc; both setters invalidate, so OnPaint redraws. OnSizeChanged keeps the
 * control square. It snaps to the smaller side when the control shrinks and to the larger side
 * when it grows, comparing against the size recorded at handle creation and after each resize.
 * OnPaint insets every arc by half the stroke width. At exactly 100 it draws a filled disc with
 * the number; below 100 it adds a coloured arc with the number.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace YxFudao_PC.View
{
    /// <summary>
    ///     圆环形进度条
    /// </summary>
    public class CircularProgressBar : Control
    {
        private Color mainColor = Color.LimeGreen;
        /// <summary>
        /// Starts at 100, so a fresh control paints the full filled-disc state.
        /// </summary>
        private int value = 100;

        /// <summary>
        /// Size after the previous resize; OnSizeChanged compares the new size against it to tell
        /// shrinking from growing.
        /// </summary>
        private int lastWidth;
        private int lastHeight;
        private Point lastLocation;
        /// <summary>
        /// Re-entry guard: OnSizeChanged sets Width and Height itself, which raises OnSizeChanged
        /// again, and while this is false those nested calls return at once.
        /// </summary>
        private bool isSizeChangeAble = true;
        /// <summary>
        /// Stroke width in pixels of both pens; arcs are inset by half of it so the thick line
        /// stays inside the client area.
        /// </summary>
        private int circularWidth = 8;

        public CircularProgressBar()
        {
            // UserPaint with AllPaintingInWmPaint and double buffering lets OnPaint draw
            // everything without flicker, and ResizeRedraw repaints the whole ring on every
            // resize.
            SetStyle(ControlStyles.AllPaintingInWmPaint |
                     ControlStyles.ContainerControl |
                     ControlStyles.DoubleBuffer |
                     ControlStyles.OptimizedDoubleBuffer |
                     ControlStyles.ResizeRedraw |
                     ControlStyles.Selectable |
                     ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.Opaque, false);
            // Applies the styles set above to the control's window.
            UpdateStyles();

            BackColor = Color.White;
        }

        public Color MainColor
        {
            get => mainColor;
            set
            {
                mainColor = value;
                Invalidate();
            }
        }

        public int Value
        {
            get => value;
            set
            {
                // No range check: OnPaint multiplies the raw number into degrees, so 50 gives a
                // 135° coloured arc.
                this.value = value;
                Invalidate();
            }
        }

        protected override void OnHandleCreated(System.EventArgs e)
        {
            lastWidth = Width;
            lastHeight = Height;
            lastLocation = Location;
            base.OnHandleCreated(e);
        }

        protected override void OnSizeChanged(System.EventArgs e)
        {
            if (!isSizeChangeAble) return;
            isSizeChangeAble = false;
            // Shrinking squares to the smaller side: last 100x100, new 80x100 gives Width = 80,
            // then Height = min(80,100) = 80.
            if (Width < lastWidth || Height < lastHeight)
            {
                Width = System.Math.Min(Width, Height);
                Height = System.Math.Min(Width, Height);
            }

            // Growing squares to the larger side: last 100x100, new 120x100 skips the shrink
            // branch, then gives Width = 120 and Height = 120.
            if (Width > lastWidth || Height > lastHeight)
            {
                Width = System.Math.Max(Width, Height);
                Height = System.Math.Max(Width, Height);
            }

            // Recorded after squaring, so the next resize is compared with the square size.
            lastWidth = Width;
            lastHeight = Height;
            base.OnSizeChanged(e);
            isSizeChangeAble = true;
        }

        protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
        {
            // Any exception while painting is swallowed, leaving whatever was already drawn.
            try
            {
                e.Graphics.CompositingQuality = CompositingQuality.HighQuality;
                e.Graphics.SmoothingMode = SmoothingMode.HighQuality;
                if (value == 100)
                {
                    // Same inset rectangle as the arcs: a 100x100 control gives origin (4,4) and
                    // size 91x91.
                    e.Graphics.FillEllipse(new SolidBrush(Color.FromArgb(29, 134, 248)),
                        new Rectangle(new Point(ClientRectangle.X + circularWidth / 2,
                                ClientRectangle.Y + circularWidth / 2),
                            new Size(ClientRectangle.Width - 1 - circularWidth,
                                ClientRectangle.Height - 1 - circularWidth)));
                    var valueSize = e.Graphics.MeasureString(value + "",
                        new System.Drawing.Font("Microsoft YaHei UI", 20, FontStyle.Bold));
                    // The number sits 10 px left of centre and "%" starts at its right edge less
                    // 17 px, so they read as one label above the vertical centre, with the caption
                    // below.
                    e.Graphics.DrawString(value + "",
                        new System.Drawing.Font("Microsoft YaHei UI", 20, FontStyle.Bold),
                        new SolidBrush(Color.White),
                        new Point(Width / 2 - (int)valueSize.Width / 2 - 10, Height / 2 - (int)valueSize.Height + 5));
                    e.Graphics.DrawString("%",
                        new System.Drawing.Font("Microsoft YaHei UI", 20, FontStyle.Bold),
                        new SolidBrush(Color.White),
                        new Point(Width / 2 + (int)valueSize.Width / 2 - 17, Height / 2 - (int)valueSize.Height + 5));
                    e.Graphics.DrawString("正确率",
                        new System.Drawing.Font("Microsoft YaHei UI", 11, FontStyle.Regular),
                        new SolidBrush(Color.White),
                        new Point(Width / 2 - 25, Height / 2 + 10));
                }

                using (var progressPen = new Pen(Brushes.White, circularWidth))
                {
                    progressPen.StartCap = LineCap.Round;
                    progressPen.EndCap = LineCap.Round;
                    progressPen.LineJoin = LineJoin.Round;
                    // DrawArc angles run clockwise from the positive x-axis; starting at 125° and
                    // sweeping value×2.9 gives 290° at 100, leaving the gap at the bottom. This
                    // arc is drawn for every value, so below 100 the coloured arc is drawn over
                    // it.
                    e.Graphics.DrawArc(progressPen, new Rectangle(new Point(ClientRectangle.X + circularWidth / 2, ClientRectangle.Y + circularWidth / 2), new Size(ClientRectangle.Width - 1 - circularWidth, ClientRectangle.Height - 1 - circularWidth)),
                    125.0F, value * 2.9F);
                }

                if (value < 100)
                {
                    using (var valuePen = new Pen(new SolidBrush(mainColor), circularWidth))
                    {
                        valuePen.LineJoin = LineJoin.Round;
                        // Starts at 135° and sweeps value×2.7, so 50 gives 135° and ends straight
                        // up at 270°.
                        e.Graphics.DrawArc(valuePen, new Rectangle(new Point(ClientRectangle.X + circularWidth / 2, ClientRectangle.Y + circularWidth / 2), new Size(ClientRectangle.Width - 1 - circularWidth, ClientRectangle.Height - 1 - circularWidth)),
                            135.0F,
                            value * 2.7F);
                        var valueSize = e.Graphics.MeasureString(value + "",
                            new System.Drawing.Font("Microsoft YaHei UI", 20, FontStyle.Bold));
                        e.Graphics.DrawString(value + "",
                            new System.Drawing.Font("Microsoft YaHei UI", 20, FontStyle.Bold), new SolidBrush(Color.White),
                            new Point(Width / 2 - (int)valueSize.Width / 2 - 10, Height / 2 - (int)valueSize.Height + 5));
                        e.Graphics.DrawString("%",
                            new System.Drawing.Font("Microsoft YaHei UI", 20, FontStyle.Bold),
                            new SolidBrush(Color.White),
                            new Point(Width / 2 + (int)valueSize.Width / 2 - 17, Height / 2 - (int)valueSize.Height + 5));
                        e.Graphics.DrawString("正确率",
                            new System.Drawing.Font("Microsoft YaHei UI", 11, FontStyle.Regular),
                            new SolidBrush(Color.White),
                            new Point(Width / 2 - 25, Height / 2 + 10));
                    }
                }
            }
            catch
            {
                // ignored
            }
        }
    }
}
