/*
 * Lays out a left arrow, up to seven page slots and a right arrow as plain rectangles, and paints
 * them itself rather than using child controls. Layout is rebuilt only when CurrentIndex is set,
 * because the TotalCount setter just stores the value. Painting reads the layout and each slot's
 * hover and selection flags. OnMouseMove moves the single hover flag from the previously hovered
 * rectangle to the one under the cursor and repaints only those two areas.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using YxFudao_PC.Properties;

namespace YxFudao_PC.ComponentV2.Common
{
    public class BasePageSelecter : UserControl
    {
        public BasePageSelecter()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Read by reLayout to choose between one slot per page and the seven-slot form. Setting it
        /// alone does not change the layout.
        /// </summary>
        private int totalcount;
        public int TotalCount
        {
            get { return totalcount; }
            set { totalcount = value; }
        }

        private int currentindex;
        public int CurrentIndex
        {
            get { return currentindex; }
            // Any assignment, even of the same value, rebuilds the layout and resizes the control.
            set
            {
                currentindex = value;
                reLayout();
            }
        }

        /// <summary>
        /// Side length in pixels of every square arrow and page slot.
        /// </summary>
        private int itemsize = 20;
        button leftArrowButton = new button();
        button rigthArrowButton = new button();
        List<button> pageButtonRects = new List<button>();
        Image leftimg = Resources.arrowleft;
        Image rightimg = Resources.arrowright;
        private Color hoverColor;
        private Color selectedColor;

        /// <summary>
        /// Hit and paint record for one square: its bounds, its page (or -1 for the gap marker),
        /// and hover and selection flags.
        /// </summary>
        private class button
        {
            public Rectangle Rect;
            public int pagenumber;
            public bool IsHover = false;
            public bool IsSelectd = false;
        }

        /// <summary>
        /// Places squares left to right with a 5-pixel gap and sizes the control to fit. Example
        /// with TotalCount 3: left arrow 0–20, slots at x 25, 50 and 75, right arrow at 100–120,
        /// and the control becomes 130 wide and 30 high.
        /// </summary>
        private void reLayout()
        {
            int spacing = 5;
            // Slots are recreated, so any hover or selection flags on the old slots are lost.
            pageButtonRects.Clear();
            leftArrowButton.Rect = new Rectangle(0, 0, itemsize, itemsize);
            if (totalcount <= 7)
            {
                for (int i = 0; i < totalcount; i++)
                {
                    // The first slot follows the left arrow and each later slot follows the
                    // previous one, so the list must be filled in order.
                    Rectangle rect = i == 0 ? new Rectangle(leftArrowButton.Rect.Right + spacing, 0, itemsize, itemsize) :
                        new Rectangle(pageButtonRects[i - 1].Rect.Right + spacing, 0, itemsize, itemsize);
                    pageButtonRects.Add(new button { Rect = rect, pagenumber = i + 1 });
                }
            }
            else
            {
                // More than seven pages always give seven slots: pages 1–5, a marker, then the
                // last page.
                for (int i = 0; i < 7; i++)
                {
                    Rectangle rect = i == 0 ? new Rectangle(leftArrowButton.Rect.Right + spacing, 0, itemsize, itemsize) :
                        new Rectangle(pageButtonRects[i - 1].Rect.Right + spacing, 0, itemsize, itemsize);
                    button tbtn = new button { Rect = rect };
                    if (i < 5)
                    {
                        tbtn.pagenumber = i + 1;
                    }
                    else if (i == 5)
                    {
                        // -1 marks the gap slot between page 5 and the last page.
                        tbtn.pagenumber = -1;
                    }
                    else
                    {
                        tbtn.pagenumber = totalcount;
                    }
                    pageButtonRects.Add(tbtn);
                }
            }
            // The right arrow is placed after the last page slot, or after the left arrow when
            // there is none (TotalCount 0).
            rigthArrowButton.Rect = new Rectangle((pageButtonRects.Count > 0 ? pageButtonRects[pageButtonRects.Count - 1].Rect : leftArrowButton.Rect).Right + spacing, 0, itemsize, itemsize);
            // Adds 10 pixels of margin to the right and below the squares.
            this.Width = rigthArrowButton.Rect.Right + 10;
            this.Height = itemsize + 10; ;
            this.Invalidate();
        }

        /// <summary>
        /// The hover fill goes under the arrow image, so the image stays visible on top of it.
        /// </summary>
        private void paintLeftButton(Graphics g)
        {
            if (leftArrowButton.IsHover)
            {
                using (Brush b = new SolidBrush(hoverColor))
                {
                    g.FillRectangle(b, leftArrowButton.Rect);
                }
            }
            g.DrawImage(leftimg, leftArrowButton.Rect);
        }

        private void paintRightButton(Graphics g)
        {
            if (rigthArrowButton.IsHover)
            {
                using (Brush b = new SolidBrush(hoverColor))
                {
                    g.FillRectangle(b, rigthArrowButton.Rect);
                }
            }
            g.DrawImage(rightimg, rigthArrowButton.Rect);
        }

        private void paintPageButton(Graphics g)
        {
            for (int i = 0; i < pageButtonRects.Count; i++)
            {
                // Selection wins over hover, so a selected slot keeps the selected fill while the
                // cursor is over it.
                if (pageButtonRects[i].IsSelectd)
                {
                    using (Brush b = new SolidBrush(this.selectedColor))
                    {
                        g.FillRectangle(b, this.pageButtonRects[i].Rect);
                    }
                }
                else if (pageButtonRects[i].IsHover)
                {
                    using (Brush b = new SolidBrush(hoverColor))
                    {
                        g.FillRectangle(b, pageButtonRects[i].Rect);
                    }
                }
                // Text is drawn from the slot's top-left corner in black with the control's font,
                // on top of any fill.
                g.DrawString(i.ToString(), this.Font, Brushes.Black, new Point(this.pageButtonRects[i].Rect.X, this.pageButtonRects[i].Rect.Y));
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            paintLeftButton(e.Graphics);
            paintPageButton(e.Graphics);
            paintRightButton(e.Graphics);
            base.OnPaint(e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            button hoverbtn = null;
            button focuebtn = null;
            // First finds which square currently carries the hover flag, checking the arrows
            // before the page slots. At most one square is expected to have it.
            if (leftArrowButton.IsHover)
            {
                hoverbtn = leftArrowButton;
            }
            else if (rigthArrowButton.IsHover)
            {
                hoverbtn = rigthArrowButton;
            }
            else
            {
                hoverbtn = this.pageButtonRects.Find(p => p.IsHover);
            }

            // Then finds the square under the cursor. If the cursor is over no square, focuebtn
            // stays null and only the old hover is cleared.
            if (leftArrowButton.Rect.Contains(e.Location))
            {
                focuebtn = leftArrowButton;
            }
            else if (rigthArrowButton.Rect.Contains(e.Location))
            {
                focuebtn = rigthArrowButton;
            }
            else
            {
                focuebtn = pageButtonRects.Find(p => p.Rect.Contains(e.Location));
            }

            // The old flag is cleared before the new one is set. If both are the same square, it
            // ends up still hovered.
            if (hoverbtn != null)
            {
                hoverbtn.IsHover = false;
                this.Invalidate(hoverbtn.Rect);
            }
            if (focuebtn != null)
            {
                focuebtn.IsHover = true;
                this.Invalidate(focuebtn.Rect);
            }
            base.OnMouseMove(e);
        }

        private void setCurrentPage(int pagenumber)
        {
            if (totalcount <= 7)
            {
                pageButtonRects[pagenumber - 1].IsSelectd = false;
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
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

        /// <summary>
        /// The 407×34 size given here is overwritten by the first reLayout.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "BasePageSelecter";
            this.Size = new System.Drawing.Size(407, 34);
            this.ResumeLayout(false);
        }
    }
}
