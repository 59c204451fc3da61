// Stand-in for CCWin.SkinControl.SkinCheckBox and SkinRadioButton of the CCWin skin library: a check box / radio
// button whose box is drawn from the state images the designers set (NormlBack/MouseBack/DownBack and the
// Selected* ones when checked), or in BaseColor when no image is set, followed by the text.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using CCWin.SkinClass;

namespace CCWin.SkinControl
{
    internal static class CheckPainter
    {
        internal static void Paint(ButtonBase c, PaintEventArgs e, bool isChecked, bool round, ControlState state, Color baseColor,
            Image normal, Image mouse, Image down, Image selNormal, Image selMouse, Image selDown, Color lightEffect, int boxWidth)
        {
            Graphics g = e.Graphics;
            Color back = c.BackColor.A == 0 && c.Parent != null ? c.Parent.BackColor : c.BackColor;
            using (SolidBrush b = new SolidBrush(Color.FromArgb(255, back))) g.FillRectangle(b, c.ClientRectangle);
            if (c.BackColor.A < 255 && c.Parent != null && c.Parent.BackgroundImage != null)
            {
                // a transparent box shows the part of the parent's background image behind it
                g.TranslateTransform(-c.Left, -c.Top);
                g.DrawImage(c.Parent.BackgroundImage, c.Parent.ClientRectangle);
                g.ResetTransform();
            }
            g.SmoothingMode = SmoothingMode.AntiAlias;
            int w = boxWidth > 0 ? boxWidth : 14;
            Rectangle box = new Rectangle(1, (c.Height - w) / 2, w, w);
            Image img;
            if (isChecked)
                img = state == ControlState.Pressed ? (selDown ?? selMouse ?? selNormal) : state == ControlState.Hover ? (selMouse ?? selNormal) : selNormal;
            else
                img = state == ControlState.Pressed ? (down ?? mouse ?? normal) : state == ControlState.Hover ? (mouse ?? normal) : normal;
            if (img != null)
            {
                SkinPaint.DrawImageIn(g, img, box);
            }
            else
            {
                Color border = state == ControlState.Normal ? SkinPaint.Darken(baseColor, 10) : SkinPaint.Lighten(baseColor, 20);
                using (SolidBrush wb = new SolidBrush(Color.White))
                using (Pen pen = new Pen(border))
                {
                    if (round) { g.FillEllipse(wb, box); g.DrawEllipse(pen, box); }
                    else { g.FillRectangle(wb, box); g.DrawRectangle(pen, box); }
                }
                if (isChecked)
                {
                    using (SolidBrush fb = new SolidBrush(baseColor))
                    using (Pen mark = new Pen(baseColor, 2f))
                    {
                        if (round)
                            g.FillEllipse(fb, Rectangle.Inflate(box, -w / 4, -w / 4));
                        else
                            g.DrawLines(mark, new[] { new Point(box.X + w / 5, box.Y + w / 2), new Point(box.X + w * 2 / 5, box.Bottom - w / 4), new Point(box.Right - w / 5, box.Y + w / 4) });
                    }
                }
            }
            if (state == ControlState.Hover && lightEffect.A > 0 && img == null)
            {
                using (Pen lp = new Pen(lightEffect)) g.DrawRectangle(lp, Rectangle.Inflate(box, 1, 1));
            }
            Rectangle textRect = new Rectangle(box.Right + 3, 0, Math.Max(0, c.Width - box.Right - 3), c.Height);
            TextRenderer.DrawText(g, c.Text, c.Font, textRect, c.Enabled ? c.ForeColor : SystemColors.GrayText, TextFormatFlags.VerticalCenter | TextFormatFlags.Left);
        }
    }

    public class SkinCheckBox : CheckBox
    {
        private ControlState controlState = ControlState.Normal;
        private Color baseColor = Color.FromArgb(51, 161, 224);
        private Image normlBack, mouseBack, downBack, selectedNormlBack, selectedMouseBack, selectedDownBack;
        private Color lightEffectBack = Color.Transparent;
        private int defaultCheckButtonWidth = 12;

