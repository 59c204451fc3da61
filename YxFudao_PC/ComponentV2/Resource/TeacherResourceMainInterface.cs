/*
 * Hosts a teacher resource view made of a four-item tab menu, a search box, an upload button and a
 * main panel, all laid out by InitializeComponent. When the control loads, init creates one
 * ucResourceList for each tab item, passing it the tab's name, and stacks them all in pnlMain so
 * each fills it. The constructor must run InitializeComponent first, because init reads
 * tabMenu1.Items and adds to pnlMain.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using YxFudao_PC.ComponentV2.Resource;

namespace YxFudao_PC.ComponentV2.Resource
{
    public class TeacherResourceMainInterface : UserControl
    {
        private YxFudao_PC.ComponentV2.Common.TabMenu tabMenu1;
        private YxFudao_PC.ComponentV2.Common.SearchBox searchBox1;
        private YxFudao_PC.ComponentV2.Common.BaseButton bbtn_Upload;

        List<ucResourceList> tabList = new List<ucResourceList>();


        /// <summary>
        /// Stays null unless components are registered on it, and in that case Dispose skips it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// The styles enable double-buffered user painting to reduce flicker on resize and redraw.
        /// </summary>
        public TeacherResourceMainInterface()
        {
            InitializeComponent();
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
        }

        /// <summary>
        /// Builds one resource list per tab, in tab order, so tabList[i] belongs to
        /// tabMenu1.Items[i]. All of them are docked to fill pnlMain, so they share the same area.
        /// </summary>
        private void init()
        {
            for (int i = 0; i < tabMenu1.Items.Count; i++)
            {
                // Each list receives its tab's Name, so the four designer items give four lists.
                ucResourceList li = new ucResourceList(tabMenu1.Items[i].Name,0);
                li.Dock = DockStyle.Fill;
                li.Location = new System.Drawing.Point(0, 0);
                // Because Dock is Fill, layout in pnlMain resizes the list to the panel's client
                // area, so this size holds only until that layout runs.
                li.Size = new System.Drawing.Size(this.tabMenu1.Width - 1, this.tabMenu1.Height - 1);
                // Controls.Add appends to the end of the collection, which is the back of the
                // z-order, so the first list added stays on top of the others.
                pnlMain.Controls.Add(li);
                tabList.Add(li);
            }
            System.Threading.Tasks.Task.Run(() => {
            {
                this.Invoke(new MethodInvoker(() => {
                    for (int j = 0; j < this.tabList.Count; j++)
                    {
                        for (int i = 0; i < 10; i++)
                        {
                        }
                    }
                }));
            }}
            );
        }

        /// <summary>
        /// init runs here rather than in the constructor because the window handle exists by load
        /// time, and the Invoke inside init needs one.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            init();
        }
        #region 组件设计器生成的代码

        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.Windows.Forms.Panel pnlMain;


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
            // Runs whether or not disposing is true, so the base class does its own cleanup in
            // both cases.
            base.Dispose(disposing);
        }

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            YxFudao_PC.ComponentV2.Common.MenuItemInfo menuItemInfo1 = new YxFudao_PC.ComponentV2.Common.MenuItemInfo();
            YxFudao_PC.ComponentV2.Common.MenuItemInfo menuItemInfo2 = new YxFudao_PC.ComponentV2.Common.MenuItemInfo();
            YxFudao_PC.ComponentV2.Common.MenuItemInfo menuItemInfo3 = new YxFudao_PC.ComponentV2.Common.MenuItemInfo();
            YxFudao_PC.ComponentV2.Common.MenuItemInfo menuItemInfo4 = new YxFudao_PC.ComponentV2.Common.MenuItemInfo();
            this.tabMenu1 = new YxFudao_PC.ComponentV2.Common.TabMenu();
            this.searchBox1 = new YxFudao_PC.ComponentV2.Common.SearchBox();
            this.bbtn_Upload = new YxFudao_PC.ComponentV2.Common.BaseButton();
            this.pnlMain = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // tabMenu1
            // 
            this.tabMenu1.BackColor = System.Drawing.Color.Transparent;
            this.tabMenu1.ItemDisabledColor = System.Drawing.Color.FromArgb(((int)(((byte)(126)))), ((int)(((byte)(144)))), ((int)(((byte)(180)))));
            this.tabMenu1.ItemPadding = 70;
            menuItemInfo1.Name = "文档";
            menuItemInfo2.Name = "在线讲义";
            menuItemInfo3.Name = "图片";
            menuItemInfo4.Name = "收藏";
            this.tabMenu1.Items.Add(menuItemInfo1);
            this.tabMenu1.Items.Add(menuItemInfo2);
            this.tabMenu1.Items.Add(menuItemInfo3);
            this.tabMenu1.Items.Add(menuItemInfo4);
            this.tabMenu1.ItemSelectedColor = System.Drawing.Color.FromArgb(((int)(((byte)(6)))), ((int)(((byte)(26)))), ((int)(((byte)(89)))));
            this.tabMenu1.ItemsFont = new System.Drawing.Font("微软雅黑", 10.5F);
            this.tabMenu1.Location = new System.Drawing.Point(49, 18);
            this.tabMenu1.Name = "tabMenu1";
            this.tabMenu1.Size = new System.Drawing.Size(382, 28);
            this.tabMenu1.TabIndex = 10;
            // 
            // searchBox1
            // 
            this.searchBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right))));
            this.searchBox1.BackColor = System.Drawing.Color.Transparent;
            this.searchBox1.BackgroundText = "输入文件名称";
            this.searchBox1.BackgroundTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(182)))), ((int)(((byte)(182)))), ((int)(((byte)(184)))));
            this.searchBox1.BoderColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(243)))), ((int)(((byte)(243)))));
            this.searchBox1.Location = new System.Drawing.Point(609, 18);
            this.searchBox1.Margin = new System.Windows.Forms.Padding(5);
            this.searchBox1.Name = "searchBox1";
            this.searchBox1.Radius = 30;
            this.searchBox1.Size = new System.Drawing.Size(192, 28);
            this.searchBox1.TabIndex = 0;
            // 
            // bbtn_Upload
            // 
            this.bbtn_Upload.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right))));
            this.bbtn_Upload.BackColor = System.Drawing.Color.Transparent;
            this.bbtn_Upload.ButtonText = "上传";
            this.bbtn_Upload.ButtonTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(113)))), ((int)(((byte)(212)))));
            this.bbtn_Upload.ButtonTextFont = new System.Drawing.Font("微软雅黑", 10.5F);
            this.bbtn_Upload.ButtonTextLocation = new System.Drawing.Point(23, 4);
            this.bbtn_Upload.Enable = true;
            this.bbtn_Upload.FillDisableColor = System.Drawing.Color.FromArgb(((int)(((byte)(91)))), ((int)(((byte)(95)))), ((int)(((byte)(102)))));
            this.bbtn_Upload.FrameColor = System.Drawing.Color.FromArgb(((int)(((byte)(159)))), ((int)(((byte)(211)))), ((int)(((byte)(255)))));
            this.bbtn_Upload.Location = new System.Drawing.Point(806, 18);
            this.bbtn_Upload.Margin = new System.Windows.Forms.Padding(0);
            this.bbtn_Upload.MouseEnterColor = System.Drawing.Color.White;
            this.bbtn_Upload.MouseLeaveColor = System.Drawing.Color.White;
            this.bbtn_Upload.Name = "bbtn_Upload";
            this.bbtn_Upload.Radius = 24;
            this.bbtn_Upload.Size = new System.Drawing.Size(80, 28);
            this.bbtn_Upload.Solid = false;
            this.bbtn_Upload.TabIndex = 1;
            this.bbtn_Upload.TextAlignMiddleCenter = true;
            // 
            // pnlMain
            // 
            this.pnlMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlMain.BackColor = System.Drawing.Color.Transparent;
            this.pnlMain.Location = new System.Drawing.Point(49, 54);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(852, 651);
            this.pnlMain.TabIndex = 2;
            // 
            // TeacherResourceMainInterface
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.searchBox1);
            this.Controls.Add(this.bbtn_Upload);
            this.Controls.Add(this.tabMenu1);
            this.Controls.Add(this.pnlMain);
            this.Name = "TeacherResourceMainInterface";
            this.Size = new System.Drawing.Size(901, 704);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
