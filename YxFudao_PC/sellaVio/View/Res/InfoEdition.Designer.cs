using YxFudao_PC.View;
namespace sellaVio.View.Res
{
    partial class InfoEdition
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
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
            this.components = new System.ComponentModel.Container();
            this.p_topBar = new System.Windows.Forms.Panel();
            this.bt_close = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.btn_submit = new CCWin.SkinControl.SkinButton();
            this.p_search = new YxFudao_PC.Component.PanelEx();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.comboBoxList_subject = new ComboBoxList();
            this.comboBoxList_grade = new ComboBoxList();
            this.sTxtbox_Title = new CCWin.SkinControl.SkinWaterTextBox();
            this.p_topBar.SuspendLayout();
            this.p_search.SuspendLayout();
            this.SuspendLayout();
            // 
            // p_topBar
            // 
            this.p_topBar.BackColor = System.Drawing.Color.FromArgb(29, 174, 248);
            this.p_topBar.Controls.Add(this.bt_close);
            this.p_topBar.Controls.Add(this.label4);
            this.p_topBar.Location = new System.Drawing.Point(0, -1);
            this.p_topBar.Name = "p_topBar";
            this.p_topBar.Size = new System.Drawing.Size(600, 40);
            this.p_topBar.TabIndex = 37;
            this.p_topBar.MouseDown += new System.Windows.Forms.MouseEventHandler(this.p_topBar_MouseDown);
            // 
            // bt_close
            // 
            this.bt_close.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bt_close.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(174)))), ((int)(((byte)(248)))));
            this.bt_close.BackgroundImage = global::YxFudao_PC.Properties.Resources.关闭按钮;
            this.bt_close.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.bt_close.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bt_close.FlatAppearance.BorderSize = 0;
            this.bt_close.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(162)))), ((int)(((byte)(231)))));
            this.bt_close.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_close.Location = new System.Drawing.Point(556, 6);
            this.bt_close.Name = "bt_close";
            this.bt_close.Size = new System.Drawing.Size(30, 30);
            this.bt_close.TabIndex = 39;
            this.bt_close.TabStop = false;
            this.bt_close.UseVisualStyleBackColor = false;
            this.bt_close.Click += new System.EventHandler(this.bt_close_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(174)))), ((int)(((byte)(248)))));
            this.label4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.label4.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label4.ForeColor = System.Drawing.Color.White;
            this.label4.Location = new System.Drawing.Point(21, 9);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(65, 20);
            this.label4.TabIndex = 35;
            this.label4.Text = "信息编辑";
            // 
            // btn_submit
            // 
            this.btn_submit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btn_submit.BackColor = System.Drawing.Color.Transparent;
            this.btn_submit.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(174)))), ((int)(((byte)(248)))));
            this.btn_submit.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(174)))), ((int)(((byte)(248)))));
            this.btn_submit.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btn_submit.DownBack = null;
            this.btn_submit.FadeGlow = false;
            this.btn_submit.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_submit.ForeColor = System.Drawing.Color.White;
            this.btn_submit.GlowColor = System.Drawing.Color.Transparent;
            this.btn_submit.InnerBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(174)))), ((int)(((byte)(248)))));
            this.btn_submit.IsDrawGlass = false;
            this.btn_submit.Location = new System.Drawing.Point(492, 251);
            this.btn_submit.MouseBack = null;
            this.btn_submit.Name = "btn_submit";
            this.btn_submit.NormlBack = null;
            this.btn_submit.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.btn_submit.Size = new System.Drawing.Size(84, 32);
            this.btn_submit.TabIndex = 7;
            this.btn_submit.Text = "提交";
            this.btn_submit.UseVisualStyleBackColor = false;
            this.btn_submit.Click += new System.EventHandler(this.btn_submit_Click);
            // 
            // p_search
            // 
            this.p_search.BackColor = System.Drawing.Color.Transparent;
            this.p_search.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.p_search.BorderNoneColor = System.Drawing.Color.Black;
            this.p_search.BorderSideVisual = 0x0F;
            this.p_search.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.p_search.BorderWidth = 1;
            this.p_search.Controls.Add(this.sTxtbox_Title);
            this.p_search.Controls.Add(this.panel1);
            this.p_search.Location = new System.Drawing.Point(93, 68);
            this.p_search.Margin = new System.Windows.Forms.Padding(0);
            this.p_search.Name = "p_search";
            this.p_search.Size = new System.Drawing.Size(350, 36);
            this.p_search.TabIndex = 48;
            // 
            // panel1
            // 
            this.panel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(12, 34);
            this.panel1.TabIndex = 21;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(45, 199);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(41, 12);
            this.label3.TabIndex = 3;
            this.label3.Text = "科目：";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(45, 140);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(41, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = "年级：";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(45, 78);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "标题：";
            // 
            // comboBoxList_subject
            // 
            this.comboBoxList_subject.Location = new System.Drawing.Point(92, 196);
            this.comboBoxList_subject.Name = "comboBoxList_subject";
            this.comboBoxList_subject.Size = new System.Drawing.Size(180, 36);
            this.comboBoxList_subject.TabIndex = 42;
            // 
            // comboBoxList_grade
            // 
            this.comboBoxList_grade.Location = new System.Drawing.Point(93, 130);
            this.comboBoxList_grade.Name = "comboBoxList_grade";
            this.comboBoxList_grade.Size = new System.Drawing.Size(180, 36);
            this.comboBoxList_grade.TabIndex = 41;
            // 
            // sTxtbox_Title
            // 
            this.sTxtbox_Title.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.sTxtbox_Title.BackColor = System.Drawing.Color.White;
            this.sTxtbox_Title.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.sTxtbox_Title.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.sTxtbox_Title.Location = new System.Drawing.Point(12, 7);
            this.sTxtbox_Title.Margin = new System.Windows.Forms.Padding(0);
            this.sTxtbox_Title.Name = "sTxtbox_Title";
            this.sTxtbox_Title.Size = new System.Drawing.Size(336, 19);
            this.sTxtbox_Title.TabIndex = 20;
            this.sTxtbox_Title.WaterColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(191)))), ((int)(((byte)(191)))));
            this.sTxtbox_Title.WaterText = "请输入文件标题";
            // 
            // InfoEdition
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(600, 300);
            this.Controls.Add(this.p_search);
            this.Controls.Add(this.comboBoxList_subject);
            this.Controls.Add(this.comboBoxList_grade);
            this.Controls.Add(this.p_topBar);
            this.Controls.Add(this.btn_submit);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.MaximumSize = new System.Drawing.Size(600, 300);
            this.MinimumSize = new System.Drawing.Size(600, 300);
            this.Name = "InfoEdition";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "";
            this.Load += new System.EventHandler(this.InfoEdition_Load);
            this.Shown += new System.EventHandler(this.InfoEdition_Shown);
            this.p_topBar.ResumeLayout(false);
            this.p_topBar.PerformLayout();
            this.p_search.ResumeLayout(false);
            this.p_search.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private CCWin.SkinControl.SkinButton btn_submit;
        private System.Windows.Forms.Panel p_topBar;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button bt_close;
        private ComboBoxList comboBoxList_grade;
        private ComboBoxList comboBoxList_subject;
        private YxFudao_PC.Component.PanelEx p_search;
        public CCWin.SkinControl.SkinWaterTextBox sTxtbox_Title;
        private System.Windows.Forms.Panel panel1;

    }
}
