namespace YxFudao_PC.View
{
    partial class FrmPenTool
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.flp_frmPen = new System.Windows.Forms.FlowLayoutPanel();
            this.RedPen = new System.Windows.Forms.Button();
            this.BluePen = new System.Windows.Forms.Button();
            this.GreenPen = new System.Windows.Forms.Button();
            this.BlackPen = new System.Windows.Forms.Button();
            this.flp_frmPen.SuspendLayout();
            this.SuspendLayout();
            // 
            // flp_frmPen
            // 
            this.flp_frmPen.Controls.Add(this.RedPen);
            this.flp_frmPen.Controls.Add(this.BluePen);
            this.flp_frmPen.Controls.Add(this.GreenPen);
            this.flp_frmPen.Controls.Add(this.BlackPen);
            this.flp_frmPen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flp_frmPen.Location = new System.Drawing.Point(8, 15);
            this.flp_frmPen.Margin = new System.Windows.Forms.Padding(0);
            this.flp_frmPen.Name = "flp_frmPen";
            this.flp_frmPen.Size = new System.Drawing.Size(192, 46);
            this.flp_frmPen.TabIndex = 0;
            // 
            // RedPen
            // 
            this.RedPen.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.RedPen.FlatAppearance.BorderSize = 0;
            this.RedPen.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.RedPen.Image = global::YxFudao_PC.Properties.Resources.笔色未选红;
            this.RedPen.Location = new System.Drawing.Point(0, 0);
            this.RedPen.Margin = new System.Windows.Forms.Padding(0);
            this.RedPen.Name = "RedPen";
            this.RedPen.Size = new System.Drawing.Size(48, 46);
            this.RedPen.TabIndex = 1;
            this.RedPen.UseVisualStyleBackColor = true;
            this.RedPen.Click += new System.EventHandler(this.btnPen_Click);
            // 
            // BluePen
            // 
            this.BluePen.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.BluePen.FlatAppearance.BorderSize = 0;
            this.BluePen.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BluePen.Image = global::YxFudao_PC.Properties.Resources.笔色未选蓝;
            this.BluePen.Location = new System.Drawing.Point(48, 0);
            this.BluePen.Margin = new System.Windows.Forms.Padding(0);
            this.BluePen.Name = "BluePen";
            this.BluePen.Size = new System.Drawing.Size(48, 46);
            this.BluePen.TabIndex = 2;
            this.BluePen.UseVisualStyleBackColor = true;
            this.BluePen.Click += new System.EventHandler(this.btnPen_Click);
            // 
            // GreenPen
            // 
            this.GreenPen.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.GreenPen.FlatAppearance.BorderSize = 0;
            this.GreenPen.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.GreenPen.Image = global::YxFudao_PC.Properties.Resources.笔色未选绿;
            this.GreenPen.Location = new System.Drawing.Point(96, 0);
            this.GreenPen.Margin = new System.Windows.Forms.Padding(0);
            this.GreenPen.Name = "GreenPen";
            this.GreenPen.Size = new System.Drawing.Size(48, 46);
            this.GreenPen.TabIndex = 3;
            this.GreenPen.UseVisualStyleBackColor = true;
            this.GreenPen.Click += new System.EventHandler(this.btnPen_Click);
            // 
            // BlackPen
            // 
            this.BlackPen.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.BlackPen.FlatAppearance.BorderSize = 0;
            this.BlackPen.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BlackPen.Image = global::YxFudao_PC.Properties.Resources.笔色未选黑;
            this.BlackPen.Location = new System.Drawing.Point(144, 0);
            this.BlackPen.Margin = new System.Windows.Forms.Padding(0);
            this.BlackPen.Name = "BlackPen";
            this.BlackPen.Size = new System.Drawing.Size(48, 46);
            this.BlackPen.TabIndex = 0;
            this.BlackPen.UseVisualStyleBackColor = true;
            this.BlackPen.Click += new System.EventHandler(this.btnPen_Click);
            // 
            // FrmPenTool
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(208, 76);
            this.Controls.Add(this.flp_frmPen);
            this.Name = "FrmPenTool";
            this.Padding = new System.Windows.Forms.Padding(8, 15, 8, 15);
            this.Text = "FrmPenTool";
            this.flp_frmPen.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.FlowLayoutPanel flp_frmPen;
        private System.Windows.Forms.Button BlackPen;
        private System.Windows.Forms.Button RedPen;
        private System.Windows.Forms.Button BluePen;
        private System.Windows.Forms.Button GreenPen;
    }
}
