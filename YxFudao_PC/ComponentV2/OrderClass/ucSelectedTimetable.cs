/*
 * Draws a pill-shaped red outline holding the date and time range of the bound order items,
 * followed by a close icon. Bind stores the data and measures the text to place the text and icon
 * rectangles. OnLoad builds the outline path from the control's size at load time. OnPaint redraws
 * all three from that stored state. A click inside the icon rectangle raises OnCloseEvent, and
 * hovering there shows a hand cursor.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using YxFudao_PC.Properties;

namespace YxFudao_PC.ComponentV2.OrderClass
{
    public class ucSelectedTimetable : UserControl
    {
        public ucSelectedTimetable()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Pen width of the outline. GetRoundedRectPath also uses it to inset the path so the
        /// stroke is not clipped.
        /// </summary>
        private float frameWidth = 1.8F;

        private Color fontColor = Color.FromArgb(255, 77, 43);
        private Color lineColor = Color.FromArgb(255, 77, 43);
        private GraphicsPath roundPath;
        private Rectangle closeRect;
        private Rectangle textRect;

        public orderComposeItems BindData;

        /// <summary>
        /// Reads BindData, so Bind must be called before the control is first painted. With no
        /// items it returns a zeroed placeholder.
        /// </summary>
        private String getText()
        {
            List<orderComposeTimer> coitems = BindData.ComposeItems;
            if (coitems == null || coitems.Count == 0) return "00月00日 00:00-00:00";
            else
            {
                string format = "{0} {1}-{2}";
                string start = coitems[0].start.ToString("HH:mm");
                string end = coitems[0].end.ToString("HH:mm");
                // With several items the end time is counted as 45 minutes per item from the first
                // start. Example: start 14:00 with 3 items gives 14:00 + 135 min = 16:15. The
                // first item's own end time is used only when there is a single item.
                if (coitems.Count > 1)
                {
                    end = coitems[0].start.AddMinutes(45 * coitems.Count).ToString("HH:mm");
                }
                format = string.Format(format, coitems[0].start.ToString("MM月dd日"), start, end);
                return format; 
            }
        }

        Font f = new Font("宋体", 16F, GraphicsUnit.Pixel);
        protected override void OnLoad(EventArgs e)
        {
            // The radius equals the height, which gives semicircular ends. The path is built once
            // here and is not rebuilt if the control is resized later.
            roundPath = GetRoundedRectPath(new Rectangle(0, 0, this.Width, this.Height), this.Height);
            base.OnLoad(e);
        }

        public void Bind(orderComposeItems binddata)
        {
            BindData = binddata;
            String txt = getText();
            SizeF sizeF = TextRenderer.MeasureText(txt, this.f);
            // Text starts at (18, 13) and is sized to the measured string plus one pixel.
            textRect = new Rectangle(18, 13, (int)sizeF.Width + 1, (int)sizeF.Height + 1);
            // A 12×12 close icon sits 4 px right of the text and 2 px below its top, so it follows
            // the text length.
            this.closeRect = new Rectangle(this.textRect.Right + 4, this.textRect.Top + 2, 12, 12);
            this.Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e) 
        { 
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias; 
            e.Graphics.InterpolationMode = InterpolationMode.HighQualityBicubic; 
            e.Graphics.CompositingQuality = CompositingQuality.HighQuality;

            // A new brush and pen are created each paint and disposed after drawing.
            Brush brush = new SolidBrush(this.fontColor); 
            Pen pen = new Pen(lineColor, frameWidth); 

            
            string text = getText();
            e.Graphics.DrawPath(pen, roundPath);
            e.Graphics.DrawString(text, this.f, brush, this.textRect.Location);
            e.Graphics.DrawImage(Properties.Resources.home_icon_guanbi, this.closeRect);
            brush.Dispose(); 
            pen.Dispose(); 
            base.OnPaint(e);
        }

        private GraphicsPath GetRoundedRectPath(Rectangle rect, int radius) 
        { 
            // Insets the arcs by the pen width on every side. Example: height 40 gives diameter 40
            // − 3.6 = 36.4. Top and bottom arcs then share Y = 1.8, which turns each end into one
            // semicircle.
            float diameter = radius - (frameWidth*2);
            RectangleF arcRect = new RectangleF(rect.Left + frameWidth, rect.Top + frameWidth, diameter, diameter); 
            GraphicsPath path = new GraphicsPath(); 
            // Arcs go clockwise from top-left to top-right, bottom-right and bottom-left.
            // CloseFigure joins the straight edges between them.
            path.AddArc(arcRect, 180, 90); 
            arcRect.X = rect.Right - diameter - frameWidth; path.AddArc(arcRect, 270, 90); 
            arcRect.Y = rect.Bottom - diameter - frameWidth; path.AddArc(arcRect, 0, 90); 
            arcRect.X = rect.Left + frameWidth; path.AddArc(arcRect, 90, 90); 
            path.CloseFigure(); return path; 
        }


        protected override void OnMouseMove(MouseEventArgs e)
        {
            if (closeRect.Contains(e.Location))
            {
                this.Cursor = Cursors.Hand;
            }
            else
            {
                this.Cursor = Cursors.Default;
            }
            base.OnMouseMove(e);
        }

        public EventHandler OnCloseEvent;
        protected override void OnMouseClick(MouseEventArgs e)
        {
            // Only clicks inside the icon rectangle raise the close event. The sender is this
            // control.
            if (closeRect.Contains(e.Location))
            {
                if (OnCloseEvent != null)
                {
                    OnCloseEvent(this, e);
                }
            }
            base.OnMouseClick(e);
        }

        private System.ComponentModel.IContainer components = null;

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
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "ucSelectedTimetable";
            this.Size = new System.Drawing.Size(215, 40);
            this.ResumeLayout(false);
        }
    }
}
