namespace YxFudao_PC.View.Lesson
{
    partial class StarEvaluateComp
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.flp_body = new System.Windows.Forms.FlowLayoutPanel();
            this.btnStar1 = new System.Windows.Forms.Button();
            this.btnStar2 = new System.Windows.Forms.Button();
            this.btnStar3 = new System.Windows.Forms.Button();
            this.btnStar4 = new System.Windows.Forms.Button();
            this.btnStar5 = new System.Windows.Forms.Button();
            this.pic = new System.Windows.Forms.PictureBox();
            this.lbl_info = new System.Windows.Forms.Label();
            this.tooTipShowInfo = new System.Windows.Forms.ToolTip(this.components);
            this.flp_body.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic)).BeginInit();
            this.SuspendLayout();
            // 
            // flp_body
            // 
            this.flp_body.Controls.Add(this.btnStar1);
            this.flp_body.Controls.Add(this.btnStar2);
            this.flp_body.Controls.Add(this.btnStar3);
            this.flp_body.Controls.Add(this.btnStar4);
            this.flp_body.Controls.Add(this.btnStar5);
            this.flp_body.Controls.Add(this.pic);
            this.flp_body.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flp_body.Location = new System.Drawing.Point(71, 0);
            this.flp_body.Name = "flp_body";
            this.flp_body.Size = new System.Drawing.Size(207, 26);
            this.flp_body.TabIndex = 5;
            // 
            // btnStar1
            // 
            this.btnStar1.FlatAppearance.BorderSize = 0;
            this.btnStar1.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.btnStar1.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.btnStar1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnStar1.Image = global::YxFudao_PC.Properties.Resources.starYellow;
            this.btnStar1.Location = new System.Drawing.Point(0, 3);
            this.btnStar1.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.btnStar1.Name = "btnStar1";
            this.btnStar1.Size = new System.Drawing.Size(20, 20);
            this.btnStar1.TabIndex = 0;
            this.btnStar1.Tag = "1";
            this.btnStar1.UseVisualStyleBackColor = true;
            this.btnStar1.Click += new System.EventHandler(this.btnStar1_Click);
            // 
            // btnStar2
            // 
            this.btnStar2.FlatAppearance.BorderSize = 0;
            this.btnStar2.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.btnStar2.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.btnStar2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnStar2.Image = global::YxFudao_PC.Properties.Resources.starYellow;
            this.btnStar2.Location = new System.Drawing.Point(20, 3);
            this.btnStar2.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.btnStar2.Name = "btnStar2";
            this.btnStar2.Size = new System.Drawing.Size(20, 20);
            this.btnStar2.TabIndex = 1;
            this.btnStar2.Tag = "2";
            this.btnStar2.UseVisualStyleBackColor = true;
            this.btnStar2.Click += new System.EventHandler(this.btnStar1_Click);
            // 
            // btnStar3
            // 
            this.btnStar3.FlatAppearance.BorderSize = 0;
            this.btnStar3.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.btnStar3.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.btnStar3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnStar3.Image = global::YxFudao_PC.Properties.Resources.starYellow;
            this.btnStar3.Location = new System.Drawing.Point(40, 3);
            this.btnStar3.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.btnStar3.Name = "btnStar3";
            this.btnStar3.Size = new System.Drawing.Size(20, 20);
            this.btnStar3.TabIndex = 2;
            this.btnStar3.Tag = "3";
            this.btnStar3.UseVisualStyleBackColor = true;
            this.btnStar3.Click += new System.EventHandler(this.btnStar1_Click);
            // 
            // btnStar4
            // 
            this.btnStar4.FlatAppearance.BorderSize = 0;
            this.btnStar4.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.btnStar4.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.btnStar4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnStar4.Image = global::YxFudao_PC.Properties.Resources.starGrey;
            this.btnStar4.Location = new System.Drawing.Point(60, 3);
            this.btnStar4.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.btnStar4.Name = "btnStar4";
            this.btnStar4.Size = new System.Drawing.Size(20, 20);
            this.btnStar4.TabIndex = 3;
            this.btnStar4.Tag = "4";
            this.btnStar4.UseVisualStyleBackColor = true;
            this.btnStar4.Click += new System.EventHandler(this.btnStar1_Click);
            // 
            // btnStar5
            // 
            this.btnStar5.FlatAppearance.BorderSize = 0;
            this.btnStar5.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.btnStar5.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.btnStar5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnStar5.Image = global::YxFudao_PC.Properties.Resources.starGrey;
            this.btnStar5.Location = new System.Drawing.Point(80, 3);
            this.btnStar5.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.btnStar5.Name = "btnStar5";
            this.btnStar5.Size = new System.Drawing.Size(20, 20);
            this.btnStar5.TabIndex = 4;
            this.btnStar5.Tag = "5";
            this.btnStar5.UseVisualStyleBackColor = true;
            this.btnStar5.Visible = false;
            this.btnStar5.Click += new System.EventHandler(this.btnStar1_Click);
            // 
            // pic
            // 
            this.pic.Image = global::YxFudao_PC.Properties.Resources.good;
            this.pic.Location = new System.Drawing.Point(103, 3);
            this.pic.Name = "pic";
            this.pic.Size = new System.Drawing.Size(35, 20);
            this.pic.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pic.TabIndex = 5;
            this.pic.TabStop = false;
            // 
            // lbl_info
            // 
            this.lbl_info.Dock = System.Windows.Forms.DockStyle.Left;
            this.lbl_info.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_info.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(106)))), ((int)(((byte)(106)))), ((int)(((byte)(106)))));
            this.lbl_info.Location = new System.Drawing.Point(0, 0);
            this.lbl_info.Name = "lbl_info";
            this.lbl_info.Size = new System.Drawing.Size(71, 26);
            this.lbl_info.TabIndex = 6;
            this.lbl_info.Text = "学习动力";
            this.lbl_info.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // StarEvaluateComp
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.flp_body);
            this.Controls.Add(this.lbl_info);
            this.Name = "StarEvaluateComp";
            this.Size = new System.Drawing.Size(278, 26);
            this.Load += new System.EventHandler(this.StarEvaluateComp_Load);
            this.flp_body.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pic)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btnStar5;
        private System.Windows.Forms.Button btnStar4;
        private System.Windows.Forms.Button btnStar3;
        private System.Windows.Forms.Button btnStar2;
        private System.Windows.Forms.Button btnStar1;
        private System.Windows.Forms.FlowLayoutPanel flp_body;
        private System.Windows.Forms.PictureBox pic;
        private System.Windows.Forms.Label lbl_info;
        private System.Windows.Forms.ToolTip tooTipShowInfo;
    }
}
