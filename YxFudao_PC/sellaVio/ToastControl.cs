/*
 * Builds a small message window that is not top-level and shows the given text in its label,
 * widening the window to fit the measured text up to a cap.
 */
using System.Drawing;
using System.Windows.Forms;

namespace sellaVio
{
    public partial class ToastControl : YxFudao_PC.GuiMain
    {
        public ToastControl()
        {
            InitializeComponent();
        }

        public ToastControl(string info)
        {
            InitializeComponent();
            IsShowSkin = false;
            IsSkinCanAddToMainParent = false;
            IsUseScreenPoint = true;
            this.TopLevel = false;

            lbl_tip.Text = info;

            Graphics g = this.CreateGraphics();
            SizeF sf = g.MeasureString(info, lbl_tip.Font);

            int width = this.Width;
            // For example, text measuring 900 px gives a width of 800 plus the label's left offset
            // of 3. Text narrower than the label keeps the designer width.
            if(sf.Width > 800)
            {
                width = 800 + lbl_tip.Location.X;
            }else if (sf.Width > lbl_tip.Width)
            {
                int rightMargin = 10;
                width = (int)sf.Width + rightMargin + lbl_tip.Location.X;
            }
            this.Width = width;

        }
    }
}
