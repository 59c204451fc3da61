namespace sellaVio
{
    partial class TeacherRow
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
            this.components = new System.ComponentModel.Container();
            this.lb_account = new System.Windows.Forms.Label();
            this.lb_name = new System.Windows.Forms.Label();
            this.l_subject = new System.Windows.Forms.Label();
            this.l_grade = new System.Windows.Forms.Label();
            this.tooTipShowSubject = new System.Windows.Forms.ToolTip(this.components);
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.bt_operation = new CCWin.SkinControl.SkinButton();
            this.bt_sendMsg = new CCWin.SkinControl.SkinButton();
            this.skinLine1 = new CCWin.SkinControl.SkinLine();
            this.panel_Head = new System.Windows.Forms.Panel();
            this.pb_Status = new sellaVio.View.CommonContrls.EllipsePicBox();
            this.pic_Head = new sellaVio.View.CommonContrls.EllipsePicBox();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.panel_Head.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Status)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_Head)).BeginInit();
            this.SuspendLayout();
            // 
            // lb_account
            // 
            this.lb_account.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lb_account.ForeColor = System.Drawing.Color.FromArgb(106, 106, 106);
            this.lb_account.Location = new System.Drawing.Point(193, 0);
            this.lb_account.Name = "lb_account";
            this.lb_account.Size = new System.Drawing.Size(144, 50);
            this.lb_account.TabIndex = 2;
            this.lb_account.Text = "教师账号";
            this.lb_account.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lb_account.MouseEnter += new System.EventHandler(this.lb_MouseEnter);
            this.lb_account.MouseLeave += new System.EventHandler(this.lb_MouseLeave);
            // 
            // lb_name
            // 
            this.lb_name.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lb_name.ForeColor = System.Drawing.Color.FromArgb(106, 106, 106);
            this.lb_name.Location = new System.Drawing.Point(63, 0);
            this.lb_name.Name = "lb_name";
            this.lb_name.Size = new System.Drawing.Size(124, 50);
            this.lb_name.TabIndex = 3;
            this.lb_name.Text = "刘老师";
            this.lb_name.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lb_name.MouseEnter += new System.EventHandler(this.lb_MouseEnter);
            this.lb_name.MouseLeave += new System.EventHandler(this.lb_MouseLeave);
            // 
            // l_subject
            // 
            this.l_subject.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.l_subject.ForeColor = System.Drawing.Color.FromArgb(106, 106, 106);
            this.l_subject.Location = new System.Drawing.Point(493, 0);
            this.l_subject.Name = "l_subject";
            this.l_subject.Size = new System.Drawing.Size(144, 50);
            this.l_subject.TabIndex = 6;
            this.l_subject.Text = "科目";
            this.l_subject.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.l_subject.MouseEnter += new System.EventHandler(this.lb_MouseEnter);
            this.l_subject.MouseLeave += new System.EventHandler(this.lb_MouseLeave);
            // 
            // l_grade
            // 
            this.l_grade.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.l_grade.ForeColor = System.Drawing.Color.FromArgb(106, 106, 106);
            this.l_grade.Location = new System.Drawing.Point(343, 0);
            this.l_grade.Name = "l_grade";
            this.l_grade.Size = new System.Drawing.Size(144, 50);
            this.l_grade.TabIndex = 6;
            this.l_grade.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.l_grade.MouseEnter += new System.EventHandler(this.lb_MouseEnter);
            this.l_grade.MouseLeave += new System.EventHandler(this.lb_MouseLeave);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 8;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 130F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 210F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.l_subject, 5, 0);
            this.tableLayoutPanel1.Controls.Add(this.lb_name, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.l_grade, 4, 0);
            this.tableLayoutPanel1.Controls.Add(this.lb_account, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 6, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel_Head, 1, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(880, 50);
            this.tableLayoutPanel1.TabIndex = 7;
            this.tableLayoutPanel1.Paint += new System.Windows.Forms.PaintEventHandler(tableLayoutPanel1_Paint);
            this.tableLayoutPanel1.MouseEnter += new System.EventHandler(this.lb_MouseEnter);
            this.tableLayoutPanel1.MouseLeave += new System.EventHandler(this.lb_MouseLeave);
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 3;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 110F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tableLayoutPanel2.Controls.Add(this.bt_operation, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.bt_sendMsg, 2, 1);
            this.tableLayoutPanel2.Location = new System.Drawing.Point(643, 3);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 3;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(204, 44);
            this.tableLayoutPanel2.TabIndex = 7;
            // 
            // bt_operation
            // 
            this.bt_operation.BackColor = System.Drawing.Color.Transparent;
            this.bt_operation.BaseColor = System.Drawing.Color.White;
            this.bt_operation.BorderColor = System.Drawing.Color.FromArgb(60, 195, 245);
            this.bt_operation.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.bt_operation.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bt_operation.DownBack = null;
            this.bt_operation.DownBaseColor = System.Drawing.Color.WhiteSmoke;
            this.bt_operation.FadeGlow = false;
            this.bt_operation.Font = new System.Drawing.Font("宋体", 9F);
            this.bt_operation.ForeColor = System.Drawing.Color.FromArgb(60, 195, 245);
            this.bt_operation.GlowColor = System.Drawing.Color.DodgerBlue;
            this.bt_operation.InnerBorderColor = System.Drawing.Color.Transparent;
            this.bt_operation.IsDrawGlass = false;
            this.bt_operation.Location = new System.Drawing.Point(0, 6);
            this.bt_operation.Margin = new System.Windows.Forms.Padding(0);
            this.bt_operation.MouseBack = null;
            this.bt_operation.MouseBaseColor = System.Drawing.Color.WhiteSmoke;
            this.bt_operation.Name = "bt_operation";
            this.bt_operation.NormlBack = null;
            this.bt_operation.Radius = 4;
            this.bt_operation.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.bt_operation.Size = new System.Drawing.Size(110, 32);
            this.bt_operation.TabIndex = 1005;
            this.bt_operation.TabStop = false;
            this.bt_operation.Text = "开始上课";
            this.bt_operation.UseVisualStyleBackColor = false;
            this.bt_operation.Click += new System.EventHandler(this.bt_operation_Click);
            // 
            // bt_sendMsg
            // 
            this.bt_sendMsg.BackColor = System.Drawing.Color.Transparent;
            this.bt_sendMsg.BaseColor = System.Drawing.Color.White;
            this.bt_sendMsg.BorderColor = System.Drawing.Color.FromArgb(60, 195, 245);
            this.bt_sendMsg.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.bt_sendMsg.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bt_sendMsg.DownBack = null;
            this.bt_sendMsg.DownBaseColor = System.Drawing.Color.WhiteSmoke;
            this.bt_sendMsg.FadeGlow = false;
            this.bt_sendMsg.Font = new System.Drawing.Font("宋体", 9F);
            this.bt_sendMsg.ForeColor = System.Drawing.Color.FromArgb(60, 195, 245);
            this.bt_sendMsg.GlowColor = System.Drawing.Color.WhiteSmoke;
            this.bt_sendMsg.InnerBorderColor = System.Drawing.Color.Transparent;
            this.bt_sendMsg.IsDrawGlass = false;
            this.bt_sendMsg.Location = new System.Drawing.Point(124, 6);
            this.bt_sendMsg.Margin = new System.Windows.Forms.Padding(0);
            this.bt_sendMsg.MouseBack = null;
            this.bt_sendMsg.MouseBaseColor = System.Drawing.Color.WhiteSmoke;
            this.bt_sendMsg.Name = "bt_sendMsg";
            this.bt_sendMsg.NormlBack = null;
            this.bt_sendMsg.Radius = 4;
            this.bt_sendMsg.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.bt_sendMsg.Size = new System.Drawing.Size(80, 32);
            this.bt_sendMsg.TabIndex = 1006;
            this.bt_sendMsg.TabStop = false;
            this.bt_sendMsg.Text = "发消息";
            this.bt_sendMsg.UseVisualStyleBackColor = false;
            this.bt_sendMsg.Click += new System.EventHandler(this.bt_sendMsg_Click);
            // 
            // skinLine1
            // 
            this.skinLine1.BackColor = System.Drawing.Color.Transparent;
            this.skinLine1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.skinLine1.LineColor = System.Drawing.Color.FromArgb(238, 238, 238);
            this.skinLine1.LineHeight = 1;
            this.skinLine1.Location = new System.Drawing.Point(0, 50);
            this.skinLine1.Margin = new System.Windows.Forms.Padding(0);
            this.skinLine1.Name = "skinLine1";
            this.skinLine1.Size = new System.Drawing.Size(880, 2);
            this.skinLine1.TabIndex = 8;
            // 
            // panel_Head
            // 
            this.panel_Head.Controls.Add(this.pb_Status);
            this.panel_Head.Controls.Add(this.pic_Head);
            this.panel_Head.Location = new System.Drawing.Point(10, 0);
            this.panel_Head.Margin = new System.Windows.Forms.Padding(0);
            this.panel_Head.Name = "panel_Head";
            this.panel_Head.Size = new System.Drawing.Size(50, 50);
            this.panel_Head.TabIndex = 8;
            // 
            // pb_Status
            // 
            this.pb_Status.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.pb_Status.Image = global::sellaVio.Properties.Resources.Switch1Online;
            this.pb_Status.Location = new System.Drawing.Point(29, 31);
            this.pb_Status.Margin = new System.Windows.Forms.Padding(0);
            this.pb_Status.Name = "pb_Status";
            this.pb_Status.ShowText = "";
            this.pb_Status.Size = new System.Drawing.Size(19, 18);
            this.pb_Status.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pb_Status.TabIndex = 1;
            this.pb_Status.TabStop = false;
            this.pb_Status.TextFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            // 
            // pic_Head
            // 
            this.pic_Head.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pic_Head.Image = global::sellaVio.Properties.Resources.headdefault;
            this.pic_Head.Location = new System.Drawing.Point(0, 0);
            this.pic_Head.Margin = new System.Windows.Forms.Padding(0);
            this.pic_Head.Name = "pic_Head";
            this.pic_Head.ShowText = "";
            this.pic_Head.Size = new System.Drawing.Size(50, 50);
            this.pic_Head.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pic_Head.TabIndex = 0;
            this.pic_Head.TabStop = false;
            this.pic_Head.TextFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            // 
            // TeacherRow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.skinLine1);
            this.DoubleBuffered = true;
            this.Name = "TeacherRow";
            this.Size = new System.Drawing.Size(880, 52);
            this.Load += new System.EventHandler(this.TeacherRow_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.TeacherRow_Paint);
            this.MouseEnter += new System.EventHandler(this.lb_MouseEnter);
            this.MouseLeave += new System.EventHandler(this.lb_MouseLeave);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.panel_Head.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pb_Status)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_Head)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        public System.Windows.Forms.Label lb_account;
        public System.Windows.Forms.Label lb_name;
        private System.Windows.Forms.Label l_subject;
        private System.Windows.Forms.Label l_grade;
        private System.Windows.Forms.ToolTip tooTipShowSubject;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private CCWin.SkinControl.SkinLine skinLine1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private CCWin.SkinControl.SkinButton bt_operation;
        private CCWin.SkinControl.SkinButton bt_sendMsg;
        private System.Windows.Forms.Panel panel_Head;
        private View.CommonContrls.EllipsePicBox pb_Status;
        private View.CommonContrls.EllipsePicBox pic_Head;

    }
}
