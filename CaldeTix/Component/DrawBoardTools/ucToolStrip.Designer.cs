namespace CaldeTix.Component.DrawBoardTools
{
    partial class ucToolStrip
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
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.btn_Pen = new YxFudao_PC.ComponentV2.Common.BaseButton();
            this.btn_Rubber = new YxFudao_PC.ComponentV2.Common.BaseButton();
            this.btn_Shape = new YxFudao_PC.ComponentV2.Common.BaseButton();
            this.btn_Blackboard = new YxFudao_PC.ComponentV2.Common.BaseButton();
            this.btn_Photo = new YxFudao_PC.ComponentV2.Common.BaseButton();
            this.btn_Thumbsup = new YxFudao_PC.ComponentV2.Common.BaseButton();
            this.btn_Screenshot = new YxFudao_PC.ComponentV2.Common.BaseButton();
            this.flowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.flowLayoutPanel1.AutoSize = true;
            this.flowLayoutPanel1.BackColor = System.Drawing.Color.White;
            this.flowLayoutPanel1.Controls.Add(this.btn_Pen);
            this.flowLayoutPanel1.Controls.Add(this.btn_Rubber);
            this.flowLayoutPanel1.Controls.Add(this.btn_Shape);
            this.flowLayoutPanel1.Controls.Add(this.btn_Blackboard);
            this.flowLayoutPanel1.Controls.Add(this.btn_Photo);
            this.flowLayoutPanel1.Controls.Add(this.btn_Thumbsup);
            this.flowLayoutPanel1.Controls.Add(this.btn_Screenshot);
            this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(1, 1);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(58, 364);
            this.flowLayoutPanel1.TabIndex = 0;
            // 
            // btn_Pen
            // 
            this.btn_Pen.BackColor = System.Drawing.Color.Transparent;
            this.btn_Pen.ButtomImageAlignMiddleCenter = false;
            this.btn_Pen.ButtonImage = global::CaldeTix.Properties.Resources.class_toolstrip_pen_black;
            this.btn_Pen.ButtonImageRectangle = new System.Drawing.Rectangle(4, 4, 36, 36);
            this.btn_Pen.ButtonText = "";
            this.btn_Pen.ButtonTextColor = System.Drawing.Color.White;
            this.btn_Pen.ButtonTextFont = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btn_Pen.ButtonTextLocation = new System.Drawing.Point(22, 22);
            this.btn_Pen.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_Pen.Enable = true;
            this.btn_Pen.FillDisableColor = System.Drawing.Color.Transparent;
            this.btn_Pen.FrameColor = System.Drawing.Color.Transparent;
            this.btn_Pen.Location = new System.Drawing.Point(6, 9);
            this.btn_Pen.Margin = new System.Windows.Forms.Padding(6, 9, 0, 0);
            this.btn_Pen.MouseClickColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(221)))), ((int)(((byte)(221)))));
            this.btn_Pen.MouseEnterColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(221)))), ((int)(((byte)(221)))));
            this.btn_Pen.MouseLeaveColor = System.Drawing.Color.Transparent;
            this.btn_Pen.Name = "btn_Pen";
            this.btn_Pen.Radius = 4;
            this.btn_Pen.Select = false;
            this.btn_Pen.Size = new System.Drawing.Size(45, 45);
            this.btn_Pen.Solid = true;
            this.btn_Pen.TabIndex = 0;
            this.btn_Pen.TextAlignMiddleCenter = true;
            this.btn_Pen.TooTtipString = "画笔";
            this.btn_Pen.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ToolStrip_MouseClick);
            this.btn_Pen.MouseEnter += new System.EventHandler(this.ToolStrip_MouseEnter);
            this.btn_Pen.MouseLeave += new System.EventHandler(this.ToolStrip_MouseLeave);
            this.btn_Pen.MouseMove += new System.Windows.Forms.MouseEventHandler(this.ToolStrip_MouseMove);
            // 
            // btn_Rubber
            // 
            this.btn_Rubber.BackColor = System.Drawing.Color.Transparent;
            this.btn_Rubber.ButtomImageAlignMiddleCenter = false;
            this.btn_Rubber.ButtonImage = global::CaldeTix.Properties.Resources.class_toolstrip_rubber;
            this.btn_Rubber.ButtonImageRectangle = new System.Drawing.Rectangle(4, 4, 36, 36);
            this.btn_Rubber.ButtonText = "";
            this.btn_Rubber.ButtonTextColor = System.Drawing.Color.White;
            this.btn_Rubber.ButtonTextFont = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btn_Rubber.ButtonTextLocation = new System.Drawing.Point(22, 22);
            this.btn_Rubber.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_Rubber.Enable = true;
            this.btn_Rubber.FillDisableColor = System.Drawing.Color.Transparent;
            this.btn_Rubber.FrameColor = System.Drawing.Color.Transparent;
            this.btn_Rubber.Location = new System.Drawing.Point(6, 59);
            this.btn_Rubber.Margin = new System.Windows.Forms.Padding(6, 5, 0, 0);
            this.btn_Rubber.MouseClickColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(221)))), ((int)(((byte)(221)))));
            this.btn_Rubber.MouseEnterColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(221)))), ((int)(((byte)(221)))));
            this.btn_Rubber.MouseLeaveColor = System.Drawing.Color.Transparent;
            this.btn_Rubber.Name = "btn_Rubber";
            this.btn_Rubber.Radius = 4;
            this.btn_Rubber.Select = false;
            this.btn_Rubber.Size = new System.Drawing.Size(45, 45);
            this.btn_Rubber.Solid = true;
            this.btn_Rubber.TabIndex = 0;
            this.btn_Rubber.TextAlignMiddleCenter = true;
            this.btn_Rubber.TooTtipString = "橡皮擦";
            this.btn_Rubber.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ToolStrip_MouseClick);
            this.btn_Rubber.MouseEnter += new System.EventHandler(this.ToolStrip_MouseEnter);
            this.btn_Rubber.MouseLeave += new System.EventHandler(this.ToolStrip_MouseLeave);
            this.btn_Rubber.MouseMove += new System.Windows.Forms.MouseEventHandler(this.ToolStrip_MouseMove);
            // 
            // btn_Shape
            // 
            this.btn_Shape.BackColor = System.Drawing.Color.Transparent;
            this.btn_Shape.ButtomImageAlignMiddleCenter = false;
            this.btn_Shape.ButtonImage = global::CaldeTix.Properties.Resources.class_toolstrip_shape;
            this.btn_Shape.ButtonImageRectangle = new System.Drawing.Rectangle(4, 4, 36, 36);
            this.btn_Shape.ButtonText = "";
            this.btn_Shape.ButtonTextColor = System.Drawing.Color.White;
            this.btn_Shape.ButtonTextFont = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btn_Shape.ButtonTextLocation = new System.Drawing.Point(22, 22);
            this.btn_Shape.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_Shape.Enable = true;
            this.btn_Shape.FillDisableColor = System.Drawing.Color.Transparent;
            this.btn_Shape.FrameColor = System.Drawing.Color.Transparent;
            this.btn_Shape.Location = new System.Drawing.Point(6, 109);
            this.btn_Shape.Margin = new System.Windows.Forms.Padding(6, 5, 0, 0);
            this.btn_Shape.MouseClickColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(221)))), ((int)(((byte)(221)))));
            this.btn_Shape.MouseEnterColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(221)))), ((int)(((byte)(221)))));
            this.btn_Shape.MouseLeaveColor = System.Drawing.Color.Transparent;
            this.btn_Shape.Name = "btn_Shape";
            this.btn_Shape.Radius = 4;
            this.btn_Shape.Select = false;
            this.btn_Shape.Size = new System.Drawing.Size(45, 45);
            this.btn_Shape.Solid = true;
            this.btn_Shape.TabIndex = 0;
            this.btn_Shape.TextAlignMiddleCenter = true;
            this.btn_Shape.TooTtipString = "图形";
            this.btn_Shape.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ToolStrip_MouseClick);
            this.btn_Shape.MouseEnter += new System.EventHandler(this.ToolStrip_MouseEnter);
            this.btn_Shape.MouseLeave += new System.EventHandler(this.ToolStrip_MouseLeave);
            this.btn_Shape.MouseMove += new System.Windows.Forms.MouseEventHandler(this.ToolStrip_MouseMove);
            // 
            // btn_Blackboard
            // 
            this.btn_Blackboard.BackColor = System.Drawing.Color.Transparent;
            this.btn_Blackboard.ButtomImageAlignMiddleCenter = false;
            this.btn_Blackboard.ButtonImage = global::CaldeTix.Properties.Resources.class_toolstrip_blackboard;
            this.btn_Blackboard.ButtonImageRectangle = new System.Drawing.Rectangle(4, 4, 36, 36);
            this.btn_Blackboard.ButtonText = "";
            this.btn_Blackboard.ButtonTextColor = System.Drawing.Color.White;
            this.btn_Blackboard.ButtonTextFont = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btn_Blackboard.ButtonTextLocation = new System.Drawing.Point(22, 22);
            this.btn_Blackboard.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_Blackboard.Enable = true;
            this.btn_Blackboard.FillDisableColor = System.Drawing.Color.Transparent;
            this.btn_Blackboard.FrameColor = System.Drawing.Color.Transparent;
            this.btn_Blackboard.Location = new System.Drawing.Point(6, 159);
            this.btn_Blackboard.Margin = new System.Windows.Forms.Padding(6, 5, 0, 0);
            this.btn_Blackboard.MouseClickColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(221)))), ((int)(((byte)(221)))));
            this.btn_Blackboard.MouseEnterColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(221)))), ((int)(((byte)(221)))));
            this.btn_Blackboard.MouseLeaveColor = System.Drawing.Color.Transparent;
            this.btn_Blackboard.Name = "btn_Blackboard";
            this.btn_Blackboard.Radius = 4;
            this.btn_Blackboard.Select = false;
            this.btn_Blackboard.Size = new System.Drawing.Size(45, 45);
            this.btn_Blackboard.Solid = true;
            this.btn_Blackboard.TabIndex = 0;
            this.btn_Blackboard.TextAlignMiddleCenter = true;
            this.btn_Blackboard.TooTtipString = "黑板";
            this.btn_Blackboard.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ToolStrip_MouseClick);
            this.btn_Blackboard.MouseEnter += new System.EventHandler(this.ToolStrip_MouseEnter);
            this.btn_Blackboard.MouseLeave += new System.EventHandler(this.ToolStrip_MouseLeave);
            this.btn_Blackboard.MouseMove += new System.Windows.Forms.MouseEventHandler(this.ToolStrip_MouseMove);
            // 
            // btn_Photo
            // 
            this.btn_Photo.BackColor = System.Drawing.Color.Transparent;
            this.btn_Photo.ButtomImageAlignMiddleCenter = false;
            this.btn_Photo.ButtonImage = global::CaldeTix.Properties.Resources.class_toolstrip_photo;
            this.btn_Photo.ButtonImageRectangle = new System.Drawing.Rectangle(4, 4, 36, 36);
            this.btn_Photo.ButtonText = "";
            this.btn_Photo.ButtonTextColor = System.Drawing.Color.White;
            this.btn_Photo.ButtonTextFont = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btn_Photo.ButtonTextLocation = new System.Drawing.Point(22, 22);
            this.btn_Photo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_Photo.Enable = true;
            this.btn_Photo.FillDisableColor = System.Drawing.Color.Transparent;
            this.btn_Photo.FrameColor = System.Drawing.Color.Transparent;
            this.btn_Photo.Location = new System.Drawing.Point(6, 209);
            this.btn_Photo.Margin = new System.Windows.Forms.Padding(6, 5, 0, 0);
            this.btn_Photo.MouseClickColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(221)))), ((int)(((byte)(221)))));
            this.btn_Photo.MouseEnterColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(221)))), ((int)(((byte)(221)))));
            this.btn_Photo.MouseLeaveColor = System.Drawing.Color.Transparent;
            this.btn_Photo.Name = "btn_Photo";
            this.btn_Photo.Radius = 4;
            this.btn_Photo.Select = false;
            this.btn_Photo.Size = new System.Drawing.Size(45, 45);
            this.btn_Photo.Solid = true;
            this.btn_Photo.TabIndex = 0;
            this.btn_Photo.TextAlignMiddleCenter = true;
            this.btn_Photo.TooTtipString = "上传图片";
            this.btn_Photo.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ToolStrip_MouseClick);
            this.btn_Photo.MouseEnter += new System.EventHandler(this.ToolStrip_MouseEnter);
            this.btn_Photo.MouseLeave += new System.EventHandler(this.ToolStrip_MouseLeave);
            this.btn_Photo.MouseMove += new System.Windows.Forms.MouseEventHandler(this.ToolStrip_MouseMove);
            // 
            // btn_Thumbsup
            // 
            this.btn_Thumbsup.BackColor = System.Drawing.Color.Transparent;
            this.btn_Thumbsup.ButtomImageAlignMiddleCenter = false;
            this.btn_Thumbsup.ButtonImage = global::CaldeTix.Properties.Resources.class_toolstrip_Thumbsup;
            this.btn_Thumbsup.ButtonImageRectangle = new System.Drawing.Rectangle(4, 4, 36, 36);
            this.btn_Thumbsup.ButtonText = "";
            this.btn_Thumbsup.ButtonTextColor = System.Drawing.Color.White;
            this.btn_Thumbsup.ButtonTextFont = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btn_Thumbsup.ButtonTextLocation = new System.Drawing.Point(22, 22);
            this.btn_Thumbsup.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_Thumbsup.Enable = true;
            this.btn_Thumbsup.FillDisableColor = System.Drawing.Color.Transparent;
            this.btn_Thumbsup.FrameColor = System.Drawing.Color.Transparent;
            this.btn_Thumbsup.Location = new System.Drawing.Point(6, 259);
            this.btn_Thumbsup.Margin = new System.Windows.Forms.Padding(6, 5, 0, 0);
            this.btn_Thumbsup.MouseClickColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(221)))), ((int)(((byte)(221)))));
            this.btn_Thumbsup.MouseEnterColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(221)))), ((int)(((byte)(221)))));
            this.btn_Thumbsup.MouseLeaveColor = System.Drawing.Color.Transparent;
            this.btn_Thumbsup.Name = "btn_Thumbsup";
            this.btn_Thumbsup.Radius = 4;
            this.btn_Thumbsup.Select = false;
            this.btn_Thumbsup.Size = new System.Drawing.Size(45, 45);
            this.btn_Thumbsup.Solid = true;
            this.btn_Thumbsup.TabIndex = 0;
            this.btn_Thumbsup.TextAlignMiddleCenter = true;
            this.btn_Thumbsup.TooTtipString = "表情";
            this.btn_Thumbsup.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ToolStrip_MouseClick);
            this.btn_Thumbsup.MouseEnter += new System.EventHandler(this.ToolStrip_MouseEnter);
            this.btn_Thumbsup.MouseLeave += new System.EventHandler(this.ToolStrip_MouseLeave);
            this.btn_Thumbsup.MouseMove += new System.Windows.Forms.MouseEventHandler(this.ToolStrip_MouseMove);
            // 
            // btn_Screenshot
            // 
            this.btn_Screenshot.BackColor = System.Drawing.Color.Transparent;
            this.btn_Screenshot.ButtomImageAlignMiddleCenter = false;
            this.btn_Screenshot.ButtonImage = global::CaldeTix.Properties.Resources.class_toolstrip_screenshot;
            this.btn_Screenshot.ButtonImageRectangle = new System.Drawing.Rectangle(4, 4, 36, 36);
            this.btn_Screenshot.ButtonText = "";
            this.btn_Screenshot.ButtonTextColor = System.Drawing.Color.White;
            this.btn_Screenshot.ButtonTextFont = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btn_Screenshot.ButtonTextLocation = new System.Drawing.Point(22, 22);
            this.btn_Screenshot.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_Screenshot.Enable = true;
            this.btn_Screenshot.FillDisableColor = System.Drawing.Color.Transparent;
            this.btn_Screenshot.FrameColor = System.Drawing.Color.Transparent;
            this.btn_Screenshot.Location = new System.Drawing.Point(6, 309);
            this.btn_Screenshot.Margin = new System.Windows.Forms.Padding(6, 5, 2, 9);
            this.btn_Screenshot.MouseClickColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(221)))), ((int)(((byte)(221)))));
            this.btn_Screenshot.MouseEnterColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(221)))), ((int)(((byte)(221)))));
            this.btn_Screenshot.MouseLeaveColor = System.Drawing.Color.Transparent;
            this.btn_Screenshot.Name = "btn_Screenshot";
            this.btn_Screenshot.Radius = 4;
            this.btn_Screenshot.Select = false;
            this.btn_Screenshot.Size = new System.Drawing.Size(45, 45);
            this.btn_Screenshot.Solid = true;
            this.btn_Screenshot.TabIndex = 0;
            this.btn_Screenshot.TextAlignMiddleCenter = true;
            this.btn_Screenshot.TooTtipString = "截图";
            this.btn_Screenshot.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ToolStrip_MouseClick);
            this.btn_Screenshot.MouseEnter += new System.EventHandler(this.ToolStrip_MouseEnter);
            this.btn_Screenshot.MouseLeave += new System.EventHandler(this.ToolStrip_MouseLeave);
            this.btn_Screenshot.MouseMove += new System.Windows.Forms.MouseEventHandler(this.ToolStrip_MouseMove);
            // 
            // ucToolStrip
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.flowLayoutPanel1);
            this.FrameColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(234)))), ((int)(((byte)(234)))));
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "ucToolStrip";
            this.Size = new System.Drawing.Size(60, 366);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private YxFudao_PC.ComponentV2.Common.BaseButton btn_Pen;
        private YxFudao_PC.ComponentV2.Common.BaseButton btn_Rubber;
        private YxFudao_PC.ComponentV2.Common.BaseButton btn_Shape;
        private YxFudao_PC.ComponentV2.Common.BaseButton btn_Blackboard;
        private YxFudao_PC.ComponentV2.Common.BaseButton btn_Photo;
        private YxFudao_PC.ComponentV2.Common.BaseButton btn_Thumbsup;
        private YxFudao_PC.ComponentV2.Common.BaseButton btn_Screenshot;
    }
}
