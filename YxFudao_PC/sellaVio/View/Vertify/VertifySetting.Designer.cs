namespace sellaVio.View.Vertify
{
    partial class VertifySetting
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VertifySetting));
            this.panelFrm = new System.Windows.Forms.Panel();
            this.panel_TopTitle = new System.Windows.Forms.Panel();
            this.lbl_TitleName = new System.Windows.Forms.Label();
            this.skinLine_top = new CCWin.SkinControl.SkinLine();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.startTestList = new sellaVio.View.Vertify.StartTestList();
            this.panelEx_tip = new sellaVio.View.CommonContrls.PanelEx();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.panelEx_listBody = new sellaVio.View.CommonContrls.PanelEx();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.flp_listbody = new System.Windows.Forms.FlowLayoutPanel();
            this.panelFrm.SuspendLayout();
            this.panel_TopTitle.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.panelEx_tip.SuspendLayout();
            this.panelEx_listBody.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelFrm
            // 
            this.panelFrm.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelFrm.Controls.Add(this.panel_TopTitle);
            this.panelFrm.Controls.Add(this.tableLayoutPanel1);
            this.panelFrm.Location = new System.Drawing.Point(0, 0);
            this.panelFrm.Name = "panelFrm";
            this.panelFrm.Size = new System.Drawing.Size(945, 740);
            this.panelFrm.TabIndex = 0;
            // 
            // panel_TopTitle
            // 
            this.panel_TopTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel_TopTitle.Controls.Add(this.lbl_TitleName);
            this.panel_TopTitle.Controls.Add(this.skinLine_top);
            this.panel_TopTitle.Location = new System.Drawing.Point(0, 0);
            this.panel_TopTitle.Name = "panel_TopTitle";
            this.panel_TopTitle.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.panel_TopTitle.Size = new System.Drawing.Size(945, 40);
            this.panel_TopTitle.TabIndex = 0;
            // 
            // lbl_TitleName
            // 
            this.lbl_TitleName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lbl_TitleName.Font = new System.Drawing.Font("Microsoft YaHei UI", 13.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_TitleName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(122)))), ((int)(((byte)(122)))), ((int)(((byte)(122)))));
            this.lbl_TitleName.Location = new System.Drawing.Point(375, 7);
            this.lbl_TitleName.Name = "lbl_TitleName";
            this.lbl_TitleName.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.lbl_TitleName.Size = new System.Drawing.Size(137, 25);
            this.lbl_TitleName.TabIndex = 0;
            this.lbl_TitleName.Text = "设置－答题测试";
            this.lbl_TitleName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // skinLine_top
            // 
            this.skinLine_top.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.skinLine_top.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(234)))), ((int)(((byte)(234)))));
            this.skinLine_top.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(234)))), ((int)(((byte)(234)))));
            this.skinLine_top.LineColor = System.Drawing.Color.Black;
            this.skinLine_top.LineHeight = 1;
            this.skinLine_top.Location = new System.Drawing.Point(0, 40);
            this.skinLine_top.Name = "skinLine_top";
            this.skinLine_top.Size = new System.Drawing.Size(945, 1);
            this.skinLine_top.TabIndex = 1;
            this.skinLine_top.Text = "skinLine1";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel1.Controls.Add(this.startTestList, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.panelEx_tip, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.panelEx_listBody, 1, 3);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 40);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 22.22222F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 77.77778F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 62F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 520F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(945, 700);
            this.tableLayoutPanel1.TabIndex = 1;
            // 
            // startTestList
            // 
            this.startTestList.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.startTestList.BackColor = System.Drawing.Color.Transparent;
            this.startTestList.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("startTestList.BackgroundImage")));
            this.startTestList.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.startTestList.Location = new System.Drawing.Point(27, 26);
            this.startTestList.Margin = new System.Windows.Forms.Padding(0);
            this.startTestList.Name = "startTestList";
            this.startTestList.Size = new System.Drawing.Size(892, 91);
            this.startTestList.TabIndex = 0;
            this.startTestList.Load += new System.EventHandler(this.startTestList_Load);
            // 
            // panelEx_tip
            // 
            this.panelEx_tip.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelEx_tip.BorderColor = System.Drawing.Color.Black;
            this.panelEx_tip.BorderNoneColor = System.Drawing.Color.Black;
            this.panelEx_tip.BorderSideVisual = sellaVio.View.CommonContrls.BorderSide.Full;
            this.panelEx_tip.BorderWidth = 1;
            this.panelEx_tip.Controls.Add(this.label1);
            this.panelEx_tip.Controls.Add(this.label2);
            this.panelEx_tip.IsRedrawBorder = true;
            this.panelEx_tip.Location = new System.Drawing.Point(27, 117);
            this.panelEx_tip.Margin = new System.Windows.Forms.Padding(0);
            this.panelEx_tip.Name = "panelEx_tip";
            this.panelEx_tip.Size = new System.Drawing.Size(892, 56);
            this.panelEx_tip.TabIndex = 2;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(173)))), ((int)(((byte)(246)))));
            this.label1.Location = new System.Drawing.Point(0, 28);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(2, 14);
            this.label1.TabIndex = 0;
            this.label1.Text = "label1";
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Microsoft YaHei UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.label2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.label2.Location = new System.Drawing.Point(4, 25);
            this.label2.Margin = new System.Windows.Forms.Padding(0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 23);
            this.label2.TabIndex = 1;
            this.label2.Text = "测试记录";
            // 
            // panelEx_listBody
            // 
            this.panelEx_listBody.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelEx_listBody.AutoScroll = true;
            this.panelEx_listBody.BorderColor = System.Drawing.Color.Black;
            this.panelEx_listBody.BorderNoneColor = System.Drawing.Color.Black;
            this.panelEx_listBody.BorderSideVisual = sellaVio.View.CommonContrls.BorderSide.Full;
            this.panelEx_listBody.BorderWidth = 1;
            this.panelEx_listBody.Controls.Add(this.tableLayoutPanel2);
            this.panelEx_listBody.IsRedrawBorder = true;
            this.panelEx_listBody.Location = new System.Drawing.Point(27, 179);
            this.panelEx_listBody.Margin = new System.Windows.Forms.Padding(0);
            this.panelEx_listBody.Name = "panelEx_listBody";
            this.panelEx_listBody.Size = new System.Drawing.Size(892, 495);
            this.panelEx_listBody.TabIndex = 1;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel2.ColumnCount = 1;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Controls.Add(this.flp_listbody, 0, 1);
            this.tableLayoutPanel2.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 3;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 0F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 95.2381F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 4.761905F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(889, 492);
            this.tableLayoutPanel2.TabIndex = 0;
            // 
            // flp_listbody
            // 
            this.flp_listbody.AutoScroll = true;
            this.flp_listbody.AutoScrollMargin = new System.Drawing.Size(2, 0);
            this.flp_listbody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flp_listbody.Location = new System.Drawing.Point(0, 3);
            this.flp_listbody.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.flp_listbody.Name = "flp_listbody";
            this.flp_listbody.Size = new System.Drawing.Size(886, 462);
            this.flp_listbody.TabIndex = 0;
            this.flp_listbody.SizeChanged += new System.EventHandler(this.flp_listbody_SizeChanged);
            // 
            // VertifySetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelFrm);
            this.Name = "VertifySetting";
            this.Size = new System.Drawing.Size(945, 740);
            this.panelFrm.ResumeLayout(false);
            this.panel_TopTitle.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panelEx_tip.ResumeLayout(false);
            this.panelEx_listBody.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panelFrm;
        private System.Windows.Forms.Panel panel_TopTitle;
        private System.Windows.Forms.Label lbl_TitleName;
        private CCWin.SkinControl.SkinLine skinLine_top;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private StartTestList startTestList;
        private sellaVio.View.CommonContrls.PanelEx panelEx_listBody;
        private sellaVio.View.CommonContrls.PanelEx panelEx_tip;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.FlowLayoutPanel flp_listbody;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
    }
}
