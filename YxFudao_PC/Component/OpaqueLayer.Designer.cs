namespace YxFudao_PC.Component
{
    partial class OpaqueLayer
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.Container components = new System.ComponentModel.Container();
        private CCWin.SkinControl.GifBox gifBox_loading;
        private CCWin.SkinControl.SkinLabel lbl_Info;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OpaqueLayer));
            this.gifBox_loading = new CCWin.SkinControl.GifBox();
            this.lbl_Info = new CCWin.SkinControl.SkinLabel();
            this.SuspendLayout();
            // 
            // gifBox_loading
            // 
            this.gifBox_loading.BorderColor = System.Drawing.Color.Transparent;
            this.gifBox_loading.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.gifBox_loading.Image = ((System.Drawing.Image)(resources.GetObject("gifBox_loading.Image")));
            this.gifBox_loading.Location = new System.Drawing.Point(59, 63);
            this.gifBox_loading.Name = "gifBox_loading";
            this.gifBox_loading.Size = new System.Drawing.Size(21, 18);
            this.gifBox_loading.TabIndex = 1;
            this.gifBox_loading.Text = "gifBox1";
            // 
            // lbl_Info
            // 
            this.lbl_Info.AutoSize = true;
            this.lbl_Info.BackColor = System.Drawing.Color.Transparent;
            this.lbl_Info.BorderColor = System.Drawing.Color.White;
            this.lbl_Info.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_Info.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.lbl_Info.Location = new System.Drawing.Point(28, 87);
            this.lbl_Info.Name = "lbl_Info";
            this.lbl_Info.Size = new System.Drawing.Size(56, 17);
            this.lbl_Info.TabIndex = 2;
            this.lbl_Info.Text = "正在加载";
            // 
            // OpaqueLayer
            // 
            this.Controls.Add(this.lbl_Info);
            this.Controls.Add(this.gifBox_loading);
            this.Name = "OpaqueLayer";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
