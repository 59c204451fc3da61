/*
 * Keeps this control's MouseEnter and MouseLeave from firing when the pointer only moves between
 * the control and its children. Every added child forwards its own MouseLeave to a shared handler.
 * A leave is raised only once the pointer is outside the control's screen rectangle. The enter
 * flag stops a second MouseEnter while the pointer is still inside.
 */
using System;
using System.Windows.Forms;
using System.Drawing.Text;

namespace YxFudao_PC.ComponentV2.Common
{
    public partial class BaseControl : UserControl
    {
        /// <summary>
        /// True from a raised MouseEnter until the matching raised MouseLeave; it stops a repeat
        /// enter when the pointer comes back from a child.
        /// </summary>
        bool enter = false;
        public BaseControl()
        {
            InitializeComponent();
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.UserPaint, true);
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            // A pointer that leaves through a child's edge gives the control itself no new leave,
            // so each child's leave is checked here as well.
            e.Control.MouseLeave += new EventHandler(Control_MouseLeave);
            base.OnControlAdded(e);
        }

        protected override void OnControlRemoved(ControlEventArgs e)
        {
            e.Control.MouseLeave -= new EventHandler(Control_MouseLeave);
            base.OnControlRemoved(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            // Moving onto a child keeps the pointer inside this rectangle, so that leave is
            // dropped and enter stays true.
            if (!this.RectangleToScreen(this.ClientRectangle).Contains(Control.MousePosition))
            {
                base.OnMouseLeave(e);
                enter = false;
            }
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            if (!enter)
            {
                enter = true;
                base.OnMouseEnter(e);
            }
        }
        void Control_MouseLeave(object sender, EventArgs e)
        {
            if (!this.RectangleToScreen(this.ClientRectangle).Contains(Control.MousePosition))
            {
                base.OnMouseLeave(e);
                enter = false;
            }
        }
    }
}
