namespace YxFudao_PC.View
{
    partial class PlayBackFrm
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
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.panelForm = new System.Windows.Forms.Panel();
            this.panel_top = new System.Windows.Forms.Panel();
            this.playSumNum = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.skinLine1 = new CCWin.SkinControl.SkinLine();
            this.fpanel_dataBody = new System.Windows.Forms.FlowLayoutPanel();
            this.noInfoHint = new YxFudao_PC.View.NoInfoHint();
            this.playBackListSelect = new sellaVio.View.PlayBackList.PlayBackList();
            this.panelForm.SuspendLayout();
            this.panel_top.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelForm
            // 
            this.panelForm.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panelForm.BackColor = System.Drawing.Color.White;
            this.panelForm.Controls.Add(this.noInfoHint);
            this.panelForm.Controls.Add(this.panel_top);
            this.panelForm.Controls.Add(this.fpanel_dataBody);
            this.panelForm.Location = new System.Drawing.Point(0, 0);
            this.panelForm.Name = "panelForm";
            this.panelForm.Size = new System.Drawing.Size(940, 640);
            this.panelForm.TabIndex = 1;
            // 
            // panel_top
            // 
            this.panel_top.BackColor = System.Drawing.Color.White;
            this.panel_top.Controls.Add(this.playSumNum);
            this.panel_top.Controls.Add(this.label1);
            this.panel_top.Controls.Add(this.skinLine1);
            this.panel_top.Controls.Add(this.playBackListSelect);
            this.panel_top.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_top.Location = new System.Drawing.Point(0, 0);
            this.panel_top.Name = "panel_top";
            this.panel_top.Size = new System.Drawing.Size(940, 54);
            this.panel_top.TabIndex = 0;
            this.panel_top.Resize += new System.EventHandler(this.panel_top_Resize);
            // 
            // playSumNum
            // 
            this.playSumNum.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.playSumNum.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.playSumNum.Location = new System.Drawing.Point(122, 9);
            this.playSumNum.Name = "playSumNum";
            this.playSumNum.Size = new System.Drawing.Size(71, 31);
            this.playSumNum.TabIndex = 0;
            this.playSumNum.Text = "个数";
            this.playSumNum.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.label1.Location = new System.Drawing.Point(3, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(134, 31);
            this.label1.TabIndex = 0;
            this.label1.Text = "共有视频回放：";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // skinLine1
            // 
            this.skinLine1.BackColor = System.Drawing.Color.Transparent;
            this.skinLine1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.skinLine1.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this.skinLine1.LineHeight = 1;
            this.skinLine1.Location = new System.Drawing.Point(0, 49);
            this.skinLine1.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.skinLine1.Name = "skinLine1";
            this.skinLine1.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.skinLine1.Size = new System.Drawing.Size(940, 5);
            this.skinLine1.TabIndex = 4;
            this.skinLine1.Text = "skinLine1";
            // 
            // fpanel_dataBody
            // 
            this.fpanel_dataBody.AutoScroll = true;
            this.fpanel_dataBody.BackColor = System.Drawing.Color.White;
            this.fpanel_dataBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fpanel_dataBody.Location = new System.Drawing.Point(0, 0);
            this.fpanel_dataBody.Margin = new System.Windows.Forms.Padding(0);
            this.fpanel_dataBody.Name = "fpanel_dataBody";
            this.fpanel_dataBody.Size = new System.Drawing.Size(940, 640);
            this.fpanel_dataBody.TabIndex = 0;
            // 
            // noInfoHint
            // 
            this.noInfoHint.BackColor = System.Drawing.Color.White;
            this.noInfoHint.Dock = System.Windows.Forms.DockStyle.Fill;
            this.noInfoHint.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.noInfoHint.Location = new System.Drawing.Point(0, 54);
            this.noInfoHint.Margin = new System.Windows.Forms.Padding(4);
            this.noInfoHint.Name = "noInfoHint";
            this.noInfoHint.Size = new System.Drawing.Size(940, 586);
            this.noInfoHint.TabIndex = 0;
            // 
            // playBackListSelect
            // 
            this.playBackListSelect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.playBackListSelect.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.playBackListSelect.Location = new System.Drawing.Point(782, 5);
            this.playBackListSelect.Name = "playBackListSelect";
            this.playBackListSelect.Size = new System.Drawing.Size(98, 39);
            this.playBackListSelect.TabIndex = 4;
            // 
            // PlayBackFrm
            // 
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.panelForm);
            this.Name = "PlayBackFrm";
            this.Size = new System.Drawing.Size(940, 640);
            this.Load += new System.EventHandler(this.PlayBackFrm_Load);
            this.panelForm.ResumeLayout(false);
            this.panel_top.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panelForm;
        private System.Windows.Forms.Panel panel_top;
        private sellaVio.View.PlayBackList.PlayBackList playBackListSelect;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label playSumNum;
        private NoInfoHint noInfoHint;
        private System.Windows.Forms.FlowLayoutPanel fpanel_dataBody;
        private CCWin.SkinControl.SkinLine skinLine1;
    }
}
