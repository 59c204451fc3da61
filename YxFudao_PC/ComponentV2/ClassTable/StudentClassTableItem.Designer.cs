namespace YxFudao_PC.ComponentV2.ClassTable
{
    partial class StudentClassTableItem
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
            this.headImage1 = new YxFudao_PC.ComponentV2.Common.HeadImage();
            this.lblClassTime = new System.Windows.Forms.Label();
            this.btnClassType = new YxFudao_PC.ComponentV2.Common.BaseButton();
            this.lblTeachername = new System.Windows.Forms.Label();
            this.btnStartClass = new YxFudao_PC.ComponentV2.Common.BaseButton();
            this.btnSendMessage = new YxFudao_PC.ComponentV2.Common.BaseButton();
            this.btnCancelClass = new YxFudao_PC.ComponentV2.Common.BaseButton();
            this.lblCostTime = new System.Windows.Forms.Label();
            this.picLoading = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.picLoading)).BeginInit();
            this.SuspendLayout();
            // 
            // headImage1
            // 
            this.headImage1.HeadImageIcon = global::YxFudao_PC.Properties.Resources.role;
            this.headImage1.ImageSize = new System.Drawing.Size(62, 62);
            this.headImage1.Location = new System.Drawing.Point(16, 18);
            this.headImage1.Margin = new System.Windows.Forms.Padding(4);
            this.headImage1.MinimumSize = new System.Drawing.Size(62, 62);
            this.headImage1.Name = "headImage1";
            this.headImage1.OnlineDotImage = global::YxFudao_PC.Properties.Resources.icon_teacherState_zaixian;
            this.headImage1.ShowOnlineDot = false;
            this.headImage1.Size = new System.Drawing.Size(76, 69);
            this.headImage1.TabIndex = 2;
            // 
            // lblClassTime
            // 
            this.lblClassTime.AutoSize = true;
            this.lblClassTime.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblClassTime.ForeColor = System.Drawing.Color.FromArgb(153, 153, 153);
            this.lblClassTime.Location = new System.Drawing.Point(93, 53);
            this.lblClassTime.Name = "lblClassTime";
            this.lblClassTime.Size = new System.Drawing.Size(155, 20);
            this.lblClassTime.TabIndex = 9;
            this.lblClassTime.Text = "上课时间：09:00-09:00";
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
            this.btnClassType.Location = new System.Drawing.Point(165, 24);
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
            // lblTeachername
            // 
            this.lblTeachername.AutoSize = true;
            this.lblTeachername.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblTeachername.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblTeachername.Location = new System.Drawing.Point(93, 25);
            this.lblTeachername.Name = "lblTeachername";
            this.lblTeachername.Size = new System.Drawing.Size(52, 22);
            this.lblTeachername.TabIndex = 7;
            this.lblTeachername.Text = "学生1";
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
            this.btnStartClass.Location = new System.Drawing.Point(696, 34);
            this.btnStartClass.Margin = new System.Windows.Forms.Padding(4);
            this.btnStartClass.MouseEnterColor = System.Drawing.Color.FromArgb(255, 147, 126);
            this.btnStartClass.MouseLeaveColor = System.Drawing.Color.FromArgb(255, 77, 44);
            this.btnStartClass.Name = "btnStartClass";
            this.btnStartClass.Radius = 27;
            this.btnStartClass.Size = new System.Drawing.Size(90, 30);
            this.btnStartClass.Solid = true;
            this.btnStartClass.TabIndex = 6;
            this.btnStartClass.TextAlignMiddleCenter = true;
            this.btnStartClass.TooTtipString = "";
            this.btnStartClass.MouseClick += new System.Windows.Forms.MouseEventHandler(this.btnStartClass_MouseClick);
            // 
            // btnSendMessage
            // 
            this.btnSendMessage.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnSendMessage.BackColor = System.Drawing.Color.Transparent;
            this.btnSendMessage.ButtonImage = null;
            this.btnSendMessage.ButtonImageRectangle = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btnSendMessage.ButtonText = "发消息";
            this.btnSendMessage.ButtonTextColor = System.Drawing.Color.FromArgb(250, 69, 35);
            this.btnSendMessage.ButtonTextFont = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnSendMessage.ButtonTextLocation = new System.Drawing.Point(21, 5);
            this.btnSendMessage.Enable = true;
            this.btnSendMessage.FillDisableColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.btnSendMessage.FrameColor = System.Drawing.Color.FromArgb(255, 153, 133);
            this.btnSendMessage.Location = new System.Drawing.Point(585, 34);
            this.btnSendMessage.Margin = new System.Windows.Forms.Padding(4);
            this.btnSendMessage.MouseEnterColor = System.Drawing.Color.Transparent;
            this.btnSendMessage.MouseLeaveColor = System.Drawing.Color.White;
            this.btnSendMessage.Name = "btnSendMessage";
            this.btnSendMessage.Radius = 27;
            this.btnSendMessage.Size = new System.Drawing.Size(90, 30);
            this.btnSendMessage.Solid = false;
            this.btnSendMessage.TabIndex = 5;
            this.btnSendMessage.TextAlignMiddleCenter = true;
            this.btnSendMessage.TooTtipString = "";
            this.btnSendMessage.MouseClick += new System.Windows.Forms.MouseEventHandler(this.btnSendMessage_MouseClick);
            // 
            // btnCancelClass
            // 
            this.btnCancelClass.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnCancelClass.ButtonImage = null;
            this.btnCancelClass.ButtonImageRectangle = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btnCancelClass.ButtonText = "请假";
            this.btnCancelClass.ButtonTextColor = System.Drawing.Color.White;
            this.btnCancelClass.ButtonTextFont = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnCancelClass.ButtonTextLocation = new System.Drawing.Point(26, 3);
            this.btnCancelClass.Enable = true;
            this.btnCancelClass.FillDisableColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.btnCancelClass.FrameColor = System.Drawing.Color.Transparent;
            this.btnCancelClass.Location = new System.Drawing.Point(696, 34);
            this.btnCancelClass.Margin = new System.Windows.Forms.Padding(4);
            this.btnCancelClass.MouseEnterColor = System.Drawing.Color.FromArgb(255, 147, 126);
            this.btnCancelClass.MouseLeaveColor = System.Drawing.Color.FromArgb(255, 77, 44);
            this.btnCancelClass.Name = "btnCancelClass";
            this.btnCancelClass.Radius = 27;
            this.btnCancelClass.Size = new System.Drawing.Size(90, 30);
            this.btnCancelClass.Solid = true;
            this.btnCancelClass.TabIndex = 10;
            this.btnCancelClass.TextAlignMiddleCenter = true;
            this.btnCancelClass.TooTtipString = "";
            this.btnCancelClass.MouseClick += new System.Windows.Forms.MouseEventHandler(this.btnCancelClass_MouseClick);
            // 
            // lblCostTime
            // 
            this.lblCostTime.AutoSize = true;
            this.lblCostTime.ForeColor = System.Drawing.Color.OrangeRed;
            this.lblCostTime.Location = new System.Drawing.Point(255, 34);
            this.lblCostTime.Name = "lblCostTime";
            this.lblCostTime.Size = new System.Drawing.Size(35, 12);
            this.lblCostTime.TabIndex = 11;
            this.lblCostTime.Text = "0min ";
            // 
            // picLoading
            // 
            this.picLoading.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.picLoading.Image = global::YxFudao_PC.Properties.Resources.loading2;
            this.picLoading.Location = new System.Drawing.Point(425, 8);
            this.picLoading.Name = "picLoading";
            this.picLoading.Size = new System.Drawing.Size(35, 35);
            this.picLoading.TabIndex = 12;
            this.picLoading.TabStop = false;
            this.picLoading.Visible = false;
            // 
            // StudentClassTableItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(255, 249, 248);
            this.Controls.Add(this.picLoading);
            this.Controls.Add(this.lblCostTime);
            this.Controls.Add(this.lblClassTime);
            this.Controls.Add(this.btnClassType);
            this.Controls.Add(this.lblTeachername);
            this.Controls.Add(this.btnStartClass);
            this.Controls.Add(this.btnSendMessage);
            this.Controls.Add(this.headImage1);
            this.Controls.Add(this.btnCancelClass);
            this.Name = "StudentClassTableItem";
            this.Size = new System.Drawing.Size(816, 98);
            ((System.ComponentModel.ISupportInitialize)(this.picLoading)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private YxFudao_PC.ComponentV2.Common.HeadImage headImage1;
        private System.Windows.Forms.Label lblClassTime;
        private YxFudao_PC.ComponentV2.Common.BaseButton btnClassType;
        private System.Windows.Forms.Label lblTeachername;
        private YxFudao_PC.ComponentV2.Common.BaseButton btnStartClass;
        private YxFudao_PC.ComponentV2.Common.BaseButton btnSendMessage;
        private YxFudao_PC.ComponentV2.Common.BaseButton btnCancelClass;
        private System.Windows.Forms.Label lblCostTime;
        private System.Windows.Forms.PictureBox picLoading;
    }
}
