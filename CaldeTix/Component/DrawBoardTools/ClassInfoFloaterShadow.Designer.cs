using System.Drawing;
using System.Windows.Forms;

namespace CaldeTix.Component.DrawBoardTools {
    partial class ClassInfoFloaterShadow {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent() {
            this.SuspendLayout();
            // 
            // ClassInfoFloaterShadow
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = Color.White;
            this.ClientSize = new System.Drawing.Size(308, 259);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "ClassInfoFloaterShadow";
            this.Opacity = 0.7D;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "ClassInfoFloaterShadow";
            this.TransparencyKey = Color.White;
            this.Load += new System.EventHandler(this.ClassInfoFloaterShadow_Load);
            this.LocationChanged += new System.EventHandler(this.ClassInfoFloaterShadow_LocationChanged);
            this.VisibleChanged += new System.EventHandler(this.ClassInfoFloaterShadow_VisibleChange);

        }

        #endregion
    }
}
