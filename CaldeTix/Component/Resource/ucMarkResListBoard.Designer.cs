namespace CaldeTix.Component.Resource
{
    partial class ucMarkResListBoard
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.ucStudentResList = new ucStudentResList();
            this.SuspendLayout();
            // 
            // ucStudentResList
            // 
            this.ucStudentResList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ucStudentResList.BackColor = System.Drawing.Color.Transparent;
            this.ucStudentResList.Location = new System.Drawing.Point(0, 0);
            this.ucStudentResList.Margin = new System.Windows.Forms.Padding(0);
            this.ucStudentResList.Name = "ucStudentResList";
            this.ucStudentResList.ResType = "我的收藏";
            this.ucStudentResList.Size = new System.Drawing.Size(265, 467);
            this.ucStudentResList.TabIndex = 0;
            // 
            // ucMarkResListBoard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ucStudentResList);
            this.Name = "ucMarkResListBoard";
            this.Size = new System.Drawing.Size(265, 467);
            this.ResumeLayout(false);
        }

        private ucStudentResList ucStudentResList;
    }
}
