/*
 * Lets the user pick one of three text sizes, 16, 20 or 28 pixels, from image buttons and reports
 * the chosen Font through frmFontSelectCallBack. btnPen_Click deselects the previously tracked
 * button, selects the clicked one, which also sets textfont, and then raises the event with that
 * font.
 */
using sellaVio.Gui;
using System;
using System.Drawing;
using System.Windows.Forms;
using YxFudao_PC;

namespace sellaVio.View.DrawBoard.Text
{
    public partial class FrmFont : GuiMain
    {
        /// <summary>
        /// 选择字体
        /// </summary>
        public delegate void FrmFontSelect(Font txtFont);

        public event FrmFontSelect frmFontSelectCallBack;
        private Button curSeletedPenBtn;
        /// <summary>
        /// The constructor replaces this with a 20 px font; GraphicsUnit.Pixel makes the size
        /// pixels rather than points.
        /// </summary>
        Font textfont = new Font("Microsoft YaHei UI", 16, FontStyle.Regular, GraphicsUnit.Pixel);
        public FrmFont()
        {
            InitializeComponent();
            font20.Image = global::YxFudao_PC.Properties.Resources._20号字未选;
            textfont = new Font("Microsoft YaHei UI", 20, FontStyle.Regular, GraphicsUnit.Pixel);
        }
        /// <summary>
        /// 设置按钮状态
        /// </summary>

        private void SetPenUI(Button btn, int status)
        {
            // Status 0 shows the unselected image on a white background, and any other status
            // shows the selected image and replaces textfont; a null or unknown button matches no
            // branch.
            if (btn == font16)
            {
                if (status == 0)
                {
                    btn.Image = global::YxFudao_PC.Properties.Resources._16号字未选1;
                    btn.BackColor = Color.White;
                }
                else
                {
                    btn.Image = global::YxFudao_PC.Properties.Resources._16号字选中;
                    textfont = new Font("Microsoft YaHei UI", 16, FontStyle.Regular, GraphicsUnit.Pixel);
                }
            }
            else if (btn == font20)
            {
                if (status == 0)
                {
                    btn.Image = global::YxFudao_PC.Properties.Resources._20号字未选;
                    btn.BackColor = Color.White;
                }
                else
                {
                    btn.Image = global::YxFudao_PC.Properties.Resources._20号字选中;
                    textfont = new Font("Microsoft YaHei UI", 20, FontStyle.Regular, GraphicsUnit.Pixel);
                }
            }
            else if (btn == font28)
            {
                if (status == 0)
                {
                    btn.Image = global::YxFudao_PC.Properties.Resources._28号字未选;
                    btn.BackColor = Color.White;
                }
                else
                {
                    btn.Image = global::YxFudao_PC.Properties.Resources._28号字选中;
                    textfont = new Font("Microsoft YaHei UI", 28, FontStyle.Regular, GraphicsUnit.Pixel);
                }
            }
        }

        private void btnPen_Click(object sender, EventArgs e)
        {
            if (sender == null)
                return;
            Button btn = (Button)sender;
            // On the first click curSeletedPenBtn is null, so this deselect call changes nothing.
            SetPenUI(this.curSeletedPenBtn, 0);
            SetPenUI(btn, 1);
            this.curSeletedPenBtn = btn;
            // font20 is never tracked as the starting selection, so it is reset to its unselected
            // image whenever another size is picked; for example, clicking font28 leaves textfont
            // at 28 px and font20 unselected.
            if (btn != font20)
            {
                font20.Image = global::YxFudao_PC.Properties.Resources._20号字未选;
            }

            if (frmFontSelectCallBack != null)
            {
                frmFontSelectCallBack.Invoke(textfont);
            }
        }

    }
}
