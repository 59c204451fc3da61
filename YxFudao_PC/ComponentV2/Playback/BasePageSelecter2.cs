/*
 * A pager made of BaseButton2 page buttons placed between two PictureBox arrows. Setting
 * TotalCount to a new value rebuilds the buttons. SetCurrentPage marks the selected button and,
 * for more than seven pages, relabels the seven buttons as a moving window. It then raises
 * SelectPageChangeEvent. Page-button clicks parse the clicked label, and the arrow clicks step one
 * page; both go through SetCurrentPage, so every page change runs the same path.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using YxFudao_PC.ComponentV2.Common;

namespace YxFudao_PC.ComponentV2.Playback
{
    public class BasePageSelecter2 : UserControl
    {
        public BasePageSelecter2()
        {
            InitializeComponent();
        }
        private int totalcount;
        private int itemsizewidth = 35;
        private int itemsizeheight = 25;
        BaseButton2 leftArrowButton = new BaseButton2();
        BaseButton2 rigthArrowButton = new BaseButton2();
        /// <summary>
        /// Buttons are stored in screen order. SetCurrentPage relies on this to map indexes to
        /// labels.
        /// </summary>
        private List<BaseButton2> pageButtonRects = new List<BaseButton2>();
        /// <summary>
        /// Rebuilds the page buttons. With zero pages it removes them and adds none.
        /// </summary>
        public void ReLayout()
        {
            int itemspacing = 5;
            for (int i = 0; i < this.pageButtonRects.Count; i++)
            {
                this.Controls.Remove(pageButtonRects[i]);
            }
            pageButtonRects.Clear();
            // With zero pages no button is left: the previous list's page buttons are removed above.
            if (totalcount == 0)
            {
                return;
            }
            // Centres the buttons vertically. With height 34 and button height 25, y = 4.
            int ylocation = (this.Height - itemsizeheight) / 2;
            if (totalcount <= 7)
            {
                for (int i = 0; i < totalcount; i++)
                {

                    // Colours are copied when the button is created, so changing SelectedColor,
                    // HoverColor or FontColor later affects only buttons from the next rebuild.
                    BaseButton2 button = new BaseButton2()
                    {
                        SelectFontColor = selectedColor,
                        HoverFontColor = hoverColor,
                        FontColor = fontColor,
                        TextContentSize = new Rectangle(0, 0, itemsizewidth, itemsizeheight),
                        TextFont = this.Font
                    };
                    button.Name = "pagebtn" + i.ToString();
                    // Buttons start 5 px after the left arrow, 40 px apart. The left arrow ends at
                    // 20, so buttons sit at x 25, 65, 105 and so on.
                    int xlocation = this.btnLeft.Right + itemspacing + i * (itemsizewidth + itemspacing);
                    button.Location = new Point(xlocation, ylocation);
                    button.TextHorizonAlign = 2; //默认设置为居中
                    button.TextVerticalAlign = 2;
                    pageButtonRects.Add(button);
                    button.Size = new Size(itemsizewidth, itemsizeheight);
                    button.ButtonText = (i + 1).ToString();
                    button.Click += pagebtn_Click;
                    button.AutoScaleMode = AutoScaleMode.None;
                    this.Controls.Add(button);
                }
            }
            else
            {
                // More than seven pages use seven buttons: 1–5, "...", and the last page.
                // SetCurrentPage relabels them later.
                for (int i = 0; i < 7; i++)
                {
                    BaseButton2 button = new BaseButton2()
                    {
                        SelectFontColor = selectedColor,
                        HoverFontColor = hoverColor,
                        FontColor = fontColor,
                        Width = itemsizewidth,
                        Height = itemsizeheight,
                        TextContentSize = new Rectangle(0, 0, itemsizewidth, itemsizeheight),
                        TextHorizonAlign = 2,
                        TextVerticalAlign = 2,
                        TextFont = this.Font
                    };
                    button.Name = "pagebtn" + i.ToString();
                    int xlocation = this.btnLeft.Right + itemspacing + i * (itemsizewidth + itemspacing);
                    button.Location = new Point(xlocation, ylocation);
                    button.Click += pagebtn_Click;
                    button.AutoScaleMode = AutoScaleMode.None;
                    if (i < 5)
                    {
                        button.ButtonText = (i + 1).ToString();
                    }
                    else if (i == 5)
                    {
                        button.ButtonText = "...";
                    }
                    else
                    {
                        button.ButtonText = totalcount.ToString();
                    }
                    pageButtonRects.Add(button);
                    this.Controls.Add(button);
                }
            }
            // The width leaves 50 px after the last button. btnRight is anchored to the right
            // edge, so it moves with the width. Seven buttons end at 300, which makes the control
            // 350 wide.
            this.Width = pageButtonRects[pageButtonRects.Count - 1].Right + 50;
        }

        private void pagebtn_SizeChanged(object sender, EventArgs e)
        {
            BaseButton2 btn = sender as BaseButton2;
            Console.WriteLine("size width:{0} height:{1}", btn.Width, btn.Height);
        }

        public void SetCurrentPage(int pagenumber)
        {
            // Pages above TotalCount are ignored.
            if (pagenumber > totalcount)
            {
                return;
            }
            if (this.InvokeRequired)
            {
                // Calls from other threads are run synchronously on the control's thread. The work
                // is then done there.
                MethodInvoker methodinvok = delegate()
                {
                    this.SetCurrentPage(pagenumber);
                };
                this.Invoke(methodinvok);
                return;
            }
            this.currentpage = pagenumber;
            // All selection is cleared first, so each branch below only has to mark one button.
            this.pageButtonRects.ForEach(delegate(BaseButton2 p)
            {
                p.IsSelectd = false;
            });
            if (totalcount <= 7)
            {
                BaseButton2 selectedbtn = this.pageButtonRects.Find((BaseButton2 p) => p.IsSelectd);
                if (selectedbtn != null)
                {
                    selectedbtn.IsSelectd = false;
                }
                this.pageButtonRects[pagenumber - 1].IsSelectd = true;
            }
            else
            {
                // diff is the number of pages after the chosen one. It decides whether the window
                // is pinned to the end.
                int diff = totalcount - pagenumber;
                // Pages 1 and 2 show the start window 1–5, "...", last. The chosen button is at
                // index pagenumber − 1.
                if (pagenumber <= 2)
                {
                    for (int i = 0; i < pageButtonRects.Count; i++)
                    {
                        if (i < 5)
                        {
                            pageButtonRects[i].ButtonText = (i + 1).ToString();
                        }
                        else if (i == 5)
                        {
                            pageButtonRects[i].ButtonText = "...";
                        }
                    }
                    pageButtonRects[pagenumber - 1].IsSelectd = true;
                }
                else if (diff <= 4)
                {
                    int startnumber = totalcount;
                    for (int i = pageButtonRects.Count - 1; i >= 0; i--)
                    {
                        pageButtonRects[i].ButtonText = startnumber.ToString();
                        if (startnumber == pagenumber)
                        {
                            pageButtonRects[i].IsSelectd = true;
                        }
                        startnumber--;
                    }
                }
                else
                {
                    // Otherwise the window is centred: page−2 to page+2, "...", then the last
                    // page, and the chosen page is always at index 2. Example: total 20, page 10
                    // gives 8 9 10 11 12 ... 20.
                    for (int i = 0; i < pageButtonRects.Count; i++)
                    {
                        if (i == 0) pageButtonRects[i].ButtonText = (pagenumber - 2).ToString();
                        if (i == 1) pageButtonRects[i].ButtonText = (pagenumber - 1).ToString();
                        if (i == 2) pageButtonRects[i].ButtonText = pagenumber.ToString();
                        if (i == 3) pageButtonRects[i].ButtonText = (pagenumber + 1).ToString();
                        if (i == 4) pageButtonRects[i].ButtonText = (pagenumber + 2).ToString();
                        if (i == 5) pageButtonRects[i].ButtonText = "...";
                        if (pageButtonRects[i].ButtonText == pagenumber.ToString())
                        {
                            pageButtonRects[i].IsSelectd = true;
                        }
                    }
                }
                // The last button always shows the total, whichever window was used.
                pageButtonRects[pageButtonRects.Count - 1].ButtonText = totalcount.ToString();
            }

            // Raised on every call that gets this far, including a repeat of the current page. The
            // CurrentPage setter only filters repeats.
            if (SelectPageChangeEvent != null)
            {
                SelectPageChangeEvent(this.currentpage);
            }
        }

        private void pagebtn_Click(object sender, EventArgs e)
        {
            BaseButton2 btn = sender as BaseButton2;
            // The gap marker is not a page, so clicking it does nothing.
            if (btn.ButtonText != "...")
            {
                this.SetCurrentPage(int.Parse(btn.ButtonText));
            }
        }

        public SelectPageChangedlg SelectPageChangeEvent;

        /// <summary>
        /// Stays 0 until a page is chosen. The right arrow then moves to page 1.
        /// </summary>
        private int currentpage = 0;
        public int TotalCount
        {
            get
            {
                return totalcount;
            }
            set
            {
                // A rebuild does not set a current page, so no button is selected until
                // SetCurrentPage is called.
                if (totalcount != value)
                {
                    totalcount = value;
                    this.ReLayout();
                }
            }
        }

        public int CurrentPage
        {
            get
            {
                return currentpage;
            }
            set
            {
                if (currentpage != value)
                {
                    this.SetCurrentPage(value);
                }
            }
        }

        Color hoverColor = Color.FromArgb(40, 151, 255);
        Color selectedColor = Color.FromArgb(40, 151, 255);
        Color fontColor = Color.FromArgb(102, 102, 102);
        public Color SelectedColor
        {
            get { return this.selectedColor; }
            set
            {
                this.selectedColor = value;
            }
        }

        public Color HoverColor
        {
            get
            {
                return hoverColor;
            }
            set
            {
                hoverColor = value;
            }
        }

        public Color FontColor
        {
            get
            {
                return fontColor;
            }
            set
            {
                fontColor = value;
            }
        }
        private void btnLeft_Click(object sender, EventArgs e)
        {
            // The left arrow stops at page 1 and the right arrow stops at TotalCount.
            if (currentpage > 1)
            {
                this.SetCurrentPage(currentpage - 1);
            }
        }

        private void btnRight_Click(object sender, EventArgs e)
        {
            if (currentpage < totalcount)
            {
                this.SetCurrentPage(currentpage + 1);
            }
        }

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.PictureBox btnLeft;
        private System.Windows.Forms.PictureBox btnRight;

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
            this.btnLeft = new System.Windows.Forms.PictureBox();
            this.btnRight = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.btnLeft)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnRight)).BeginInit();
            this.SuspendLayout();
            // 
            // btnLeft
            // 
            this.btnLeft.BackgroundImage = global::YxFudao_PC.Properties.Resources.翻页左不可点;
            this.btnLeft.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnLeft.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnLeft.Location = new System.Drawing.Point(4, 7);
            this.btnLeft.Name = "btnLeft";
            this.btnLeft.Size = new System.Drawing.Size(16, 25);
            this.btnLeft.TabIndex = 0;
            this.btnLeft.TabStop = false;
            this.btnLeft.Click += new System.EventHandler(this.btnLeft_Click);
            // 
            // btnRight
            // 
            this.btnRight.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRight.BackgroundImage = global::YxFudao_PC.Properties.Resources.翻页又不可点1;
            this.btnRight.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnRight.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnRight.Location = new System.Drawing.Point(437, 7);
            this.btnRight.Name = "btnRight";
            this.btnRight.Size = new System.Drawing.Size(20, 25);
            this.btnRight.TabIndex = 1;
            this.btnRight.TabStop = false;
            this.btnRight.Click += new System.EventHandler(this.btnRight_Click);
            // 
            // BasePageSelecter2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 19F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnRight);
            this.Controls.Add(this.btnLeft);
            this.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.Name = "BasePageSelecter2";
            this.Size = new System.Drawing.Size(464, 34);
            ((System.ComponentModel.ISupportInitialize)(this.btnLeft)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnRight)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
