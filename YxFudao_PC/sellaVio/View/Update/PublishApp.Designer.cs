namespace sellaVio.View.Update
{
    partial class PublishApp
    {
        private System.ComponentModel.IContainer components;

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
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dgv_ManangerFiles = new CCWin.SkinControl.SkinDataGridView();
            this.filename = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.folderrule = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.md5val = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.filesize = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.data = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel_Bottom = new System.Windows.Forms.Panel();
            this.btn_chooseInno = new CCWin.SkinControl.SkinButton();
            this.lbl_InnoPath = new System.Windows.Forms.Label();
            this.cb_ShowRemark = new System.Windows.Forms.CheckBox();
            this.btn_GenenralSetupexe = new CCWin.SkinControl.SkinButton();
            this.cb_ForceUpdate = new System.Windows.Forms.CheckBox();
            this.lbl_Version = new System.Windows.Forms.Label();
            this.tb_PulishDetaiInfo = new CCWin.SkinControl.SkinWaterTextBox();
            this.btn_Publish = new CCWin.SkinControl.SkinButton();
            this.flp_progress = new System.Windows.Forms.FlowLayoutPanel();
            this.pgb_progress = new System.Windows.Forms.ProgressBar();
            this.lbl_progress = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_ManangerFiles)).BeginInit();
            this.panel_Bottom.SuspendLayout();
            this.flp_progress.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgv_ManangerFiles
            // 
            this.dgv_ManangerFiles.AllowUserToAddRows = false;
            this.dgv_ManangerFiles.AllowUserToResizeColumns = false;
            this.dgv_ManangerFiles.AllowUserToResizeRows = false;
            this.dgv_ManangerFiles.AlternatingCellBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.White;
            this.dgv_ManangerFiles.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgv_ManangerFiles.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgv_ManangerFiles.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgv_ManangerFiles.ColumnFont = null;
            this.dgv_ManangerFiles.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(247, 246, 239);
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 12F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgv_ManangerFiles.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgv_ManangerFiles.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_ManangerFiles.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.filename,
            this.folderrule,
            this.md5val,
            this.filesize,
            this.data});
            this.dgv_ManangerFiles.ColumnSelectForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("宋体", 12F);
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(59, 188, 240);
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgv_ManangerFiles.DefaultCellStyle = dataGridViewCellStyle3;
            this.dgv_ManangerFiles.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgv_ManangerFiles.EnableHeadersVisualStyles = false;
            this.dgv_ManangerFiles.Font = new System.Drawing.Font("宋体", 12F);
            this.dgv_ManangerFiles.GridColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.dgv_ManangerFiles.HeadFont = new System.Drawing.Font("宋体", 12F);
            this.dgv_ManangerFiles.HeadSelectForeColor = System.Drawing.SystemColors.HighlightText;
            this.dgv_ManangerFiles.Location = new System.Drawing.Point(4, 28);
            this.dgv_ManangerFiles.Name = "dgv_ManangerFiles";
            this.dgv_ManangerFiles.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.dgv_ManangerFiles.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.dgv_ManangerFiles.RowsDefaultCellStyle = dataGridViewCellStyle4;
            this.dgv_ManangerFiles.RowTemplate.Height = 23;
            this.dgv_ManangerFiles.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgv_ManangerFiles.Size = new System.Drawing.Size(622, 199);
            this.dgv_ManangerFiles.TabIndex = 4;
            this.dgv_ManangerFiles.TitleBack = null;
            this.dgv_ManangerFiles.TitleBackColorBegin = System.Drawing.Color.White;
            this.dgv_ManangerFiles.TitleBackColorEnd = System.Drawing.Color.FromArgb(83, 196, 242);
            // 
            // filename
            // 
            this.filename.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.filename.Frozen = true;
            this.filename.HeaderText = "文件名";
            this.filename.Name = "filename";
            this.filename.ReadOnly = true;
            this.filename.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.filename.Width = 80;
            // 
            // folderrule
            // 
            this.folderrule.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.folderrule.HeaderText = "相对路径";
            this.folderrule.Name = "folderrule";
            this.folderrule.ReadOnly = true;
            this.folderrule.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // md5val
            // 
            this.md5val.HeaderText = "md5";
            this.md5val.Name = "md5val";
            this.md5val.ReadOnly = true;
            this.md5val.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // filesize
            // 
            this.filesize.HeaderText = "文件大小";
            this.filesize.Name = "filesize";
            this.filesize.ReadOnly = true;
            // 
            // data
            // 
            this.data.HeaderText = "数据";
            this.data.Name = "data";
            this.data.ReadOnly = true;
            this.data.Visible = false;
            // 
            // panel_Bottom
            // 
            this.panel_Bottom.Controls.Add(this.btn_chooseInno);
            this.panel_Bottom.Controls.Add(this.lbl_InnoPath);
            this.panel_Bottom.Controls.Add(this.cb_ShowRemark);
            this.panel_Bottom.Controls.Add(this.btn_GenenralSetupexe);
            this.panel_Bottom.Controls.Add(this.cb_ForceUpdate);
            this.panel_Bottom.Controls.Add(this.lbl_Version);
            this.panel_Bottom.Controls.Add(this.tb_PulishDetaiInfo);
            this.panel_Bottom.Controls.Add(this.btn_Publish);
            this.panel_Bottom.Controls.Add(this.flp_progress);
            this.panel_Bottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel_Bottom.Location = new System.Drawing.Point(4, 227);
            this.panel_Bottom.Name = "panel_Bottom";
            this.panel_Bottom.Size = new System.Drawing.Size(622, 170);
            this.panel_Bottom.TabIndex = 5;
            // 
            // btn_chooseInno
            // 
            this.btn_chooseInno.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_chooseInno.BackColor = System.Drawing.Color.Transparent;
            this.btn_chooseInno.BaseColor = System.Drawing.Color.White;
            this.btn_chooseInno.BorderColor = System.Drawing.Color.FromArgb(60, 195, 245);
            this.btn_chooseInno.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btn_chooseInno.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_chooseInno.DownBack = null;
            this.btn_chooseInno.DownBaseColor = System.Drawing.Color.WhiteSmoke;
            this.btn_chooseInno.FadeGlow = false;
            this.btn_chooseInno.Font = new System.Drawing.Font("宋体", 9F);
            this.btn_chooseInno.ForeColor = System.Drawing.Color.FromArgb(60, 195, 245);
            this.btn_chooseInno.GlowColor = System.Drawing.Color.DodgerBlue;
            this.btn_chooseInno.InnerBorderColor = System.Drawing.Color.Transparent;
            this.btn_chooseInno.IsDrawGlass = false;
            this.btn_chooseInno.Location = new System.Drawing.Point(577, 30);
            this.btn_chooseInno.Margin = new System.Windows.Forms.Padding(10, 10, 0, 0);
            this.btn_chooseInno.MouseBack = null;
            this.btn_chooseInno.MouseBaseColor = System.Drawing.Color.WhiteSmoke;
            this.btn_chooseInno.Name = "btn_chooseInno";
            this.btn_chooseInno.NormlBack = null;
            this.btn_chooseInno.Radius = 4;
            this.btn_chooseInno.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.btn_chooseInno.Size = new System.Drawing.Size(45, 27);
            this.btn_chooseInno.TabIndex = 1026;
            this.btn_chooseInno.TabStop = false;
            this.btn_chooseInno.Text = "ISCC";
            this.btn_chooseInno.UseVisualStyleBackColor = false;
            this.btn_chooseInno.Click += new System.EventHandler(this.btn_chooseInno_Click);
            // 
            // lbl_InnoPath
            // 
            this.lbl_InnoPath.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbl_InnoPath.Location = new System.Drawing.Point(157, 38);
            this.lbl_InnoPath.Name = "lbl_InnoPath";
            this.lbl_InnoPath.Size = new System.Drawing.Size(417, 12);
            this.lbl_InnoPath.TabIndex = 1025;
            this.lbl_InnoPath.Text = "ssss";
            // 
            // cb_ShowRemark
            // 
            this.cb_ShowRemark.AutoSize = true;
            this.cb_ShowRemark.Checked = true;
            this.cb_ShowRemark.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cb_ShowRemark.Location = new System.Drawing.Point(261, 144);
            this.cb_ShowRemark.Name = "cb_ShowRemark";
            this.cb_ShowRemark.Size = new System.Drawing.Size(96, 16);
            this.cb_ShowRemark.TabIndex = 1024;
            this.cb_ShowRemark.Text = "是否显示更新";
            this.cb_ShowRemark.UseVisualStyleBackColor = true;
            // 
            // btn_GenenralSetupexe
            // 
            this.btn_GenenralSetupexe.BackColor = System.Drawing.Color.Transparent;
            this.btn_GenenralSetupexe.BaseColor = System.Drawing.Color.White;
            this.btn_GenenralSetupexe.BorderColor = System.Drawing.Color.FromArgb(60, 195, 245);
            this.btn_GenenralSetupexe.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btn_GenenralSetupexe.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_GenenralSetupexe.DownBack = null;
            this.btn_GenenralSetupexe.DownBaseColor = System.Drawing.Color.WhiteSmoke;
            this.btn_GenenralSetupexe.FadeGlow = false;
            this.btn_GenenralSetupexe.Font = new System.Drawing.Font("宋体", 9F);
            this.btn_GenenralSetupexe.ForeColor = System.Drawing.Color.FromArgb(60, 195, 245);
            this.btn_GenenralSetupexe.GlowColor = System.Drawing.Color.DodgerBlue;
            this.btn_GenenralSetupexe.InnerBorderColor = System.Drawing.Color.Transparent;
            this.btn_GenenralSetupexe.IsDrawGlass = false;
            this.btn_GenenralSetupexe.Location = new System.Drawing.Point(10, 60);
            this.btn_GenenralSetupexe.Margin = new System.Windows.Forms.Padding(10, 10, 0, 0);
            this.btn_GenenralSetupexe.MouseBack = null;
            this.btn_GenenralSetupexe.MouseBaseColor = System.Drawing.Color.WhiteSmoke;
            this.btn_GenenralSetupexe.Name = "btn_GenenralSetupexe";
            this.btn_GenenralSetupexe.NormlBack = null;
            this.btn_GenenralSetupexe.Radius = 4;
            this.btn_GenenralSetupexe.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.btn_GenenralSetupexe.Size = new System.Drawing.Size(120, 43);
            this.btn_GenenralSetupexe.TabIndex = 1023;
            this.btn_GenenralSetupexe.TabStop = false;
            this.btn_GenenralSetupexe.Text = "生成exe跟zip";
            this.btn_GenenralSetupexe.UseVisualStyleBackColor = false;
            this.btn_GenenralSetupexe.Click += new System.EventHandler(this.btn_GenenralSetupexe_Click);
            // 
            // cb_ForceUpdate
            // 
            this.cb_ForceUpdate.AutoSize = true;
            this.cb_ForceUpdate.Location = new System.Drawing.Point(159, 144);
            this.cb_ForceUpdate.Name = "cb_ForceUpdate";
            this.cb_ForceUpdate.Size = new System.Drawing.Size(96, 16);
            this.cb_ForceUpdate.TabIndex = 1022;
            this.cb_ForceUpdate.Text = "是否强制更新";
            this.cb_ForceUpdate.UseVisualStyleBackColor = true;
            // 
            // lbl_Version
            // 
            this.lbl_Version.AutoSize = true;
            this.lbl_Version.Location = new System.Drawing.Point(47, 38);
            this.lbl_Version.Name = "lbl_Version";
            this.lbl_Version.Size = new System.Drawing.Size(47, 12);
            this.lbl_Version.TabIndex = 1021;
            this.lbl_Version.Text = "1.5.6.0";
            // 
            // tb_PulishDetaiInfo
            // 
            this.tb_PulishDetaiInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tb_PulishDetaiInfo.Location = new System.Drawing.Point(159, 60);
            this.tb_PulishDetaiInfo.Multiline = true;
            this.tb_PulishDetaiInfo.Name = "tb_PulishDetaiInfo";
            this.tb_PulishDetaiInfo.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.tb_PulishDetaiInfo.Size = new System.Drawing.Size(456, 75);
            this.tb_PulishDetaiInfo.TabIndex = 1020;
            this.tb_PulishDetaiInfo.WaterColor = System.Drawing.Color.FromArgb(127, 127, 127);
            this.tb_PulishDetaiInfo.WaterText = "";
            // 
            // btn_Publish
            // 
            this.btn_Publish.BackColor = System.Drawing.Color.Transparent;
            this.btn_Publish.BaseColor = System.Drawing.Color.White;
            this.btn_Publish.BorderColor = System.Drawing.Color.FromArgb(60, 195, 245);
            this.btn_Publish.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btn_Publish.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_Publish.DownBack = null;
            this.btn_Publish.DownBaseColor = System.Drawing.Color.WhiteSmoke;
            this.btn_Publish.FadeGlow = false;
            this.btn_Publish.Font = new System.Drawing.Font("宋体", 9F);
            this.btn_Publish.ForeColor = System.Drawing.Color.FromArgb(60, 195, 245);
            this.btn_Publish.GlowColor = System.Drawing.Color.DodgerBlue;
            this.btn_Publish.InnerBorderColor = System.Drawing.Color.Transparent;
            this.btn_Publish.IsDrawGlass = false;
            this.btn_Publish.Location = new System.Drawing.Point(10, 117);
            this.btn_Publish.Margin = new System.Windows.Forms.Padding(10, 10, 0, 0);
            this.btn_Publish.MouseBack = null;
            this.btn_Publish.MouseBaseColor = System.Drawing.Color.WhiteSmoke;
            this.btn_Publish.Name = "btn_Publish";
            this.btn_Publish.NormlBack = null;
            this.btn_Publish.Radius = 4;
            this.btn_Publish.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.btn_Publish.Size = new System.Drawing.Size(120, 43);
            this.btn_Publish.TabIndex = 1019;
            this.btn_Publish.TabStop = false;
            this.btn_Publish.Text = "发布当前版本";
            this.btn_Publish.UseVisualStyleBackColor = false;
            this.btn_Publish.Click += new System.EventHandler(this.btn_Publish_Click);
            // 
            // flp_progress
            // 
            this.flp_progress.Controls.Add(this.pgb_progress);
            this.flp_progress.Controls.Add(this.lbl_progress);
            this.flp_progress.Dock = System.Windows.Forms.DockStyle.Top;
            this.flp_progress.Location = new System.Drawing.Point(0, 0);
            this.flp_progress.Name = "flp_progress";
            this.flp_progress.Size = new System.Drawing.Size(622, 27);
            this.flp_progress.TabIndex = 4;
            this.flp_progress.Visible = false;
            // 
            // pgb_progress
            // 
            this.pgb_progress.Location = new System.Drawing.Point(10, 10);
            this.pgb_progress.Margin = new System.Windows.Forms.Padding(10, 10, 3, 3);
            this.pgb_progress.Name = "pgb_progress";
            this.pgb_progress.Size = new System.Drawing.Size(564, 12);
            this.pgb_progress.TabIndex = 2;
            // 
            // lbl_progress
            // 
            this.lbl_progress.AutoSize = true;
            this.lbl_progress.Location = new System.Drawing.Point(580, 10);
            this.lbl_progress.Margin = new System.Windows.Forms.Padding(3, 10, 3, 0);
            this.lbl_progress.Name = "lbl_progress";
            this.lbl_progress.Size = new System.Drawing.Size(23, 12);
            this.lbl_progress.TabIndex = 3;
            this.lbl_progress.Text = "0/0";
            // 
            // PublishApp
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(630, 401);
            this.Controls.Add(this.dgv_ManangerFiles);
            this.Controls.Add(this.panel_Bottom);
            this.Name = "PublishApp";
            this.Text = "版本发布";
            this.Shown += new System.EventHandler(this.PublishApp_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.dgv_ManangerFiles)).EndInit();
            this.panel_Bottom.ResumeLayout(false);
            this.panel_Bottom.PerformLayout();
            this.flp_progress.ResumeLayout(false);
            this.flp_progress.PerformLayout();
            this.ResumeLayout(false);
        }

        private CCWin.SkinControl.SkinDataGridView dgv_ManangerFiles;
        private System.Windows.Forms.DataGridViewTextBoxColumn filename;
        private System.Windows.Forms.DataGridViewTextBoxColumn folderrule;
        private System.Windows.Forms.DataGridViewTextBoxColumn md5val;
        private System.Windows.Forms.DataGridViewTextBoxColumn filesize;
        private System.Windows.Forms.DataGridViewTextBoxColumn data;
        private System.Windows.Forms.Panel panel_Bottom;
        private System.Windows.Forms.CheckBox cb_ForceUpdate;
        private System.Windows.Forms.Label lbl_Version;
        private CCWin.SkinControl.SkinWaterTextBox tb_PulishDetaiInfo;
        private CCWin.SkinControl.SkinButton btn_Publish;
        private System.Windows.Forms.FlowLayoutPanel flp_progress;
        private System.Windows.Forms.ProgressBar pgb_progress;
        private System.Windows.Forms.Label lbl_progress;
        private CCWin.SkinControl.SkinButton btn_GenenralSetupexe;
        private System.Windows.Forms.CheckBox cb_ShowRemark;
        private System.Windows.Forms.Label lbl_InnoPath;
        private CCWin.SkinControl.SkinButton btn_chooseInno;
    }
}
