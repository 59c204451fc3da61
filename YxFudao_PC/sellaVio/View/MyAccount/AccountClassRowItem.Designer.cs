using System.Drawing;

namespace sellaVio.View.MyAccount
{
    partial class AccountClassRowItem
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private Color NameFontColor = Color.FromArgb(51, 51, 51);
        private Color TimeFontColor = Color.FromArgb(102, 102, 102);
        private Color StatusFontColor = Color.FromArgb(153, 153, 153);
        private Color ClassTypeFontColor = Color.White;
        private Color FollowerInfoFontColor = Color.FromArgb(102, 102, 102);
        private Color StatusBackGroundColor = Color.FromArgb(242, 242, 242);
        private Color FreeClassBackGroundColor = Color.FromArgb(187, 168, 252);
        private Color NormalClassBackGColor = Color.FromArgb(255, 132, 83);
        private Color LineColor = Color.FromArgb(238, 238, 238);
        private Font NameFont = new Font("Microsoft Sans Serif", 16F, FontStyle.Regular, GraphicsUnit.Pixel);
        private Font TimeFont = new Font("Microsoft Sans Serif", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
        private Font StatusFont = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Pixel);
        private Font FollowerFont = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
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
            this.panel_Head = new System.Windows.Forms.Panel();
            this.pic_Head = new YxFudao_PC.Component.EllipsePicBox();
            this.Panel_Info = new System.Windows.Forms.Panel();
            this.lbl_time = new System.Windows.Forms.Label();
            this.lbl_marks = new System.Windows.Forms.Label();
            this.skinLine1 = new CCWin.SkinControl.SkinLine();
            this.lbl_count = new System.Windows.Forms.Label();
            this.panel_Head.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic_Head)).BeginInit();
            this.Panel_Info.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel_Head
            // 
            this.panel_Head.Controls.Add(this.pic_Head);
            this.panel_Head.Location = new System.Drawing.Point(31, 8);
            this.panel_Head.Margin = new System.Windows.Forms.Padding(0);
            this.panel_Head.Name = "panel_Head";
            this.panel_Head.Size = new System.Drawing.Size(40, 40);
            this.panel_Head.TabIndex = 2;
            // 
            // pic_Head
            // 
            this.pic_Head.Image = global::YxFudao_PC.Properties.Resources.收;
            this.pic_Head.Location = new System.Drawing.Point(0, 0);
            this.pic_Head.Margin = new System.Windows.Forms.Padding(0);
            this.pic_Head.Name = "pic_Head";
            this.pic_Head.ShowText = "";
            this.pic_Head.Size = new System.Drawing.Size(41, 40);
            this.pic_Head.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pic_Head.TabIndex = 0;
            this.pic_Head.TabStop = false;
            this.pic_Head.TextFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            // 
            // Panel_Info
            // 
            this.Panel_Info.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Panel_Info.Controls.Add(this.lbl_time);
            this.Panel_Info.Controls.Add(this.lbl_marks);
            this.Panel_Info.Location = new System.Drawing.Point(98, 3);
            this.Panel_Info.Name = "Panel_Info";
            this.Panel_Info.Size = new System.Drawing.Size(412, 56);
            this.Panel_Info.TabIndex = 3;
            // 
            // lbl_time
            // 
            this.lbl_time.Font = new System.Drawing.Font("Microsoft YaHei UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.lbl_time.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(170)))), ((int)(((byte)(170)))), ((int)(((byte)(170)))));
            this.lbl_time.Location = new System.Drawing.Point(4, 27);
            this.lbl_time.Name = "lbl_time";
            this.lbl_time.Size = new System.Drawing.Size(249, 23);
            this.lbl_time.TabIndex = 1;
            this.lbl_time.Text = "2017年09月20日 09:19";
            this.lbl_time.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_marks
            // 
            this.lbl_marks.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbl_marks.Font = new System.Drawing.Font("Microsoft YaHei UI", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_marks.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lbl_marks.Location = new System.Drawing.Point(4, 3);
            this.lbl_marks.Name = "lbl_marks";
            this.lbl_marks.Size = new System.Drawing.Size(405, 23);
            this.lbl_marks.TabIndex = 0;
            this.lbl_marks.Text = "购买套餐5课时";
            this.lbl_marks.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // skinLine1
            // 
            this.skinLine1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.skinLine1.BackColor = System.Drawing.Color.Transparent;
            this.skinLine1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.skinLine1.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.skinLine1.LineHeight = 1;
            this.skinLine1.Location = new System.Drawing.Point(0, 67);
            this.skinLine1.Name = "skinLine1";
            this.skinLine1.Size = new System.Drawing.Size(644, 2);
            this.skinLine1.TabIndex = 4;
            this.skinLine1.Text = "skinLine1";
            // 
            // lbl_count
            // 
            this.lbl_count.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbl_count.Font = new System.Drawing.Font("Microsoft YaHei UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.lbl_count.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(74)))), ((int)(((byte)(74)))), ((int)(((byte)(74)))));
            this.lbl_count.Location = new System.Drawing.Point(450, 13);
            this.lbl_count.Name = "lbl_count";
            this.lbl_count.Size = new System.Drawing.Size(178, 40);
            this.lbl_count.TabIndex = 0;
            this.lbl_count.Text = "+5";
            this.lbl_count.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // AccountClassRowItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.lbl_count);
            this.Controls.Add(this.skinLine1);
            this.Controls.Add(this.Panel_Info);
            this.Controls.Add(this.panel_Head);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "AccountClassRowItem";
            this.Size = new System.Drawing.Size(643, 69);
            this.ParentChanged += new System.EventHandler(this.AccountRowDetail_ParentChanged);
            this.panel_Head.ResumeLayout(false);
            this.panel_Head.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic_Head)).EndInit();
            this.Panel_Info.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private YxFudao_PC.Component.EllipsePicBox pic_Head;
        private System.Windows.Forms.Panel panel_Head;
        private System.Windows.Forms.Panel Panel_Info;
        private CCWin.SkinControl.SkinLine skinLine1;
        private System.Windows.Forms.Label lbl_count;
        private System.Windows.Forms.Label lbl_marks;
        private System.Windows.Forms.Label lbl_time;
    }
}
