namespace YxFudao_PC.View.ClassRoom_new
{
    partial class AnswerSelectedComponent
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.flp_Options = new System.Windows.Forms.FlowLayoutPanel();
            this.btnOption_A = new CCWin.SkinControl.SkinButton();
            this.btn_Submit = new System.Windows.Forms.Button();
            this.btn_ArrowHide = new System.Windows.Forms.PictureBox();
            this.flp_Options.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btn_ArrowHide)).BeginInit();
            this.SuspendLayout();
            // 
            // flp_Options
            // 
            this.flp_Options.Controls.Add(this.btnOption_A);
            this.flp_Options.Location = new System.Drawing.Point(30, 0);
            this.flp_Options.Name = "flp_Options";
            this.flp_Options.Size = new System.Drawing.Size(210, 52);
            this.flp_Options.TabIndex = 64;
            this.flp_Options.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Move_MouseDown);
            // 
            // btnOption_A
            // 
            this.btnOption_A.BackColor = System.Drawing.Color.White;
            this.btnOption_A.BaseColor = System.Drawing.Color.White;
            this.btnOption_A.BorderColor = System.Drawing.Color.FromArgb(238, 238, 238);
            this.btnOption_A.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnOption_A.DownBack = null;
            this.btnOption_A.DownBaseColor = System.Drawing.Color.FromArgb(80, 192, 89);
            this.btnOption_A.FadeGlow = false;
            this.btnOption_A.Font = new System.Drawing.Font("宋体", 13.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnOption_A.ForeColor = System.Drawing.Color.FromArgb(119, 135, 149);
            this.btnOption_A.GlowColor = System.Drawing.Color.Transparent;
            this.btnOption_A.InnerBorderColor = System.Drawing.Color.White;
            this.btnOption_A.IsDrawGlass = false;
            this.btnOption_A.Location = new System.Drawing.Point(10, 6);
            this.btnOption_A.Margin = new System.Windows.Forms.Padding(10, 6, 0, 0);
            this.btnOption_A.MouseBack = null;
            this.btnOption_A.MouseBaseColor = System.Drawing.Color.FromArgb(80, 192, 89);
            this.btnOption_A.Name = "btnOption_A";
            this.btnOption_A.NormlBack = null;
            this.btnOption_A.Radius = 10;
            this.btnOption_A.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.btnOption_A.Size = new System.Drawing.Size(40, 40);
            this.btnOption_A.TabIndex = 64;
            this.btnOption_A.Text = "A";
            this.btnOption_A.UseVisualStyleBackColor = false;
            // 
            // btn_Submit
            // 
            this.btn_Submit.Dock = System.Windows.Forms.DockStyle.Right;
            this.btn_Submit.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btn_Submit.FlatAppearance.BorderSize = 0;
            this.btn_Submit.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btn_Submit.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btn_Submit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_Submit.ForeColor = System.Drawing.Color.White;
            this.btn_Submit.Image = global::YxFudao_PC.Properties.Resources.connectclass_img_btn_default;
            this.btn_Submit.Location = new System.Drawing.Point(246, 0);
            this.btn_Submit.Margin = new System.Windows.Forms.Padding(0);
            this.btn_Submit.Name = "btn_Submit";
            this.btn_Submit.Size = new System.Drawing.Size(52, 52);
            this.btn_Submit.TabIndex = 65;
            this.btn_Submit.TabStop = false;
            this.btn_Submit.Text = "提交";
            this.btn_Submit.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btn_Submit_MouseDown);
            this.btn_Submit.MouseEnter += new System.EventHandler(this.btn_Submit_MouseEnter);
            this.btn_Submit.MouseLeave += new System.EventHandler(this.btn_Submit_MouseLeave);
            this.btn_Submit.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btn_Submit_MouseMove);
            this.btn_Submit.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btn_Submit_MouseUp);
            // 
            // btn_ArrowHide
            // 
            this.btn_ArrowHide.Image = global::YxFudao_PC.Properties.Resources.connectclass_icon_collect;
            this.btn_ArrowHide.Location = new System.Drawing.Point(10, 0);
            this.btn_ArrowHide.Name = "btn_ArrowHide";
            this.btn_ArrowHide.Size = new System.Drawing.Size(20, 52);
            this.btn_ArrowHide.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.btn_ArrowHide.TabIndex = 66;
            this.btn_ArrowHide.TabStop = false;
            this.btn_ArrowHide.Click += new System.EventHandler(this.btn_ArrowHide_Click);
            // 
            // AnswerSelectedComponent
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(298, 52);
            this.Controls.Add(this.btn_Submit);
            this.Controls.Add(this.flp_Options);
            this.Controls.Add(this.btn_ArrowHide);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "AnswerSelectedComponent";
            this.LocationChanged += new System.EventHandler(this.AnswerSelectedComponent_LocationChanged);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Move_MouseDown);
            this.flp_Options.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.btn_ArrowHide)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.FlowLayoutPanel flp_Options;
        private CCWin.SkinControl.SkinButton btnOption_A;
        private System.Windows.Forms.Button btn_Submit;
        private System.Windows.Forms.PictureBox btn_ArrowHide;
    }
}
