namespace YxFudao_PC.View
{
    partial class UserClassItemControl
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panel_Head = new System.Windows.Forms.Panel();
            this.pic_Head = new YxFudao_PC.Component.EllipsePicBox();
            this.Panel_Info = new System.Windows.Forms.Panel();
            this.skinLine1 = new CCWin.SkinControl.SkinLine();
            this.btnEnterClassRoom = new CCWin.SkinControl.SkinButton();
            this.btn_SendMsg = new CCWin.SkinControl.SkinButton();
            this.panel_normal = new System.Windows.Forms.Panel();
            this.Btn_ConnectTeacher = new CCWin.SkinControl.SkinButton();
            this.panel_edit = new System.Windows.Forms.Panel();
            this.Btn_cancelClass = new CCWin.SkinControl.SkinButton();
            this.panel_Head.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic_Head)).BeginInit();
            this.panel_normal.SuspendLayout();
            this.panel_edit.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel_Head
            // 
            this.panel_Head.Controls.Add(this.pic_Head);
            this.panel_Head.Location = new System.Drawing.Point(28, 10);
            this.panel_Head.Margin = new System.Windows.Forms.Padding(0);
            this.panel_Head.Name = "panel_Head";
            this.panel_Head.Size = new System.Drawing.Size(70, 70);
            this.panel_Head.TabIndex = 2;
            // 
            // pic_Head
            // 
            this.pic_Head.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pic_Head.ErrorImage = global::YxFudao_PC.Properties.Resources.headdefault;
            this.pic_Head.Image = global::YxFudao_PC.Properties.Resources.headdefault;
            this.pic_Head.Location = new System.Drawing.Point(0, 0);
            this.pic_Head.Margin = new System.Windows.Forms.Padding(0);
            this.pic_Head.Name = "pic_Head";
            this.pic_Head.ShowText = "";
            this.pic_Head.Size = new System.Drawing.Size(70, 70);
            this.pic_Head.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pic_Head.TabIndex = 0;
            this.pic_Head.TabStop = false;
            this.pic_Head.TextFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            // 
            // Panel_Info
            // 
            this.Panel_Info.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Panel_Info.Location = new System.Drawing.Point(102, 23);
            this.Panel_Info.Name = "Panel_Info";
            this.Panel_Info.Size = new System.Drawing.Size(278, 56);
            this.Panel_Info.TabIndex = 3;
            this.Panel_Info.Paint += new System.Windows.Forms.PaintEventHandler(this.Panel_Info_Paint);
            // 
            // skinLine1
            // 
            this.skinLine1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.skinLine1.BackColor = System.Drawing.Color.Transparent;
            this.skinLine1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.skinLine1.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.skinLine1.LineHeight = 1;
            this.skinLine1.Location = new System.Drawing.Point(102, 87);
            this.skinLine1.Name = "skinLine1";
            this.skinLine1.Size = new System.Drawing.Size(489, 2);
            this.skinLine1.TabIndex = 4;
            this.skinLine1.Text = "skinLine1";
            // 
            // btn_SendMsg
            // 
            this.btn_SendMsg.BackColor = System.Drawing.Color.Transparent;
            this.btn_SendMsg.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(239)))), ((int)(((byte)(254)))));
            this.btn_SendMsg.BorderColor = System.Drawing.Color.White;
            this.btn_SendMsg.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btn_SendMsg.DownBack = null;
            this.btn_SendMsg.DownBaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(239)))), ((int)(((byte)(254)))));
            this.btn_SendMsg.FadeGlow = false;
            this.btn_SendMsg.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(162)))), ((int)(((byte)(231)))));
            this.btn_SendMsg.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btn_SendMsg.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(174)))), ((int)(((byte)(248)))));
            this.btn_SendMsg.GlowColor = System.Drawing.Color.Transparent;
            this.btn_SendMsg.InnerBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(239)))), ((int)(((byte)(254)))));
            this.btn_SendMsg.IsDrawGlass = false;
            this.btn_SendMsg.Location = new System.Drawing.Point(12, 12);
            this.btn_SendMsg.Margin = new System.Windows.Forms.Padding(2);
            this.btn_SendMsg.MouseBack = null;
            this.btn_SendMsg.MouseBaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(239)))), ((int)(((byte)(254)))));
            this.btn_SendMsg.Name = "btn_SendMsg";
            this.btn_SendMsg.NormlBack = null;
            this.btn_SendMsg.Radius = 32;
            this.btn_SendMsg.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.btn_SendMsg.Size = new System.Drawing.Size(80, 32);
            this.btn_SendMsg.TabIndex = 54;
            this.btn_SendMsg.Text = "发消息";
            this.btn_SendMsg.UseVisualStyleBackColor = false;
            this.btn_SendMsg.Click += new System.EventHandler(this.btn_SendMsg_Click);
            // 
            // panel_normal
            // 
            this.panel_normal.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel_normal.Controls.Add(this.btn_SendMsg);
            this.panel_normal.Controls.Add(this.Btn_ConnectTeacher);
            this.panel_normal.Location = new System.Drawing.Point(386, 18);
            this.panel_normal.Name = "panel_normal";
            this.panel_normal.Size = new System.Drawing.Size(192, 54);
            this.panel_normal.TabIndex = 2;
            // 
            // Btn_ConnectTeacher
            // 
            this.Btn_ConnectTeacher.BackColor = System.Drawing.Color.Transparent;
            this.Btn_ConnectTeacher.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(174)))), ((int)(((byte)(248)))));
            this.Btn_ConnectTeacher.BorderColor = System.Drawing.Color.White;
            this.Btn_ConnectTeacher.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.Btn_ConnectTeacher.DownBack = null;
            this.Btn_ConnectTeacher.DownBaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(174)))), ((int)(((byte)(248)))));
            this.Btn_ConnectTeacher.FadeGlow = false;
            this.Btn_ConnectTeacher.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(162)))), ((int)(((byte)(231)))));
            this.Btn_ConnectTeacher.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Btn_ConnectTeacher.ForeColor = System.Drawing.Color.White;
            this.Btn_ConnectTeacher.GlowColor = System.Drawing.Color.Transparent;
            this.Btn_ConnectTeacher.InnerBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(174)))), ((int)(((byte)(248)))));
            this.Btn_ConnectTeacher.IsDrawGlass = false;
            this.Btn_ConnectTeacher.Location = new System.Drawing.Point(110, 12);
            this.Btn_ConnectTeacher.Margin = new System.Windows.Forms.Padding(2);
            this.Btn_ConnectTeacher.MouseBack = null;
            this.Btn_ConnectTeacher.MouseBaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(174)))), ((int)(((byte)(248)))));
            this.Btn_ConnectTeacher.Name = "Btn_ConnectTeacher";
            this.Btn_ConnectTeacher.NormlBack = null;
            this.Btn_ConnectTeacher.Radius = 32;
            this.Btn_ConnectTeacher.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.Btn_ConnectTeacher.Size = new System.Drawing.Size(80, 32);
            this.Btn_ConnectTeacher.TabIndex = 53;
            this.Btn_ConnectTeacher.Text = "去上课";
            this.Btn_ConnectTeacher.UseVisualStyleBackColor = false;
            this.Btn_ConnectTeacher.Click += new System.EventHandler(this.Btn_ConnectTeacher_Click);
            // 
            // panel_edit
            // 
            this.panel_edit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel_edit.Controls.Add(this.Btn_cancelClass);
            this.panel_edit.Location = new System.Drawing.Point(386, 18);
            this.panel_edit.Name = "panel_edit";
            this.panel_edit.Size = new System.Drawing.Size(192, 54);
            this.panel_edit.TabIndex = 55;
            // 
            // Btn_cancelClass
            // 
            this.Btn_cancelClass.BackColor = System.Drawing.Color.Transparent;
            this.Btn_cancelClass.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(102)))), ((int)(((byte)(75)))));
            this.Btn_cancelClass.BorderColor = System.Drawing.Color.White;
            this.Btn_cancelClass.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.Btn_cancelClass.DownBack = null;
            this.Btn_cancelClass.DownBaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(102)))), ((int)(((byte)(75)))));
            this.Btn_cancelClass.FadeGlow = false;
            this.Btn_cancelClass.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(162)))), ((int)(((byte)(231)))));
            this.Btn_cancelClass.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Btn_cancelClass.ForeColor = System.Drawing.Color.White;
            this.Btn_cancelClass.GlowColor = System.Drawing.Color.Transparent;
            this.Btn_cancelClass.InnerBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(102)))), ((int)(((byte)(75)))));
            this.Btn_cancelClass.IsDrawGlass = false;
            this.Btn_cancelClass.Location = new System.Drawing.Point(110, 12);
            this.Btn_cancelClass.Margin = new System.Windows.Forms.Padding(2);
            this.Btn_cancelClass.MouseBack = null;
            this.Btn_cancelClass.MouseBaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(102)))), ((int)(((byte)(75)))));
            this.Btn_cancelClass.Name = "Btn_cancelClass";
            this.Btn_cancelClass.NormlBack = null;
            this.Btn_cancelClass.Radius = 32;
            this.Btn_cancelClass.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.Btn_cancelClass.Size = new System.Drawing.Size(80, 32);
            this.Btn_cancelClass.TabIndex = 53;
            this.Btn_cancelClass.Text = "请假";
            this.Btn_cancelClass.UseVisualStyleBackColor = false;
            this.Btn_cancelClass.Click += new System.EventHandler(this.Btn_cancelClass_Click);
            // 
            // UserClassItemControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.skinLine1);
            this.Controls.Add(this.panel_edit);
            this.Controls.Add(this.panel_normal);
            this.Controls.Add(this.Panel_Info);
            this.Controls.Add(this.panel_Head);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "UserClassItemControl";
            this.Size = new System.Drawing.Size(590, 90);
            this.Load += new System.EventHandler(this.UserClassItemControl_Load);
            this.ParentChanged += new System.EventHandler(this.UserClassItemControl_ParentChanged);
            this.panel_Head.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pic_Head)).EndInit();
            this.panel_normal.ResumeLayout(false);
            this.panel_edit.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private YxFudao_PC.Component.EllipsePicBox pic_Head;
        private System.Windows.Forms.Panel panel_Head;
        private System.Windows.Forms.Panel Panel_Info;
        private CCWin.SkinControl.SkinLine skinLine1;
        private System.Windows.Forms.Panel panel_normal;
        private CCWin.SkinControl.SkinButton btn_SendMsg;
        private CCWin.SkinControl.SkinButton Btn_ConnectTeacher;
        private System.Windows.Forms.Panel panel_edit;
        private CCWin.SkinControl.SkinButton Btn_cancelClass;
        private CCWin.SkinControl.SkinButton btnEnterClassRoom;
    }
}
