using YxFudao_PC.ComponentV2.Common;

namespace TalveLix.Component
{
    partial class FrmAlert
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
            this.pnlTop = new System.Windows.Forms.Panel();
            this.lbl_Top_Title = new System.Windows.Forms.Label();
            this.btnClose = new System.Windows.Forms.Button();
            this.lbl_MainMessage = new System.Windows.Forms.Label();
            this.btnOk = new BaseButton();
            this.btnCancel = new BaseButton();
            this.picTitle = new System.Windows.Forms.PictureBox();
            this.lbl_DeputyMessage = new System.Windows.Forms.Label();
            this.pnlTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picTitle)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlTop
            // 
            this.pnlTop.BackColor = System.Drawing.Color.FromArgb(246, 246, 246);
            this.pnlTop.Controls.Add(this.lbl_Top_Title);
            this.pnlTop.Controls.Add(this.btnClose);
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTop.Location = new System.Drawing.Point(0, 0);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new System.Drawing.Size(358, 38);
            this.pnlTop.TabIndex = 9;
            // 
            // lbl_Top_Title
            // 
            this.lbl_Top_Title.AutoSize = true;
            this.lbl_Top_Title.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_Top_Title.Location = new System.Drawing.Point(8, 10);
            this.lbl_Top_Title.Name = "lbl_Top_Title";
            this.lbl_Top_Title.Size = new System.Drawing.Size(37, 20);
            this.lbl_Top_Title.TabIndex = 5;
            this.lbl_Top_Title.Text = "标题";
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.Transparent;
            this.btnClose.BackgroundImage = global::YxFudao_PC.Properties.Resources.icon_main_top_close;
            this.btnClose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnClose.FlatAppearance.BorderSize = 0;
            this.btnClose.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClose.Location = new System.Drawing.Point(328, 10);
            this.btnClose.Margin = new System.Windows.Forms.Padding(0);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(20, 20);
            this.btnClose.TabIndex = 6;
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.MouseClick += new System.Windows.Forms.MouseEventHandler(this.btnClose_MouseClick);
            // 
            // lbl_MainMessage
            // 
            this.lbl_MainMessage.AutoSize = true;
            this.lbl_MainMessage.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_MainMessage.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lbl_MainMessage.Location = new System.Drawing.Point(158, 85);
            this.lbl_MainMessage.MaximumSize = new System.Drawing.Size(288, 0);
            this.lbl_MainMessage.Name = "lbl_MainMessage";
            this.lbl_MainMessage.Size = new System.Drawing.Size(51, 20);
            this.lbl_MainMessage.TabIndex = 5;
            this.lbl_MainMessage.Text = "主信息";
            // 
            // btnOk
            // 
            this.btnOk.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnOk.ButtomImageAlignMiddleCenter = false;
            this.btnOk.ButtonImage = null;
            this.btnOk.ButtonImageRectangle = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btnOk.ButtonText = "确定";
            this.btnOk.ButtonTextColor = System.Drawing.Color.White;
            this.btnOk.ButtonTextFont = new System.Drawing.Font("微软雅黑", 12F);
            this.btnOk.ButtonTextLocation = new System.Drawing.Point(31, 3);
            this.btnOk.Enable = true;
            this.btnOk.FillDisableColor = System.Drawing.Color.FromArgb(91, 95, 102);
            this.btnOk.FrameColor = System.Drawing.Color.Transparent;
            this.btnOk.Location = new System.Drawing.Point(196, 223);
            this.btnOk.Margin = new System.Windows.Forms.Padding(4);
            this.btnOk.MouseClickColor = System.Drawing.Color.Transparent;
            this.btnOk.MouseEnterColor = System.Drawing.Color.FromArgb(105, 185, 255);
            this.btnOk.MouseLeaveColor = System.Drawing.Color.FromArgb(32, 151, 255);
            this.btnOk.Name = "btnOk";
            this.btnOk.Radius = 28;
            this.btnOk.Select = false;
            this.btnOk.Size = new System.Drawing.Size(100, 30);
            this.btnOk.Solid = true;
            this.btnOk.TabIndex = 1;
            this.btnOk.TextAlignMiddleCenter = true;
            this.btnOk.TooTtipString = "";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnCancel.ButtomImageAlignMiddleCenter = false;
            this.btnCancel.ButtonImage = null;
            this.btnCancel.ButtonImageRectangle = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btnCancel.ButtonText = "取消";
            this.btnCancel.ButtonTextColor = System.Drawing.Color.FromArgb(0, 113, 212);
            this.btnCancel.ButtonTextFont = new System.Drawing.Font("微软雅黑", 12F);
            this.btnCancel.ButtonTextLocation = new System.Drawing.Point(26, 3);
            this.btnCancel.Enable = true;
            this.btnCancel.FillDisableColor = System.Drawing.Color.FromArgb(91, 95, 102);
            this.btnCancel.FrameColor = System.Drawing.Color.FromArgb(159, 211, 255);
            this.btnCancel.Location = new System.Drawing.Point(87, 223);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(4);
            this.btnCancel.MouseClickColor = System.Drawing.Color.Transparent;
            this.btnCancel.MouseEnterColor = System.Drawing.Color.Transparent;
            this.btnCancel.MouseLeaveColor = System.Drawing.Color.White;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Radius = 27;
            this.btnCancel.Select = false;
            this.btnCancel.Size = new System.Drawing.Size(90, 30);
            this.btnCancel.Solid = false;
            this.btnCancel.TabIndex = 0;
            this.btnCancel.TextAlignMiddleCenter = true;
            this.btnCancel.TooTtipString = "";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // picTitle
            // 
            this.picTitle.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.picTitle.Location = new System.Drawing.Point(20, 20);
            this.picTitle.Name = "picTitle";
            this.picTitle.Size = new System.Drawing.Size(20, 20);
            this.picTitle.TabIndex = 6;
            this.picTitle.TabStop = false;
            this.picTitle.Visible = false;
            // 
            // lbl_DeputyMessage
            // 
            this.lbl_DeputyMessage.AutoSize = true;
            this.lbl_DeputyMessage.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_DeputyMessage.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.lbl_DeputyMessage.Location = new System.Drawing.Point(158, 115);
            this.lbl_DeputyMessage.MaximumSize = new System.Drawing.Size(288, 0);
            this.lbl_DeputyMessage.Name = "lbl_DeputyMessage";
            this.lbl_DeputyMessage.Size = new System.Drawing.Size(51, 20);
            this.lbl_DeputyMessage.TabIndex = 7;
            this.lbl_DeputyMessage.Text = "副消息";
            // 
            // FrmAlert
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(358, 273);
            this.Controls.Add(this.pnlTop);
            this.Controls.Add(this.lbl_MainMessage);
            this.Controls.Add(this.lbl_DeputyMessage);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.EnabledShadow = true;
            this.MaximumSize = new System.Drawing.Size(358, 273);
            this.MinimumSize = new System.Drawing.Size(358, 273);
            this.Name = "FrmAlert";
            this.Text = "FrmAlert";
            this.pnlTop.ResumeLayout(false);
            this.pnlTop.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picTitle)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Panel pnlTop;
        private System.Windows.Forms.Label lbl_Top_Title;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.PictureBox picTitle;
        private System.Windows.Forms.Label lbl_MainMessage;
        private System.Windows.Forms.Label lbl_DeputyMessage;
        private BaseButton btnOk;
        private BaseButton btnCancel;
    }
}
