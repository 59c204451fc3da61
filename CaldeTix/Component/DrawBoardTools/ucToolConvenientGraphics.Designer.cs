namespace CaldeTix.Component.DrawBoardTools
{
    partial class ucToolConvenientGraphics
    {
        private TalveLix.Component.BaseImagePlate baseImagePlate1;

        private System.ComponentModel.IContainer components = null;
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.baseImagePlate1 = new TalveLix.Component.BaseImagePlate();
            this.SuspendLayout();
            // 
            // baseImagePlate1
            // 
            this.baseImagePlate1.BackColor = System.Drawing.Color.White;
            this.baseImagePlate1.Location = new System.Drawing.Point(1, 1);
            this.baseImagePlate1.MouseEnterColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this.baseImagePlate1.Name = "baseImagePlate1";
            this.baseImagePlate1.PlateItemPadding = new System.Windows.Forms.Padding(0);
            this.baseImagePlate1.PlateItemSize = new System.Drawing.Size(30, 30);
            this.baseImagePlate1.Size = new System.Drawing.Size(214, 130);
            this.baseImagePlate1.TabIndex = 0;
            this.baseImagePlate1.TextColor = System.Drawing.Color.Black;
            this.baseImagePlate1.TextFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.baseImagePlate1.TextSpacingImage = new System.Drawing.Point(0, 0);
            // 
            // ucToolConvenientGraphics
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.baseImagePlate1);
            this.Name = "ucToolConvenientGraphics";
            this.Size = new System.Drawing.Size(216, 132);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
