using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CaldeTix.Component.Resource
{
    /// <summary>
    /// Stand-in for the kit's search page of the classroom resource panel (FrmResDocker
    /// "searchboard"): a text box whose Enter key or search button lists the matching resources in a
    /// ucStudentResList. Reset empties both, as FrmResDocker calls it each time the page opens.
    /// </summary>
    public class ucSearchBoard : UserControl
    {
        private TextBox txtSearch;
        private Button btnSearch;
        private ucStudentResList ucSearchResList;
        private IContainer components = null;

        public ucSearchBoard()
        {
            InitializeComponent();
            this.ucSearchResList.NoDataMessage = "没有找到相关资源";
        }

        public void Reset()
        {
            this.txtSearch.Text = string.Empty;
            this.ucSearchResList.BindNextData("", false, true, true, 0, false);
        }

        private void search()
        {
            string text = this.txtSearch.Text.Trim();
            if (text.Length == 0) return;
            this.ucSearchResList.BindNextData(text, true, true, true, 0, false);
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            search();
        }

        private void txtSearch_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                search();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.txtSearch = new TextBox();
            this.btnSearch = new Button();
            this.ucSearchResList = new ucStudentResList();
            this.SuspendLayout();
            this.txtSearch.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
            this.txtSearch.Font = new Font("微软雅黑", 12f, FontStyle.Regular, GraphicsUnit.Pixel);
            this.txtSearch.Location = new Point(10, 10);
            this.txtSearch.Name = "txtSearch";
            this.txtSearch.Size = new Size(215, 23);
            this.txtSearch.TabIndex = 0;
            this.txtSearch.KeyUp += new KeyEventHandler(this.txtSearch_KeyUp);
            this.btnSearch.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
            this.btnSearch.FlatStyle = FlatStyle.Flat;
            this.btnSearch.Image = CaldeTix.Properties.Resources.pointpower_icon_search_2x;
            this.btnSearch.Location = new Point(231, 8);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new Size(28, 27);
            this.btnSearch.TabIndex = 1;
            this.btnSearch.Click += new EventHandler(this.btnSearch_Click);
            this.ucSearchResList.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
            this.ucSearchResList.BackColor = Color.Transparent;
            this.ucSearchResList.Location = new Point(0, 42);
            this.ucSearchResList.Margin = new Padding(0);
            this.ucSearchResList.Name = "ucSearchResList";
            this.ucSearchResList.ResType = "搜索";
            this.ucSearchResList.Size = new Size(269, 487);
            this.ucSearchResList.TabIndex = 2;
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.White;
            this.Controls.Add(this.ucSearchResList);
            this.Controls.Add(this.btnSearch);
            this.Controls.Add(this.txtSearch);
            this.Name = "ucSearchBoard";
            this.Size = new Size(269, 529);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
