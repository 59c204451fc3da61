namespace YxFudao_PC.ComponentV2.NewForm
{
    partial class StudentLeftMune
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

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.lbl_UserName = new System.Windows.Forms.Label();
            this.hi_UserHeadImage = new YxFudao_PC.ComponentV2.Common.HeadImage();
            this.lm_StudentLeftMune = new YxFudao_PC.ComponentV2.NewForm.LeftMune();
            this.lmi_Help = new YxFudao_PC.ComponentV2.NewForm.LeftMuneItem();
            this.lmi_More = new YxFudao_PC.ComponentV2.NewForm.LeftMuneItem();
            this.SuspendLayout();
            // 
            // lbl_UserName
            // 
            this.lbl_UserName.BackColor = System.Drawing.Color.Transparent;
            this.lbl_UserName.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.lbl_UserName.ForeColor = System.Drawing.Color.White;
            this.lbl_UserName.Location = new System.Drawing.Point(0, 114);
            this.lbl_UserName.Name = "lbl_UserName";
            this.lbl_UserName.Size = new System.Drawing.Size(123, 20);
            this.lbl_UserName.TabIndex = 0;
            this.lbl_UserName.Text = "用户名称";
            this.lbl_UserName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // hi_UserHeadImage
            // 
            this.hi_UserHeadImage.BackColor = System.Drawing.Color.Transparent;
            this.hi_UserHeadImage.HeadImageIcon = global::YxFudao_PC.Properties.Resources.我的课表选中;
            this.hi_UserHeadImage.ImageSize = new System.Drawing.Size(62, 62);
            this.hi_UserHeadImage.Location = new System.Drawing.Point(30, 44);
            this.hi_UserHeadImage.Margin = new System.Windows.Forms.Padding(4);
            this.hi_UserHeadImage.MinimumSize = new System.Drawing.Size(62, 62);
            this.hi_UserHeadImage.Name = "hi_UserHeadImage";
            this.hi_UserHeadImage.OnlineDotImage = global::YxFudao_PC.Properties.Resources.icon_teacherState_zaixian;
            this.hi_UserHeadImage.ShowOnlineDot = false;
            this.hi_UserHeadImage.Size = new System.Drawing.Size(62, 62);
            this.hi_UserHeadImage.TabIndex = 12;
            // 
            // lm_StudentLeftMune
            // 
            this.lm_StudentLeftMune.BackColor = System.Drawing.Color.Transparent;
            this.lm_StudentLeftMune.DefaultColor = System.Drawing.Color.Transparent;
            this.lm_StudentLeftMune.LeftMenuItemSize = new System.Drawing.Size(123, 66);
            this.lm_StudentLeftMune.Location = new System.Drawing.Point(0, 166);
            this.lm_StudentLeftMune.Margin = new System.Windows.Forms.Padding(2);
            this.lm_StudentLeftMune.MinimumSize = new System.Drawing.Size(123, 198);
            this.lm_StudentLeftMune.Name = "lm_StudentLeftMune";
            this.lm_StudentLeftMune.SelectedColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(54)))), ((int)(((byte)(20)))));
            this.lm_StudentLeftMune.SelectIndex = -1;
            this.lm_StudentLeftMune.Size = new System.Drawing.Size(123, 330);
            this.lm_StudentLeftMune.TabIndex = 11;
            // 
            // lmi_Help
            // 
            this.lmi_Help.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lmi_Help.BackColor = System.Drawing.Color.Transparent;
            this.lmi_Help.DefaultColor = System.Drawing.Color.Transparent;
            this.lmi_Help.DisabledImage = global::YxFudao_PC.Properties.Resources.list_icon_help;
            this.lmi_Help.ImageRectangle = new System.Drawing.Rectangle(20, 26, 16, 16);
            this.lmi_Help.Location = new System.Drawing.Point(0, 568);
            this.lmi_Help.Margin = new System.Windows.Forms.Padding(0);
            this.lmi_Help.Name = "lmi_Help";
            this.lmi_Help.Selected = false;
            this.lmi_Help.SelectedColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(54)))), ((int)(((byte)(20)))));
            this.lmi_Help.SelectedImage = global::YxFudao_PC.Properties.Resources.list_icon_help2;
            this.lmi_Help.Size = new System.Drawing.Size(123, 66);
            this.lmi_Help.TabIndex = 13;
            this.lmi_Help.TextAlignMiddleCenter = true;
            this.lmi_Help.TextDisabledColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.lmi_Help.TextFont = new System.Drawing.Font("微软雅黑", 12F);
            this.lmi_Help.TextLocation = new System.Drawing.Point(50, 23);
            this.lmi_Help.TextSelectedColor = System.Drawing.Color.White;
            this.lmi_Help.TextString = "帮助";
            this.lmi_Help.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lmi_Help_MouseClick);
            // 
            // lmi_More
            // 
            this.lmi_More.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lmi_More.BackColor = System.Drawing.Color.Transparent;
            this.lmi_More.DefaultColor = System.Drawing.Color.Transparent;
            this.lmi_More.DisabledImage = global::YxFudao_PC.Properties.Resources.list_icon_gengduo;
            this.lmi_More.ImageRectangle = new System.Drawing.Rectangle(20, 26, 16, 16);
            this.lmi_More.Location = new System.Drawing.Point(0, 634);
            this.lmi_More.Margin = new System.Windows.Forms.Padding(0);
            this.lmi_More.Name = "lmi_More";
            this.lmi_More.Selected = false;
            this.lmi_More.SelectedColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(54)))), ((int)(((byte)(20)))));
            this.lmi_More.SelectedImage = global::YxFudao_PC.Properties.Resources.list_icon_gengduo2;
            this.lmi_More.Size = new System.Drawing.Size(123, 66);
            this.lmi_More.TabIndex = 13;
            this.lmi_More.TextAlignMiddleCenter = true;
            this.lmi_More.TextDisabledColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.lmi_More.TextFont = new System.Drawing.Font("微软雅黑", 12F);
            this.lmi_More.TextLocation = new System.Drawing.Point(50, 23);
            this.lmi_More.TextSelectedColor = System.Drawing.Color.White;
            this.lmi_More.TextString = "更多";
            this.lmi_More.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lmi_More_MouseClick);
            // 
            // StudentLeftMune
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(77)))), ((int)(((byte)(43)))));
            this.Controls.Add(this.hi_UserHeadImage);
            this.Controls.Add(this.lbl_UserName);
            this.Controls.Add(this.lm_StudentLeftMune);
            this.Controls.Add(this.lmi_Help);
            this.Controls.Add(this.lmi_More);
            this.Name = "StudentLeftMune";
            this.Size = new System.Drawing.Size(123, 730);
            this.Load += new System.EventHandler(this.StudentLeftMune_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lbl_UserName;
        private YxFudao_PC.ComponentV2.Common.HeadImage hi_UserHeadImage;
        private LeftMune lm_StudentLeftMune;
        private LeftMuneItem lmi_More;
        private LeftMuneItem lmi_Help;
       
    }
}
