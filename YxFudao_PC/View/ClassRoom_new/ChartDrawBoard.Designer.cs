namespace YxFudao_PC.View.ClassRoom_new
{
    partial class ChartDrawBoard
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        #region Component Designer generated code      
        private System.Windows.Forms.FlowLayoutPanel flp_ChartTool;
        private System.Windows.Forms.Button btnLine;
        private System.Windows.Forms.Button btnDashed;
        private CCWin.SkinControl.SkinLine skinLine1;
        private System.Windows.Forms.Button btnRect;
        private System.Windows.Forms.Button btnRound;
        private CCWin.SkinControl.SkinLine skinLine2;
        private System.Windows.Forms.Button btnCoodinate;
        private System.Windows.Forms.Button btnSemiCircle;
        private CCWin.SkinControl.SkinLine skinLine3;
        private System.Windows.Forms.Button btnRegularTriangle;
        private System.Windows.Forms.Button btnRaTriangle;
        private CCWin.SkinControl.SkinLine skinLine4;
        private System.Windows.Forms.Button btnParallelogram;
        private System.Windows.Forms.Button btnDiamond;
        private CCWin.SkinControl.SkinLine skinLine5;
        private System.Windows.Forms.Button btnDYTX;
        private System.Windows.Forms.Button btnZJTX;
        private CCWin.SkinControl.SkinButton cbt_cancel;
        private CCWin.SkinControl.SkinButton cbt_ok;
        private ToastShowImgInfoControl toastSend;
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

        /// <summary> 
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.flp_ChartTool = new System.Windows.Forms.FlowLayoutPanel();
            this.btnLine = new System.Windows.Forms.Button();
            this.btnDashed = new System.Windows.Forms.Button();
            this.skinLine1 = new CCWin.SkinControl.SkinLine();
            this.btnRect = new System.Windows.Forms.Button();
            this.btnRound = new System.Windows.Forms.Button();
            this.skinLine2 = new CCWin.SkinControl.SkinLine();
            this.btnCoodinate = new System.Windows.Forms.Button();
            this.btnSemiCircle = new System.Windows.Forms.Button();
            this.skinLine3 = new CCWin.SkinControl.SkinLine();
            this.btnRegularTriangle = new System.Windows.Forms.Button();
            this.btnRaTriangle = new System.Windows.Forms.Button();
            this.skinLine4 = new CCWin.SkinControl.SkinLine();
            this.btnParallelogram = new System.Windows.Forms.Button();
            this.btnDiamond = new System.Windows.Forms.Button();
            this.skinLine5 = new CCWin.SkinControl.SkinLine();
            this.btnDYTX = new System.Windows.Forms.Button();
            this.btnZJTX = new System.Windows.Forms.Button();
            this.cbt_cancel = new CCWin.SkinControl.SkinButton();
            this.cbt_ok = new CCWin.SkinControl.SkinButton();
            this.toastSend = new YxFudao_PC.View.ToastShowImgInfoControl();
            this.flp_ChartTool.SuspendLayout();
            this.SuspendLayout();
            // 
            // flp_ChartTool
            // 
            this.flp_ChartTool.BackColor = System.Drawing.Color.White;
            this.flp_ChartTool.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.flp_ChartTool.Controls.Add(this.btnLine);
            this.flp_ChartTool.Controls.Add(this.btnDashed);
            this.flp_ChartTool.Controls.Add(this.skinLine1);
            this.flp_ChartTool.Controls.Add(this.btnRect);
            this.flp_ChartTool.Controls.Add(this.btnRound);
            this.flp_ChartTool.Controls.Add(this.skinLine2);
            this.flp_ChartTool.Controls.Add(this.btnCoodinate);
            this.flp_ChartTool.Controls.Add(this.btnSemiCircle);
            this.flp_ChartTool.Controls.Add(this.skinLine3);
            this.flp_ChartTool.Controls.Add(this.btnRegularTriangle);
            this.flp_ChartTool.Controls.Add(this.btnRaTriangle);
            this.flp_ChartTool.Controls.Add(this.skinLine4);
            this.flp_ChartTool.Controls.Add(this.btnParallelogram);
            this.flp_ChartTool.Controls.Add(this.btnDiamond);
            this.flp_ChartTool.Controls.Add(this.skinLine5);
            this.flp_ChartTool.Controls.Add(this.btnDYTX);
            this.flp_ChartTool.Controls.Add(this.btnZJTX);
            this.flp_ChartTool.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.flp_ChartTool.Location = new System.Drawing.Point(26, 104);
            this.flp_ChartTool.Name = "flp_ChartTool";
            this.flp_ChartTool.Size = new System.Drawing.Size(65, 195);
            this.flp_ChartTool.TabIndex = 0;
            this.flp_ChartTool.Visible = false;
            // 
            // btnLine
            // 
            this.btnLine.BackColor = System.Drawing.Color.White;
            this.btnLine.FlatAppearance.BorderSize = 0;
            this.btnLine.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.btnLine.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLine.Image = global::YxFudao_PC.Properties.Resources.connectclass_icon_line;
            this.btnLine.Location = new System.Drawing.Point(3, 3);
            this.btnLine.Name = "btnLine";
            this.btnLine.Size = new System.Drawing.Size(25, 19);
            this.btnLine.TabIndex = 10;
            this.btnLine.Tag = "black";
            this.btnLine.UseVisualStyleBackColor = false;
            this.btnLine.Click += new System.EventHandler(this.btnLine_Click);
            // 
            // btnDashed
            // 
            this.btnDashed.FlatAppearance.BorderSize = 0;
            this.btnDashed.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.btnDashed.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDashed.Image = global::YxFudao_PC.Properties.Resources.connectclass_icon_xx;
            this.btnDashed.Location = new System.Drawing.Point(34, 3);
            this.btnDashed.Name = "btnDashed";
            this.btnDashed.Size = new System.Drawing.Size(25, 19);
            this.btnDashed.TabIndex = 12;
            this.btnDashed.Tag = "black";
            this.btnDashed.UseVisualStyleBackColor = true;
            this.btnDashed.Click += new System.EventHandler(this.btnDashed_Click);
            // 
            // skinLine1
            // 
            this.skinLine1.BackColor = System.Drawing.Color.Transparent;
            this.skinLine1.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.skinLine1.LineHeight = 1;
            this.skinLine1.Location = new System.Drawing.Point(3, 28);
            this.skinLine1.Name = "skinLine1";
            this.skinLine1.Size = new System.Drawing.Size(56, 2);
            this.skinLine1.TabIndex = 13;
            this.skinLine1.Text = "skinLine1";
            // 
            // btnRect
            // 
            this.btnRect.FlatAppearance.BorderSize = 0;
            this.btnRect.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.btnRect.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRect.Image = global::YxFudao_PC.Properties.Resources.connectclass_icon_zfx;
            this.btnRect.Location = new System.Drawing.Point(3, 36);
            this.btnRect.Name = "btnRect";
            this.btnRect.Size = new System.Drawing.Size(25, 19);
            this.btnRect.TabIndex = 14;
            this.btnRect.Tag = "black";
            this.btnRect.UseVisualStyleBackColor = true;
            this.btnRect.Click += new System.EventHandler(this.btnRect_Click);
            // 
            // btnRound
            // 
            this.btnRound.FlatAppearance.BorderSize = 0;
            this.btnRound.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.btnRound.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRound.Image = global::YxFudao_PC.Properties.Resources.connectclass_icon_yx;
            this.btnRound.Location = new System.Drawing.Point(34, 36);
            this.btnRound.Name = "btnRound";
            this.btnRound.Size = new System.Drawing.Size(25, 19);
            this.btnRound.TabIndex = 15;
            this.btnRound.Tag = "black";
            this.btnRound.UseVisualStyleBackColor = true;
            this.btnRound.Click += new System.EventHandler(this.btnRound_Click);
            // 
            // skinLine2
            // 
            this.skinLine2.BackColor = System.Drawing.Color.Transparent;
            this.skinLine2.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.skinLine2.LineHeight = 1;
            this.skinLine2.Location = new System.Drawing.Point(3, 61);
            this.skinLine2.Name = "skinLine2";
            this.skinLine2.Size = new System.Drawing.Size(56, 2);
            this.skinLine2.TabIndex = 16;
            this.skinLine2.Text = "skinLine2";
            // 
            // btnCoodinate
            // 
            this.btnCoodinate.FlatAppearance.BorderSize = 0;
            this.btnCoodinate.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.btnCoodinate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCoodinate.Image = global::YxFudao_PC.Properties.Resources.connectclass_icon_zjzbx;
            this.btnCoodinate.Location = new System.Drawing.Point(3, 69);
            this.btnCoodinate.Name = "btnCoodinate";
            this.btnCoodinate.Size = new System.Drawing.Size(25, 19);
            this.btnCoodinate.TabIndex = 17;
            this.btnCoodinate.Tag = "black";
            this.btnCoodinate.UseVisualStyleBackColor = true;
            this.btnCoodinate.Click += new System.EventHandler(this.btnCoodinate_Click);
            // 
            // btnSemiCircle
            // 
            this.btnSemiCircle.FlatAppearance.BorderSize = 0;
            this.btnSemiCircle.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.btnSemiCircle.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSemiCircle.Image = global::YxFudao_PC.Properties.Resources.connectclass_icon_by;
            this.btnSemiCircle.Location = new System.Drawing.Point(34, 69);
            this.btnSemiCircle.Name = "btnSemiCircle";
            this.btnSemiCircle.Size = new System.Drawing.Size(25, 19);
            this.btnSemiCircle.TabIndex = 18;
            this.btnSemiCircle.Tag = "black";
            this.btnSemiCircle.UseVisualStyleBackColor = true;
            this.btnSemiCircle.Click += new System.EventHandler(this.btnSemiCircle_Click);
            // 
            // skinLine3
            // 
            this.skinLine3.BackColor = System.Drawing.Color.Transparent;
            this.skinLine3.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.skinLine3.LineHeight = 1;
            this.skinLine3.Location = new System.Drawing.Point(3, 94);
            this.skinLine3.Name = "skinLine3";
            this.skinLine3.Size = new System.Drawing.Size(56, 2);
            this.skinLine3.TabIndex = 19;
            this.skinLine3.Text = "skinLine3";
            // 
            // btnRegularTriangle
            // 
            this.btnRegularTriangle.FlatAppearance.BorderSize = 0;
            this.btnRegularTriangle.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.btnRegularTriangle.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRegularTriangle.Image = global::YxFudao_PC.Properties.Resources.connectclass_icon_dbsj;
            this.btnRegularTriangle.Location = new System.Drawing.Point(3, 102);
            this.btnRegularTriangle.Name = "btnRegularTriangle";
            this.btnRegularTriangle.Size = new System.Drawing.Size(25, 19);
            this.btnRegularTriangle.TabIndex = 20;
            this.btnRegularTriangle.Tag = "black";
            this.btnRegularTriangle.UseVisualStyleBackColor = true;
            this.btnRegularTriangle.Click += new System.EventHandler(this.btnRegularTriangle_Click);
            // 
            // btnRaTriangle
            // 
            this.btnRaTriangle.FlatAppearance.BorderSize = 0;
            this.btnRaTriangle.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.btnRaTriangle.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRaTriangle.Image = global::YxFudao_PC.Properties.Resources.connectclass_icon_zjsj;
            this.btnRaTriangle.Location = new System.Drawing.Point(34, 102);
            this.btnRaTriangle.Name = "btnRaTriangle";
            this.btnRaTriangle.Size = new System.Drawing.Size(25, 19);
            this.btnRaTriangle.TabIndex = 21;
            this.btnRaTriangle.Tag = "black";
            this.btnRaTriangle.UseVisualStyleBackColor = true;
            this.btnRaTriangle.Click += new System.EventHandler(this.btnRaTriangle_Click);
            // 
            // skinLine4
            // 
            this.skinLine4.BackColor = System.Drawing.Color.Transparent;
            this.skinLine4.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.skinLine4.LineHeight = 1;
            this.skinLine4.Location = new System.Drawing.Point(3, 127);
            this.skinLine4.Name = "skinLine4";
            this.skinLine4.Size = new System.Drawing.Size(56, 2);
            this.skinLine4.TabIndex = 22;
            this.skinLine4.Text = "skinLine4";
            // 
            // btnParallelogram
            // 
            this.btnParallelogram.FlatAppearance.BorderSize = 0;
            this.btnParallelogram.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.btnParallelogram.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnParallelogram.Image = global::YxFudao_PC.Properties.Resources.connectclass_icon_px;
            this.btnParallelogram.Location = new System.Drawing.Point(3, 135);
            this.btnParallelogram.Name = "btnParallelogram";
            this.btnParallelogram.Size = new System.Drawing.Size(25, 19);
            this.btnParallelogram.TabIndex = 23;
            this.btnParallelogram.Tag = "black";
            this.btnParallelogram.UseVisualStyleBackColor = true;
            this.btnParallelogram.Click += new System.EventHandler(this.btnParallelogram_Click);
            // 
            // btnDiamond
            // 
            this.btnDiamond.FlatAppearance.BorderSize = 0;
            this.btnDiamond.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.btnDiamond.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDiamond.Image = global::YxFudao_PC.Properties.Resources.connectclass_icon_lx;
            this.btnDiamond.Location = new System.Drawing.Point(34, 135);
            this.btnDiamond.Name = "btnDiamond";
            this.btnDiamond.Size = new System.Drawing.Size(25, 19);
            this.btnDiamond.TabIndex = 24;
            this.btnDiamond.Tag = "black";
            this.btnDiamond.UseVisualStyleBackColor = true;
            this.btnDiamond.Click += new System.EventHandler(this.btnDiamond_Click);
            // 
            // skinLine5
            // 
            this.skinLine5.BackColor = System.Drawing.Color.Transparent;
            this.skinLine5.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.skinLine5.LineHeight = 1;
            this.skinLine5.Location = new System.Drawing.Point(3, 160);
            this.skinLine5.Name = "skinLine5";
            this.skinLine5.Size = new System.Drawing.Size(56, 2);
            this.skinLine5.TabIndex = 25;
            this.skinLine5.Text = "skinLine5";
            // 
            // btnDYTX
            // 
            this.btnDYTX.FlatAppearance.BorderSize = 0;
            this.btnDYTX.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.btnDYTX.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDYTX.Image = global::YxFudao_PC.Properties.Resources.connectclass_icon_dbtx;
            this.btnDYTX.Location = new System.Drawing.Point(3, 168);
            this.btnDYTX.Name = "btnDYTX";
            this.btnDYTX.Size = new System.Drawing.Size(25, 19);
            this.btnDYTX.TabIndex = 26;
            this.btnDYTX.Tag = "black";
            this.btnDYTX.UseVisualStyleBackColor = true;
            this.btnDYTX.Click += new System.EventHandler(this.btnDYTX_Click);
            // 
            // btnZJTX
            // 
            this.btnZJTX.FlatAppearance.BorderSize = 0;
            this.btnZJTX.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.btnZJTX.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnZJTX.Image = global::YxFudao_PC.Properties.Resources.connectclass_icon_zjtx;
            this.btnZJTX.Location = new System.Drawing.Point(34, 168);
            this.btnZJTX.Name = "btnZJTX";
            this.btnZJTX.Size = new System.Drawing.Size(25, 19);
            this.btnZJTX.TabIndex = 27;
            this.btnZJTX.Tag = "black";
            this.btnZJTX.UseVisualStyleBackColor = true;
            this.btnZJTX.Click += new System.EventHandler(this.btnZJTX_Click);
            // 
            // cbt_cancel
            // 
            this.cbt_cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cbt_cancel.BackColor = System.Drawing.Color.White;
            this.cbt_cancel.BaseColor = System.Drawing.Color.White;
            this.cbt_cancel.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.cbt_cancel.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.cbt_cancel.DownBack = null;
            this.cbt_cancel.DownBaseColor = System.Drawing.Color.Silver;
            this.cbt_cancel.FadeGlow = false;
            this.cbt_cancel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(106)))), ((int)(((byte)(106)))), ((int)(((byte)(106)))));
            this.cbt_cancel.InnerBorderColor = System.Drawing.Color.White;
            this.cbt_cancel.IsDrawGlass = false;
            this.cbt_cancel.Location = new System.Drawing.Point(546, 13);
            this.cbt_cancel.Margin = new System.Windows.Forms.Padding(3, 5, 3, 3);
            this.cbt_cancel.MouseBack = null;
            this.cbt_cancel.MouseBaseColor = System.Drawing.Color.White;
            this.cbt_cancel.Name = "cbt_cancel";
            this.cbt_cancel.NormlBack = null;
            this.cbt_cancel.Radius = 4;
            this.cbt_cancel.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.cbt_cancel.Size = new System.Drawing.Size(72, 30);
            this.cbt_cancel.TabIndex = 42;
            this.cbt_cancel.Text = "退出";
            this.cbt_cancel.UseVisualStyleBackColor = false;
            this.cbt_cancel.Click += new System.EventHandler(this.cbt_cancel_Click);
            // 
            // cbt_ok
            // 
            this.cbt_ok.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cbt_ok.BackColor = System.Drawing.Color.Transparent;
            this.cbt_ok.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(174)))), ((int)(((byte)(248)))));
            this.cbt_ok.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(174)))), ((int)(((byte)(248)))));
            this.cbt_ok.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.cbt_ok.DownBack = null;
            this.cbt_ok.FadeGlow = false;
            this.cbt_ok.ForeColor = System.Drawing.Color.White;
            this.cbt_ok.GlowColor = System.Drawing.Color.Transparent;
            this.cbt_ok.InnerBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(174)))), ((int)(((byte)(248)))));
            this.cbt_ok.IsDrawGlass = false;
            this.cbt_ok.Location = new System.Drawing.Point(636, 13);
            this.cbt_ok.MouseBack = null;
            this.cbt_ok.Name = "cbt_ok";
            this.cbt_ok.NormlBack = null;
            this.cbt_ok.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.cbt_ok.Size = new System.Drawing.Size(67, 30);
            this.cbt_ok.TabIndex = 41;
            this.cbt_ok.Text = "发送";
            this.cbt_ok.UseVisualStyleBackColor = false;
            this.cbt_ok.Click += new System.EventHandler(this.cbt_ok_Click);
            // 
            // toastSend
            // 
            this.toastSend.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.toastSend.BackColor = System.Drawing.Color.Transparent;
            this.toastSend.Location = new System.Drawing.Point(508, 49);
            this.toastSend.Name = "toastSend";
            this.toastSend.ShowImg = global::YxFudao_PC.Properties.Resources.connectclass_tost_fs;
            this.toastSend.Size = new System.Drawing.Size(195, 60);
            this.toastSend.TabIndex = 43;
            this.toastSend.Visible = false;
            // 
            // ChartDrawBoard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(249)))));
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.Controls.Add(this.toastSend);
            this.Controls.Add(this.cbt_cancel);
            this.Controls.Add(this.cbt_ok);
            this.Controls.Add(this.flp_ChartTool);
            this.Name = "ChartDrawBoard";
            this.Size = new System.Drawing.Size(726, 383);
            this.VisibleChanged += new System.EventHandler(this.ChartDrawBoard_VisibleChanged);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.ChartDrawBoard_Paint);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ChartDrawBoard_MouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.ChartDrawBoard_MouseMove);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ChartDrawBoard_MouseUp);
            this.flp_ChartTool.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
