using System.Drawing;
using System.Windows.Forms;
using System.Timers;

namespace YxFudao_PC.View.ClassRoom_new
{
    partial class FrmEraserArea
    {
        /// <summary>
        /// 必须的设计器变量。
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

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.Pnl_Eraser = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // Pnl_Eraser
            // 
            this.Pnl_Eraser.Location = new System.Drawing.Point(35, 37);
            this.Pnl_Eraser.Name = "Pnl_Eraser";
            this.Pnl_Eraser.Size = new System.Drawing.Size(100, 100);
            this.Pnl_Eraser.TabIndex = 0;
            this.Pnl_Eraser.Paint += new System.Windows.Forms.PaintEventHandler(this.Pnl_Eraser_Paint);
            // 
            // FrmEraserArea
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(268, 222);
            this.Controls.Add(this.Pnl_Eraser);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "EraserArea";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.TransparencyKey = System.Drawing.Color.White;
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel Pnl_Eraser;
        #endregion
    }
}
