using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using YxFudao_PC.Component;

namespace sellaVio.View.PlayBackList
{
    /// <summary>   
    /// 选择回放类型的控件
    /// </summary>   
    partial class PlayBackList
    {
        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel_cb = new YxFudao_PC.Component.PanelEx();
            this.pic_arrow = new System.Windows.Forms.PictureBox();
            this.lbl_SeletedItemName = new System.Windows.Forms.Label();
            this.panel_cb.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic_arrow)).BeginInit();
            this.SuspendLayout();
            // 
            // panel_cb
            // 
            this.panel_cb.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(231)))), ((int)(((byte)(231)))));
            this.panel_cb.BorderNoneColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(231)))), ((int)(((byte)(231)))));
            this.panel_cb.BorderSideVisual = 15;
            this.panel_cb.BorderWidth = 1;
            this.panel_cb.Controls.Add(this.pic_arrow);
            this.panel_cb.Controls.Add(this.lbl_SeletedItemName);
            this.panel_cb.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_cb.IsRedrawBorder = true;
            this.panel_cb.Location = new System.Drawing.Point(0, 0);
            this.panel_cb.Margin = new System.Windows.Forms.Padding(4);
            this.panel_cb.Name = "panel_cb";
            this.panel_cb.Size = new System.Drawing.Size(98, 39);
            this.panel_cb.TabIndex = 6;
            // 
            // pic_arrow
            // 
            this.pic_arrow.Image = global::YxFudao_PC.Properties.Resources.向下;
            this.pic_arrow.Location = new System.Drawing.Point(61, 0);
            this.pic_arrow.Margin = new System.Windows.Forms.Padding(4);
            this.pic_arrow.Name = "pic_arrow";
            this.pic_arrow.Size = new System.Drawing.Size(31, 39);
            this.pic_arrow.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pic_arrow.TabIndex = 1;
            this.pic_arrow.TabStop = false;
            this.pic_arrow.Click += new System.EventHandler(this.pic_arrow_Click_1);
            this.pic_arrow.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pic_arrow_MouseUp_1);
            // 
            // lbl_SeletedItemName
            // 
            this.lbl_SeletedItemName.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lbl_SeletedItemName.Font = new System.Drawing.Font("宋体", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_SeletedItemName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(110)))), ((int)(((byte)(115)))), ((int)(((byte)(121)))));
            this.lbl_SeletedItemName.Location = new System.Drawing.Point(11, 0);
            this.lbl_SeletedItemName.Margin = new System.Windows.Forms.Padding(0, 0, 4, 0);
            this.lbl_SeletedItemName.Name = "lbl_SeletedItemName";
            this.lbl_SeletedItemName.Size = new System.Drawing.Size(55, 39);
            this.lbl_SeletedItemName.TabIndex = 2;
            this.lbl_SeletedItemName.Text = "全部";
            this.lbl_SeletedItemName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // PlayBackList
            // 
            this.Controls.Add(this.panel_cb);
            this.Name = "PlayBackList";
            this.Size = new System.Drawing.Size(98, 39);
            this.Load += new System.EventHandler(this.PlayBackList_Load);
            this.panel_cb.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pic_arrow)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private PanelEx panel_cb;
        private System.Windows.Forms.PictureBox pic_arrow;
        private System.Windows.Forms.Label lbl_SeletedItemName;

        private void pic_arrow_Click_1(object sender, EventArgs e)
        {
            this.curPopup.Show(this);

        }

        private void pic_arrow_MouseUp_1(object sender, MouseEventArgs e)
        {
            System.Threading.Thread.Sleep(200);
        }
        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);
            if (this.Size != roundedRegionSize)
            {
                roundedRegionSize = this.Size;
                Round(this.Region);
            }
        }

        private Size roundedRegionSize = Size.Empty;

        #region 实现控件的圆角化
        public void Round(Region region)
        {
            System.Drawing.Drawing2D.GraphicsPath graphicsPath = new System.Drawing.Drawing2D.GraphicsPath();

            int x = 0, y = 0;
            int width = this.Width;
            int height = this.Height;
            int Diameter = 40;
            if (Diameter > 0)
            {
                Graphics g = this.CreateGraphics(); 

                graphicsPath.AddArc(x, y, Diameter, Diameter, 180, 90);
                graphicsPath.AddArc(width - Diameter, y, Diameter, Diameter, 270, 90);
                graphicsPath.AddArc(width - Diameter, height - Diameter, Diameter, Diameter, 0, 90);
                graphicsPath.AddArc(x, height - Diameter, Diameter, Diameter, 90, 90);
                graphicsPath.CloseAllFigures();
                this.Region = new Region(graphicsPath);
            }
        }
        #endregion
    }
}
