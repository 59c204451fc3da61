/*
 * Turns a panel into a scroll host that hides its native scroll bars and reports how big its
 * content is. When a child is added, its size and location changes are subscribed to. Each change
 * recomputes the extent of all children and passes it, with the panel's own size, to
 * PanelSizeChangeEvent. A resize of the panel reports the last computed extent again. Focusing a
 * child does not move the scroll position.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace YxFudao_PC.ComponentV2.Common
{
    public partial class BasePanelContainer : System.Windows.Forms.Panel
    {
        /// <summary>
        /// Index and style bits used to strip both scroll bars from the window style.
        /// </summary>
        private const int GWL_STYLE = -16;
        private const int WS_HSCROLL = 0x00100000;
        private const int WS_VSCROLL = 0x00200000;

        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        public static extern int ShowScrollBar(IntPtr hWnd, int bar, int show);
        /// <summary>
        /// Called with the content extent first and the panel's current size second.
        /// </summary>
        public PanelSizeChange PanelSizeChangeEvent;
        public BasePanelContainer()
        {
            InitializeComponent();
        }

        protected override void WndProc(ref Message m)
        {
            if (m.Msg == 0x0083)//当滚动框第一次进行绘制时始终将滚动条藏起来
            {
                // Both scroll bit flags are cleared before default handling, so AutoScroll still
                // scrolls while neither bar is shown.
                int style = Win32.GetWindowLong(this.Handle, GWL_STYLE);
                Win32.SetWindowLong(this.Handle, GWL_STYLE,
                    style & ~(WS_HSCROLL | WS_VSCROLL));
                base.WndProc(ref m);
                return;
            }
            base.WndProc(ref m);
        }

        /// <summary>
        /// Last extent from invokeControlsZoneChange; it stays empty until a child has been added
        /// or removed.
        /// </summary>
        Size containerZone;
        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            e.Control.SizeChanged += new EventHandler(controlSizeChange);
            e.Control.LocationChanged += new EventHandler(controlLocationChanged);
            invokeControlsZoneChange();
        }
        void controlLocationChanged(object sender, EventArgs e)
        {
            invokeControlsZoneChange();
        }
        void controlSizeChange(object sender, EventArgs e)
        {
            invokeControlsZoneChange();
        }
        protected override void OnControlRemoved(ControlEventArgs e)
        {
            base.OnControlRemoved(e);            
            invokeControlsZoneChange();
        }
        protected override void OnSizeChanged(EventArgs e)
        {
            if (PanelSizeChangeEvent != null)
            {
                PanelSizeChangeEvent.Invoke(containerZone, new Size(this.Width, this.Height));
            }
            base.OnSizeChanged(e);
        }

        /// <summary>
        /// DisplayRectangle is offset by the scroll position, so subtracting it gives coordinates
        /// that do not depend on scrolling. With the view scrolled 40 down, Y is -40, and a child
        /// whose Bottom is 260 counts as 300. With no children the extent is 0 by 0.
        /// </summary>
        void invokeControlsZoneChange()
        {
            int maxRight = 0, maxBottom = 0;
            for (int i = 0; i < this.Controls.Count; i++)
            {
                int right = this.Controls[i].Right - this.DisplayRectangle.X;
                int bottom = this.Controls[i].Bottom - this.DisplayRectangle.Y;
                if (maxRight < right) maxRight = right;
                if (maxBottom < bottom) maxBottom = bottom;
            }
            containerZone = new Size(maxRight, maxBottom);
            if (PanelSizeChangeEvent != null)
            {
                PanelSizeChangeEvent.Invoke(containerZone, new Size(this.Width, this.Height));
            }
        }

        /// <summary>
        /// Returning the current position instead of the child's position stops the panel from
        /// jumping when a child takes focus.
        /// </summary>
        protected override Point ScrollToControl(Control activeControl) 
        {
            return AutoScrollPosition;
        }
    }
}
