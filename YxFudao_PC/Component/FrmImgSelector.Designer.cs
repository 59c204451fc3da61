namespace YxFudao_PC.Component
{
    partial class FrmImgSelector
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

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmImgSelector));
            this.toolTipShowPercent = new System.Windows.Forms.ToolTip(this.components);
            this.panel1 = new System.Windows.Forms.Panel();
            this.ipb_cut = new CCWin.SkinControl.ImageProcessBox();
            this.picBoxImg = new System.Windows.Forms.PictureBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.flp_tool = new System.Windows.Forms.FlowLayoutPanel();
            this.picBox_leftRotate90 = new System.Windows.Forms.PictureBox();
            this.pic_ZoomOut = new System.Windows.Forms.PictureBox();
            this.pic_ZoomIn = new System.Windows.Forms.PictureBox();
            this.btnCut = new CCWin.SkinControl.SkinButton();
            this.btnOk = new CCWin.SkinControl.SkinButton();
            this.btnCancel = new CCWin.SkinControl.SkinButton();
            this.stb_scalex = new CCWin.SkinControl.SkinTrackBar();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxImg)).BeginInit();
            this.panel2.SuspendLayout();
            this.flp_tool.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBox_leftRotate90)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_ZoomOut)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_ZoomIn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.stb_scalex)).BeginInit();
            this.SuspendLayout();
            // 
            // toolTipShowPercent
            // 
            this.toolTipShowPercent.ShowAlways = true;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.ControlLight;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.ipb_cut);
            this.panel1.Controls.Add(this.picBoxImg);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(820, 476);
            this.panel1.TabIndex = 2;
            this.panel1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.p_MouseDown);
            // 
            // ipb_cut
            // 
            this.ipb_cut.BackColor = System.Drawing.Color.Black;
            this.ipb_cut.BaseImage = null;
            this.ipb_cut.CanReset = true;
            this.ipb_cut.Cursor = System.Windows.Forms.Cursors.Default;
            this.ipb_cut.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ipb_cut.ForeColor = System.Drawing.Color.White;
            this.ipb_cut.Location = new System.Drawing.Point(0, 0);
            this.ipb_cut.Name = "ipb_cut";
            this.ipb_cut.Size = new System.Drawing.Size(818, 474);
            this.ipb_cut.TabIndex = 4;
            this.ipb_cut.Text = "imageProcessBox1";
            this.ipb_cut.Visible = false;
            // 
            // picBoxImg
            // 
            this.picBoxImg.Location = new System.Drawing.Point(0, 0);
            this.picBoxImg.Name = "picBoxImg";
            this.picBoxImg.Size = new System.Drawing.Size(809, 455);
            this.picBoxImg.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picBoxImg.TabIndex = 0;
            this.picBoxImg.TabStop = false;
            this.picBoxImg.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picBoxImg_MouseDown);
            this.picBoxImg.MouseMove += new System.Windows.Forms.MouseEventHandler(this.picBoxImg_MouseMove);
            this.picBoxImg.MouseUp += new System.Windows.Forms.MouseEventHandler(this.picBoxImg_MouseUp);
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.White;
            this.panel2.Controls.Add(this.flp_tool);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 476);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(820, 54);
            this.panel2.TabIndex = 5;
            this.panel2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.p_MouseDown);
            // 
            // flp_tool
            // 
            this.flp_tool.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.flp_tool.BackColor = System.Drawing.Color.White;
            this.flp_tool.Controls.Add(this.picBox_leftRotate90);
            this.flp_tool.Controls.Add(this.pic_ZoomOut);
            this.flp_tool.Controls.Add(this.pic_ZoomIn);
            this.flp_tool.Controls.Add(this.btnCut);
            this.flp_tool.Controls.Add(this.btnOk);
            this.flp_tool.Controls.Add(this.btnCancel);
            this.flp_tool.Controls.Add(this.stb_scalex);
            this.flp_tool.Location = new System.Drawing.Point(0, 0);
            this.flp_tool.Name = "flp_tool";
            this.flp_tool.Size = new System.Drawing.Size(521, 52);
            this.flp_tool.TabIndex = 8;
            this.flp_tool.MouseDown += new System.Windows.Forms.MouseEventHandler(this.p_MouseDown);
            // 
            // picBox_leftRotate90
            // 
            this.picBox_leftRotate90.BackColor = System.Drawing.Color.White;
            this.picBox_leftRotate90.Image = ((System.Drawing.Image)(resources.GetObject("picBox_leftRotate90.Image")));
            this.picBox_leftRotate90.Location = new System.Drawing.Point(0, 10);
            this.picBox_leftRotate90.Margin = new System.Windows.Forms.Padding(0, 10, 20, 0);
            this.picBox_leftRotate90.Name = "picBox_leftRotate90";
            this.picBox_leftRotate90.Size = new System.Drawing.Size(26, 26);
            this.picBox_leftRotate90.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picBox_leftRotate90.TabIndex = 16;
            this.picBox_leftRotate90.TabStop = false;
            this.picBox_leftRotate90.Click += new System.EventHandler(this.leftRotate90_Click);
            // 
            // pic_ZoomOut
            // 
            this.pic_ZoomOut.Image = global::YxFudao_PC.Properties.Resources.放大;
            this.pic_ZoomOut.Location = new System.Drawing.Point(46, 10);
            this.pic_ZoomOut.Margin = new System.Windows.Forms.Padding(0, 10, 20, 0);
            this.pic_ZoomOut.Name = "pic_ZoomOut";
            this.pic_ZoomOut.Size = new System.Drawing.Size(26, 26);
            this.pic_ZoomOut.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pic_ZoomOut.TabIndex = 14;
            this.pic_ZoomOut.TabStop = false;
            this.pic_ZoomOut.Click += new System.EventHandler(this.btnBigger_Click);
            // 
            // pic_ZoomIn
            // 
            this.pic_ZoomIn.Image = global::YxFudao_PC.Properties.Resources.缩小;
            this.pic_ZoomIn.Location = new System.Drawing.Point(92, 10);
            this.pic_ZoomIn.Margin = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this.pic_ZoomIn.Name = "pic_ZoomIn";
            this.pic_ZoomIn.Size = new System.Drawing.Size(26, 26);
            this.pic_ZoomIn.TabIndex = 15;
            this.pic_ZoomIn.TabStop = false;
            this.pic_ZoomIn.Click += new System.EventHandler(this.btnSmaller_Click);
            // 
            // btnCut
            // 
            this.btnCut.BackColor = System.Drawing.Color.White;
            this.btnCut.BaseColor = System.Drawing.Color.FromArgb(29, 174, 248);
            this.btnCut.BorderColor = System.Drawing.Color.FromArgb(29, 174, 248);
            this.btnCut.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnCut.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCut.DownBack = null;
            this.btnCut.DownBaseColor = System.Drawing.Color.Silver;
            this.btnCut.FadeGlow = false;
            this.btnCut.ForeColor = System.Drawing.Color.White;
            this.btnCut.GlowColor = System.Drawing.Color.Transparent;
            this.btnCut.InnerBorderColor = System.Drawing.Color.FromArgb(29, 174, 248);
            this.btnCut.IsDrawGlass = false;
            this.btnCut.IsDrawBorder = false;
            this.btnCut.Location = new System.Drawing.Point(218, 10);
            this.btnCut.Margin = new System.Windows.Forms.Padding(100, 10, 15, 3);
            this.btnCut.MouseBack = null;
            this.btnCut.MouseBaseColor = System.Drawing.Color.FromArgb(29, 174, 248);
            this.btnCut.Name = "btnCut";
            this.btnCut.NormlBack = null;
            this.btnCut.Radius = 4;
            this.btnCut.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.btnCut.Size = new System.Drawing.Size(64, 28);
            this.btnCut.TabIndex = 12;
            this.btnCut.Text = "截图";
            this.btnCut.UseVisualStyleBackColor = false;
            this.btnCut.Click += new System.EventHandler(this.btnCut_Click);
            // 
            // btnOk
            // 
            this.btnOk.BackColor = System.Drawing.Color.White;
            this.btnOk.BaseColor = System.Drawing.Color.FromArgb(29, 174, 248);
            this.btnOk.BorderColor = System.Drawing.Color.FromArgb(29, 174, 248);
            this.btnOk.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnOk.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnOk.DownBack = null;
            this.btnOk.DownBaseColor = System.Drawing.Color.Silver;
            this.btnOk.FadeGlow = false;
            this.btnOk.ForeColor = System.Drawing.Color.White;
            this.btnOk.GlowColor = System.Drawing.Color.Transparent;
            this.btnOk.InnerBorderColor = System.Drawing.Color.FromArgb(29, 174, 248);
            this.btnOk.IsDrawGlass = false;
            this.btnOk.IsDrawBorder = false;
            this.btnOk.Location = new System.Drawing.Point(300, 10);
            this.btnOk.Margin = new System.Windows.Forms.Padding(3, 10, 15, 3);
            this.btnOk.MouseBack = null;
            this.btnOk.MouseBaseColor = System.Drawing.Color.FromArgb(29, 174, 248);
            this.btnOk.Name = "btnOk";
            this.btnOk.NormlBack = null;
            this.btnOk.Radius = 4;
            this.btnOk.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.btnOk.Size = new System.Drawing.Size(64, 28);
            this.btnOk.TabIndex = 13;
            this.btnOk.Text = "发送";
            this.btnOk.UseVisualStyleBackColor = false;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.White;
            this.btnCancel.BaseColor = System.Drawing.Color.White;
            this.btnCancel.BorderColor = System.Drawing.Color.FromArgb(238, 238, 238);
            this.btnCancel.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnCancel.DownBack = null;
            this.btnCancel.DownBaseColor = System.Drawing.Color.Silver;
            this.btnCancel.FadeGlow = false;
            this.btnCancel.ForeColor = System.Drawing.Color.FromArgb(106, 106, 106);
            this.btnCancel.GlowColor = System.Drawing.Color.Transparent;
            this.btnCancel.InnerBorderColor = System.Drawing.Color.White;
            this.btnCancel.IsDrawGlass = false;
            this.btnCancel.Location = new System.Drawing.Point(382, 10);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(3, 10, 3, 3);
            this.btnCancel.MouseBack = null;
            this.btnCancel.MouseBaseColor = System.Drawing.Color.White;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.NormlBack = null;
            this.btnCancel.Radius = 4;
            this.btnCancel.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.btnCancel.Size = new System.Drawing.Size(64, 28);
            this.btnCancel.TabIndex = 11;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // stb_scalex
            // 
            this.stb_scalex.BackColor = System.Drawing.Color.White;
            this.stb_scalex.BackRectangle = new System.Drawing.Rectangle(5, 5, 2, 2);
            this.stb_scalex.Bar = null;
            this.stb_scalex.BarStyle = CCWin.SkinControl.HSLTrackBarStyle.Opacity;
            this.stb_scalex.BaseColor = System.Drawing.Color.FromArgb(29, 174, 248);
            this.stb_scalex.Location = new System.Drawing.Point(3, 44);
            this.stb_scalex.Minimum = 50;
            this.stb_scalex.Name = "stb_scalex";
            this.stb_scalex.Size = new System.Drawing.Size(104, 45);
            this.stb_scalex.TabIndex = 9;
            this.stb_scalex.Track = null;
            this.stb_scalex.Value = 80;
            this.stb_scalex.Scroll += new System.EventHandler(this.stb_scalex_Scroll);
            // 
            // FrmImgSelector
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.HighlightText;
            this.ClientSize = new System.Drawing.Size(820, 530);
            this.ControlBox = false;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel2);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(820, 530);
            this.Name = "FrmImgSelector";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmImgSelector_FormClosing);
            this.Load += new System.EventHandler(this.FrmImgSelector_Load);
            this.Shown += new System.EventHandler(this.FrmImgSelector_Shown);
            this.SizeChanged += new System.EventHandler(this.FrmImgSelector_SizeChanged);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picBoxImg)).EndInit();
            this.panel2.ResumeLayout(false);
            this.flp_tool.ResumeLayout(false);
            this.flp_tool.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBox_leftRotate90)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_ZoomOut)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_ZoomIn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.stb_scalex)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private CCWin.SkinControl.ImageProcessBox ipb_cut;
        private System.Windows.Forms.PictureBox picBoxImg;
        private System.Windows.Forms.FlowLayoutPanel flp_tool;
        private CCWin.SkinControl.SkinTrackBar stb_scalex;
        private System.Windows.Forms.ToolTip toolTipShowPercent;
        private System.Windows.Forms.Panel panel2;
        private CCWin.SkinControl.SkinButton btnCut;
        private CCWin.SkinControl.SkinButton btnOk;
        private CCWin.SkinControl.SkinButton btnCancel;
        private System.Windows.Forms.PictureBox pic_ZoomOut;
        private System.Windows.Forms.PictureBox pic_ZoomIn;
        private System.Windows.Forms.PictureBox picBox_leftRotate90;
    }
}
