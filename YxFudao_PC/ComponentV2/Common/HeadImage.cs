/*
 * Draws a round avatar: the image is cropped to its central square and painted through an ellipse
 * the size of ImageSize, with an optional status icon drawn over a fixed 12x12 spot. Each property
 * setter stores its value and invalidates the control, so the next OnPaint redraws with it. A
 * click inside that spot raises OnlineStateMouseClick while the icon is shown.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Linq;
using System.Windows.Forms;
using YxFudao_PC.Properties;

namespace YxFudao_PC.ComponentV2.Common
{
    /// <summary>
    /// 头像控件
    /// </summary>
    public class HeadImage : UserControl
    {
        private Image _setHeadImage = Resources.role;
        /// <summary>
        /// 头像
        /// </summary>
        public Image HeadImageIcon
        {
            get { return this._setHeadImage; }
            set
            {
                this._setHeadImage = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// Setting it also sets MinimumSize and Size, so the control can't be sized below the
        /// avatar.
        /// </summary>
        private Size _imageSize = new Size(62, 62);
        /// <summary>
        /// 头像大小
        /// </summary>
        public Size ImageSize
        {
            get { return _imageSize; }
            set
            {
                _imageSize = value;
                this.MinimumSize = _imageSize;
                this.Size = _imageSize;
                this.Invalidate();
            }
        }

        private bool _showOnlineDot = true;
        /// <summary>
        /// 在线状态
        /// </summary>
        public bool ShowOnlineDot
        {
            get
            {
                return _showOnlineDot;
            }
            set
            {
                _showOnlineDot = value;
                this.Invalidate();
            }
        }

        private Image _onlineDotImage = Resources.icon_teacherState_zaixian;
        /// <summary>
        /// 在线状态图标
        /// </summary>
        public Image OnlineDotImage
        {
            get { return _onlineDotImage; }
            set
            {
                _onlineDotImage = value;
                Invalidate();
            }
        }

        /// <summary>
        /// Fixed in control pixels and not scaled with ImageSize. On the default 62x62 avatar it
        /// sits at the lower right.
        /// </summary>
        private Rectangle onlineDotRect = new Rectangle(40, 48, 12, 12);

        private System.ComponentModel.IContainer components = null;

        public event MouseEventHandler OnlineStateMouseClick;

        public HeadImage()
        {
            InitializeComponent();

            // The control paints itself, double-buffered and redrawn on every resize, so the
            // circular image and the icon don't flicker or leave stale edges.
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.ResizeRedraw, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
        }

        private void paintHeadIcon(Graphics g, Image img, Rectangle dstrect)
        {
            // Side of the largest centred square: a 100x60 image gives w=60 and the source rect
            // (20,0,60,60).
            int w = img.Width > img.Height ? img.Height : img.Width;
            Rectangle tmpsrcRect = new Rectangle((img.Width - w) / 2, (img.Height - w) / 2, w, w);
            // Scaled square copy, using dstrect.Width for both sides, that serves as the brush
            // texture.
            using (Bitmap tmpImg = new Bitmap(dstrect.Width, dstrect.Width))
            {
                using (Graphics tmpg = Graphics.FromImage(tmpImg))
                {
                    tmpg.DrawImage(img, new Rectangle(0, 0, tmpImg.Width, tmpImg.Height), tmpsrcRect, GraphicsUnit.Pixel);
                }

                using (TextureBrush tmpBrush = new TextureBrush(tmpImg))
                {
                    // Shifts the texture so its origin lines up with dstrect's corner, so the
                    // ellipse shows the scaled image rather than an offset tile.
                    tmpBrush.TranslateTransform(dstrect.X, dstrect.Y);
                    g.FillEllipse(tmpBrush, dstrect);
                }
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            e.Graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
            e.Graphics.CompositingQuality = CompositingQuality.HighQuality;
            // Draws one pixel smaller than ImageSize (62 gives 61) so the antialiased ellipse edge
            // stays inside the control.
            if (this._setHeadImage != null)
                paintHeadIcon(e.Graphics, this._setHeadImage, new Rectangle(new Point(0, 0), new Size(this._imageSize.Width - 1, this._imageSize.Height - 1)));

            if (_showOnlineDot)
            {
                e.Graphics.DrawImage(_onlineDotImage, onlineDotRect);
            }
            // Called after the custom drawing, so Paint subscribers draw on top of the avatar.
            base.OnPaint(e);
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            if (onlineDotRect.Contains(e.Location))
            {
                // The handler receives null for both the sender and the arguments.
                if (_showOnlineDot && OnlineStateMouseClick != null)
                    OnlineStateMouseClick(null, null);
            }
            base.OnMouseClick(e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // HeadImage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "HeadImage";
            this.Size = new System.Drawing.Size(62, 62);
            this.ResumeLayout(false);

        }
    }
}
