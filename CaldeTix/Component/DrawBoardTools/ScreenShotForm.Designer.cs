namespace CaldeTix.Component.DrawBoardTools
{
    partial class ScreenShotForm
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
            this.pnlTool = new System.Windows.Forms.FlowLayoutPanel();
            this.btnRotate = new YxFudao_PC.ComponentV2.Common.BaseButton();
            this.btnSave = new YxFudao_PC.ComponentV2.Common.BaseButton();
            this.btnCancel = new YxFudao_PC.ComponentV2.Common.BaseButton();
            this.btnConfirm = new YxFudao_PC.ComponentV2.Common.BaseButton();
            this.pnlTool.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlTool
            // 
            this.pnlTool.AutoSize = true;
            this.pnlTool.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pnlTool.BackColor = System.Drawing.Color.FromArgb(80, 80, 80);
            this.pnlTool.Controls.Add(this.btnRotate);
            this.pnlTool.Controls.Add(this.btnSave);
            this.pnlTool.Controls.Add(this.btnCancel);
            this.pnlTool.Controls.Add(this.btnConfirm);
            this.pnlTool.Location = new System.Drawing.Point(494, 448);
            this.pnlTool.Name = "pnlTool";
            this.pnlTool.Size = new System.Drawing.Size(280, 34);
            this.pnlTool.TabIndex = 0;
            // 
            // btnRotate
            // 
            this.btnRotate.BackColor = System.Drawing.Color.Transparent;
            this.btnRotate.ButtomImageAlignMiddleCenter = true;
            this.btnRotate.ButtonImage = global::CaldeTix.Properties.Resources.home_icon_zhuan;
            this.btnRotate.ButtonImageRectangle = new System.Drawing.Rectangle(6, 6, 18, 18);
            this.btnRotate.ButtonText = "";
            this.btnRotate.ButtonTextColor = System.Drawing.Color.White;
            this.btnRotate.ButtonTextFont = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnRotate.ButtonTextLocation = new System.Drawing.Point(15, 15);
            this.btnRotate.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnRotate.Enable = true;
            this.btnRotate.FillDisableColor = System.Drawing.Color.Transparent;
            this.btnRotate.FrameColor = System.Drawing.Color.Transparent;
            this.btnRotate.Location = new System.Drawing.Point(20, 2);
            this.btnRotate.Margin = new System.Windows.Forms.Padding(20, 2, 20, 2);
            this.btnRotate.MouseClickColor = System.Drawing.Color.Transparent;
            this.btnRotate.MouseEnterColor = System.Drawing.Color.Transparent;
            this.btnRotate.MouseLeaveColor = System.Drawing.Color.Transparent;
            this.btnRotate.Name = "btnRotate";
            this.btnRotate.Radius = 0;
            this.btnRotate.Select = false;
            this.btnRotate.Size = new System.Drawing.Size(30, 30);
            this.btnRotate.Solid = true;
            this.btnRotate.TabIndex = 1030;
            this.btnRotate.TextAlignMiddleCenter = true;
            this.btnRotate.TooTtipString = "旋转";
            this.btnRotate.MouseClick += new System.Windows.Forms.MouseEventHandler(this.btnRotate_MouseClick);
            // 
            // btnSave
            // 
            this.btnSave.BackColor = System.Drawing.Color.Transparent;
            this.btnSave.ButtomImageAlignMiddleCenter = true;
            this.btnSave.ButtonImage = global::CaldeTix.Properties.Resources.home_icon_xiazai;
            this.btnSave.ButtonImageRectangle = new System.Drawing.Rectangle(6, 6, 18, 18);
            this.btnSave.ButtonText = "";
            this.btnSave.ButtonTextColor = System.Drawing.Color.White;
            this.btnSave.ButtonTextFont = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnSave.ButtonTextLocation = new System.Drawing.Point(15, 15);
            this.btnSave.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSave.Enable = true;
            this.btnSave.FillDisableColor = System.Drawing.Color.Transparent;
            this.btnSave.FrameColor = System.Drawing.Color.Transparent;
            this.btnSave.Location = new System.Drawing.Point(90, 2);
            this.btnSave.Margin = new System.Windows.Forms.Padding(20, 2, 20, 2);
            this.btnSave.MouseClickColor = System.Drawing.Color.Transparent;
            this.btnSave.MouseEnterColor = System.Drawing.Color.Transparent;
            this.btnSave.MouseLeaveColor = System.Drawing.Color.Transparent;
            this.btnSave.Name = "btnSave";
            this.btnSave.Radius = 0;
            this.btnSave.Select = false;
            this.btnSave.Size = new System.Drawing.Size(30, 30);
            this.btnSave.Solid = true;
            this.btnSave.TabIndex = 1030;
            this.btnSave.TextAlignMiddleCenter = true;
            this.btnSave.TooTtipString = "保存";
            this.btnSave.MouseClick += new System.Windows.Forms.MouseEventHandler(this.btnSave_MouseClick);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnCancel.ButtomImageAlignMiddleCenter = true;
            this.btnCancel.ButtonImage = global::CaldeTix.Properties.Resources.home_icon_guan;
            this.btnCancel.ButtonImageRectangle = new System.Drawing.Rectangle(6, 6, 18, 18);
            this.btnCancel.ButtonText = "";
            this.btnCancel.ButtonTextColor = System.Drawing.Color.White;
            this.btnCancel.ButtonTextFont = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnCancel.ButtonTextLocation = new System.Drawing.Point(15, 15);
            this.btnCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCancel.Enable = true;
            this.btnCancel.FillDisableColor = System.Drawing.Color.Transparent;
            this.btnCancel.FrameColor = System.Drawing.Color.Transparent;
            this.btnCancel.Location = new System.Drawing.Point(160, 2);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(20, 2, 20, 2);
            this.btnCancel.MouseClickColor = System.Drawing.Color.Transparent;
            this.btnCancel.MouseEnterColor = System.Drawing.Color.Transparent;
            this.btnCancel.MouseLeaveColor = System.Drawing.Color.Transparent;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Radius = 0;
            this.btnCancel.Select = false;
            this.btnCancel.Size = new System.Drawing.Size(30, 30);
            this.btnCancel.Solid = true;
            this.btnCancel.TabIndex = 1030;
            this.btnCancel.TextAlignMiddleCenter = true;
            this.btnCancel.TooTtipString = "取消";
            this.btnCancel.MouseClick += new System.Windows.Forms.MouseEventHandler(this.btnCancel_MouseClick);
            // 
            // btnConfirm
            // 
            this.btnConfirm.BackColor = System.Drawing.Color.Transparent;
            this.btnConfirm.ButtomImageAlignMiddleCenter = true;
            this.btnConfirm.ButtonImage = global::CaldeTix.Properties.Resources.home_icon_dui;
            this.btnConfirm.ButtonImageRectangle = new System.Drawing.Rectangle(6, 6, 18, 18);
            this.btnConfirm.ButtonText = "";
            this.btnConfirm.ButtonTextColor = System.Drawing.Color.White;
            this.btnConfirm.ButtonTextFont = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnConfirm.ButtonTextLocation = new System.Drawing.Point(15, 15);
            this.btnConfirm.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnConfirm.Enable = true;
            this.btnConfirm.FillDisableColor = System.Drawing.Color.Transparent;
            this.btnConfirm.FrameColor = System.Drawing.Color.Transparent;
            this.btnConfirm.Location = new System.Drawing.Point(230, 2);
            this.btnConfirm.Margin = new System.Windows.Forms.Padding(20, 2, 20, 2);
            this.btnConfirm.MouseClickColor = System.Drawing.Color.Transparent;
            this.btnConfirm.MouseEnterColor = System.Drawing.Color.Transparent;
            this.btnConfirm.MouseLeaveColor = System.Drawing.Color.Transparent;
            this.btnConfirm.Name = "btnConfirm";
            this.btnConfirm.Radius = 0;
            this.btnConfirm.Select = false;
            this.btnConfirm.Size = new System.Drawing.Size(30, 30);
            this.btnConfirm.Solid = true;
            this.btnConfirm.TabIndex = 1030;
            this.btnConfirm.TextAlignMiddleCenter = true;
            this.btnConfirm.TooTtipString = "确认";
            this.btnConfirm.MouseClick += new System.Windows.Forms.MouseEventHandler(this.btnConfirm_MouseClick);
            // 
            // ScreenShotForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(788, 505);
            this.Controls.Add(this.pnlTool);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "ScreenShotForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "ScreenShotForm";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmImageClip_KeyDown);
            this.pnlTool.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.FlowLayoutPanel pnlTool;
        private YxFudao_PC.ComponentV2.Common.BaseButton btnRotate;
        private YxFudao_PC.ComponentV2.Common.BaseButton btnConfirm;
        private YxFudao_PC.ComponentV2.Common.BaseButton btnCancel;
        private YxFudao_PC.ComponentV2.Common.BaseButton btnSave;
    }
}
