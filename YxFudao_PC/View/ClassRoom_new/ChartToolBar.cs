// Stands in for the missing ChartToolBar of View.ClassRoom_new (written from its caller, the
// classroom board DrawBoardMainForm: the quick-shape panel it shows next to the chart button;
// choosing a shape raises ChartStyleSelectedCallBack, upon which the board opens its chart editor
// and adds that shape).
using System;
using System.Drawing;
using System.Windows.Forms;
using YxFudao_PC.UtilityHelper;

namespace YxFudao_PC.View.ClassRoom_new
{
    /// <summary>
    /// A panel of buttons, one per ChartStyle, named by the style's description (直线, 虚线, 矩形 ...).
    /// </summary>
    public class ChartToolBar : GuiMain
    {
        public delegate void ChartStyleSelectedHandler(ChartStyle cs);
        public event ChartStyleSelectedHandler ChartStyleSelectedCallBack;

        private const int Columns = 3;
        private const int ButtonWidth = 76;
        private const int ButtonHeight = 30;

        public ChartToolBar()
        {
            InitButtons();
        }

        private void InitButtons()
        {
            this.SuspendLayout();
            Array styles = Enum.GetValues(typeof(ChartStyle));
            int i = 0;
            foreach (ChartStyle cs in styles)
            {
                ChartStyle style = cs;
                Button btn = new Button();
                btn.Text = EnumHelper.GetDescription(style, true);
                btn.Tag = style;
                btn.FlatStyle = FlatStyle.Flat;
                btn.FlatAppearance.BorderSize = 0;
                btn.FlatAppearance.MouseOverBackColor = Color.FromArgb(240, 249, 254);
                btn.BackColor = Color.White;
                btn.ForeColor = Color.FromArgb(51, 51, 51);
                btn.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
                btn.Size = new Size(ButtonWidth, ButtonHeight);
                btn.Location = new Point(6 + (i % Columns) * (ButtonWidth + 4), 6 + (i / Columns) * (ButtonHeight + 4));
                btn.Cursor = Cursors.Hand;
                btn.Click += (s, e) =>
                {
                    if (ChartStyleSelectedCallBack != null)
                    {
                        ChartStyleSelectedCallBack(style);
                    }
                };
                this.Controls.Add(btn);
                i++;
            }
            int rows = (i + Columns - 1) / Columns;
            this.BackColor = Color.White;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.Manual;
            this.ClientSize = new Size(12 + Columns * (ButtonWidth + 4) - 4, 12 + rows * (ButtonHeight + 4) - 4);
            this.Visible = false;
            this.ResumeLayout(false);
        }
    }
}
