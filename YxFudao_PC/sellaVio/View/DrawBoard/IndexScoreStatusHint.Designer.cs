namespace sellaVio.View.DrawBoard
{
    partial class IndexScoreStatusHint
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
            lbl_img = new System.Windows.Forms.Label();
            lbl_tipstring = new System.Windows.Forms.Label();
            lbl_btnScore = new System.Windows.Forms.Label();
            SuspendLayout();
            // 
            // lbl_img
            // 
            lbl_img.BackColor = System.Drawing.Color.Transparent;
            lbl_img.ForeColor = System.Drawing.Color.Transparent;
            lbl_img.Image = sellaVio.Properties.Resources.connectclass_icon_tips;
            lbl_img.Location = new System.Drawing.Point(3, 4);
            lbl_img.Name = "lbl_img";
            lbl_img.Size = new System.Drawing.Size(30, 23);
            lbl_img.TabIndex = 4;
            // 
            // lbl_tipstring
            // 
            lbl_tipstring.BackColor = System.Drawing.Color.Transparent;
            lbl_tipstring.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            lbl_tipstring.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(119)))), ((int)(((byte)(135)))), ((int)(((byte)(149)))));
            lbl_tipstring.Location = new System.Drawing.Point(32, 4);
            lbl_tipstring.Name = "lbl_tipstring";
            lbl_tipstring.Size = new System.Drawing.Size(283, 23);
            lbl_tipstring.TabIndex = 5;
            lbl_tipstring.Text = "第6张内容讲解结束，但你还没给学生打分，";
            lbl_tipstring.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_btnScore
            // 
            lbl_btnScore.BackColor = System.Drawing.Color.Transparent;
            lbl_btnScore.Cursor = System.Windows.Forms.Cursors.Hand;
            lbl_btnScore.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            lbl_btnScore.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(173)))), ((int)(((byte)(246)))));
            lbl_btnScore.Location = new System.Drawing.Point(304, 4);
            lbl_btnScore.Name = "lbl_btnScore";
            lbl_btnScore.Size = new System.Drawing.Size(70, 23);
            lbl_btnScore.TabIndex = 6;
            lbl_btnScore.Text = "立即打分>";
            lbl_btnScore.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            lbl_btnScore.Click += new System.EventHandler(lbl_btnScore_Click);
            // 
            // IndexScoreStatusHint
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(226)))), ((int)(((byte)(229)))));
            Controls.Add(lbl_btnScore);
            Controls.Add(lbl_tipstring);
            Controls.Add(lbl_img);
            Name = "IndexScoreStatusHint";
            Size = new System.Drawing.Size(376, 30);
            ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lbl_img;
        private System.Windows.Forms.Label lbl_tipstring;
        private System.Windows.Forms.Label lbl_btnScore;
    }
}
