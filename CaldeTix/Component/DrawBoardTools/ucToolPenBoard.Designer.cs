namespace CaldeTix.Component.DrawBoardTools
{
    partial class ucToolPenBoard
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
            this.basebtn_PenBlack = new YxFudao_PC.ComponentV2.Common.BaseButton();
            this.basebtn_PenRed = new YxFudao_PC.ComponentV2.Common.BaseButton();
            this.basebtn_PenGreen = new YxFudao_PC.ComponentV2.Common.BaseButton();
            this.basebtn_PenBlue = new YxFudao_PC.ComponentV2.Common.BaseButton();
            this.basebtn_PenSize1 = new YxFudao_PC.ComponentV2.Common.BaseButton();
            this.basebtn_PenSize2 = new YxFudao_PC.ComponentV2.Common.BaseButton();
            this.basebtn_PenSize3 = new YxFudao_PC.ComponentV2.Common.BaseButton();
            this.SuspendLayout();
            // 
            // basebtn_PenBlack
            // 
            this.basebtn_PenBlack.BackColor = System.Drawing.Color.Transparent;
            this.basebtn_PenBlack.ButtomImageAlignMiddleCenter = false;
            this.basebtn_PenBlack.ButtonImage = global::CaldeTix.Properties.Resources.class_toolstrip_pen_black;
            this.basebtn_PenBlack.ButtonImageRectangle = new System.Drawing.Rectangle(5, 5, 26, 26);
            this.basebtn_PenBlack.ButtonText = "";
            this.basebtn_PenBlack.ButtonTextColor = System.Drawing.Color.White;
            this.basebtn_PenBlack.ButtonTextFont = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.basebtn_PenBlack.ButtonTextLocation = new System.Drawing.Point(18, 17);
            this.basebtn_PenBlack.Cursor = System.Windows.Forms.Cursors.Hand;
            this.basebtn_PenBlack.Enable = true;
            this.basebtn_PenBlack.FillDisableColor = System.Drawing.Color.Transparent;
            this.basebtn_PenBlack.FrameColor = System.Drawing.Color.Transparent;
            this.basebtn_PenBlack.Location = new System.Drawing.Point(10, 5);
            this.basebtn_PenBlack.Margin = new System.Windows.Forms.Padding(4, 9, 0, 0);
            this.basebtn_PenBlack.MouseClickColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this.basebtn_PenBlack.MouseEnterColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this.basebtn_PenBlack.MouseLeaveColor = System.Drawing.Color.Transparent;
            this.basebtn_PenBlack.Name = "basebtn_PenBlack";
            this.basebtn_PenBlack.Radius = 4;
            this.basebtn_PenBlack.Select = true;
            this.basebtn_PenBlack.Size = new System.Drawing.Size(36, 35);
            this.basebtn_PenBlack.Solid = true;
            this.basebtn_PenBlack.TabIndex = 0;
            this.basebtn_PenBlack.TextAlignMiddleCenter = true;
            this.basebtn_PenBlack.TooTtipString = "";
            this.basebtn_PenBlack.MouseClick += new System.Windows.Forms.MouseEventHandler(this.basebtn_PenColor_MouseClick);
            // 
            // basebtn_PenRed
            // 
            this.basebtn_PenRed.BackColor = System.Drawing.Color.Transparent;
            this.basebtn_PenRed.ButtomImageAlignMiddleCenter = false;
            this.basebtn_PenRed.ButtonImage = global::CaldeTix.Properties.Resources.class_toolstrip_pen_red;
            this.basebtn_PenRed.ButtonImageRectangle = new System.Drawing.Rectangle(5, 5, 26, 26);
            this.basebtn_PenRed.ButtonText = "";
            this.basebtn_PenRed.ButtonTextColor = System.Drawing.Color.White;
            this.basebtn_PenRed.ButtonTextFont = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.basebtn_PenRed.ButtonTextLocation = new System.Drawing.Point(18, 17);
            this.basebtn_PenRed.Cursor = System.Windows.Forms.Cursors.Hand;
            this.basebtn_PenRed.Enable = true;
            this.basebtn_PenRed.FillDisableColor = System.Drawing.Color.Transparent;
            this.basebtn_PenRed.FrameColor = System.Drawing.Color.Transparent;
            this.basebtn_PenRed.Location = new System.Drawing.Point(56, 5);
            this.basebtn_PenRed.Margin = new System.Windows.Forms.Padding(4, 9, 0, 0);
            this.basebtn_PenRed.MouseClickColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this.basebtn_PenRed.MouseEnterColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this.basebtn_PenRed.MouseLeaveColor = System.Drawing.Color.Transparent;
            this.basebtn_PenRed.Name = "basebtn_PenRed";
            this.basebtn_PenRed.Radius = 4;
            this.basebtn_PenRed.Select = false;
            this.basebtn_PenRed.Size = new System.Drawing.Size(36, 35);
            this.basebtn_PenRed.Solid = true;
            this.basebtn_PenRed.TabIndex = 0;
            this.basebtn_PenRed.TextAlignMiddleCenter = true;
            this.basebtn_PenRed.TooTtipString = "";
            this.basebtn_PenRed.MouseClick += new System.Windows.Forms.MouseEventHandler(this.basebtn_PenColor_MouseClick);
            // 
            // basebtn_PenGreen
            // 
            this.basebtn_PenGreen.BackColor = System.Drawing.Color.Transparent;
            this.basebtn_PenGreen.ButtomImageAlignMiddleCenter = false;
            this.basebtn_PenGreen.ButtonImage = global::CaldeTix.Properties.Resources.class_toolstrip_pen_green;
            this.basebtn_PenGreen.ButtonImageRectangle = new System.Drawing.Rectangle(5, 5, 26, 26);
            this.basebtn_PenGreen.ButtonText = "";
            this.basebtn_PenGreen.ButtonTextColor = System.Drawing.Color.White;
            this.basebtn_PenGreen.ButtonTextFont = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.basebtn_PenGreen.ButtonTextLocation = new System.Drawing.Point(18, 17);
            this.basebtn_PenGreen.Cursor = System.Windows.Forms.Cursors.Hand;
            this.basebtn_PenGreen.Enable = true;
            this.basebtn_PenGreen.FillDisableColor = System.Drawing.Color.Transparent;
            this.basebtn_PenGreen.FrameColor = System.Drawing.Color.Transparent;
            this.basebtn_PenGreen.Location = new System.Drawing.Point(102, 5);
            this.basebtn_PenGreen.Margin = new System.Windows.Forms.Padding(4, 9, 0, 0);
            this.basebtn_PenGreen.MouseClickColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this.basebtn_PenGreen.MouseEnterColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this.basebtn_PenGreen.MouseLeaveColor = System.Drawing.Color.Transparent;
            this.basebtn_PenGreen.Name = "basebtn_PenGreen";
            this.basebtn_PenGreen.Radius = 4;
            this.basebtn_PenGreen.Select = false;
            this.basebtn_PenGreen.Size = new System.Drawing.Size(36, 35);
            this.basebtn_PenGreen.Solid = true;
            this.basebtn_PenGreen.TabIndex = 0;
            this.basebtn_PenGreen.TextAlignMiddleCenter = true;
            this.basebtn_PenGreen.TooTtipString = "";
            this.basebtn_PenGreen.MouseClick += new System.Windows.Forms.MouseEventHandler(this.basebtn_PenColor_MouseClick);
            // 
            // basebtn_PenBlue
            // 
            this.basebtn_PenBlue.BackColor = System.Drawing.Color.Transparent;
            this.basebtn_PenBlue.ButtomImageAlignMiddleCenter = false;
            this.basebtn_PenBlue.ButtonImage = global::CaldeTix.Properties.Resources.class_toolstrip_pen_blue;
            this.basebtn_PenBlue.ButtonImageRectangle = new System.Drawing.Rectangle(5, 5, 26, 26);
            this.basebtn_PenBlue.ButtonText = "";
            this.basebtn_PenBlue.ButtonTextColor = System.Drawing.Color.White;
            this.basebtn_PenBlue.ButtonTextFont = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.basebtn_PenBlue.ButtonTextLocation = new System.Drawing.Point(18, 17);
            this.basebtn_PenBlue.Cursor = System.Windows.Forms.Cursors.Hand;
            this.basebtn_PenBlue.Enable = true;
            this.basebtn_PenBlue.FillDisableColor = System.Drawing.Color.Transparent;
            this.basebtn_PenBlue.FrameColor = System.Drawing.Color.Transparent;
            this.basebtn_PenBlue.Location = new System.Drawing.Point(148, 5);
            this.basebtn_PenBlue.Margin = new System.Windows.Forms.Padding(4, 9, 0, 0);
            this.basebtn_PenBlue.MouseClickColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this.basebtn_PenBlue.MouseEnterColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this.basebtn_PenBlue.MouseLeaveColor = System.Drawing.Color.Transparent;
            this.basebtn_PenBlue.Name = "basebtn_PenBlue";
            this.basebtn_PenBlue.Radius = 4;
            this.basebtn_PenBlue.Select = false;
            this.basebtn_PenBlue.Size = new System.Drawing.Size(36, 35);
            this.basebtn_PenBlue.Solid = true;
            this.basebtn_PenBlue.TabIndex = 0;
            this.basebtn_PenBlue.TextAlignMiddleCenter = true;
            this.basebtn_PenBlue.TooTtipString = "";
            this.basebtn_PenBlue.MouseClick += new System.Windows.Forms.MouseEventHandler(this.basebtn_PenColor_MouseClick);
            // 
            // basebtn_PenSize1
            // 
            this.basebtn_PenSize1.BackColor = System.Drawing.Color.Transparent;
            this.basebtn_PenSize1.ButtomImageAlignMiddleCenter = false;
            this.basebtn_PenSize1.ButtonImage = global::CaldeTix.Properties.Resources.class_tool_pen_size_select;
            this.basebtn_PenSize1.ButtonImageRectangle = new System.Drawing.Rectangle(1, 1, 18, 18);
            this.basebtn_PenSize1.ButtonText = "";
            this.basebtn_PenSize1.ButtonTextColor = System.Drawing.Color.White;
            this.basebtn_PenSize1.ButtonTextFont = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.basebtn_PenSize1.ButtonTextLocation = new System.Drawing.Point(10, 10);
            this.basebtn_PenSize1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.basebtn_PenSize1.Enable = true;
            this.basebtn_PenSize1.FillDisableColor = System.Drawing.Color.Transparent;
            this.basebtn_PenSize1.FrameColor = System.Drawing.Color.Transparent;
            this.basebtn_PenSize1.Location = new System.Drawing.Point(20, 57);
            this.basebtn_PenSize1.Margin = new System.Windows.Forms.Padding(4, 9, 0, 0);
            this.basebtn_PenSize1.MouseClickColor = System.Drawing.Color.Transparent;
            this.basebtn_PenSize1.MouseEnterColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this.basebtn_PenSize1.MouseLeaveColor = System.Drawing.Color.Transparent;
            this.basebtn_PenSize1.Name = "basebtn_PenSize1";
            this.basebtn_PenSize1.Radius = 0;
            this.basebtn_PenSize1.Select = false;
            this.basebtn_PenSize1.Size = new System.Drawing.Size(20, 20);
            this.basebtn_PenSize1.Solid = true;
            this.basebtn_PenSize1.TabIndex = 0;
            this.basebtn_PenSize1.TextAlignMiddleCenter = true;
            this.basebtn_PenSize1.TooTtipString = "";
            this.basebtn_PenSize1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.basebtn_PenSize_MouseClick);
            // 
            // basebtn_PenSize2
            // 
            this.basebtn_PenSize2.BackColor = System.Drawing.Color.Transparent;
            this.basebtn_PenSize2.ButtomImageAlignMiddleCenter = false;
            this.basebtn_PenSize2.ButtonImage = global::CaldeTix.Properties.Resources.class_tool_pen_size_medium;
            this.basebtn_PenSize2.ButtonImageRectangle = new System.Drawing.Rectangle(3, 3, 14, 14);
            this.basebtn_PenSize2.ButtonText = "";
            this.basebtn_PenSize2.ButtonTextColor = System.Drawing.Color.White;
            this.basebtn_PenSize2.ButtonTextFont = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.basebtn_PenSize2.ButtonTextLocation = new System.Drawing.Point(10, 10);
            this.basebtn_PenSize2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.basebtn_PenSize2.Enable = true;
            this.basebtn_PenSize2.FillDisableColor = System.Drawing.Color.Transparent;
            this.basebtn_PenSize2.FrameColor = System.Drawing.Color.Transparent;
            this.basebtn_PenSize2.Location = new System.Drawing.Point(86, 57);
            this.basebtn_PenSize2.Margin = new System.Windows.Forms.Padding(4, 9, 0, 0);
            this.basebtn_PenSize2.MouseClickColor = System.Drawing.Color.Transparent;
            this.basebtn_PenSize2.MouseEnterColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this.basebtn_PenSize2.MouseLeaveColor = System.Drawing.Color.Transparent;
            this.basebtn_PenSize2.Name = "basebtn_PenSize2";
            this.basebtn_PenSize2.Radius = 0;
            this.basebtn_PenSize2.Select = false;
            this.basebtn_PenSize2.Size = new System.Drawing.Size(20, 20);
            this.basebtn_PenSize2.Solid = true;
            this.basebtn_PenSize2.TabIndex = 0;
            this.basebtn_PenSize2.TextAlignMiddleCenter = true;
            this.basebtn_PenSize2.TooTtipString = "";
            this.basebtn_PenSize2.MouseClick += new System.Windows.Forms.MouseEventHandler(this.basebtn_PenSize_MouseClick);
            // 
            // basebtn_PenSize3
            // 
            this.basebtn_PenSize3.BackColor = System.Drawing.Color.Transparent;
            this.basebtn_PenSize3.ButtomImageAlignMiddleCenter = false;
            this.basebtn_PenSize3.ButtonImage = global::CaldeTix.Properties.Resources.class_tool_pen_size_big;
            this.basebtn_PenSize3.ButtonImageRectangle = new System.Drawing.Rectangle(1, 1, 18, 18);
            this.basebtn_PenSize3.ButtonText = "";
            this.basebtn_PenSize3.ButtonTextColor = System.Drawing.Color.White;
            this.basebtn_PenSize3.ButtonTextFont = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.basebtn_PenSize3.ButtonTextLocation = new System.Drawing.Point(10, 10);
            this.basebtn_PenSize3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.basebtn_PenSize3.Enable = true;
            this.basebtn_PenSize3.FillDisableColor = System.Drawing.Color.Transparent;
            this.basebtn_PenSize3.FrameColor = System.Drawing.Color.Transparent;
            this.basebtn_PenSize3.Location = new System.Drawing.Point(152, 57);
            this.basebtn_PenSize3.Margin = new System.Windows.Forms.Padding(4, 9, 0, 0);
            this.basebtn_PenSize3.MouseClickColor = System.Drawing.Color.Transparent;
            this.basebtn_PenSize3.MouseEnterColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this.basebtn_PenSize3.MouseLeaveColor = System.Drawing.Color.Transparent;
            this.basebtn_PenSize3.Name = "basebtn_PenSize3";
            this.basebtn_PenSize3.Radius = 0;
            this.basebtn_PenSize3.Select = false;
            this.basebtn_PenSize3.Size = new System.Drawing.Size(20, 20);
            this.basebtn_PenSize3.Solid = true;
            this.basebtn_PenSize3.TabIndex = 0;
            this.basebtn_PenSize3.TextAlignMiddleCenter = true;
            this.basebtn_PenSize3.TooTtipString = "";
            this.basebtn_PenSize3.MouseClick += new System.Windows.Forms.MouseEventHandler(this.basebtn_PenSize_MouseClick);
            // 
            // ucToolPenBoard
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.basebtn_PenBlack);
            this.Controls.Add(this.basebtn_PenRed);
            this.Controls.Add(this.basebtn_PenGreen);
            this.Controls.Add(this.basebtn_PenBlue);
            this.Controls.Add(this.basebtn_PenSize1);
            this.Controls.Add(this.basebtn_PenSize2);
            this.Controls.Add(this.basebtn_PenSize3);
            this.Name = "ucToolPenBoard";
            this.Size = new System.Drawing.Size(194, 100);
            this.ResumeLayout(false);

        }

        #endregion
        private YxFudao_PC.ComponentV2.Common.BaseButton basebtn_PenBlack;
        private YxFudao_PC.ComponentV2.Common.BaseButton basebtn_PenRed;
        private YxFudao_PC.ComponentV2.Common.BaseButton basebtn_PenGreen;
        private YxFudao_PC.ComponentV2.Common.BaseButton basebtn_PenBlue;
        private YxFudao_PC.ComponentV2.Common.BaseButton basebtn_PenSize1;
        private YxFudao_PC.ComponentV2.Common.BaseButton basebtn_PenSize2;
        private YxFudao_PC.ComponentV2.Common.BaseButton basebtn_PenSize3;
    }
}