        public SkinCheckBox()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor, true);
        }

        public ControlState ControlState { get { return controlState; } set { controlState = value; Invalidate(); } }
        public Color BaseColor { get { return baseColor; } set { baseColor = value; Invalidate(); } }
        public Image NormlBack { get { return normlBack; } set { normlBack = value; Invalidate(); } }
        public Image MouseBack { get { return mouseBack; } set { mouseBack = value; Invalidate(); } }
        public Image DownBack { get { return downBack; } set { downBack = value; Invalidate(); } }
        public Image SelectedNormlBack { get { return selectedNormlBack; } set { selectedNormlBack = value; Invalidate(); } }
        public Image SelectedMouseBack { get { return selectedMouseBack; } set { selectedMouseBack = value; Invalidate(); } }
        public Image SelectedDownBack { get { return selectedDownBack; } set { selectedDownBack = value; Invalidate(); } }
        public Color LightEffectBack { get { return lightEffectBack; } set { lightEffectBack = value; Invalidate(); } }
        public int DefaultCheckButtonWidth { get { return defaultCheckButtonWidth; } set { defaultCheckButtonWidth = value; Invalidate(); } }

        protected override void OnMouseEnter(EventArgs e) { base.OnMouseEnter(e); ControlState = ControlState.Hover; }
        protected override void OnMouseLeave(EventArgs e) { base.OnMouseLeave(e); ControlState = ControlState.Normal; }
        protected override void OnMouseDown(MouseEventArgs e) { base.OnMouseDown(e); if (e.Button == MouseButtons.Left) ControlState = ControlState.Pressed; }
        protected override void OnMouseUp(MouseEventArgs e) { base.OnMouseUp(e); ControlState = ClientRectangle.Contains(e.Location) ? ControlState.Hover : ControlState.Normal; }

        protected override void OnPaint(PaintEventArgs e)
        {
            CheckPainter.Paint(this, e, Checked, false, controlState, baseColor, normlBack, mouseBack, downBack,
                selectedNormlBack, selectedMouseBack, selectedDownBack, lightEffectBack, defaultCheckButtonWidth);
        }
    }

    public class SkinRadioButton : RadioButton
    {
        private ControlState controlState = ControlState.Normal;
        private Color baseColor = Color.FromArgb(51, 161, 224);
        private Image normlBack, mouseBack, downBack, selectedNormlBack, selectedMouseBack, selectedDownBack;
        private Color lightEffectBack = Color.Transparent;
        private int defaultRadioButtonWidth = 12;

        public SkinRadioButton()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor, true);
        }

        public ControlState ControlState { get { return controlState; } set { controlState = value; Invalidate(); } }
        public Color BaseColor { get { return baseColor; } set { baseColor = value; Invalidate(); } }
        public Image NormlBack { get { return normlBack; } set { normlBack = value; Invalidate(); } }
        public Image MouseBack { get { return mouseBack; } set { mouseBack = value; Invalidate(); } }
        public Image DownBack { get { return downBack; } set { downBack = value; Invalidate(); } }
        public Image SelectedNormlBack { get { return selectedNormlBack; } set { selectedNormlBack = value; Invalidate(); } }
        public Image SelectedMouseBack { get { return selectedMouseBack; } set { selectedMouseBack = value; Invalidate(); } }
        public Image SelectedDownBack { get { return selectedDownBack; } set { selectedDownBack = value; Invalidate(); } }
        public Color LightEffectBack { get { return lightEffectBack; } set { lightEffectBack = value; Invalidate(); } }
        public int DefaultRadioButtonWidth { get { return defaultRadioButtonWidth; } set { defaultRadioButtonWidth = value; Invalidate(); } }

        protected override void OnMouseEnter(EventArgs e) { base.OnMouseEnter(e); ControlState = ControlState.Hover; }
        protected override void OnMouseLeave(EventArgs e) { base.OnMouseLeave(e); ControlState = ControlState.Normal; }
        protected override void OnMouseDown(MouseEventArgs e) { base.OnMouseDown(e); if (e.Button == MouseButtons.Left) ControlState = ControlState.Pressed; }
        protected override void OnMouseUp(MouseEventArgs e) { base.OnMouseUp(e); ControlState = ClientRectangle.Contains(e.Location) ? ControlState.Hover : ControlState.Normal; }

        protected override void OnPaint(PaintEventArgs e)
        {
            CheckPainter.Paint(this, e, Checked, true, controlState, baseColor, normlBack, mouseBack, downBack,
                selectedNormlBack, selectedMouseBack, selectedDownBack, lightEffectBack, defaultRadioButtonWidth);
        }
    }
}
