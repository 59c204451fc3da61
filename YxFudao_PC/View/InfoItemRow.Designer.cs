namespace YxFudao_PC.View
{
    partial class InfoItemRow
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
            this.tableLayoutPanel_InfoRow = new System.Windows.Forms.TableLayoutPanel();
            this.p_search = new YxFudao_PC.Component.PanelEx();
            this.panel1 = new System.Windows.Forms.Panel();
            this.sTxtbox_Title = new CCWin.SkinControl.SkinWaterTextBox();
            this.btn_delete = new System.Windows.Forms.Button();
            this.comboList_Grade = new ComboBoxList();
            this.comboList_Subject = new ComboBoxList();
            this.skinLine1 = new CCWin.SkinControl.SkinLine();
            this.tableLayoutPanel_InfoRow.SuspendLayout();
            this.p_search.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel_InfoRow
            // 
            this.tableLayoutPanel_InfoRow.ColumnCount = 5;
            this.tableLayoutPanel_InfoRow.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 0F));
            this.tableLayoutPanel_InfoRow.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 333F));
            this.tableLayoutPanel_InfoRow.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 124F));
            this.tableLayoutPanel_InfoRow.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 124F));
            this.tableLayoutPanel_InfoRow.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 71F));
            this.tableLayoutPanel_InfoRow.Controls.Add(this.p_search, 1, 0);
            this.tableLayoutPanel_InfoRow.Controls.Add(this.btn_delete, 4, 0);
            this.tableLayoutPanel_InfoRow.Controls.Add(this.comboList_Grade, 2, 0);
            this.tableLayoutPanel_InfoRow.Controls.Add(this.comboList_Subject, 3, 0);
            this.tableLayoutPanel_InfoRow.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel_InfoRow.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel_InfoRow.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel_InfoRow.Name = "tableLayoutPanel_InfoRow";
            this.tableLayoutPanel_InfoRow.RowCount = 1;
            this.tableLayoutPanel_InfoRow.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel_InfoRow.Size = new System.Drawing.Size(652, 38);
            this.tableLayoutPanel_InfoRow.TabIndex = 8;
            // 
            // p_search
            // 
            this.p_search.BackColor = System.Drawing.Color.Transparent;
            this.p_search.BorderColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.p_search.BorderNoneColor = System.Drawing.Color.Black;
            this.p_search.BorderSideVisual = 15;
            this.p_search.BorderWidth = 0;
            this.p_search.Controls.Add(this.panel1);
            this.p_search.Controls.Add(this.sTxtbox_Title);
            this.p_search.IsRedrawBorder = false;
            this.p_search.Location = new System.Drawing.Point(0, 0);
            this.p_search.Margin = new System.Windows.Forms.Padding(0);
            this.p_search.Name = "p_search";
            this.p_search.Size = new System.Drawing.Size(333, 38);
            this.p_search.TabIndex = 49;
            // 
            // panel1
            // 
            this.panel1.Location = new System.Drawing.Point(0, 2);
            this.panel1.Margin = new System.Windows.Forms.Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(10, 33);
            this.panel1.TabIndex = 21;
            // 
            // sTxtbox_Title
            // 
            this.sTxtbox_Title.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.sTxtbox_Title.BackColor = System.Drawing.Color.White;
            this.sTxtbox_Title.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.sTxtbox_Title.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.sTxtbox_Title.Location = new System.Drawing.Point(10, 9);
            this.sTxtbox_Title.Margin = new System.Windows.Forms.Padding(0);
            this.sTxtbox_Title.Name = "sTxtbox_Title";
            this.sTxtbox_Title.Size = new System.Drawing.Size(317, 19);
            this.sTxtbox_Title.TabIndex = 20;
            this.sTxtbox_Title.WaterColor = System.Drawing.Color.FromArgb(191, 191, 191);
            this.sTxtbox_Title.WaterText = "文件名";
            this.sTxtbox_Title.TextChanged += new System.EventHandler(this.sTxtbox_Title_TextChanged);
            // 
            // btn_delete
            // 
            this.btn_delete.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.btn_delete.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(238, 238, 238);
            this.btn_delete.FlatAppearance.BorderSize = 0;
            this.btn_delete.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_delete.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_delete.ForeColor = System.Drawing.Color.FromArgb(244, 102, 75);
            this.btn_delete.Location = new System.Drawing.Point(581, 0);
            this.btn_delete.Margin = new System.Windows.Forms.Padding(0);
            this.btn_delete.Name = "btn_delete";
            this.btn_delete.Size = new System.Drawing.Size(71, 38);
            this.btn_delete.TabIndex = 6;
            this.btn_delete.Text = "删除";
            this.btn_delete.UseVisualStyleBackColor = true;
            this.btn_delete.Click += new System.EventHandler(this.btn_delete_Click);
            // 
            // comboList_Grade
            // 
            this.comboList_Grade.BackColor = System.Drawing.Color.Transparent;
            this.comboList_Grade.BorderColor = System.Drawing.Color.White;
            this.comboList_Grade.BorderNoneColor = System.Drawing.Color.White;
            this.comboList_Grade.BorderSideVisual = 0;
            this.comboList_Grade.BorderWidth = 0;
            this.comboList_Grade.Dock = System.Windows.Forms.DockStyle.Fill;
            this.comboList_Grade.IsRedrawBorder = true;
            this.comboList_Grade.Location = new System.Drawing.Point(333, 0);
            this.comboList_Grade.Margin = new System.Windows.Forms.Padding(0);
            this.comboList_Grade.Name = "comboList_Grade";
            this.comboList_Grade.Size = new System.Drawing.Size(124, 38);
            this.comboList_Grade.TabIndex = 5;
            this.comboList_Grade.Click += new System.EventHandler(this.comboList_Grade_Click);
            // 
            // comboList_Subject
            // 
            this.comboList_Subject.BackColor = System.Drawing.Color.Transparent;
            this.comboList_Subject.BorderColor = System.Drawing.Color.White;
            this.comboList_Subject.BorderNoneColor = System.Drawing.Color.White;
            this.comboList_Subject.BorderSideVisual = 0;
            this.comboList_Subject.BorderWidth = 0;
            this.comboList_Subject.Dock = System.Windows.Forms.DockStyle.Fill;
            this.comboList_Subject.IsRedrawBorder = true;
            this.comboList_Subject.Location = new System.Drawing.Point(457, 0);
            this.comboList_Subject.Margin = new System.Windows.Forms.Padding(0);
            this.comboList_Subject.Name = "comboList_Subject";
            this.comboList_Subject.Size = new System.Drawing.Size(124, 38);
            this.comboList_Subject.TabIndex = 4;
            this.comboList_Subject.Click += new System.EventHandler(this.comboList_Subject_Click);
            // 
            // skinLine1
            // 
            this.skinLine1.BackColor = System.Drawing.Color.Transparent;
            this.skinLine1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.skinLine1.LineColor = System.Drawing.Color.FromArgb(238, 238, 238);
            this.skinLine1.LineHeight = 1;
            this.skinLine1.Location = new System.Drawing.Point(0, 38);
            this.skinLine1.Margin = new System.Windows.Forms.Padding(0);
            this.skinLine1.Name = "skinLine1";
            this.skinLine1.Size = new System.Drawing.Size(652, 2);
            this.skinLine1.TabIndex = 2;
            // 
            // InfoItemRow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.tableLayoutPanel_InfoRow);
            this.Controls.Add(this.skinLine1);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "InfoItemRow";
            this.Size = new System.Drawing.Size(652, 40);
            this.Load += new System.EventHandler(this.InfoItemRow_Load);
            this.MouseEnter += new System.EventHandler(this.InfoItemRow_MouseEnter);
            this.MouseLeave += new System.EventHandler(this.InfoItemRow_MouseLeave);
            this.tableLayoutPanel_InfoRow.ResumeLayout(false);
            this.p_search.ResumeLayout(false);
            this.p_search.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_InfoRow;
        private ComboBoxList comboList_Grade;
        private ComboBoxList comboList_Subject;
        private System.Windows.Forms.Button btn_delete;
        private CCWin.SkinControl.SkinLine skinLine1;
        private YxFudao_PC.Component.PanelEx p_search;
        public CCWin.SkinControl.SkinWaterTextBox sTxtbox_Title;
        private System.Windows.Forms.Panel panel1;
    }
}
