// Written from its one caller, CourseWareViewer (the 例题/练习 switch of the category view): Checked,
// CheckStyleX, GetCheckButtonStatus and ClickedHander.
using System;
using System.Drawing;
using System.Windows.Forms;
using YxFudao_PC.Component;

namespace sellaVio.View.CommonContrls
{
    /// <summary>
    /// A two-part switch: the left half is 例题 (CheckStatus.EXAMPLE, Checked true), the right half
    /// is 练习 (CheckStatus.EXERCISE). A click on the half that is not selected selects it and
    /// raises ClickedHander; a click on the selected half does nothing.
    /// </summary>
    public class CheckButton : UserControl
    {
        private static readonly Color SelectedColor = Color.FromArgb(29, 174, 248);
        private static readonly Color BorderColor = Color.FromArgb(191, 191, 191);
        private bool isChecked;

        public event EventHandler ClickedHander;

        public CheckButton()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
        }

        public bool Checked
        {
            get { return isChecked; }
            set { isChecked = value; Invalidate(); }
        }

        public CheckStyle CheckStyleX { get; set; }

        public CheckStatus GetCheckButtonStatus()
        {
            return isChecked ? CheckStatus.EXAMPLE : CheckStatus.EXERCISE;
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            bool left = e.X < Width / 2;
            if (left != isChecked)
            {
                Checked = left;
                if (ClickedHander != null)
                {
                    ClickedHander(this, EventArgs.Empty);
                }
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Rectangle[] halves = { new Rectangle(0, 0, Width / 2, Height - 1), new Rectangle(Width / 2, 0, Width - Width / 2 - 1, Height - 1) };
            string[] texts = { "例题", "练习" };
            for (int i = 0; i < 2; i++)
            {
                bool selected = (i == 0) == isChecked;
                using (SolidBrush back = new SolidBrush(selected ? SelectedColor : Color.White))
                using (Pen border = new Pen(selected ? SelectedColor : BorderColor))
                {
                    e.Graphics.FillRectangle(back, halves[i]);
                    e.Graphics.DrawRectangle(border, halves[i]);
                }
                TextRenderer.DrawText(e.Graphics, texts[i], Font, halves[i], selected ? Color.White : Color.FromArgb(106, 106, 106),
                    TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
            }
        }
    }
}
