using System;
using System.Drawing;
using System.Windows.Forms;

namespace sellaVio.Gui
{
    /// <summary>
    /// Stands in for the shadow layer that GuiMain creates for itself (written from GuiMain, its only
    /// caller): a borderless, non-activating form that follows the main form and covers only a thin ring
    /// around it, so the main form's surface stays uncovered whether the shadow is a child of the same
    /// parent (TopLevel false) or a top-level window owned by the main form.
    /// </summary>
    public class SkinForm : Form
    {
        //阴影宽度
        private const int ShadowWidth = 3;

        private readonly YxFudao_PC.GuiMain main;

        public SkinForm(YxFudao_PC.GuiMain main)
        {
            this.main = main;
            this.FormBorderStyle = FormBorderStyle.None;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.Manual;
            this.BackColor = Color.FromArgb(120, 120, 120);
            // Opacity only takes effect while the shadow is a top-level window.
            this.Opacity = 0.3;
            main.LocationChanged += Main_BoundsChanged;
            main.SizeChanged += Main_BoundsChanged;
            SetLocation();
        }

        protected override bool ShowWithoutActivation
        {
            get { return true; }
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams createParams = base.CreateParams;
                //WS_EX_TOOLWINDOW | WS_EX_NOACTIVATE：不出现在任务切换中，也不抢焦点
                createParams.ExStyle = createParams.ExStyle | 0x00000080 | 0x08000000;
                return createParams;
            }
        }

        /// <summary>
        /// Mono's X11 driver only clips painting to Region and does not shape the window, so the ring would be
        /// a whole window over the form it shadows (covering it and taking its clicks): there it stays hidden.
        /// </summary>
        protected override void SetVisibleCore(bool value)
        {
            base.SetVisibleCore(value && Environment.OSVersion.Platform == PlatformID.Win32NT);
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            if (Visible)
            {
                SetLocation();
            }
        }

        private void Main_BoundsChanged(object sender, EventArgs e)
        {
            SetLocation();
        }

        /// <summary>
        /// 跟随主窗体的位置和大小，只保留四周的阴影边
        /// </summary>
        public void SetLocation()
        {
            if (main.IsDisposed)
            {
                return;
            }
            // Bounds are in the shared parent's coordinates when both are children of one parent, and
            // in screen coordinates for top-level forms. An embedded main form with a top-level shadow
            // (IsUseScreenPoint) is mapped from its parent to the screen.
            Rectangle mainRect = main.Bounds;
            if (main.IsUseScreenPoint && main.Parent != null && this.TopLevel)
            {
                mainRect = main.Parent.RectangleToScreen(main.Bounds);
            }
            Rectangle outer = Rectangle.Inflate(mainRect, ShadowWidth, ShadowWidth);
            this.Bounds = outer;

            Region ring = new Region(new Rectangle(Point.Empty, outer.Size));
            ring.Exclude(new Rectangle(ShadowWidth, ShadowWidth, mainRect.Width, mainRect.Height));
            Region oldRegion = this.Region;
            this.Region = ring;
            if (oldRegion != null)
            {
                oldRegion.Dispose();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                main.LocationChanged -= Main_BoundsChanged;
                main.SizeChanged -= Main_BoundsChanged;
            }
            base.Dispose(disposing);
        }
    }
}
