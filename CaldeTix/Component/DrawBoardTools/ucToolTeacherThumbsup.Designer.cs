namespace CaldeTix.Component.DrawBoardTools
{
    partial class ucToolTeacherThumbsup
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
            this.baseImagePlate1 = new TalveLix.Component.BaseImagePlate();
            this.SuspendLayout();
            // 
            // baseImagePlate1
            // 
            this.baseImagePlate1.BackColor = System.Drawing.Color.White;
            this.baseImagePlate1.Location = new System.Drawing.Point(5, 5);
            this.baseImagePlate1.MouseEnterColor = System.Drawing.Color.Transparent;
            this.baseImagePlate1.Name = "baseImagePlate1";
            this.baseImagePlate1.PlateItemPadding = new System.Windows.Forms.Padding(5);
            this.baseImagePlate1.PlateItemSize = new System.Drawing.Size(100, 100);
            this.baseImagePlate1.Size = new System.Drawing.Size(330, 260);
            this.baseImagePlate1.TabIndex = 0;
            this.baseImagePlate1.TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(106)))), ((int)(((byte)(106)))), ((int)(((byte)(106)))));
            this.baseImagePlate1.TextFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.baseImagePlate1.TextSpacingImage = new System.Drawing.Point(0, 0);
            // 
            // ucToolTeacherThumbsup
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.baseImagePlate1);
            this.Name = "ucToolTeacherThumbsup";
            this.Size = new System.Drawing.Size(340, 275);
            this.ResumeLayout(false);

        }

        #endregion

        private TalveLix.Component.BaseImagePlate baseImagePlate1;


    }
}
