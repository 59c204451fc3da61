// Stands in for the missing VerifySliderPanel of YxFudao_PC.VertificationSlider (written from its
// caller FrmVertification, the slider captcha of the login: the track under the puzzle whose knob
// the user drags; SliderMoveLeftEvent reports the knob's offset, which moves the puzzle piece by
// the same pixels, SliderSuccessEvent tells on release whether the piece fits, ReSetSlider puts
// the knob back for a new puzzle). The offset that fits is the captcha's answer (captchaText),
// which FrmVertification keeps in Global.reCaptcha when the puzzle arrives.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace YxFudao_PC.VertificationSlider
{
    public delegate void SliderSuccessHandler(bool success);
    public delegate void SliderMoveLeftHandler(float moveLeft);

    /// <summary>
    /// A track with a square knob at its left and a hint. Dragging the knob right moves it by the
    /// mouse distance; releasing it within Tolerance pixels of the answer counts as success (the
    /// knob then stays), anything else as failure.
    /// </summary>
    public class VerifySliderPanel : Control
    {
        /// <summary>How far (in pixels) the released offset may be from the answer.</summary>
        private const int Tolerance = 5;

        public event SliderSuccessHandler SliderSuccessEvent;
        public event SliderMoveLeftHandler SliderMoveLeftEvent;

        private float moveLeft = 0;
        private bool dragging = false;
        private int dragStartX = 0;
        private bool locked = false;
        private VertifyFlagEnum state = VertifyFlagEnum.FAILED;

        public VerifySliderPanel()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
            this.Font = new Font("微软雅黑", 13, GraphicsUnit.Pixel);
            this.Cursor = Cursors.Hand;
        }

        private int KnobSize
        {
            get { return Math.Max(1, this.Height); }
        }

        private float MaxLeft
        {
            get { return Math.Max(0, this.Width - KnobSize); }
        }

        /// <summary>Puts the knob back at the left, ready for a new drag.</summary>
        public void ReSetSlider()
        {
            dragging = false;
            locked = false;
            state = VertifyFlagEnum.FAILED;
            moveLeft = 0;
            raiseMove();
            Invalidate();
        }

        private void raiseMove()
        {
            if (SliderMoveLeftEvent != null) SliderMoveLeftEvent(moveLeft);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (locked || e.Button != MouseButtons.Left) return;
            if (e.X < moveLeft || e.X > moveLeft + KnobSize) return;
            dragging = true;
            dragStartX = e.X - (int)moveLeft;
            this.Capture = true;
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (!dragging) return;
            moveLeft = Math.Max(0, Math.Min(MaxLeft, e.X - dragStartX));
            raiseMove();
            Invalidate();
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (!dragging) return;
            dragging = false;
            this.Capture = false;
            bool success = !string.IsNullOrEmpty(Global.captchaId) && Math.Abs(moveLeft - Global.reCaptcha) <= Tolerance;
            state = success ? VertifyFlagEnum.SUCCESS : VertifyFlagEnum.NOT_MATCH;
            locked = success;
            Invalidate();
            if (SliderSuccessEvent != null) SliderSuccessEvent(success);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            Color accent = state == VertifyFlagEnum.SUCCESS ? Color.FromArgb(82, 196, 26)
                : state == VertifyFlagEnum.NOT_MATCH && !dragging ? Color.FromArgb(245, 34, 45) : Color.FromArgb(29, 174, 248);
            using (Pen border = new Pen(Color.FromArgb(228, 231, 235)))
            {
                g.DrawRectangle(border, 0, 0, this.Width - 1, this.Height - 1);
            }
            if (moveLeft > 0)
            {
                using (SolidBrush filled = new SolidBrush(Color.FromArgb(40, accent)))
                {
                    g.FillRectangle(filled, 0, 0, moveLeft + KnobSize / 2f, this.Height);
                }
            }
            if (moveLeft <= 0 && !dragging)
            {
                TextRenderer.DrawText(g, "向右拖动滑块填充拼图", this.Font, new Rectangle(KnobSize, 0, this.Width - KnobSize, this.Height),
                    Color.FromArgb(153, 153, 153), TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
            }
            RectangleF knob = new RectangleF(moveLeft, 0, KnobSize - 1, this.Height - 1);
            using (SolidBrush brush = new SolidBrush(dragging || state != VertifyFlagEnum.FAILED ? accent : Color.White))
            using (Pen pen = new Pen(accent))
            {
                g.FillRectangle(brush, knob);
                g.DrawRectangle(pen, knob.X, knob.Y, knob.Width, knob.Height);
            }
            // An arrow pointing right in the middle of the knob.
            float cx = knob.X + knob.Width / 2f, cy = knob.Height / 2f, s = Math.Max(4, knob.Height / 6f);
            using (Pen arrow = new Pen(dragging || state != VertifyFlagEnum.FAILED ? Color.White : accent, 2))
            {
                g.DrawLine(arrow, cx - s, cy, cx + s, cy);
                g.DrawLine(arrow, cx + s / 2f, cy - s / 2f, cx + s, cy);
                g.DrawLine(arrow, cx + s / 2f, cy + s / 2f, cx + s, cy);
            }
        }
    }
}
