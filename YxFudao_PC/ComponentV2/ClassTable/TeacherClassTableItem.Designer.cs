namespace YxFudao_PC.ComponentV2.ClassTable
{
    partial class TeacherClassTableItem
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
            this.lblStudentname = new System.Windows.Forms.Label();
            this.lblClassTime = new System.Windows.Forms.Label();
            this.lblCostTime = new System.Windows.Forms.Label();
            this.btnClassType = new YxFudao_PC.ComponentV2.Common.BaseButton();
            this.btnStartClass = new YxFudao_PC.ComponentV2.Common.BaseButton();
            this.picLoading = new System.Windows.Forms.PictureBox();
            this.btnSendMessage = new YxFudao_PC.ComponentV2.Common.BaseButton();
            ((System.ComponentModel.ISupportInitialize)(this.picLoading)).BeginInit();
            this.SuspendLayout();
            // 
            // lblStudentname
            // 
            this.lblStudentname.AutoSize = true;
            this.lblStudentname.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblStudentname.ForeColor = System.Drawing.Color.FromArgb(65, 80, 129);
            this.lblStudentname.Location = new System.Drawing.Point(25, 25);
            this.lblStudentname.Name = "lblStudentname";
            this.lblStudentname.Size = new System.Drawing.Size(74, 22);
            this.lblStudentname.TabIndex = 7;
            this.lblStudentname.Text = "学生名字";
            // 
            // lblClassTime
            // 
            this.lblClassTime.AutoSize = true;
            this.lblClassTime.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblClassTime.ForeColor = System.Drawing.Color.FromArgb(65, 80, 129);
            this.lblClassTime.Location = new System.Drawing.Point(25, 51);
            this.lblClassTime.Name = "lblClassTime";
            this.lblClassTime.Size = new System.Drawing.Size(155, 20);
            this.lblClassTime.TabIndex = 9;
            this.lblClassTime.Text = "上课时间：09:00-09:00";
            // 
            // lblCostTime
            // 
            this.lblCostTime.AutoSize = true;
            this.lblCostTime.ForeColor = System.Drawing.Color.OrangeRed;
            this.lblCostTime.Location = new System.Drawing.Point(176, 30);
            this.lblCostTime.Name = "lblCostTime";
            this.lblCostTime.Size = new System.Drawing.Size(35, 12);
            this.lblCostTime.TabIndex = 10;
            this.lblCostTime.Text = "0min ";
            // 
            // btnClassType
            // 
            this.btnClassType.ButtonImage = null;
            this.btnClassType.ButtonImageRectangle = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btnClassType.ButtonText = "试听";
            this.btnClassType.ButtonTextColor = System.Drawing.Color.FromArgb(250, 69, 35);
            this.btnClassType.ButtonTextFont = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.btnClassType.ButtonTextLocation = new System.Drawing.Point(17, 1);
            this.btnClassType.Enable = false;
            this.btnClassType.FillDisableColor = System.Drawing.Color.FromArgb(255, 225, 215);
            this.btnClassType.FrameColor = System.Drawing.Color.Transparent;
            this.btnClassType.Location = new System.Drawing.Point(93, 24);
            this.btnClassType.Margin = new System.Windows.Forms.Padding(4);
            this.btnClassType.MouseEnterColor = System.Drawing.Color.FromArgb(255, 147, 126);
            this.btnClassType.MouseLeaveColor = System.Drawing.Color.FromArgb(255, 77, 44);
            this.btnClassType.Name = "btnClassType";
            this.btnClassType.Radius = 4;
            this.btnClassType.Size = new System.Drawing.Size(73, 26);
            this.btnClassType.Solid = true;
            this.btnClassType.TabIndex = 6;
            this.btnClassType.TextAlignMiddleCenter = true;
            this.btnClassType.TooTtipString = "";
            // 
            // btnStartClass
            // 
            this.btnStartClass.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnStartClass.ButtonImage = null;
            this.btnStartClass.ButtonImageRectangle = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btnStartClass.ButtonText = "去上课";
            this.btnStartClass.ButtonTextColor = System.Drawing.Color.White;
            this.btnStartClass.ButtonTextFont = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnStartClass.ButtonTextLocation = new System.Drawing.Point(21, 5);
            this.btnStartClass.Enable = true;
            this.btnStartClass.FillDisableColor = System.Drawing.Color.LightGray;
            this.btnStartClass.FrameColor = System.Drawing.Color.Transparent;
            this.btnStartClass.Location = new System.Drawing.Point(740, 34);
            this.btnStartClass.Margin = new System.Windows.Forms.Padding(4);
            this.btnStartClass.MouseEnterColor = System.Drawing.Color.FromArgb(105, 185, 255);
            this.btnStartClass.MouseLeaveColor = System.Drawing.Color.FromArgb(32, 151, 255);
            this.btnStartClass.Name = "btnStartClass";
            this.btnStartClass.Radius = 27;
            this.btnStartClass.Size = new System.Drawing.Size(90, 30);
            this.btnStartClass.Solid = true;
            this.btnStartClass.TabIndex = 1;
            this.btnStartClass.TextAlignMiddleCenter = true;
            this.btnStartClass.TooTtipString = "";
            this.btnStartClass.MouseClick += new System.Windows.Forms.MouseEventHandler(this.btnStartClass_MouseClick);
            // 
            // picLoading
            // 
            this.picLoading.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.picLoading.Image = YxFudao_PC.Properties.Resources.loading2;
            this.picLoading.Location = new System.Drawing.Point(431, 6);
            this.picLoading.Name = "picLoading";
            this.picLoading.Size = new System.Drawing.Size(35, 35);
            this.picLoading.TabIndex = 11;
            this.picLoading.TabStop = false;
            this.picLoading.Visible = false;
            // 
            // btnSendMessage
            // 
            this.btnSendMessage.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnSendMessage.BackColor = System.Drawing.Color.Transparent;
            this.btnSendMessage.ButtonImage = null;
            this.btnSendMessage.ButtonImageRectangle = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btnSendMessage.ButtonText = "发消息";
            this.btnSendMessage.ButtonTextColor = System.Drawing.Color.FromArgb(0, 113, 212);
            this.btnSendMessage.ButtonTextFont = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnSendMessage.ButtonTextLocation = new System.Drawing.Point(21, 5);
            this.btnSendMessage.Enable = true;
            this.btnSendMessage.FillDisableColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.btnSendMessage.FrameColor = System.Drawing.Color.FromArgb(159, 211, 255);
            this.btnSendMessage.Location = new System.Drawing.Point(629, 34);
            this.btnSendMessage.Margin = new System.Windows.Forms.Padding(4);
            this.btnSendMessage.MouseEnterColor = System.Drawing.Color.Transparent;
            this.btnSendMessage.MouseLeaveColor = System.Drawing.Color.White;
            this.btnSendMessage.Name = "btnSendMessage";
            this.btnSendMessage.Radius = 27;
            this.btnSendMessage.Size = new System.Drawing.Size(90, 30);
            this.btnSendMessage.Solid = false;
            this.btnSendMessage.TabIndex = 0;
            this.btnSendMessage.TextAlignMiddleCenter = true;
            this.btnSendMessage.TooTtipString = "";
            this.btnSendMessage.MouseClick += new System.Windows.Forms.MouseEventHandler(this.btnSendMessage_MouseClick);
            // 
            // TeacherClassTableItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(242, 247, 255);
            this.Controls.Add(this.picLoading);
            this.Controls.Add(this.lblCostTime);
            this.Controls.Add(this.lblClassTime);
            this.Controls.Add(this.btnClassType);
            this.Controls.Add(this.lblStudentname);
            this.Controls.Add(this.btnStartClass);
            this.Controls.Add(this.btnSendMessage);
            this.Name = "TeacherClassTableItem";
            this.Size = new System.Drawing.Size(860, 89);
            ((System.ComponentModel.ISupportInitialize)(this.picLoading)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private YxFudao_PC.ComponentV2.Common.BaseButton btnStartClass;
        private System.Windows.Forms.Label lblStudentname;
        private YxFudao_PC.ComponentV2.Common.BaseButton btnClassType;
        private System.Windows.Forms.Label lblClassTime;
        private System.Windows.Forms.Label lblCostTime;
        private System.Windows.Forms.PictureBox picLoading;
        private YxFudao_PC.ComponentV2.Common.BaseButton btnSendMessage;
    }
}
