namespace YxFudao_PC.Component
{
    partial class LoadingControl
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LoadingControl));
            this.p_loading = new System.Windows.Forms.Panel();
            this.label = new CCWin.SkinControl.SkinLabel();
            this.gifBox_loading = new CCWin.SkinControl.GifBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.p_loading.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // p_loading
            // 
            this.p_loading.BackColor = System.Drawing.Color.White;
            this.p_loading.Controls.Add(this.label);
            this.p_loading.Controls.Add(this.gifBox_loading);
            this.p_loading.Dock = System.Windows.Forms.DockStyle.Fill;
            this.p_loading.Location = new System.Drawing.Point(158, 132);
            this.p_loading.Margin = new System.Windows.Forms.Padding(0);
            this.p_loading.Name = "p_loading";
            this.p_loading.Size = new System.Drawing.Size(80, 18);
            this.p_loading.TabIndex = 5;
            // 
            // label
            // 
            this.label.BackColor = System.Drawing.Color.Transparent;
            this.label.BorderColor = System.Drawing.Color.White;
            this.label.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(191)))), ((int)(((byte)(191)))));
            this.label.Location = new System.Drawing.Point(18, 0);
            this.label.Name = "label";
            this.label.Size = new System.Drawing.Size(62, 18);
            this.label.TabIndex = 1;
            this.label.Text = "正在加载";
            // 
            // gifBox_loading
            // 
            this.gifBox_loading.BorderColor = System.Drawing.Color.Transparent;
            this.gifBox_loading.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.gifBox_loading.Dock = System.Windows.Forms.DockStyle.Left;
            this.gifBox_loading.Image = ((System.Drawing.Image)(resources.GetObject("gifBox_loading.Image")));
            this.gifBox_loading.Location = new System.Drawing.Point(0, 0);
            this.gifBox_loading.Name = "gifBox_loading";
            this.gifBox_loading.Size = new System.Drawing.Size(18, 18);
            this.gifBox_loading.TabIndex = 0;
            this.gifBox_loading.Text = "gifBox1";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.BackColor = System.Drawing.Color.White;
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.p_loading, 1, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 18F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(396, 283);
            this.tableLayoutPanel1.TabIndex = 6;
            // 
            // LoadingControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "LoadingControl";
            this.Size = new System.Drawing.Size(396, 283);
            this.p_loading.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.Panel p_loading;
        private CCWin.SkinControl.SkinLabel label;
        private CCWin.SkinControl.GifBox gifBox_loading;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
    }
}
