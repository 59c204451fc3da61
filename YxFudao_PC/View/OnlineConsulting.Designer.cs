using System;
namespace YxFudao_PC.View
{
    partial class OnlineConsulting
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
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.panelOnline = new System.Windows.Forms.Panel();
            this.onLineWebBrowser = new System.Windows.Forms.WebBrowser();
            this.panelOnline.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelOnline
            // 
            this.panelOnline.Controls.Add(this.onLineWebBrowser);
            this.panelOnline.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelOnline.Location = new System.Drawing.Point(0, 0);
            this.panelOnline.Name = "panelOnline";
            this.panelOnline.Size = new System.Drawing.Size(333, 256);
            this.panelOnline.TabIndex = 0;
            // 
            // onLineWebBrowser
            // 
            this.onLineWebBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.onLineWebBrowser.Location = new System.Drawing.Point(0, 0);
            this.onLineWebBrowser.MinimumSize = new System.Drawing.Size(20, 20);
            this.onLineWebBrowser.Name = "onLineWebBrowser";
            this.onLineWebBrowser.Size = new System.Drawing.Size(333, 256);
            this.onLineWebBrowser.TabIndex = 0;
            // 
            // OnlineConsulting
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.panelOnline);
            this.Name = "OnlineConsulting";
            this.Size = new System.Drawing.Size(333, 256);
            this.Load += new System.EventHandler(this.OnlieConsulting_Load);
            this.panelOnline.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panelOnline;
        private System.Windows.Forms.WebBrowser onLineWebBrowser;

    }
}
