namespace YxFudao_PC.ComponentV2.OrderClass
{
    partial class ucOrderClass
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private ucOrderClassTeacherSelecter orderClassTeacherSelecter;
        private ucOrderClassTimeSelecter orderClassTimeSelecter;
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
            this.orderClassTeacherSelecter = new YxFudao_PC.ComponentV2.OrderClass.ucOrderClassTeacherSelecter();
            this.orderClassTimeSelecter = new YxFudao_PC.ComponentV2.OrderClass.ucOrderClassTimeSelecter();
            this.ucOrderClassRule1 = new YxFudao_PC.ComponentV2.OrderClass.ucOrderClassRule();
            this.SuspendLayout();
            // 
            // orderClassTeacherSelecter
            // 
            this.orderClassTeacherSelecter.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.orderClassTeacherSelecter.Location = new System.Drawing.Point(3, 3);
            this.orderClassTeacherSelecter.Name = "orderClassTeacherSelecter";
            this.orderClassTeacherSelecter.Size = new System.Drawing.Size(750, 478);
            this.orderClassTeacherSelecter.TabIndex = 0;
            // 
            // orderClassTimeSelecter
            // 
            this.orderClassTimeSelecter.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.orderClassTimeSelecter.BackColor = System.Drawing.Color.White;
            this.orderClassTimeSelecter.HalfTimeStyle = 1;
            this.orderClassTimeSelecter.Location = new System.Drawing.Point(3, 3);
            this.orderClassTimeSelecter.Name = "orderClassTimeSelecter";
            this.orderClassTimeSelecter.OrderClassTotalTimeStyle = 1;
            this.orderClassTimeSelecter.Size = new System.Drawing.Size(753, 478);
            this.orderClassTimeSelecter.TabIndex = 1;
            this.orderClassTimeSelecter.Visible = false;
            // 
            // 约课规则
            // 
            this.ucOrderClassRule1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ucOrderClassRule1.Location = new System.Drawing.Point(0, 0);
            this.ucOrderClassRule1.Name = "ucOrderClassRule1";
            this.ucOrderClassRule1.Size = new System.Drawing.Size(753, 484);
            this.ucOrderClassRule1.TabIndex = 2;
            this.ucOrderClassRule1.Visible = false;
            // 
            // ucOrderClass
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.orderClassTeacherSelecter);
            this.Controls.Add(this.orderClassTimeSelecter);
            this.Controls.Add(this.ucOrderClassRule1);
            this.Name = "ucOrderClass";
            this.Size = new System.Drawing.Size(756, 484);
            this.ResumeLayout(false);

        }

        #endregion
        private ucOrderClassRule ucOrderClassRule1;
    }
}
