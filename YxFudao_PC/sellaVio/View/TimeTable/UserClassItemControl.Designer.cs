namespace sellaVio.View.TimeTable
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

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.panel_Head = new System.Windows.Forms.Panel();
            this.pb_Status = new sellaVio.View.CommonContrls.EllipsePicBox();
            this.pic_Head = new sellaVio.View.CommonContrls.EllipsePicBox();
            this.Panel_Info = new System.Windows.Forms.Panel();
            this.skinLine1 = new CCWin.SkinControl.SkinLine();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.Btn_ConnectTeacher = new System.Windows.Forms.Button();
            this.btn_SendMsg = new System.Windows.Forms.Button();
            this.panel_Head.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Status)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_Head)).BeginInit();
            this.flowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel_Head
            // 
            this.panel_Head.Controls.Add(this.pb_Status);
            this.panel_Head.Controls.Add(this.pic_Head);
            this.panel_Head.Location = new System.Drawing.Point(28, 10);
            this.panel_Head.Margin = new System.Windows.Forms.Padding(0);
            this.panel_Head.Name = "panel_Head";
            this.panel_Head.Size = new System.Drawing.Size(70, 70);
            this.panel_Head.TabIndex = 2;
            // 
            // pb_Status
            // 
            this.pb_Status.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.pb_Status.Image = global::sellaVio.Properties.Resources.Switch1Online;
            this.pb_Status.Location = new System.Drawing.Point(49, 51);
            this.pb_Status.Margin = new System.Windows.Forms.Padding(0);
            this.pb_Status.Name = "pb_Status";
            this.pb_Status.Size = new System.Drawing.Size(19, 18);
            this.pb_Status.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pb_Status.TabIndex = 1;
            this.pb_Status.TabStop = false;
            // 
            // pic_Head
            // 
            this.pic_Head.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pic_Head.Image = global::sellaVio.Properties.Resources.headdefault;
            this.pic_Head.Location = new System.Drawing.Point(0, 0);
            this.pic_Head.Margin = new System.Windows.Forms.Padding(0);
            this.pic_Head.Name = "pic_Head";
            this.pic_Head.Size = new System.Drawing.Size(70, 70);
            this.pic_Head.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pic_Head.TabIndex = 0;
            this.pic_Head.TabStop = false;
            // 
            // Panel_Info
            // 
            this.Panel_Info.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Panel_Info.Location = new System.Drawing.Point(102, 23);
            this.Panel_Info.Name = "Panel_Info";
            this.Panel_Info.Size = new System.Drawing.Size(203, 56);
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
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.flowLayoutPanel1.Controls.Add(this.Btn_ConnectTeacher);
            this.flowLayoutPanel1.Controls.Add(this.btn_SendMsg);
            this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(331, 10);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(239, 69);
            this.flowLayoutPanel1.TabIndex = 5;
            // 
            // Btn_ConnectTeacher
            // 
            this.Btn_ConnectTeacher.BackColor = System.Drawing.Color.White;
            this.Btn_ConnectTeacher.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.Btn_ConnectTeacher.FlatAppearance.BorderSize = 0;
            this.Btn_ConnectTeacher.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.Btn_ConnectTeacher.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.Btn_ConnectTeacher.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_ConnectTeacher.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.Btn_ConnectTeacher.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.Btn_ConnectTeacher.Image = global::sellaVio.Properties.Resources.connectclass;
            this.Btn_ConnectTeacher.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.Btn_ConnectTeacher.Location = new System.Drawing.Point(171, 0);
            this.Btn_ConnectTeacher.Margin = new System.Windows.Forms.Padding(30, 0, 0, 0);
            this.Btn_ConnectTeacher.Name = "Btn_ConnectTeacher";
            this.Btn_ConnectTeacher.Size = new System.Drawing.Size(68, 66);
            this.Btn_ConnectTeacher.TabIndex = 1;
            this.Btn_ConnectTeacher.TabStop = false;
            this.Btn_ConnectTeacher.Text = "1对1连线";
            this.Btn_ConnectTeacher.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.Btn_ConnectTeacher.UseVisualStyleBackColor = false;
            this.Btn_ConnectTeacher.Click += new System.EventHandler(this.Btn_ConnectTeacher_Click);
            // 
            // btn_SendMsg
            // 
            this.btn_SendMsg.BackColor = System.Drawing.Color.White;
            this.btn_SendMsg.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btn_SendMsg.FlatAppearance.BorderSize = 0;
            this.btn_SendMsg.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.btn_SendMsg.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.btn_SendMsg.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_SendMsg.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.btn_SendMsg.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.btn_SendMsg.Image = global::sellaVio.Properties.Resources.chat;
            this.btn_SendMsg.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btn_SendMsg.Location = new System.Drawing.Point(73, 0);
            this.btn_SendMsg.Margin = new System.Windows.Forms.Padding(0);
            this.btn_SendMsg.Name = "btn_SendMsg";
            this.btn_SendMsg.Size = new System.Drawing.Size(68, 66);
            this.btn_SendMsg.TabIndex = 0;
            this.btn_SendMsg.TabStop = false;
            this.btn_SendMsg.Text = "发消息";
            this.btn_SendMsg.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btn_SendMsg.UseVisualStyleBackColor = false;
            this.btn_SendMsg.Click += new System.EventHandler(this.btn_SendMsg_Click);
            // 
            // UserClassItemControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.flowLayoutPanel1);
            this.Controls.Add(this.skinLine1);
            this.Controls.Add(this.Panel_Info);
            this.Controls.Add(this.panel_Head);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "UserClassItemControl";
            this.Size = new System.Drawing.Size(590, 90);
            this.ParentChanged += new System.EventHandler(this.UserClassItemControl_ParentChanged);
            this.panel_Head.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pb_Status)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_Head)).EndInit();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private sellaVio.View.CommonContrls.EllipsePicBox pic_Head;
        private sellaVio.View.CommonContrls.EllipsePicBox pb_Status;
        private System.Windows.Forms.Panel panel_Head;
        private System.Windows.Forms.Panel Panel_Info;
        private CCWin.SkinControl.SkinLine skinLine1;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.Button btn_SendMsg;
        private System.Windows.Forms.Button Btn_ConnectTeacher;
    }
}
