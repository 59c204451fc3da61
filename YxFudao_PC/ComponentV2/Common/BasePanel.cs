// Stands in for the missing BasePanel of ComponentV2.Common (written from its callers: the
// question content of ucJiangyiContent/ucJiangyiContent2 and the teacher list and chosen-time
// chips of the booking pages, which place their controls themselves and add and remove them with
// ControlAdd/ControlRemove/ControlRemoveAll; designers set AllowAutoScroll and EnableMouseEntry).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace YxFudao_PC.ComponentV2.Common
{
    /// <summary>
    /// A scrolling panel whose children keep the places their owner gives them (unlike
    /// BaseViewList, which stacks rows).
    /// </summary>
    public class BasePanel : Panel
    {
        protected List<Control> controlCollect = new List<Control>();
        private bool allowAutoScroll = true;

        public BasePanel()
        {
            this.AutoScroll = true;
            this.DoubleBuffered = true;
        }

        /// <summary>Whether the panel shows scroll bars when its controls reach past it.</summary>
        public bool AllowAutoScroll
        {
            get { return allowAutoScroll; }
            set { allowAutoScroll = value; this.AutoScroll = value; }
        }

        /// <summary>When true, moving the mouse into the panel gives it the focus, so the wheel scrolls it.</summary>
        public bool EnableMouseEntry { get; set; }

        public virtual void ControlAdd(Control crt)
        {
            controlCollect.Add(crt);
            this.Controls.Add(crt);
        }

        public virtual void ControlRemove(Control crt)
        {
            controlCollect.Remove(crt);
            this.Controls.Remove(crt);
        }

        /// <summary>Removes and disposes every control added with ControlAdd.</summary>
        public virtual void ControlRemoveAll()
        {
            foreach (Control c in controlCollect)
            {
                this.Controls.Remove(c);
                c.Dispose();
            }
            controlCollect.Clear();
            this.AutoScrollPosition = new Point(0, 0);
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            if (EnableMouseEntry && !this.Focused)
            {
                this.Focus();
            }
        }
    }
}
