/*
 * Shows one image in an upload list with a 70x70 thumbnail slot, its name, a progress bar and a
 * percentage label. Once the upload finishes, a check icon appears that turns into a delete icon
 * under the mouse. The caller sets the name and full path, then feeds progress through
 * SetImageProgress. At completion the thumbnail is built from the file at that path and passed to
 * SetMinPic. Clicking either icon hides the row and notifies RemoveSelectedFileHandler.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using sellaVio.UtilityHelper;
using System.IO;
using YxFudao_PC.UtilityHelper;

namespace sellaVio.View.Res
{
    public partial class ImageItem : UserControl
    {
        public ImageItem()
        {
            InitializeComponent();
            pictureBox_miniPic.Image = YxFudao_PC.Properties.Resources.ziyuan_img_load;
        }

        public void SetImageName(String imgName)
        {
            lb_fileName.Text = imgName;
        }
        private string imgFullPath;
        public void SetImgFullPath(String imgfullpath)
        {
            imgFullPath = imgfullpath;
        }

        /// <summary>
        /// The fraction is truncated to a whole percent, so 0.999 gives 99 and stays in progress.
        /// Only a rate of 1 or more reaches the completed branch, and 0 or less resets the row to
        /// its loading picture.
        /// </summary>
        public void SetImageProgress(double rate)
        {
            int pos = (int)(rate * 100);
            if (pos < this.pB_uploadingImage.Maximum && pos > 0)
            {
                this.pB_uploadingImage.Value = pos;
                if (!lbl_percent.Visible)
                    lbl_percent.Visible = true;
                this.lbl_percent.Text = pos.ToString() + "%";
            }
            else if (pos >= this.pB_uploadingImage.Maximum)
            {
                this.pB_uploadingImage.Value = this.pB_uploadingImage.Maximum;
                p_Ok.Visible = true;
                p_del.Visible = false;
                lbl_percent.Visible = false;
             
                // File.Exists returns false for a null or missing path, so the loading picture
                // then stays in place.
                if (File.Exists(imgFullPath))
                {
                    //判断图片是否存在
                    Image src_img = Image.FromFile(imgFullPath);
                    Image mini_img = ImageHelper.ResizeImage(src_img, new Size(70, 70));
                    src_img.Dispose();
                    //解除图片占用
                    SetMinPic(mini_img);
                }
            }
            else
            {
                this.pB_uploadingImage.Value = 0;
                lbl_percent.Visible = true;
                p_Ok.Visible = false;
                p_del.Visible = false;
                pictureBox_miniPic.Image = YxFudao_PC.Properties.Resources.ziyuan_img_load;
            }
        }

        /// <summary>
        /// Takes ownership of img. Whatever image the thumbnail box showed before is disposed
        /// first, so a caller must not keep using an image once another has replaced it.
        /// </summary>
        public void SetMinPic(Image img)
        {
            if (pictureBox_miniPic.Image != null)
            {
                pictureBox_miniPic.Image.Dispose();
                pictureBox_miniPic.Image = null;
            }
            pictureBox_miniPic.Image = img;
        }

        public EventHandler RemoveSelectedFileHandler;
        private void p_del_Click(object sender, EventArgs e)
        {
            this.lb_fileName.Text = "";
            this.Visible = false;
            if (RemoveSelectedFileHandler != null)
            {
                RemoveSelectedFileHandler.BeginInvoke(sender, e, null, null);
            }
        }

        /// <summary>
        /// 进入√时显示×
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void p_Ok_MouseEnter(object sender, EventArgs e)
        {
            Console.WriteLine("p_Ok_MouseEnter");
            p_Ok.Visible = false;
            p_del.Visible = true;
        }
        /// <summary>
        /// True while the pointer is over the delete icon, so leaving the check icon does not swap
        /// the icons back.
        /// </summary>
        private bool isInDel = false;
        /// <summary>
        /// 退出√显示√
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void p_Ok_MouseLeave(object sender, EventArgs e)
        {
            Console.WriteLine("p_Ok_MouseLeave 0");
            if (!isInDel && p_del.Visible)
            {
                Console.WriteLine("p_Ok_MouseLeave 1");
                p_Ok.Visible = true;
                p_del.Visible = false;
            }
        }

        private void p_del_MouseEnter(object sender, EventArgs e)
        {
            Console.WriteLine("p_del_MouseEnter");
            isInDel = true;
        }

        private void p_del_MouseLeave(object sender, EventArgs e)
        {
            Console.WriteLine("p_del_MouseLeave");
            isInDel = false;
        }

        /// <summary>
        /// Wired to both icons and to the control itself, so the hit test is done in screen
        /// coordinates. The check icon's position is converted from this control, and the pointer
        /// is converted from whichever control raised the event. Nothing happens until the bar is
        /// full. After that, a pointer inside the check icon's area shows the delete icon, and one
        /// outside brings the check icon back.
        /// </summary>
        private void p_Ok_MouseMove(object sender, MouseEventArgs e)
        {

            if (sender == null)
                return;
            if (pB_uploadingImage.Value != pB_uploadingImage.Maximum)
                return;

            Point p = this.PointToScreen(p_Ok.Location);
            Rectangle r = new Rectangle(p, p_Ok.Size);
            Point mouse_ScrollPos = ((Control)sender).PointToScreen(e.Location);
            if (r.Contains(mouse_ScrollPos))
            {
                p_Ok.Visible = false;
                p_del.Visible = true;
            }
            else
            {
                if (!p_Ok.Visible)
                {
                    p_Ok.Visible = true;
                    p_del.Visible = false;
                }
            }
        }

    }
}
