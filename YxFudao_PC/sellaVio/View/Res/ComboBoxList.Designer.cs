namespace sellaVio.View.Res
{
    partial class ComboBoxList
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
            this.panel_cb = new sellaVio.View.CommonContrls.PanelEx();
            this.lbl_SeletedItemName = new System.Windows.Forms.Label();
            this.pic_arrow = new System.Windows.Forms.PictureBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel_cb.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic_arrow)).BeginInit();
            this.SuspendLayout();
            // 
            // panel_cb
            // 
            this.panel_cb.BorderColor = System.Drawing.Color.FromArgb(231, 231, 231);
            this.panel_cb.BorderNoneColor = System.Drawing.Color.FromArgb(231, 231, 231);
            this.panel_cb.BorderSideVisual = 15;
            this.panel_cb.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel_cb.BorderWidth = 1;
            this.panel_cb.Controls.Add(this.panel1);
            this.panel_cb.Controls.Add(this.lbl_SeletedItemName);
            this.panel_cb.Controls.Add(this.pic_arrow);
            this.panel_cb.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_cb.IsRedrawBorder = true;
            this.panel_cb.Location = new System.Drawing.Point(0, 0);
            this.panel_cb.Name = "panel_cb";
            this.panel_cb.Size = new System.Drawing.Size(124, 36);
            this.panel_cb.TabIndex = 4;
            // 
            // lbl_SeletedItemName
            // 
            this.lbl_SeletedItemName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbl_SeletedItemName.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lbl_SeletedItemName.Font = new System.Drawing.Font("宋体", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_SeletedItemName.ForeColor = System.Drawing.Color.FromArgb(110, 115, 121);
            this.lbl_SeletedItemName.Location = new System.Drawing.Point(10, 0);
            this.lbl_SeletedItemName.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.lbl_SeletedItemName.Name = "lbl_SeletedItemName";
            this.lbl_SeletedItemName.Size = new System.Drawing.Size(88, 34);
            this.lbl_SeletedItemName.TabIndex = 2;
            this.lbl_SeletedItemName.Text = "请选择年级";
            this.lbl_SeletedItemName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbl_SeletedItemName.Click += new System.EventHandler(this.pic_arrow_Click);
            // 
            // pic_arrow
            // 
            this.pic_arrow.Dock = System.Windows.Forms.DockStyle.Right;
            this.pic_arrow.Image = sellaVio.Properties.Resources.向下;
            this.pic_arrow.Location = new System.Drawing.Point(99, 0);
            this.pic_arrow.Name = "pic_arrow";
            this.pic_arrow.Size = new System.Drawing.Size(23, 34);
            this.pic_arrow.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pic_arrow.TabIndex = 1;
            this.pic_arrow.TabStop = false;
            this.pic_arrow.Click += new System.EventHandler(this.pic_arrow_Click);
            this.pic_arrow.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pic_arrow_MouseDown);
            this.pic_arrow.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pic_arrow_MouseUp);
            // 
            // panel1
            // 
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(10, 36);
            this.panel1.TabIndex = 3;
            // 
            // ComboBoxList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel_cb);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "ComboBoxList";
            this.Size = new System.Drawing.Size(124, 36);
            this.Load += new System.EventHandler(this.loadListItem_load);
            this.panel_cb.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pic_arrow)).EndInit();
            this.ResumeLayout(false);
        }

        private sellaVio.View.CommonContrls.PanelEx panel_cb;
        private System.Windows.Forms.Label lbl_SeletedItemName;
        private System.Windows.Forms.PictureBox pic_arrow;
        private System.Windows.Forms.Panel panel1;
    }
}
