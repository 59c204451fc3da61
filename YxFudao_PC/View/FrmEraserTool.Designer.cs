namespace YxFudao_PC.View
{
    partial class FrmEraserTool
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
            this.flp_frmEraser = new System.Windows.Forms.FlowLayoutPanel();
            this.smallEraser = new System.Windows.Forms.Button();
            this.middleEraser = new System.Windows.Forms.Button();
            this.bigEraser = new System.Windows.Forms.Button();
            this.flp_frmEraser.SuspendLayout();
            this.SuspendLayout();
            // 
            // flp_frmEraser
            // 
            this.flp_frmEraser.Controls.Add(this.smallEraser);
            this.flp_frmEraser.Controls.Add(this.middleEraser);
            this.flp_frmEraser.Controls.Add(this.bigEraser);
            this.flp_frmEraser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flp_frmEraser.Location = new System.Drawing.Point(14, 9);
            this.flp_frmEraser.Margin = new System.Windows.Forms.Padding(0);
            this.flp_frmEraser.Name = "flp_frmEraser";
            this.flp_frmEraser.Size = new System.Drawing.Size(180, 48);
            this.flp_frmEraser.TabIndex = 0;
            // 
            // smallEraser
            // 
            this.smallEraser.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.smallEraser.FlatAppearance.BorderSize = 0;
            this.smallEraser.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.smallEraser.Image = global::YxFudao_PC.Properties.Resources.橡皮未选小;
            this.smallEraser.Location = new System.Drawing.Point(0, 0);
            this.smallEraser.Margin = new System.Windows.Forms.Padding(0);
            this.smallEraser.Name = "smallEraser";
            this.smallEraser.Size = new System.Drawing.Size(60, 48);
            this.smallEraser.TabIndex = 1;
            this.smallEraser.UseVisualStyleBackColor = true;
            this.smallEraser.Click += new System.EventHandler(this.btnEraser_Click);
            // 
            // middleEraser
            // 
            this.middleEraser.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.middleEraser.FlatAppearance.BorderSize = 0;
            this.middleEraser.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.middleEraser.Image = global::YxFudao_PC.Properties.Resources.橡皮未选中;
            this.middleEraser.Location = new System.Drawing.Point(60, 0);
            this.middleEraser.Margin = new System.Windows.Forms.Padding(0);
            this.middleEraser.Name = "middleEraser";
            this.middleEraser.Size = new System.Drawing.Size(60, 48);
            this.middleEraser.TabIndex = 2;
            this.middleEraser.UseVisualStyleBackColor = true;
            this.middleEraser.Click += new System.EventHandler(this.btnEraser_Click);
            // 
            // bigEraser
            // 
            this.bigEraser.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.bigEraser.FlatAppearance.BorderSize = 0;
            this.bigEraser.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bigEraser.Image = global::YxFudao_PC.Properties.Resources.橡皮未选大;
            this.bigEraser.Location = new System.Drawing.Point(120, 0);
            this.bigEraser.Margin = new System.Windows.Forms.Padding(0);
            this.bigEraser.Name = "bigEraser";
            this.bigEraser.Size = new System.Drawing.Size(60, 48);
            this.bigEraser.TabIndex = 3;
            this.bigEraser.UseVisualStyleBackColor = true;
            this.bigEraser.Click += new System.EventHandler(this.btnEraser_Click);
            // 
            // FrmEraserTool
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(208, 66);
            this.Controls.Add(this.flp_frmEraser);
            this.Name = "FrmEraserTool";
            this.Padding = new System.Windows.Forms.Padding(14, 9, 14, 9);
            this.Text = "FrmPenTool";
            this.flp_frmEraser.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.FlowLayoutPanel flp_frmEraser;
        private System.Windows.Forms.Button smallEraser;
        private System.Windows.Forms.Button middleEraser;
        private System.Windows.Forms.Button bigEraser;
    }
}
