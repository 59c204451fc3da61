// Stands in for the missing BaseViewList of ComponentV2.Common (written from its callers: the
// timetable list, resource lists, IM contact list, Q&A teacher list and playback list derive from
// it or host it, add rows with ControlAdd/ControlRemove/ControlRemoveAll and page on
// MouseWheelBottomEvent).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace YxFudao_PC.ComponentV2.Common
{
    public delegate void MouseWheelBottomDlg(int currentscrollpos);

    /// <summary>
    /// A vertical list of row controls, each at the full width, separated by VerticalPadding. The
    /// list scrolls; reaching the bottom raises MouseWheelBottomEvent (to load the next page).
    /// </summary>
    public class BaseViewList : UserControl
    {
        /// <summary>The rows, in display order. Guarded by dataLocker.</summary>
        protected List<Control> controlCollect = new List<Control>();
        protected readonly object dataLocker = new object();
        /// <summary>Space between two rows, in pixels.</summary>
        protected int verticalPadding = 0;
        private int bottomPadding = 0;
        private bool allowAutoScroll = true;
        private Panel bottomSpacer = null;

        /// <summary>Raised when the list is scrolled to its end; the argument is the scroll position.</summary>
        public event MouseWheelBottomDlg MouseWheelBottomEvent;

        public BaseViewList()
        {
            this.AutoScroll = true;
            this.BackColor = Color.White;
            this.DoubleBuffered = true;
        }

        public int VerticalPadding
        {
            get { return verticalPadding; }
            set { verticalPadding = value; RelayoutRows(); }
        }

        /// <summary>Empty space kept under the last row.</summary>
        public int BottomPadding
        {
            get { return bottomPadding; }
            set { bottomPadding = value; RelayoutRows(); }
        }

        /// <summary>Whether the list shows a scroll bar when the rows are taller than it.</summary>
        public bool AllowAutoScroll
        {
            get { return allowAutoScroll; }
            set { allowAutoScroll = value; this.AutoScroll = value; }
        }

        /// <summary>When true, moving the mouse into the list gives it the focus, so the wheel scrolls it.</summary>
        public bool EnableMouseEntry { get; set; }

        /// <summary>Appends a row under the last one.</summary>
        public virtual void ControlAdd(Control crt)
        {
            lock (dataLocker)
            {
                int y = NextRowTop();
                crt.Location = new Point(0, y + this.AutoScrollPosition.Y);
                crt.Width = RowWidth();
                crt.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
                controlCollect.Add(crt);
                this.Controls.Add(crt);
                UpdateSpacer();
            }
        }

        /// <summary>Removes a row and moves the rows under it up.</summary>
        public virtual void ControlRemove(Control crt)
        {
            lock (dataLocker)
            {
                controlCollect.Remove(crt);
                this.Controls.Remove(crt);
            }
            RelayoutRows();
        }

        /// <summary>Removes and disposes every row.</summary>
        public virtual void ControlRemoveAll()
        {
            lock (dataLocker)
            {
                foreach (Control c in controlCollect)
                {
                    this.Controls.Remove(c);
                    c.Dispose();
                }
                controlCollect.Clear();
                this.AutoScrollPosition = new Point(0, 0);
                UpdateSpacer();
            }
        }

        private int RowWidth()
        {
            int w = this.ClientSize.Width;
            return w > 0 ? w : this.Width;
        }

        private int NextRowTop()
        {
            if (controlCollect.Count == 0) return 0;
            Control last = controlCollect[controlCollect.Count - 1];
            return last.Bottom - this.AutoScrollPosition.Y + verticalPadding;
        }

        /// <summary>Stacks the rows again from the top (after a removal or a padding change).</summary>
        protected void RelayoutRows()
        {
            lock (dataLocker)
            {
                int y = 0;
                foreach (Control c in controlCollect)
                {
                    c.Location = new Point(0, y + this.AutoScrollPosition.Y);
                    y += c.Height + verticalPadding;
                }
                UpdateSpacer();
            }
        }

        /// <summary>Keeps BottomPadding of empty space under the last row inside the scroll area.</summary>
        private void UpdateSpacer()
        {
            if (bottomPadding <= 0)
            {
                if (bottomSpacer != null)
                {
                    this.Controls.Remove(bottomSpacer);
                    bottomSpacer.Dispose();
                    bottomSpacer = null;
                }
                return;
            }
            if (bottomSpacer == null)
            {
                bottomSpacer = new Panel();
                bottomSpacer.Size = new Size(1, bottomPadding);
                bottomSpacer.BackColor = Color.Transparent;
                this.Controls.Add(bottomSpacer);
            }
            bottomSpacer.Height = bottomPadding;
            bottomSpacer.Location = new Point(0, NextRowTop() + this.AutoScrollPosition.Y);
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            lock (dataLocker)
            {
                int w = RowWidth();
                foreach (Control c in controlCollect)
                {
                    c.Width = w;
                }
            }
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            if (EnableMouseEntry && !this.Focused)
            {
                this.Focus();
            }
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            CheckScrolledToBottom();
        }

        protected override void OnScroll(ScrollEventArgs se)
        {
            base.OnScroll(se);
            CheckScrolledToBottom();
        }

        private void CheckScrolledToBottom()
        {
            if (MouseWheelBottomEvent == null) return;
            int pos = -this.AutoScrollPosition.Y;
            int contentHeight = this.DisplayRectangle.Height;
            if (pos + this.ClientSize.Height >= contentHeight - 1)
            {
                MouseWheelBottomEvent(pos);
            }
        }
    }
}
