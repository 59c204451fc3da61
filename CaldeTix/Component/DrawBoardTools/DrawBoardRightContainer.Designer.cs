using System.Drawing;
using System.Windows.Forms;
using CaldeTix.Component.IM;
using CaldeTix.Component.More;
using CaldeTix.Component.Resource;

namespace CaldeTix.Component.DrawBoardTools {
    partial class DrawBoardRightContainer {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing) {
            if (disposing)
                TalveLix.Component.UIMessageDisptcher.Instance.UnRegisterMessageHandler(this);
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent() {
            this.SuspendLayout();
            // DrawBoardRightContainer
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = Color.White;
            this.Margin = new System.Windows.Forms.Padding(0);
            this.MinimumSize = new System.Drawing.Size(1, 1);
            this.Name = "DrawBoardRightContainer";
            this.Size = new System.Drawing.Size(320, 640);
            this.ResumeLayout(false);
        }

        #endregion

        private FrmResDocker resBoard;
        public static bool hasconfirmDialog = false;

        private FrmImDocker imBoard;
        private ucCommonQuetion questionBoard;

        public string boardType;
    }
}
