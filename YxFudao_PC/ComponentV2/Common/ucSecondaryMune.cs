/*
 * Owner-drawn vertical menu in which each item is a fixed-size rectangle, stacked top to bottom,
 * holding an optional image and a text. Callers fill the item list through AddSecondaryMuneItems.
 * ReLayoutItem turns that list into one rectangle per item, and OnPaint re-runs it whenever the
 * two counts differ before drawing. Mouse moves record the index of the hovered item, which
 * OnPaint draws in the selected colour and every other item in the disabled colour. A click raises
 * SecondaryMuneMouseClick with that item's text. Setters that affect layout rebuild the
 * rectangles; the font and colour setters only repaint.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Linq;
using System.Windows.Forms;
namespace YxFudao_PC.ComponentV2.Common
{
    public class ucSecondaryMune : UserControl
    {

        /// <summary>
        /// Get-only: callers add items to the returned list directly, which is why OnPaint
        /// re-checks the counts; every read also queues a repaint, even when the list is empty.
        /// </summary>
        public List<SecondaryMuneItemData> AddSecondaryMuneItems
        {
            get
            {
                // Item rectangles are rebuilt here, in a layout property setter, and in OnPaint
                // when the item count has changed.
                // OnPaint indexes smItemsRectangle by item position and needs both lists to be the
                // same length.
                if (_addSecondaryMuneItems.Count > 0 )
                {
                    ReLayoutItem();
                }

                this.Invalidate();
                return _addSecondaryMuneItems;
            }
        }

        /// <summary>
        /// Changing the font only repaints, since rectangles depend on the item size and not on
        /// text size.
        /// </summary>
        public Font SecondaryMuneTextFont
        {
            get
            {
                return _secondaryMuneTextFont;
            }

            set
            {
                _secondaryMuneTextFont = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// Text colour of the hovered item (index mouseMovestate); the default Transparent draws
        /// nothing visible until a colour is set.
        /// </summary>
        public Color SecondaryMuneSelectedTextColor
        {
            get
            {
                return _secondaryMuneSelectedTextColor;
            }

            set
            {
                _secondaryMuneSelectedTextColor = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// Colour for every item not under the mouse; also Transparent by default.
        /// </summary>
        public Color SecondaryMuneDisabledTextColor
        {
            get
            {
                return _secondaryMuneDisabledTextColor;
            }

            set
            {
                _secondaryMuneDisabledTextColor = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// When true, text is centred in each item rectangle; when false, it goes at
        /// SecondaryMuneTextLocation relative to the item's top-left corner.
        /// </summary>
        public bool TextAlignMiddleCenter
        {
            get
            {
                return _textAlignMiddleCenter;
            }
            set
            {
                _textAlignMiddleCenter = value;
                ReLayoutItem();
                this.Invalidate();
            }
        }

        public Point SecondaryMuneTextLocation
        {
            get
            {
                return _secondaryMuneTextLocation;
            }

            set
            {
                _secondaryMuneTextLocation = value;
                ReLayoutItem();
                this.Invalidate();
            }
        }

        /// <summary>
        /// Image bounds relative to each item's top-left corner; with the default 0×0 size, images
        /// are drawn with no area until this is set.
        /// </summary>
        public Rectangle ImageRectangle
        {
            get
            {
                return _imageRectangle;
            }

            set
            {
                _imageRectangle = value;
                ReLayoutItem();
                this.Invalidate();
            }
        }
        /// <summary>
        /// Every item gets this size and items stack vertically with no gap; default 193×66.
        /// </summary>
        public Size SecondaryMuneItemSize
        {
            get
            {
                return _SecondaryMuneItemSize;
            }

            set
            {
                _SecondaryMuneItemSize = value;
                ReLayoutItem();
                this.Invalidate();
            }
        }


        private List<SecondaryMuneItemData> _addSecondaryMuneItems = new List<SecondaryMuneItemData>();

        private Font _secondaryMuneTextFont = new Font("微软雅黑", 15f);
        private Color _secondaryMuneSelectedTextColor = Color.Transparent;
        private Color _secondaryMuneDisabledTextColor = Color.Transparent;

        private bool _textAlignMiddleCenter = true;
        private Point _secondaryMuneTextLocation = new Point(0, 0);

        private Rectangle _imageRectangle = new Rectangle(0, 0, 0, 0);

        private Size _SecondaryMuneItemSize = new Size(193, 66);

        /// <summary>
        /// One rectangle per item, in list order, used by OnPaint for placement and by the mouse
        /// handlers for hit-testing.
        /// </summary>
        private List<Rectangle> smItemsRectangle = new List<Rectangle>();

        /// <summary>
        /// Raised with the clicked item's ItemText as sender and null as the event args.
        /// </summary>
        public event MouseEventHandler SecondaryMuneMouseClick;
        public ucSecondaryMune()
        {
            InitializeComponent();
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
        }
        


        /// <summary>
        /// Item i gets Rectangle(0, i × height, width, height); with the default size, item 2 spans
        /// y 132 to 198.
        /// </summary>
        void ReLayoutItem()
        {
            smItemsRectangle.Clear();
            for (int i=0;i< _addSecondaryMuneItems.Count();i++)
            {
                smItemsRectangle.Add(new Rectangle(new Point(0, _SecondaryMuneItemSize.Height * i),_SecondaryMuneItemSize));

            }
            this.Invalidate();
        }


        /// <summary>
        /// Index of the item last under the mouse; it stays -1 until the mouse first passes over an
        /// item, so until then no item uses the selected colour.
        /// </summary>
        int mouseMovestate = -1;
        protected override void OnPaint(PaintEventArgs e)
        {
            {
                // Resyncs when items were added after the last layout, so the indexing of
                // smItemsRectangle below stays in range.
                if (smItemsRectangle.Count != _addSecondaryMuneItems.Count)
                {
                    ReLayoutItem();
                }
                e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
                e.Graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
                e.Graphics.CompositingQuality = CompositingQuality.HighQuality;
                // A 2 px light-grey border around the whole control is drawn before the items.
                e.Graphics.DrawRectangle(new Pen(Color.FromArgb(234, 234, 234), 2), new Rectangle(0, 0, this.Width - 1, this.Height - 1));

                for (int i = 0; i < _addSecondaryMuneItems.Count(); i++)
                {
                    Color drawColor = Color.Transparent;
                    if (mouseMovestate == i)
                    {
                        drawColor = _secondaryMuneSelectedTextColor;
                    }
                    else
                    {
                        drawColor = _secondaryMuneDisabledTextColor;
                    }


                    if (_addSecondaryMuneItems[i].setImage != null)
                    {
                        Rectangle rect = new Rectangle(new Point(smItemsRectangle[i].X +_imageRectangle.X ,smItemsRectangle[i].Y+ _imageRectangle.Y), _imageRectangle.Size);
                        e.Graphics.DrawImage(_addSecondaryMuneItems[i].setImage, rect);
                    }

                    Point drawTextLocation = new Point(0, 0);
                    if (_textAlignMiddleCenter)
                    {
                        SizeF textWidth = e.Graphics.MeasureString(_addSecondaryMuneItems[i].ItemText, _secondaryMuneTextFont);
                        // With a 193×66 item and text measuring 73×20, item 2 is drawn at x = (193
                        // − 73) / 2 = 60, y = 132 + (66 − 20) / 2 = 155. X does not add the
                        // rectangle's X, which ReLayoutItem always sets to 0.
                        drawTextLocation = new Point((smItemsRectangle[i].Width - (int)textWidth.Width) / 2,
                                       smItemsRectangle[i].Y + (smItemsRectangle[i].Height - (int)textWidth.Height) / 2);
                    }
                    else
                    {
                        drawTextLocation = new Point(smItemsRectangle[i].X + _secondaryMuneTextLocation.X, smItemsRectangle[i].Y + _secondaryMuneTextLocation.Y);
                    }

                    e.Graphics.DrawString(_addSecondaryMuneItems[i].ItemText, _secondaryMuneTextFont,
                        new SolidBrush(drawColor), drawTextLocation);
                }


                base.OnPaint(e);
            }

        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            // The first rectangle containing the click wins; clicks below the last item raise
            // nothing.
            for (int i = 0; i < smItemsRectangle.Count; i++)
            {
                if (smItemsRectangle[i].Contains(e.Location))
                {
                    SecondaryMuneMouseClick?.Invoke(_addSecondaryMuneItems[i].ItemText, null);
                    break;
                }
            }
            base.OnMouseClick(e);
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            // The hand cursor covers the whole control, including the space below the last item.
            this.Cursor = Cursors.Hand;
            base.OnMouseEnter(e);
            
            this.Invalidate();
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            this.Cursor = Cursors.Default;
            
            base.OnMouseLeave(e);
            this.Invalidate();
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            // A move over space outside every item leaves mouseMovestate at its last value, so the
            // last hovered item keeps the selected colour.
            for (int i = 0; i < smItemsRectangle.Count; i++)
            {
                if (smItemsRectangle[i].Contains(e.Location))
                {
                    mouseMovestate = i;
                    break;
                }
            }

            this.Invalidate();
            base.OnMouseMove(e);
        }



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
            this.SuspendLayout();
            // 
            // ucSecondaryMune
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Name = "ucSecondaryMune";
            this.Size = new System.Drawing.Size(215, 341);
            this.ResumeLayout(false);

        }
        private System.ComponentModel.IContainer components = null;
        #endregion
    }
}
