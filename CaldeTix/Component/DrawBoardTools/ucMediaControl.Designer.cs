namespace CaldeTix.Component.DrawBoardTools
{
    partial class ucMediaControl
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.btn_MediaButton = new YxFudao_PC.ComponentV2.Common.BaseButton();
            this.slideBar1 = new TalveLix.Component.SlideBar();
            this.lbl_PerNumber = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // btn_MediaButton
            // 
            this.btn_MediaButton.BackColor = System.Drawing.Color.White;
            this.btn_MediaButton.ButtomImageAlignMiddleCenter = true;
            this.btn_MediaButton.ButtonImage = CaldeTix.Properties.Resources.class_top_mic_disable;
            this.btn_MediaButton.ButtonImageRectangle = new System.Drawing.Rectangle(1, 1, 17, 17);
            this.btn_MediaButton.ButtonText = "";
            this.btn_MediaButton.ButtonTextColor = System.Drawing.Color.Transparent;
            this.btn_MediaButton.ButtonTextFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold);
            this.btn_MediaButton.ButtonTextLocation = new System.Drawing.Point(9, 9);
            this.btn_MediaButton.Enable = true;
            this.btn_MediaButton.FillDisableColor = System.Drawing.Color.Transparent;
            this.btn_MediaButton.FrameColor = System.Drawing.Color.Transparent;
            this.btn_MediaButton.Location = new System.Drawing.Point(11, 27);
            this.btn_MediaButton.Margin = new System.Windows.Forms.Padding(4);
            this.btn_MediaButton.MouseClickColor = System.Drawing.Color.Transparent;
            this.btn_MediaButton.MouseEnterColor = System.Drawing.Color.Transparent;
            this.btn_MediaButton.MouseLeaveColor = System.Drawing.Color.Transparent;
            this.btn_MediaButton.Name = "btn_MediaButton";
            this.btn_MediaButton.Radius = 0;
            this.btn_MediaButton.Select = false;
            this.btn_MediaButton.Size = new System.Drawing.Size(19, 19);
            this.btn_MediaButton.Solid = true;
            this.btn_MediaButton.TabIndex = 1;
            this.btn_MediaButton.TextAlignMiddleCenter = true;
            this.btn_MediaButton.TooTtipString = "";
            this.btn_MediaButton.MouseClick += new System.Windows.Forms.MouseEventHandler(this.btn_MediaButton_MouseClick);
            // 
            // slideBar1
            // 
            this.slideBar1.BackColor = System.Drawing.Color.White;
            this.slideBar1.EnableSlide = true;
            this.slideBar1.Location = new System.Drawing.Point(23, 30);
            this.slideBar1.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.slideBar1.Name = "slideBar1";
            this.slideBar1.ShowBuble = false;
            this.slideBar1.Size = new System.Drawing.Size(180, 20);
            this.slideBar1.SlideBarColor = System.Drawing.Color.FromArgb(78, 63, 60);
            this.slideBar1.SlideBarRectangle = new System.Drawing.Rectangle(15, 10, 148, 3);
            this.slideBar1.SliderValue = 0;
            this.slideBar1.TabIndex = 0;
            // 
            // lbl_PerNumber
            // 
            this.lbl_PerNumber.AutoSize = true;
            this.lbl_PerNumber.BackColor = System.Drawing.Color.White;
            this.lbl_PerNumber.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_PerNumber.ForeColor = System.Drawing.Color.FromArgb(136, 136, 136);
            this.lbl_PerNumber.Location = new System.Drawing.Point(190, 28);
            this.lbl_PerNumber.Name = "lbl_PerNumber";
            this.lbl_PerNumber.Size = new System.Drawing.Size(33, 19);
            this.lbl_PerNumber.TabIndex = 1035;
            this.lbl_PerNumber.Text = "100";
            this.lbl_PerNumber.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ucMediaControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.btn_MediaButton);
            this.Controls.Add(this.lbl_PerNumber);
            this.Controls.Add(this.slideBar1);
            this.Name = "ucMediaControl";
            this.Size = new System.Drawing.Size(224, 72);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private YxFudao_PC.ComponentV2.Common.BaseButton btn_MediaButton;
        private TalveLix.Component.SlideBar slideBar1;
        private System.Windows.Forms.Label lbl_PerNumber;
    }
}
