namespace YxFudao_PC.View
{
    partial class QuestionIdControl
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
            this.panel_qid = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // panel_qid
            // 
            this.panel_qid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_qid.Location = new System.Drawing.Point(0, 0);
            this.panel_qid.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.panel_qid.Name = "panel_qid";
            this.panel_qid.Size = new System.Drawing.Size(99, 94);
            this.panel_qid.TabIndex = 0;
            this.panel_qid.Click += new System.EventHandler(this.panel_qid_Click);
            this.panel_qid.Paint += new System.Windows.Forms.PaintEventHandler(this.panel_qid_Paint);
            this.panel_qid.MouseEnter += new System.EventHandler(this.panel_qid_MouseEnter);
            this.panel_qid.MouseLeave += new System.EventHandler(this.panel_qid_MouseLeave);
            // 
            // QuestionIdControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.panel_qid);
            this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.Name = "QuestionIdControl";
            this.Size = new System.Drawing.Size(99, 94);
            this.Click += new System.EventHandler(this.QuestionIdControl_Click);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panel_qid;
    }
}
