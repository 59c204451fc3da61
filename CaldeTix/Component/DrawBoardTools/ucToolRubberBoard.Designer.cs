namespace CaldeTix.Component.DrawBoardTools
{
    partial class ucToolRubberBoard
    {
        ///<summary>
        /// Required designer variable.
        ///</summary>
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
            this.slideBar21 = new TalveLix.Component.SlideBar2();
            this.lbl_Min = new System.Windows.Forms.Label();
            this.lbl_Max = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // slideBar21
            // 
            this.slideBar21.BackColor = System.Drawing.Color.Transparent;
            this.slideBar21.Location = new System.Drawing.Point(15, 26);
            this.slideBar21.Name = "slideBar21";
            this.slideBar21.Size = new System.Drawing.Size(170, 22);
            this.slideBar21.SlideBarAllColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(187)))), ((int)(((byte)(187)))));
            this.slideBar21.SlideBarNowColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(122)))), ((int)(((byte)(255)))));
            this.slideBar21.SlideBarSize = new System.Drawing.Size(145, 6);
            this.slideBar21.SliderBackColor = System.Drawing.Color.White;
            this.slideBar21.SliderFrameColor = System.Drawing.Color.FromArgb(((int)(((byte)(103)))), ((int)(((byte)(103)))), ((int)(((byte)(103)))));
            this.slideBar21.SliderSize = 8;
            this.slideBar21.TabIndex = 25;
            // 
            // lbl_Min
            // 
            this.lbl_Min.AutoSize = true;
            this.lbl_Min.BackColor = System.Drawing.Color.Transparent;
            this.lbl_Min.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(106)))), ((int)(((byte)(106)))), ((int)(((byte)(106)))));
            this.lbl_Min.Location = new System.Drawing.Point(20, 50);
            this.lbl_Min.Name = "lbl_Min";
            this.lbl_Min.Size = new System.Drawing.Size(37, 15);
            this.lbl_Min.TabIndex = 26;
            this.lbl_Min.Text = "最小";
            // 
            // lbl_Max
            // 
            this.lbl_Max.AutoSize = true;
            this.lbl_Max.BackColor = System.Drawing.Color.Transparent;
            this.lbl_Max.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(106)))), ((int)(((byte)(106)))), ((int)(((byte)(106)))));
            this.lbl_Max.Location = new System.Drawing.Point(150, 50);
            this.lbl_Max.Name = "lbl_Max";
            this.lbl_Max.Size = new System.Drawing.Size(37, 15);
            this.lbl_Max.TabIndex = 27;
            this.lbl_Max.Text = "最大";
            // 
            // ucToolRubberBoard
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.slideBar21);
            this.Controls.Add(this.lbl_Min);
            this.Controls.Add(this.lbl_Max);
            this.Name = "ucToolRubberBoard";
            this.Size = new System.Drawing.Size(200, 81);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private TalveLix.Component.SlideBar2 slideBar21;
        private System.Windows.Forms.Label lbl_Min;
        private System.Windows.Forms.Label lbl_Max;
    }
}
