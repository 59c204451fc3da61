/*
 * Builds a clickable menu row for one ResJiangyiItemInfo node and recursively creates a child row
 * for each entry in its Subs, stacking them below its own row inside its bounds. Folding switches
 * the height between a single row and the row plus its children. Each change ripples up through
 * expanded parent rows so their layout stays in step. Rows without children report a click through
 * JiangyiMenuItemEvent, which the owning list assigns after construction; rows with children only
 * expand or collapse. The constructor links the node back to its row through bindCrt, which the
 * list relies on to find controls.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using YxFudao_PC.ComponentV2.Common;
using YxFudao_PC.ComponentV2.Resource;
using System.Drawing;

namespace YxFudao_PC.ComponentV2.Resource
{
    /// <summary>
    /// 對應菜單項
    /// </summary>
    public class ucOnlineAnswerTitleItem : BaseControl
    {
        /// <summary>
        /// The node this row displays; its Subs decide whether the arrow shows and which child rows
        /// are built.
        /// </summary>
        public ResJiangyiItemInfo info;
        /// <summary>
        /// Height of a single collapsed row, captured in the constructor before any child is added;
        /// used as the collapsed height and as the top offset of the first child.
        /// </summary>
        private int minItemHeight;
        private int minItemWidth;

        /// <summary>
        /// 节点选择委托
        /// </summary>
        public JiangyiMenuItemDlg JiangyiMenuItemEvent;

        private Color hoverColor;
        private Color defaultColor;
        private Color selectColor;


        /// <summary>
        /// True means expanded. Height grows to the item's own row plus the height of each sub-item,
        /// e.g. 52 * (3 + 1) = 208 when none is expanded. False shrinks it back to a single row, which hides the children
        /// inside its bounds.
        /// </summary>
        public bool Fold {
            get
            {
                return fold;
            }
            set
            {
                fold = value;
                if (!fold)
                {
                    // Collapsing only shrinks the height; children keep their positions and are
                    // clipped out of view.
                    this.Height = minItemHeight;
                }
                else
                {
                    // Children are restacked from their current heights, so an expanded child
                    // pushes later siblings down, e.g. child heights 52, 156 and 52 give tops 52,
                    // 104 and 260 and a total of 312.
                    int h = minItemHeight;
                    foreach (ucOnlineAnswerTitleItem sub in subItems)
                    {
                        sub.Top = h;
                        h += sub.Height;
                    }
                    this.Height = h;
                }
                // An expanded parent sized itself from this row's old height, so setting its Fold
                // to true again reruns its stacking, and this repeats up each expanded ancestor. A
                // collapsed parent is left alone because its height does not depend on its
                // children.
                ucOnlineAnswerTitleItem owner = this.Parent as ucOnlineAnswerTitleItem;
                if (owner != null && owner.Fold)
                {
                    owner.Fold = true;
                }
                if (fold)
                {
                    // The down arrow marks an expanded row and the up arrow a collapsed one,
                    // matching the designer's up arrow for the initial collapsed state.
                    this.picArrow.BackgroundImage = global::YxFudao_PC.Properties.Resources.triangledown;
                }
                else
                {
                    this.picArrow.BackgroundImage = global::YxFudao_PC.Properties.Resources.triangleup;
                }
            }
        }

        public bool Selected
        {
            get
            {
                return selected;
            }
            set
            {
                // Setting false restores the default color even while the mouse is over the row.
                selected = value;
                if (selected)
                {
                    this.BackColor = selectColor;
                }
                else
                {
                    this.BackColor = defaultColor;
                }
            }
        }

        public Color HoverColor
        {
            get { return hoverColor; }
            set { hoverColor = value; }
        }

        public Color SelectColor
        {
            get { return selectColor; }
            set { selectColor = value; }
        }

        private bool selected = false;
        private int level = 0;
        /// <summary>
        /// Child rows in display order; the list walks this to clear the selection on sub-items.
        /// </summary>
        public List<ucOnlineAnswerTitleItem> subItems = new List<ucOnlineAnswerTitleItem>();
        /// <summary>
        /// Starts collapsed, so the child rows built in the constructor sit below the single-row
        /// height and stay hidden until the row is expanded.
        /// </summary>
        private bool fold = false;
        private System.ComponentModel.IContainer components = null;


        public ucOnlineAnswerTitleItem(ResJiangyiItemInfo info, int level = 0)
        {
            InitializeComponent();
            this.info = info;
            this.level = level;

            // Names longer than six characters are cut to their first six plus an ellipsis, e.g.
            // an eight-character name shows six characters followed by "...".
            if (this.info.Name.Length > 6)
            {
                this.lblTitle.Text = this.info.Name.Substring(0, 6) + "...";
            }
            else
            {
                this.lblTitle.Text = this.info.Name;
            }
            

            // Centers the label in the row, shifted 5 pixels left to leave room for the arrow
            // placed 2 pixels to its right.
            this.lblTitle.Location = new Point((this.Width - this.lblTitle.Width) / 2 - 5, (this.Height - this.lblTitle.Height) / 2);

            this.picArrow.Location = new Point(this.lblTitle.Right + 2, (this.Height - picArrow.Height) / 2);
            // The arrow appears only when the node has at least one sub-entry.
            this.picArrow.Visible = info.Subs != null && info.Subs.Count > 0 ? true : false;
            this.minItemHeight = this.Height;
            this.minItemWidth = this.Width;
            
            if (info.Subs != null)
            {
                for (int i = 0; i < info.Subs.Count; i++)
                {
                    // Child rows are always built with level 1, even deeper ones; level only picks
                    // the lighter title color.
                    ucOnlineAnswerTitleItem item = new ucOnlineAnswerTitleItem(info.Subs[i], 1);
                    // Child i starts (i+1) rows down, e.g. the second child at 2 * 52 = 104 with
                    // the designer height; the Fold setter restacks them when the row is expanded.
                    item.Location = new Point(0, (i + 1) * this.minItemHeight);
                    subItems.Add(item);
                    this.Controls.Add(item);
                }
            }

            this.lblTitle.ForeColor = level > 0 ? Color.FromArgb(142, 142, 142) : Color.FromArgb(60, 60, 60);

            defaultColor = Color.FromArgb(248, 251, 255);
            selectColor = Color.FromArgb(225, 239, 254);
            // Hover uses the selected color unless HoverColor is changed later.
            hoverColor = selectColor;

            // 建立關係
            this.info.bindCrt = this;


            // The hover handlers are wired here; the click handlers for the row and its label come
            // from InitializeComponent.
            this.MouseEnter += new EventHandler(this.ucOnlineAnswerTitleItem_MouseEnter);
            this.MouseLeave += new EventHandler(this.ucOnlineAnswerTitleItem_MouseLeave);

        }



         

        private void ucOnlineAnswerTitleItem_MouseLeave(object sender, EventArgs e)
        {
           
            if (!selected)
            {
                this.BackColor = defaultColor;
            }
            
        }

        private void ucOnlineAnswerTitleItem_MouseEnter(object sender, EventArgs e)
        {
            // Only leaf rows highlight on hover, and a selected row keeps its selected color.
            if (!selected && subItems.Count == 0)
            {
                this.BackColor = hoverColor;
            }
        }

        private void picArrow_Click(object sender, EventArgs e)
        {
            this.Fold = !Fold;
        }

        private void lblTitle_SizeChanged(object sender, EventArgs e)
        {
            
        }

        private void ucOnlineAnswerTitleItem_Click(object sender, EventArgs e)
        {
            // Rows with children treat a click as expand or collapse and never raise the selection
            // event.
            if (subItems.Count > 0)
            {
                this.Fold = !Fold;
            }
            else
            {
                // JiangyiMenuItemEvent stays null until the list wires it, so an unwired leaf
                // ignores clicks.
                if ((info.Subs == null || info.Subs.Count == 0) && JiangyiMenuItemEvent != null)
                {
                    JiangyiMenuItemEvent.Invoke(this);
                }
            }

        }

        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
        }
        #region 组件设计器生成的代码

        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.PictureBox picArrow;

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

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.lblTitle = new System.Windows.Forms.Label();
            this.picArrow = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.picArrow)).BeginInit();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblTitle.ForeColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.lblTitle.Location = new System.Drawing.Point(30, 18);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(37, 20);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "标题";
            this.lblTitle.Click += new System.EventHandler(this.ucOnlineAnswerTitleItem_Click);
            // 
            // picArrow
            // 
            this.picArrow.BackgroundImage = global::YxFudao_PC.Properties.Resources.triangleup;
            this.picArrow.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.picArrow.Location = new System.Drawing.Point(76, 18);
            this.picArrow.Name = "picArrow";
            this.picArrow.Size = new System.Drawing.Size(18, 18);
            this.picArrow.TabIndex = 1;
            this.picArrow.TabStop = false;
            this.picArrow.Click += new System.EventHandler(this.picArrow_Click);
            // 
            // ucOnlineAnswerTitleItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.picArrow);
            this.Controls.Add(this.lblTitle);
            this.Name = "ucOnlineAnswerTitleItem";
            this.Size = new System.Drawing.Size(152, 52);
            this.Click += new System.EventHandler(this.ucOnlineAnswerTitleItem_Click);
            ((System.ComponentModel.ISupportInitialize)(this.picArrow)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
