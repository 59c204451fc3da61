/*
 * Shows one file in a list row with its name, an upload progress bar and a percentage label, and
 * lets the user remove the row. The caller sets the name with SetFileName and reports progress
 * with SetFileProgress. The public bfile flag records whether the row holds a file, and clicking
 * the round icon clears the row and notifies RemoveSelectedFileHandler.
 */
using System;
using System.Windows.Forms;

namespace sellaVio.View.Res
{
    public partial class FileItem : UserControl
    {
        public FileItem()
        {
            InitializeComponent();
            this.pic_box.Visible = true;
        }

        public void SetFileName(String fileName)
        {
            this.lb_fileName.Text = fileName;
            // Any non-empty name marks the row as holding a file, and an empty name clears that
            // mark.
            if (fileName != "")
            {
                this.bfile = true;
            }
            else
            {
                this.bfile = false;
            }
        }

        /// <summary>
        /// The rate is a fraction truncated to a whole percent, so 0.456 gives 45. With the bar's
        /// default maximum of 100, values 1 to 99 move the bar and label. 100 or more fills the bar
        /// and swaps the label for the round icon, and 0 or less resets to an empty bar.
        /// </summary>
        public void SetFileProgress(double rate)
        {
            int pos = (int)(rate * 100);
            if (pos < this.pB_uploadingFile.Maximum && pos > 0)
            {
                this.pB_uploadingFile.Value = pos;
                this.lbl_percent.Text = pos.ToString() + "%";
            }
            else if(pos >= this.pB_uploadingFile.Maximum)
            {
                this.pB_uploadingFile.Value = this.pB_uploadingFile.Maximum;
                ellipsePb_delete.Image = YxFudao_PC.Properties.Resources.ziyuan_icon_sure;
                lbl_percent.Visible = false;
                ellipsePb_delete.Visible = true;
            }
            else
            {
                this.pB_uploadingFile.Value = 0;
                lbl_percent.Visible = true;
                this.lbl_percent.Text = pos.ToString() + "%";
                ellipsePb_delete.Visible = false;
            }
        }

        public bool bfile = false;
        public EventHandler RemoveSelectedFileHandler;
        /// <summary>
        /// Hides the row and clears its name and flag before notifying. The handler is started
        /// asynchronously through delegate BeginInvoke and gets the round icon as sender.
        /// </summary>
        private void ellipsePb_delete_Click(object sender, EventArgs e)
        {       
            this.lb_fileName.Text = "";
            this.bfile = false;

            this.Visible = false;
            if (RemoveSelectedFileHandler != null)
            {
                RemoveSelectedFileHandler.BeginInvoke(sender, e, null, null);
            }
        }

        private void ellipsePb_delete_MouseEnter(object sender, EventArgs e)
        {
           
            this.ellipsePb_delete.Image = YxFudao_PC.Properties.Resources.ziyuan_img_selected;
        }

        private void ellipsePb_delete_MouseLeave(object sender, EventArgs e)
        {
            
            this.ellipsePb_delete.Image = YxFudao_PC.Properties.Resources.ziyuan_icon_sure;
        }
    }
}
