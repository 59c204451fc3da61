/*
 * A clickable list entry that shows one of three background colours: default, hover, or selected.
 * Clicking an entry deselects every other BaseSelectItem under the same parent, then selects this
 * one. The Selected setter raises SelectChangeEvent only when the value really changes. Child
 * controls are hooked so that moving the pointer between the item and its children does not drop
 * the hover colour.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using YxFudao_PC.ComponentV2.Playback;

namespace YxFudao_PC.ComponentV2.Common
{
    public class BaseSelectItem : UserControl
    {
        public BaseSelectItem()
        {
            InitializeComponent();
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            // When the pointer leaves a child straight to the outside of the item, the item gets
            // no MouseLeave of its own. This handler covers that case.
            e.Control.MouseLeave += Control_MouseLeave;
            base.OnControlAdded(e);
        }
        protected override void OnControlRemoved(ControlEventArgs e)
        {
            e.Control.MouseLeave -= Control_MouseLeave;
            base.OnControlRemoved(e);
        }
        protected override void OnMouseLeave(EventArgs e)
        {
            // Moving onto a child also raises MouseLeave here. The screen-position check keeps the
            // hover colour and withholds the event until the pointer is really outside the item.
            if (!this.RectangleToScreen(this.ClientRectangle).Contains(Cursor.Position))
            {
                if (!this.selected)
                {
                    this.BackColor = defaultColor;
                }
                base.OnMouseLeave(e);
            }
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            if (!selected)
            {
                this.BackColor = hoverColor;
            }
            base.OnMouseEnter(e);
        }

        private void Control_MouseLeave(object sender, EventArgs e)
        {
            if (!this.RectangleToScreen(this.ClientRectangle).Contains(Cursor.Position))
            {
                if (!this.selected)
                {
                    this.BackColor = defaultColor;
                }
                base.OnMouseLeave(e);
            }
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            // Siblings are cleared first, so after a click exactly this item among its
            // BaseSelectItem siblings is selected.
            this.resetSelectItems();
            if (!this.Selected)
                this.Selected = true;
            base.OnMouseClick(e);
        }

        /// <summary>
        /// Needs a parent: it walks Parent.Controls and sets Selected to false on every other
        /// selected BaseSelectItem. That raises their change events.
        /// </summary>
        private void resetSelectItems()
        {
            List<BaseSelectItem> bsilist = new List<BaseSelectItem>();
            for (int i = 0; i < this.Parent.Controls.Count; i++)
            {
                BaseSelectItem busitem = this.Parent.Controls[i] as BaseSelectItem;
                if (busitem != null && busitem != this && busitem.Selected)
                {
                    busitem.Selected = false;
                }
            }
        }

        private Color hoverColor;
        public Color HoverColor
        {
            get { return this.hoverColor; }
            set { this.hoverColor = value; }
        }

        private Color selectColor;
        public Color SelectColor
        {
            get { return this.selectColor; }
            set { this.selectColor = value; }
        }

        private Color defaultColor;
        public Color DefaultColor
        {
            get { return this.defaultColor; }
            set
            {
                this.defaultColor = value;
                // A selected item keeps its selected colour, so a new default colour shows only
                // after deselection.
                if (!this.selected)
                {
                    this.BackColor = this.defaultColor;
                }
            }
        }

        private bool selected = false;

        public bool Selected
        {
            get { return this.selected; }
            set
            {
                // The background is reapplied on every assignment, even when the value is
                // unchanged. This picks up colour changes made after the last selection.
                if (value)
                {
                    this.BackColor = this.selectColor;
                }
                else
                {
                    this.BackColor = this.defaultColor;
                }
                if (this.selected != value)
                {
                    this.selected = value;
                    if(this.SelectChangeEvent != null)
                    {
                        this.SelectChangeEvent(value);
                    }
                }
            }
        }

        /// <summary>
        /// Called with the new selected state, only on an actual change.
        /// </summary>
        public SelectItemSelectChangedlg SelectChangeEvent;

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
            this.Name = "BaseSelectItem";
            this.Size = new System.Drawing.Size(419, 77);
            this.ResumeLayout(false);
        }
    }
}
