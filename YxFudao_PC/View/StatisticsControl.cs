// Stands in for the missing StatisticsControl of YxFudao_PC.View (written from its caller
// VertifyReport, the report page of the teacher's question test: the blue block at its top that
// SetShowData(total, rightnum) fills with the number of questions, the right answers and the
// accuracy).
using System.Drawing;
using System.Windows.Forms;

namespace YxFudao_PC.View
{
    /// <summary>
    /// Three figures side by side: questions, right answers and accuracy (right / total, in per cent).
    /// </summary>
    public class StatisticsControl : UserControl
    {
        private int total = 0;
        private int rightnum = 0;
        private readonly Font valueFont = new Font("微软雅黑", 40F, FontStyle.Bold, GraphicsUnit.Pixel);
        private readonly Font nameFont = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);

        public StatisticsControl()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
            this.BackColor = Color.FromArgb(29, 134, 248);
            this.Size = new Size(580, 208);
        }

        public void SetShowData(int total, int rightnum)
        {
            this.total = total;
            this.rightnum = rightnum;
            this.Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
            int accuracy = total > 0 ? (int)System.Math.Round(rightnum * 100.0 / total) : 0;
            string[] values = { total.ToString(), rightnum.ToString(), accuracy + "%" };
            string[] names = { "题目总数", "答对题数", "正确率" };
            int cell = this.Width / 3;
            using (StringFormat sf = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center })
            {
                for (int i = 0; i < 3; i++)
                {
                    Rectangle valueRect = new Rectangle(i * cell, this.Height / 2 - 60, cell, 70);
                    Rectangle nameRect = new Rectangle(i * cell, this.Height / 2 + 15, cell, 30);
                    g.DrawString(values[i], valueFont, Brushes.White, valueRect, sf);
                    g.DrawString(names[i], nameFont, Brushes.White, nameRect, sf);
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                valueFont.Dispose();
                nameFont.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
