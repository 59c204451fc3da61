namespace YxFudao_PC
{
    partial class TestForm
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

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            YxFudao_PC.ComponentV2.NewForm.LeftMuneItemData leftMuneItemData1 = new YxFudao_PC.ComponentV2.NewForm.LeftMuneItemData();
            YxFudao_PC.ComponentV2.NewForm.LeftMuneItemData leftMuneItemData2 = new YxFudao_PC.ComponentV2.NewForm.LeftMuneItemData();
            YxFudao_PC.ComponentV2.NewForm.LeftMuneItemData leftMuneItemData3 = new YxFudao_PC.ComponentV2.NewForm.LeftMuneItemData();
            YxFudao_PC.ComponentV2.Common.MenuItemInfo menuItemInfo1 = new YxFudao_PC.ComponentV2.Common.MenuItemInfo();
            YxFudao_PC.ComponentV2.Common.MenuItemInfo menuItemInfo2 = new YxFudao_PC.ComponentV2.Common.MenuItemInfo();
            YxFudao_PC.ComponentV2.Common.MenuItemInfo menuItemInfo3 = new YxFudao_PC.ComponentV2.Common.MenuItemInfo();
            this.panel1 = new System.Windows.Forms.Panel();
            this.button3 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.tabMenu1 = new YxFudao_PC.ComponentV2.Common.TabMenu();
            this.baseButton2 = new YxFudao_PC.ComponentV2.Common.BaseButton();
            this.baseButton1 = new YxFudao_PC.ComponentV2.Common.BaseButton();
            this.tabMenuItem1 = new YxFudao_PC.ComponentV2.Common.TabMenuItem();
            this.tabMenuItem2 = new YxFudao_PC.ComponentV2.Common.TabMenuItem();
            this.secondaryMuneItem1 = new YxFudao_PC.ComponentV2.Common.SecondaryMuneItem();
            this.searchBox1 = new YxFudao_PC.ComponentV2.Common.SearchBox();
            this.leftMuneItem1 = new YxFudao_PC.ComponentV2.NewForm.LeftMuneItem();
            this.leftMune1 = new YxFudao_PC.ComponentV2.NewForm.LeftMune();
            this.headImage1 = new YxFudao_PC.ComponentV2.Common.HeadImage();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.Controls.Add(this.button3);
            this.panel1.Controls.Add(this.baseButton2);
            this.panel1.Location = new System.Drawing.Point(35, 191);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(200, 100);
            this.panel1.TabIndex = 5;
            // 
            // button3
            // 
            this.button3.Location = new System.Drawing.Point(200, 200);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(50, 50);
            this.button3.TabIndex = 3;
            this.button3.Text = "button3";
            this.button3.UseVisualStyleBackColor = true;
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(335, 243);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(75, 23);
            this.button2.TabIndex = 6;
            this.button2.Text = "button2";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // textBox1
            // 
            this.textBox1.BackColor = System.Drawing.SystemColors.HotTrack;
            this.textBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox1.Location = new System.Drawing.Point(56, 13);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(100, 14);
            this.textBox1.TabIndex = 8;
            // 
            // tabMenu1
            // 
            menuItemInfo1.Name = "语文";
            menuItemInfo2.Name = "数学";
            menuItemInfo3.Name = "英语";
            this.tabMenu1.Items.Add(menuItemInfo1);
            this.tabMenu1.Items.Add(menuItemInfo2);
            this.tabMenu1.Items.Add(menuItemInfo3);
            this.tabMenu1.Location = new System.Drawing.Point(46, 114);
            this.tabMenu1.Name = "tabMenu1";
            this.tabMenu1.Size = new System.Drawing.Size(212, 40);
            this.tabMenu1.ItemsFont = new System.Drawing.Font("微软雅黑", 10.5F);
            this.tabMenu1.TabIndex = 10;
            // 
            // baseButton2
            // 
            this.baseButton2.ButtonText = "开始上课";
            this.baseButton2.ButtonTextColor = System.Drawing.Color.White;
            this.baseButton2.ButtonTextFont = new System.Drawing.Font("微软雅黑", 10.5F);
            this.baseButton2.ButtonTextLocation = new System.Drawing.Point(0, 0);
            this.baseButton2.Enable = true;
            this.baseButton2.FillDisableColor = System.Drawing.Color.FromArgb(((int)(((byte)(91)))), ((int)(((byte)(95)))), ((int)(((byte)(102)))));
            this.baseButton2.Location = new System.Drawing.Point(81, 219);
            this.baseButton2.Margin = new System.Windows.Forms.Padding(5);
            this.baseButton2.MouseEnterColor = System.Drawing.Color.DodgerBlue;
            this.baseButton2.MouseLeaveColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(173)))), ((int)(((byte)(246)))));
            this.baseButton2.Name = "baseButton2";
            this.baseButton2.Radius = 30;
            this.baseButton2.Size = new System.Drawing.Size(120, 36);
            this.baseButton2.Solid = true;
            this.baseButton2.TabIndex = 1;
            this.baseButton2.TextAlignMiddleCenter = true;
            this.baseButton2.MouseClick += new System.Windows.Forms.MouseEventHandler(this.baseButton2_MouseClick);
            // 
            // baseButton1
            // 
            this.baseButton1.ButtonText = "";
            this.baseButton1.ButtonTextColor = System.Drawing.Color.Transparent;
            this.baseButton1.ButtonTextFont = new System.Drawing.Font("微软雅黑", 15F);
            this.baseButton1.ButtonTextLocation = new System.Drawing.Point(60, 18);
            this.baseButton1.Enable = true;
            this.baseButton1.FillDisableColor = System.Drawing.Color.FromArgb(((int)(((byte)(91)))), ((int)(((byte)(95)))), ((int)(((byte)(102)))));
            this.baseButton1.Location = new System.Drawing.Point(931, 19);
            this.baseButton1.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.baseButton1.MouseEnterColor = System.Drawing.Color.DodgerBlue;
            this.baseButton1.MouseLeaveColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(173)))), ((int)(((byte)(246)))));
            this.baseButton1.Name = "baseButton1";
            this.baseButton1.Radius = 30;
            this.baseButton1.Size = new System.Drawing.Size(120, 36);
            this.baseButton1.Solid = true;
            this.baseButton1.TabIndex = 0;
            this.baseButton1.TextAlignMiddleCenter = true;
            this.baseButton1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.baseButton1_MouseClick);
            // 
            // tabMenuItem1
            // 
            this.tabMenuItem1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tabMenuItem1.Location = new System.Drawing.Point(318, 155);
            this.tabMenuItem1.Margin = new System.Windows.Forms.Padding(4);
            this.tabMenuItem1.Name = "tabMenuItem1";
            this.tabMenuItem1.Selected = true;
            this.tabMenuItem1.Size = new System.Drawing.Size(105, 28);
            this.tabMenuItem1.TabIndex = 4;
            this.tabMenuItem1.TabText = "tab菜单选项卡";
            this.tabMenuItem1.TabTextDisabledColor = System.Drawing.Color.FromArgb(((int)(((byte)(126)))), ((int)(((byte)(144)))), ((int)(((byte)(180)))));
            this.tabMenuItem1.TabTextFont = new System.Drawing.Font("微软雅黑", 10.5F);
            this.tabMenuItem1.TabTextSelectedColor = System.Drawing.Color.FromArgb(((int)(((byte)(6)))), ((int)(((byte)(26)))), ((int)(((byte)(89)))));
            this.tabMenuItem1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.tabMenuItem_MouseClick);
            // 
            // tabMenuItem2
            // 
            this.tabMenuItem2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tabMenuItem2.Location = new System.Drawing.Point(431, 155);
            this.tabMenuItem2.Margin = new System.Windows.Forms.Padding(4);
            this.tabMenuItem2.Name = "tabMenuItem2";
            this.tabMenuItem2.Selected = false;
            this.tabMenuItem2.Size = new System.Drawing.Size(105, 28);
            this.tabMenuItem2.TabIndex = 4;
            this.tabMenuItem2.TabText = "tab菜单选项卡";
            this.tabMenuItem2.TabTextDisabledColor = System.Drawing.Color.FromArgb(((int)(((byte)(126)))), ((int)(((byte)(144)))), ((int)(((byte)(180)))));
            this.tabMenuItem2.TabTextFont = new System.Drawing.Font("微软雅黑", 10.5F);
            this.tabMenuItem2.TabTextSelectedColor = System.Drawing.Color.FromArgb(((int)(((byte)(6)))), ((int)(((byte)(26)))), ((int)(((byte)(89)))));
            this.tabMenuItem2.MouseClick += new System.Windows.Forms.MouseEventHandler(this.tabMenuItem_MouseClick);
            // 
            // secondaryMuneItem1
            // 
            this.secondaryMuneItem1.ImageRectangle = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.secondaryMuneItem1.Location = new System.Drawing.Point(92, 29);
            this.secondaryMuneItem1.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.secondaryMuneItem1.Name = "secondaryMuneItem1";
            this.secondaryMuneItem1.SecondaryMuneDisabledTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.secondaryMuneItem1.SecondaryMuneSelectedTextColor = System.Drawing.Color.Black;
            this.secondaryMuneItem1.SecondaryMuneText = "secondaryMuneItem1";
            this.secondaryMuneItem1.SecondaryMuneTextFont = new System.Drawing.Font("微软雅黑", 10.5F);
            this.secondaryMuneItem1.SecondaryMuneTextLocation = new System.Drawing.Point(11, 13);
            this.secondaryMuneItem1.Selected = false;
            this.secondaryMuneItem1.SetImage = null;
            this.secondaryMuneItem1.ShowImage = false;
            this.secondaryMuneItem1.Size = new System.Drawing.Size(176, 47);
            this.secondaryMuneItem1.TabIndex = 5;
            this.secondaryMuneItem1.TextAlignMiddleCenter = true;
            // 
            // searchBox1
            // 
            this.searchBox1.BackColor = System.Drawing.Color.White;
            this.searchBox1.Location = new System.Drawing.Point(335, 11);
            this.searchBox1.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.searchBox1.Name = "searchBox1";
            this.searchBox1.Radius = 30;
            this.searchBox1.BoderColor = System.Drawing.Color.FromArgb(((int)(((byte)(63)))), ((int)(((byte)(14)))), ((int)(((byte)(22)))));
            this.searchBox1.Size = new System.Drawing.Size(307, 33);
            this.searchBox1.BackgroundText = "输入老师用户名搜索";
            this.searchBox1.BackgroundTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(182)))), ((int)(((byte)(182)))), ((int)(((byte)(184)))));
            this.searchBox1.TabIndex = 9;
            // 
            // leftMuneItem1
            // 
            this.leftMuneItem1.Location = new System.Drawing.Point(282, 63);
            this.leftMuneItem1.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.leftMuneItem1.SelectedColor = System.Drawing.Color.DodgerBlue;
            this.leftMuneItem1.DefaultColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(173)))), ((int)(((byte)(246)))));
            this.leftMuneItem1.Name = "leftMuneItem1";
            this.leftMuneItem1.Selected = false;
            this.leftMuneItem1.Size = new System.Drawing.Size(193, 66);
            this.leftMuneItem1.TabIndex = 10;
            this.leftMuneItem1.TextString = "";
            this.leftMuneItem1.TextDisabledColor = System.Drawing.Color.DodgerBlue;
            this.leftMuneItem1.TextFont = new System.Drawing.Font("微软雅黑", 15F);
            this.leftMuneItem1.TextSelectedColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(173)))), ((int)(((byte)(246)))));
            this.leftMuneItem1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.leftMuneItem1_MouseClick);
            this.leftMuneItem1.LostFocus += new System.EventHandler(this.leftMuneItem1_LostFocus);
            // 
            // leftMune1
            // 
            leftMuneItemData1.LeftMuneItemText = "我的课表";
            leftMuneItemData1.LeftMuneItemDisabledImage = global::YxFudao_PC.Properties.Resources.icon_kebiao2;
            leftMuneItemData1.LeftMuneItemSelectedImage = global::YxFudao_PC.Properties.Resources.icon_kebiao2;
            leftMuneItemData2.LeftMuneItemText = "我的消息";
            leftMuneItemData2.LeftMuneItemDisabledImage = global::YxFudao_PC.Properties.Resources.icon_kebiao2;
            leftMuneItemData2.LeftMuneItemSelectedImage = global::YxFudao_PC.Properties.Resources.icon_kebiao2;
            leftMuneItemData3.LeftMuneItemText = "我的资源";
            leftMuneItemData3.LeftMuneItemDisabledImage = global::YxFudao_PC.Properties.Resources.icon_kebiao2;
            leftMuneItemData3.LeftMuneItemSelectedImage = global::YxFudao_PC.Properties.Resources.icon_kebiao2;
            this.leftMune1.AddLeftMenuItem.Add(leftMuneItemData1);
            this.leftMune1.AddLeftMenuItem.Add(leftMuneItemData2);
            this.leftMune1.AddLeftMenuItem.Add(leftMuneItemData3);
            this.leftMune1.Location = new System.Drawing.Point(558, 73);
            this.leftMune1.LeftMenuItemSize = new System.Drawing.Size(193, 66);
            this.leftMune1.Name = "leftMune1";
            this.leftMune1.Size = new System.Drawing.Size(41, 50);
            this.leftMune1.TabIndex = 11;
            // 
            // headImage1
            // 
            this.headImage1.BackColor = System.Drawing.Color.White;
            this.headImage1.Location = new System.Drawing.Point(784, 22);
            this.headImage1.ImageSize = new System.Drawing.Size(62, 62);
            this.headImage1.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.headImage1.Name = "headImage1";
            this.headImage1.HeadImageIcon = global::YxFudao_PC.Properties.Resources.我的课表选中;
            this.headImage1.Size = new System.Drawing.Size(62, 62);
            this.headImage1.TabIndex = 12;
            // 
            // TestForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1102, 830);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.baseButton1);
            this.Controls.Add(this.tabMenuItem1);
            this.Controls.Add(this.tabMenuItem2);
            this.Controls.Add(this.secondaryMuneItem1);
            this.Controls.Add(this.searchBox1);
            this.Controls.Add(this.leftMuneItem1);
            this.Controls.Add(this.leftMune1);
            this.Controls.Add(this.tabMenu1);
            this.Controls.Add(this.headImage1);
            this.Margin = new System.Windows.Forms.Padding(5);
            this.Name = "TestForm";
            this.Text = "TestForm";
            this.Load += new System.EventHandler(this.TestForm_Load);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button button3;
        private YxFudao_PC.ComponentV2.Common.BaseButton baseButton1;
        private YxFudao_PC.ComponentV2.Common.BaseButton baseButton2;
        private YxFudao_PC.ComponentV2.Common.TabMenuItem tabMenuItem1;
        private YxFudao_PC.ComponentV2.Common.TabMenuItem tabMenuItem2;
        private YxFudao_PC.ComponentV2.Common.SecondaryMuneItem secondaryMuneItem1;
        private System.Windows.Forms.TextBox textBox1;
        private YxFudao_PC.ComponentV2.Common.SearchBox searchBox1;
        private YxFudao_PC.ComponentV2.Common.TabMenu tabMenu1;
        private YxFudao_PC.ComponentV2.NewForm.LeftMuneItem leftMuneItem1;
        private YxFudao_PC.ComponentV2.NewForm.LeftMune leftMune1;
        private YxFudao_PC.ComponentV2.Common.HeadImage headImage1;
    }
}
