namespace CaldeTix.Component.DrawBoardTools
{
    partial class ucToolBlackBoard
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
            this.basebtn_Suspended = new YxFudao_PC.ComponentV2.Common.BaseButton();
            this.basebtn_Rotation = new YxFudao_PC.ComponentV2.Common.BaseButton();
            this.SuspendLayout();
            // 
            // basebtn_Suspended
            // 
            this.basebtn_Suspended.BackColor = System.Drawing.Color.Transparent;
            this.basebtn_Suspended.ButtomImageAlignMiddleCenter = false;
            this.basebtn_Suspended.ButtonImage = global::CaldeTix.Properties.Resources.class_toolstrip_blackboard_xuanfu;
            this.basebtn_Suspended.ButtonImageRectangle = new System.Drawing.Rectangle(13, 12, 16, 16);
            this.basebtn_Suspended.ButtonText = "悬浮板";
            this.basebtn_Suspended.ButtonTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(105)))), ((int)(((byte)(105)))), ((int)(((byte)(105)))));
            this.basebtn_Suspended.ButtonTextFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.basebtn_Suspended.ButtonTextLocation = new System.Drawing.Point(34, 12);
            this.basebtn_Suspended.Cursor = System.Windows.Forms.Cursors.Hand;
            this.basebtn_Suspended.Enable = true;
            this.basebtn_Suspended.FillDisableColor = System.Drawing.Color.Transparent;
            this.basebtn_Suspended.FrameColor = System.Drawing.Color.Transparent;
            this.basebtn_Suspended.Location = new System.Drawing.Point(1, 1);
            this.basebtn_Suspended.Margin = new System.Windows.Forms.Padding(4, 9, 0, 0);
            this.basebtn_Suspended.MouseClickColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this.basebtn_Suspended.MouseEnterColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this.basebtn_Suspended.MouseLeaveColor = System.Drawing.Color.Transparent;
            this.basebtn_Suspended.Name = "basebtn_Suspended";
            this.basebtn_Suspended.Radius = 0;
            this.basebtn_Suspended.Select = false;
            this.basebtn_Suspended.Size = new System.Drawing.Size(92, 40);
            this.basebtn_Suspended.Solid = true;
            this.basebtn_Suspended.TabIndex = 0;
            this.basebtn_Suspended.TextAlignMiddleCenter = false;
            this.basebtn_Suspended.TooTtipString = "";
            this.basebtn_Suspended.MouseClick += new System.Windows.Forms.MouseEventHandler(this.basebtn_Suspended_MouseClick);
            // 
            // basebtn_Rotation
            // 
            this.basebtn_Rotation.BackColor = System.Drawing.Color.Transparent;
            this.basebtn_Rotation.ButtomImageAlignMiddleCenter = false;
            this.basebtn_Rotation.ButtonImage = global::CaldeTix.Properties.Resources.class_toolstrip_blackboard_turn;
            this.basebtn_Rotation.ButtonImageRectangle = new System.Drawing.Rectangle(13, 12, 16, 16);
            this.basebtn_Rotation.ButtonText = "旋转图片";
            this.basebtn_Rotation.ButtonTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(105)))), ((int)(((byte)(105)))), ((int)(((byte)(105)))));
            this.basebtn_Rotation.ButtonTextFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.basebtn_Rotation.ButtonTextLocation = new System.Drawing.Point(34, 12);
            this.basebtn_Rotation.Cursor = System.Windows.Forms.Cursors.Hand;
            this.basebtn_Rotation.Enable = true;
            this.basebtn_Rotation.FillDisableColor = System.Drawing.Color.Transparent;
            this.basebtn_Rotation.FrameColor = System.Drawing.Color.Transparent;
            this.basebtn_Rotation.Location = new System.Drawing.Point(1, 41);
            this.basebtn_Rotation.Margin = new System.Windows.Forms.Padding(4, 9, 0, 0);
            this.basebtn_Rotation.MouseClickColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this.basebtn_Rotation.MouseEnterColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this.basebtn_Rotation.MouseLeaveColor = System.Drawing.Color.Transparent;
            this.basebtn_Rotation.Name = "basebtn_Rotation";
            this.basebtn_Rotation.Radius = 0;
            this.basebtn_Rotation.Select = false;
            this.basebtn_Rotation.Size = new System.Drawing.Size(92, 40);
            this.basebtn_Rotation.Solid = true;
            this.basebtn_Rotation.TabIndex = 0;
            this.basebtn_Rotation.TextAlignMiddleCenter = false;
            this.basebtn_Rotation.TooTtipString = "";
            this.basebtn_Rotation.MouseClick += new System.Windows.Forms.MouseEventHandler(this.basebtn_Rotation_MouseClick);
            // 
            // ucToolBlackBoard
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.basebtn_Suspended);
            this.Controls.Add(this.basebtn_Rotation);
            this.Name = "ucToolBlackBoard";
            this.Size = new System.Drawing.Size(96, 82);
            this.ResumeLayout(false);

        }

        #endregion

        private YxFudao_PC.ComponentV2.Common.BaseButton basebtn_Suspended;
        private YxFudao_PC.ComponentV2.Common.BaseButton basebtn_Rotation;
    }
}
