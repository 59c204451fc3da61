using System;
using System.Windows.Forms;
using System.Drawing;
using YxFudao_PC.SynerelApi;
using YxFudao_PC.Component;

namespace YxFudao_PC.View
{
    public partial class CoursewareItemControl2
    {
        #region 代码生成的事件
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

        /// <summary>
        /// 初始化组件
        /// </summary>
        private void InitializeComponent()
        {
            this.pic_arrow = new System.Windows.Forms.PictureBox();
            this.panel_base = new YxFudao_PC.Component.RoundedRectangle();
            this.lbl_content = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pic_arrow)).BeginInit();
            this.panel_base.SuspendLayout();
            this.SuspendLayout();
            // 
            // pic_arrow
            // 
            this.pic_arrow.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pic_arrow.BackColor = System.Drawing.Color.Transparent;
            this.pic_arrow.Image = global::YxFudao_PC.Properties.Resources.down;
            this.pic_arrow.Location = new System.Drawing.Point(124, 13);
            this.pic_arrow.Name = "pic_arrow";
            this.pic_arrow.Size = new System.Drawing.Size(8, 9);
            this.pic_arrow.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pic_arrow.TabIndex = 1012;
            this.pic_arrow.TabStop = false;
            // 
            // panel_base
            // 
            this.panel_base.BackColor = System.Drawing.Color.Transparent;
            this.panel_base.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(249)))));
            this.panel_base.Controls.Add(this.lbl_content);
            this.panel_base.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_base.Location = new System.Drawing.Point(0, 0);
            this.panel_base.Name = "panel_base";
            this.panel_base.Radius = 28;
            this.panel_base.Size = new System.Drawing.Size(145, 32);
            this.panel_base.TabIndex = 0;
            this.panel_base.Click += new System.EventHandler(this.panel_base_Click);
            // 
            // lbl_content
            // 
            this.lbl_content.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_content.Location = new System.Drawing.Point(42, 7);
            this.lbl_content.Name = "lbl_content";
            this.lbl_content.Size = new System.Drawing.Size(52, 16);
            this.lbl_content.TabIndex = 0;
            this.lbl_content.Text = "知识讲解";
            this.lbl_content.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl_content.Click += new System.EventHandler(this.panel_base_Click);
            // 
            // CoursewareItemControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pic_arrow);
            this.Controls.Add(this.panel_base);
            this.Name = "CoursewareItemControl";
            this.Size = new System.Drawing.Size(145, 32);
            ((System.ComponentModel.ISupportInitialize)(this.pic_arrow)).EndInit();
            this.panel_base.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        #region UI控件

        private PictureBox pic_arrow;
        private RoundedRectangle panel_base;
        private Label lbl_content;


        #endregion

        #region 属性定义

        public enum CoursewareItemControlStyle
        {
            /// <summary>
            /// 普通
            /// </summary>
            NormalStyle,
            /// <summary>
            /// 带选择框的样式
            /// </summary>
            WithSelectFrmStyle,
        }
        #endregion
    }


}
