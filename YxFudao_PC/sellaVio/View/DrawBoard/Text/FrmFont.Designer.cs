namespace sellaVio.View.DrawBoard.Text
{
    partial class FrmFont
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.flp_frmPen = new System.Windows.Forms.FlowLayoutPanel();
            this.font16 = new System.Windows.Forms.Button();
            this.font20 = new System.Windows.Forms.Button();
            this.font28 = new System.Windows.Forms.Button();
            this.flp_frmPen.SuspendLayout();
            this.SuspendLayout();
            // 
            // flp_frmPen
            // 
            this.flp_frmPen.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.flp_frmPen.Controls.Add(this.font16);
            this.flp_frmPen.Controls.Add(this.font20);
            this.flp_frmPen.Controls.Add(this.font28);
            this.flp_frmPen.Location = new System.Drawing.Point(0, 0);
            this.flp_frmPen.Margin = new System.Windows.Forms.Padding(0);
            this.flp_frmPen.Name = "flp_frmPen";
            this.flp_frmPen.Size = new System.Drawing.Size(198, 66);
            this.flp_frmPen.TabIndex = 0;
            // 
            // font16
            // 
            this.font16.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | (System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right))));
            this.font16.FlatAppearance.BorderSize = 0;
            this.font16.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.font16.Image = global::YxFudao_PC.Properties.Resources._16号字未选1;
            this.font16.Location = new System.Drawing.Point(0, 0);
            this.font16.Margin = new System.Windows.Forms.Padding(0);
            this.font16.Name = "font16";
            this.font16.Size = new System.Drawing.Size(66, 66);
            this.font16.TabIndex = 3;
            this.font16.UseVisualStyleBackColor = true;
            this.font16.Click += new System.EventHandler(this.btnPen_Click);
            // 
            // font20
            // 
            this.font20.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | (System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right))));
            this.font20.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.font20.FlatAppearance.BorderSize = 0;
            this.font20.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.font20.Image = global::YxFudao_PC.Properties.Resources._20号字未选;
            this.font20.Location = new System.Drawing.Point(66, 0);
            this.font20.Margin = new System.Windows.Forms.Padding(0);
            this.font20.Name = "font20";
            this.font20.Size = new System.Drawing.Size(66, 66);
            this.font20.TabIndex = 1;
            this.font20.UseVisualStyleBackColor = true;
            this.font20.Click += new System.EventHandler(this.btnPen_Click);
            // 
            // font28
            // 
            this.font28.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.font28.FlatAppearance.BorderSize = 0;
            this.font28.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.font28.Image = global::YxFudao_PC.Properties.Resources._28号字未选;
            this.font28.Location = new System.Drawing.Point(132, 0);
            this.font28.Margin = new System.Windows.Forms.Padding(0);
            this.font28.Name = "font28";
            this.font28.Size = new System.Drawing.Size(66, 66);
            this.font28.TabIndex = 2;
            this.font28.UseVisualStyleBackColor = true;
            this.font28.Click += new System.EventHandler(this.btnPen_Click);
            // 
            // FrmFont
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(198, 66);
            this.Controls.Add(this.flp_frmPen);
            this.Name = "FrmFont";
            this.Text = "FrmPenTool";
            this.flp_frmPen.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.FlowLayoutPanel flp_frmPen;
        private System.Windows.Forms.Button font16;
        private System.Windows.Forms.Button font20;
        private System.Windows.Forms.Button font28;

    }
}
