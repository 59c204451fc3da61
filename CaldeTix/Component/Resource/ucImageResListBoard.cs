/*
 * Wraps a single student resource list that fills the whole control, labelled as the user's images
 * and showing an upload prompt when empty; RefreshData asks that list to load its data again with
 * a fixed set of arguments.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CaldeTix.Component.Resource
{
    public class ucImageResListBoard : System.Windows.Forms.UserControl
    {
        public ucImageResListBoard()
        {
            this.InitializeComponent();
            this.ucStudentResList.NoDataMessage = "您还没有上传过图片，快去上传图片吧";
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
        }

        public void RefreshData()
        {
            this.ucStudentResList.BindNextData("", true, true, true, 0, false);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.ucStudentResList = new CaldeTix.Component.Resource.ucStudentResList();
            this.SuspendLayout();
            this.ucStudentResList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.ucStudentResList.BackColor = System.Drawing.Color.Transparent;
            this.ucStudentResList.Location = new System.Drawing.Point(0, 0);
            this.ucStudentResList.Margin = new System.Windows.Forms.Padding(0);
            this.ucStudentResList.Name = "ucStudentResList";
            this.ucStudentResList.ResType = "我的图片";
            this.ucStudentResList.Size = new System.Drawing.Size(287, 529);
            this.ucStudentResList.TabIndex = 0;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ucStudentResList);
            this.Name = "ucImageResListBoard";
            this.Size = new System.Drawing.Size(287, 529);
            this.ResumeLayout(false);
        }

        private CaldeTix.Component.Resource.ucStudentResList ucStudentResList;

        private System.ComponentModel.IContainer components = null;
    }
}
