using System.Drawing;
using System.Windows.Forms;

namespace CaldeTix.Component.DrawBoardTools {
    partial class ClassInfoFloaterControl {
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
            this.flowLayoutPanel1 = new FlowLayoutPanel();
            this.lbl_ClassType = new Label();
            this.lbl_StartTime = new Label();
            this.lbl_ClassId = new Label();
            this.flowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.AutoSize = true;
            this.flowLayoutPanel1.BackColor = Color.Transparent;
            this.flowLayoutPanel1.Controls.Add(this.lbl_ClassType);
            this.flowLayoutPanel1.Controls.Add(this.lbl_StartTime);
            this.flowLayoutPanel1.Controls.Add(this.lbl_ClassId);
            this.flowLayoutPanel1.Dock = DockStyle.Fill;
            this.flowLayoutPanel1.FlowDirection = FlowDirection.TopDown;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(300, 209);
            this.flowLayoutPanel1.TabIndex = 0;
            // 
            // lbl_ClassType
            // 
            this.lbl_ClassType.AutoSize = true;
            this.lbl_ClassType.BackColor = Color.Transparent;
            this.lbl_ClassType.ForeColor = Color.White;
            this.lbl_ClassType.Location = new System.Drawing.Point(3, 0);
            this.lbl_ClassType.Name = "lbl_ClassType";
            this.lbl_ClassType.Padding = new System.Windows.Forms.Padding(10, 10, 10, 0);
            this.lbl_ClassType.Size = new System.Drawing.Size(118, 28);
            this.lbl_ClassType.TabIndex = 0;
            this.lbl_ClassType.Text = "课程类型：";
            // 
            // lbl_StartTime
            // 
            this.lbl_StartTime.AutoSize = true;
            this.lbl_StartTime.BackColor = Color.Transparent;
            this.lbl_StartTime.ForeColor = Color.White;
            this.lbl_StartTime.Location = new System.Drawing.Point(3, 28);
            this.lbl_StartTime.Name = "lbl_StartTime";
            this.lbl_StartTime.Padding = new System.Windows.Forms.Padding(10, 10, 10, 0);
            this.lbl_StartTime.Size = new System.Drawing.Size(118, 28);
            this.lbl_StartTime.TabIndex = 2;
            this.lbl_StartTime.Text = "开始时间：";
            // 
            // lbl_ClassId
            // 
            this.lbl_ClassId.AutoSize = true;
            this.lbl_ClassId.BackColor = Color.Transparent;
            this.lbl_ClassId.ForeColor = Color.White;
            this.lbl_ClassId.Location = new System.Drawing.Point(3, 56);
            this.lbl_ClassId.Name = "lbl_ClassId";
            this.lbl_ClassId.Padding = new System.Windows.Forms.Padding(10, 10, 10, 0);
            this.lbl_ClassId.Size = new System.Drawing.Size(100, 28);
            this.lbl_ClassId.TabIndex = 1;
            this.lbl_ClassId.Text = "课程号：";
            this.lbl_ClassId.Visible = false;

            // 
            // ClassInfoFloaterControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoSize = true;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.BackColor = Color.Black;
            this.ClientSize = new System.Drawing.Size(300, 209);
            this.Controls.Add(this.flowLayoutPanel1);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "ClassInfoFloaterControl";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "ClassInfoFloaterControl";
            this.TransparencyKey = Color.Black;
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private FlowLayoutPanel flowLayoutPanel1;
        private Label lbl_ClassType;
        private Label lbl_StartTime;
        private Label lbl_ClassId;
    }
}
