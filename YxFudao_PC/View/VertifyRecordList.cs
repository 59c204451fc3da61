// Stands in for the missing VertifyRecordList of YxFudao_PC.View (written from its caller
// VertifySetting: one row of the teacher's past question tests under "测试记录", filled with
// SetTestNumberTipStr ("第一次测试"), SetAccuracy ("正确率85%"), SetExpression (the passed or failed
// picture) and SetTestTip ("已过关" / "未过关")).
using System.Drawing;
using System.Windows.Forms;

namespace YxFudao_PC.View
{
    /// <summary>
    /// A test record row: picture, test number, accuracy and result, left to right.
    /// </summary>
    public class VertifyRecordList : UserControl
    {
        private PictureBox picExpression;
        private Label lblNumber;
        private Label lblAccuracy;
        private Label lblTip;

        public VertifyRecordList()
        {
            InitializeComponent();
        }

        public void SetTestNumberTipStr(string text)
        {
            lblNumber.Text = text;
        }

        public void SetAccuracy(string text)
        {
            lblAccuracy.Text = text;
        }

        public void SetExpression(Image img)
        {
            picExpression.Image = img;
        }

        public void SetTestTip(string text)
        {
            lblTip.Text = text;
        }

        private static Label rowLabel(int x, int width)
        {
            Label lbl = new Label();
            lbl.AutoSize = false;
            lbl.BackColor = Color.Transparent;
            lbl.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            lbl.ForeColor = Color.FromArgb(74, 74, 74);
            lbl.Location = new Point(x, 0);
            lbl.Size = new Size(width, 60);
            lbl.TextAlign = ContentAlignment.MiddleLeft;
            return lbl;
        }

        private void InitializeComponent()
        {
            this.picExpression = new PictureBox();
            this.lblNumber = rowLabel(80, 200);
            this.lblAccuracy = rowLabel(300, 200);
            this.lblTip = rowLabel(520, 200);
            this.SuspendLayout();
            this.picExpression.BackColor = Color.Transparent;
            this.picExpression.Location = new Point(20, 10);
            this.picExpression.Size = new Size(40, 40);
            this.picExpression.SizeMode = PictureBoxSizeMode.Zoom;
            this.Controls.Add(this.picExpression);
            this.Controls.Add(this.lblNumber);
            this.Controls.Add(this.lblAccuracy);
            this.Controls.Add(this.lblTip);
            this.BackColor = Color.White;
            this.Name = "VertifyRecordList";
            this.Size = new Size(866, 60);
            this.ResumeLayout(false);
        }
    }
}
