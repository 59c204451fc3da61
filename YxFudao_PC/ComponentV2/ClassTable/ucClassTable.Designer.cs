namespace YxFudao_PC.ComponentV2.ClassTable
{
    partial class ucClassTable
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private ucCalendar2 calendar;
        private System.Windows.Forms.Panel pnlBottom;
        private System.Windows.Forms.Panel pnlClassList;
        private System.Windows.Forms.Label lblCancel;
        private ucOrderList ucOrderList;
        private System.Windows.Forms.Label lblClassDate;
        private System.Windows.Forms.Label lblTotalClassCount;
        private System.Windows.Forms.Panel pnl_noDataHint;
        private YxFudao_PC.ComponentV2.Common.NoDataHint noDataHint;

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
            this.calendar = new YxFudao_PC.ComponentV2.ClassTable.ucCalendar2();
            this.pnlBottom = new System.Windows.Forms.Panel();
            this.pnlClassList = new System.Windows.Forms.Panel();
            this.lblCancel = new System.Windows.Forms.Label();
            this.ucOrderList = new YxFudao_PC.ComponentV2.ClassTable.ucOrderList();
            this.lblClassDate = new System.Windows.Forms.Label();
            this.lblTotalClassCount = new System.Windows.Forms.Label();
            this.pnl_noDataHint = new System.Windows.Forms.Panel();
            this.noDataHint = new YxFudao_PC.ComponentV2.Common.NoDataHint();
            this.pnlBottom.SuspendLayout();
            this.pnlClassList.SuspendLayout();
            this.pnl_noDataHint.SuspendLayout();
            this.SuspendLayout();
            // 
            // calendar
            // 
            this.calendar.BackColor = System.Drawing.Color.White;
            this.calendar.Dock = System.Windows.Forms.DockStyle.Top;
            this.calendar.Fold = false;
            this.calendar.Location = new System.Drawing.Point(0, 0);
            this.calendar.Margin = new System.Windows.Forms.Padding(0);
            this.calendar.Name = "calendar";
            this.calendar.SelectDate = new System.DateTime(2020, 12, 30, 17, 53, 54, 170);
            this.calendar.Size = new System.Drawing.Size(901, 500);
            this.calendar.TabIndex = 0;
            // 
            // pnlBottom
            // 
            this.pnlBottom.BackColor = System.Drawing.Color.White;
            this.pnlBottom.Controls.Add(this.pnlClassList);
            this.pnlBottom.Controls.Add(this.pnl_noDataHint);
            this.pnlBottom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlBottom.Location = new System.Drawing.Point(0, 500);
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.Size = new System.Drawing.Size(901, 204);
            this.pnlBottom.TabIndex = 9;
            // 
            // pnlClassList
            // 
            this.pnlClassList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlClassList.Controls.Add(this.lblCancel);
            this.pnlClassList.Controls.Add(this.ucOrderList);
            this.pnlClassList.Controls.Add(this.lblClassDate);
            this.pnlClassList.Controls.Add(this.lblTotalClassCount);
            this.pnlClassList.Location = new System.Drawing.Point(50, 0);
            this.pnlClassList.Name = "pnlClassList";
            this.pnlClassList.Size = new System.Drawing.Size(801, 204);
            this.pnlClassList.TabIndex = 10;
            // 
            // lblCancel
            // 
            this.lblCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblCancel.AutoSize = true;
            this.lblCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblCancel.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblCancel.ForeColor = System.Drawing.Color.Silver;
            this.lblCancel.Location = new System.Drawing.Point(716, 1);
            this.lblCancel.Name = "lblCancel";
            this.lblCancel.Size = new System.Drawing.Size(37, 20);
            this.lblCancel.TabIndex = 14;
            this.lblCancel.Text = "请假";
            this.lblCancel.Visible = false;
            this.lblCancel.Click += new System.EventHandler(this.lblCancel_Click);
            // 
            // ucOrderList
            // 
            this.ucOrderList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ucOrderList.BackColor = System.Drawing.Color.Transparent;
            this.ucOrderList.EnableMouseEntry = false;
            this.ucOrderList.Location = new System.Drawing.Point(5, 32);
            this.ucOrderList.Margin = new System.Windows.Forms.Padding(0);
            this.ucOrderList.Name = "ucOrderList";
            this.ucOrderList.Size = new System.Drawing.Size(791, 171);
            this.ucOrderList.TabIndex = 12;
            this.ucOrderList.VerticalPadding = 20;
            // 
            // lblClassDate
            // 
            this.lblClassDate.AutoSize = true;
            this.lblClassDate.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblClassDate.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(65)))), ((int)(((byte)(80)))), ((int)(((byte)(129)))));
            this.lblClassDate.Location = new System.Drawing.Point(5, 1);
            this.lblClassDate.Name = "lblClassDate";
            this.lblClassDate.Size = new System.Drawing.Size(82, 22);
            this.lblClassDate.TabIndex = 10;
            this.lblClassDate.Text = "08月23日";
            // 
            // lblTotalClassCount
            // 
            this.lblTotalClassCount.AutoSize = true;
            this.lblTotalClassCount.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblTotalClassCount.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(65)))), ((int)(((byte)(80)))), ((int)(((byte)(129)))));
            this.lblTotalClassCount.Location = new System.Drawing.Point(137, 1);
            this.lblTotalClassCount.Name = "lblTotalClassCount";
            this.lblTotalClassCount.Size = new System.Drawing.Size(68, 22);
            this.lblTotalClassCount.TabIndex = 11;
            this.lblTotalClassCount.Text = "共2节课";
            // 
            // pnl_noDataHint
            // 
            this.pnl_noDataHint.BackColor = System.Drawing.Color.Transparent;
            this.pnl_noDataHint.Controls.Add(this.noDataHint);
            this.pnl_noDataHint.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl_noDataHint.HorizontalScroll.Maximum = 0;
            this.pnl_noDataHint.Location = new System.Drawing.Point(0, 0);
            this.pnl_noDataHint.Name = "pnl_noDataHint";
            this.pnl_noDataHint.Size = new System.Drawing.Size(901, 204);
            this.pnl_noDataHint.TabIndex = 9;
            this.pnl_noDataHint.VerticalScroll.Maximum = 0;
            this.pnl_noDataHint.Visible = false;
            this.pnl_noDataHint.AutoScroll = true;
            this.pnl_noDataHint.SizeChanged += new System.EventHandler(this.pnl_noDataHint_SizeChanged);
            // 
            // noDataHint
            // 
            this.noDataHint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.noDataHint.BackColor = System.Drawing.Color.Transparent;
            this.noDataHint.Location = new System.Drawing.Point(3, 1);
            this.noDataHint.Message = "";
            this.noDataHint.Name = "noDataHint";
            this.noDataHint.Size = new System.Drawing.Size(895, 261);
            this.noDataHint.TabIndex = 11;
            // 
            // ucClassTable
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.pnlBottom);
            this.Controls.Add(this.calendar);
            this.Name = "ucClassTable";
            this.Size = new System.Drawing.Size(901, 704);
            this.Load += new System.EventHandler(this.ucClassTable_Load);
            this.pnlBottom.ResumeLayout(false);
            this.pnlClassList.ResumeLayout(false);
            this.pnl_noDataHint.ResumeLayout(false);
            this.pnlClassList.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
