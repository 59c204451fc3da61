/*
 * A thumbnail tile that shows one PreviewItemInfo's image and title and reports clicks to its
 * owner. RefreshImage picks what to display from the info's ImageState and can be called from any
 * thread, because it re-enters itself on the UI thread. A click on the tile or its picture raises
 * PreviewItemEvent and then marks the tile selected by changing its background; other tiles are
 * left as they are.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using YxFudao_PC.Properties;
using TalveLix.Models;
using System.Drawing;

namespace YxFudao_PC.ComponentV2.Resource
{
    public delegate void PreviewItemDlg(ucPreviewItem item);


    public class ucPreviewItem : UserControl
    {
       
        public PreviewItemDlg PreviewItemEvent;
        public string Id;

        public Image PreviewImage
        {
            get { return this.picContent.Image; }
            set { this.picContent.Image = value; }
        }

        public string Title
        {
            get { return this.lblTitle.Text; }
            set {
                this.lblTitle.Text = value;
                // The label is auto-sized, so after the text changes its new width is used to
                // center it horizontally while its vertical position is kept.
                this.lblTitle.Location = new Point((this.Width - this.lblTitle.Width) / 2, this.lblTitle.Location.Y);
            }
        }

        private Color defaultColor;
        private Color selectedColor;



        private bool selected = false;

        public TalveLix.Models.PreviewItemInfo info;
        /// <summary>
        /// Placeholder shown while the image is not yet loaded.
        /// </summary>
        private Image loading = Resources.loading2;

        public bool Selected
        {
            get { return selected; }
            set
            {
                selected = value;
                if (selected)
                {
                    this.BackColor = selectedColor;
                }
                else
                {
                    this.BackColor = defaultColor;
                }
            }
        }

        public ucPreviewItem()
        {
            InitializeComponent();
        }
        public ucPreviewItem(PreviewItemInfo info)
        {
            InitializeComponent();
            this.info = info;
            this.Id = info.Id;
            Title = info.Title;
            // Unselected tiles are transparent; the parameterless constructor sets neither these
            // colors nor info.
            defaultColor = Color.Transparent;
            selectedColor = Color.FromArgb(225, 239, 254);
            RefreshImage();
        }

        public void RefreshImage()
        {
            // Invoke blocks until the UI thread has run RefreshImage, so a caller on another
            // thread returns after the tile is updated.
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(RefreshImage));
            }
            else
            {
                // States below 2 count as still loading, and the placeholder is centered rather
                // than stretched.
                if (info.ImageState < 2)
                {
                    this.picContent.SizeMode = PictureBoxSizeMode.CenterImage;
                    PreviewImage = loading;
                }
                else
                {
                    // State 2 with an image shows that image stretched to the box; any other
                    // state, or state 2 without an image, shows the fallback picture and a failure
                    // title.
                    if (info.ImageState == 2 && info.ContentImg != null)
                    {
                        PreviewImage = info.ContentImg;
                        this.picContent.SizeMode = PictureBoxSizeMode.StretchImage;
                    }
                    else
                    {
                        PreviewImage = Resources.playback_img_picture1;
                        Title = "加载失败";
                    }
                }
            }
           
        }

       

        private void picContent_Click(object sender, EventArgs e)
        {
            // The event is raised before Selected is set, so a handler still sees this tile as
            // unselected.
            if (PreviewItemEvent != null)
            {
                PreviewItemEvent.Invoke(this);
            }
            Selected = true;
        }

        #region 组件设计器生成的代码

        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.Windows.Forms.PictureBox picContent;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Panel pnlContent;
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
            this.lblTitle = new System.Windows.Forms.Label();
            this.picContent = new System.Windows.Forms.PictureBox();
            this.pnlContent = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.picContent)).BeginInit();
            this.pnlContent.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left))));
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lblTitle.Location = new System.Drawing.Point(-1, 66);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(43, 17);
            this.lblTitle.TabIndex = 1;
            this.lblTitle.Text = "label1";
            // 
            // picContent
            // 
            this.picContent.Anchor = ((System.Windows.Forms.AnchorStyles)(((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right))));
            this.picContent.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.picContent.Location = new System.Drawing.Point(2, 0);
            this.picContent.Name = "picContent";
            this.picContent.Size = new System.Drawing.Size(103, 65);
            this.picContent.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picContent.TabIndex = 0;
            this.picContent.TabStop = false;
            this.picContent.Click += new System.EventHandler(this.picContent_Click);
            // 
            // pnlContent
            // 
            this.pnlContent.Controls.Add(this.picContent);
            this.pnlContent.Controls.Add(this.lblTitle);
            this.pnlContent.Location = new System.Drawing.Point(3, 3);
            this.pnlContent.Name = "pnlContent";
            this.pnlContent.Size = new System.Drawing.Size(108, 85);
            this.pnlContent.TabIndex = 2;
            // 
            // ucPreviewItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlContent);
            this.Name = "ucPreviewItem";
            this.Size = new System.Drawing.Size(114, 91);
            this.Click += new System.EventHandler(this.picContent_Click);
            ((System.ComponentModel.ISupportInitialize)(this.picContent)).EndInit();
            this.pnlContent.ResumeLayout(false);
            this.pnlContent.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
    #endregion
}
