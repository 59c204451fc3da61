using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using TalveLix.Component;

namespace CaldeTix.Component.Guide
{
    /// <summary>
    /// Stand-in for the kit's bubble layer of the general classroom guide (GuideBackground). It is a
    /// transparent window laid over the dim overlay, with the same location and size, that shows a
    /// GeneralBubleCtrl next to the area the overlay highlights at each stage. Clicks on the
    /// transparent part fall through to the overlay, which advances the stages. Mono neither hides the
    /// TransparencyKey colour nor lets clicks through it, and keeps an owned form above its owner only through a
    /// window manager: there the layer is cut to its bubble (SetWindowRgn) and raised over the overlay.
    /// </summary>
    public class GuideBackControl : Form
    {
        private static readonly Color TransparentKeyColor = Color.FromArgb(1, 2, 3);

        protected GeneralBubleCtrl buble;

        private Rectangle toolRec;
        private Rectangle topRec;

        public GuideBackControl()
        {
            this.FormBorderStyle = FormBorderStyle.None;
            this.ShowInTaskbar = false;
            this.ShowIcon = false;
            this.StartPosition = FormStartPosition.Manual;
            this.BackColor = TransparentKeyColor;
            this.TransparencyKey = TransparentKeyColor;
            buble = new GeneralBubleCtrl();
            buble.BubbleColor = Color.FromArgb(32, 151, 255);
            buble.Radius = 6;
            buble.ShowCloseBtn = false;
            buble.Size = new Size(227, 63);
            this.Controls.Add(buble);
            buble.LocationChanged += (s, e) => fitToBuble();
            buble.VisibleChanged += (s, e) => fitToBuble();
        }

        [DllImport("gdi32")]
        private static extern IntPtr CreateRectRgn(int left, int top, int right, int bottom);
        [DllImport("user32")]
        private static extern int SetWindowRgn(IntPtr hwnd, IntPtr region, bool redraw);

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            fitToBuble();
        }

        /// <summary>Run once the overlay has handled its show or click, so the layer ends above it.</summary>
        private void fitToBuble()
        {
            if (Environment.OSVersion.Platform == PlatformID.Win32NT || !IsHandleCreated) return;
            BeginInvoke((MethodInvoker)delegate
            {
                if (IsDisposed) return;
                Rectangle r = buble.Visible ? buble.Bounds : Rectangle.Empty;
                SetWindowRgn(Handle, CreateRectRgn(r.Left, r.Top, r.Right, r.Bottom), true);
                BringToFront();
            });
        }

        /// <summary>
        /// toolrec is the tool strip, toprec the classroom's top bar (both in this window's
        /// coordinates, as GuideBackground passes them); stage 0 is shown at once.
        /// </summary>
        public void infoGuideContreol(Rectangle toolrec, Rectangle toprec)
        {
            toolRec = toolrec;
            topRec = toprec;
            SetBuble(0);
        }

        /// <summary>
        /// Moves the bubble to the area GuideBackground highlights at stage; from stage 8 on it is
        /// hidden.
        /// </summary>
        public void SetBuble(int stage)
        {
            switch (stage)
            {
                case 0:
                    showBubleRight(toolRec, "所有的工具都在这了哦~");
                    break;
                case 1:
                    showBubleBelow(new Rectangle(new Point(100, 0), new Size(133, 50)), "点击任意处继续");
                    break;
                case 2:
                    showBubleBelow(new Rectangle(new Point(topRec.X + 68, topRec.Y), new Size(142, topRec.Height)), "点击任意处继续");
                    break;
                case 3:
                    showBubleBelow(new Rectangle(new Point(topRec.X + 234, topRec.Y), new Size(35, topRec.Height)), "点击任意处继续");
                    break;
                case 4:
                    showBubleBelow(new Rectangle(new Point(topRec.X + 291, topRec.Y), new Size(35, topRec.Height)), "点击任意处继续");
                    break;
                case 5:
                    showBubleBelow(new Rectangle(new Point(topRec.Right - 151, topRec.Y), new Size(34, topRec.Height)), "点击任意处继续");
                    break;
                case 6:
                    showBubleLeft(new Rectangle(this.Width - 67, this.Height / 2 - 20, 32, 90), "点击任意处继续");
                    break;
                case 7:
                    showBubleBelow(new Rectangle(new Point(topRec.Right - 40, topRec.Y), new Size(34, topRec.Height)), "点击任意处开始上课");
                    break;
                default:
                    buble.Visible = false;
                    break;
            }
        }

        protected void showBubleRight(Rectangle target, string text)
        {
            buble.TrianglePathDirection = TrianglePathDirectionType.Left;
            buble.TitleText = text;
            buble.Location = new Point(target.Right + 4, target.Top + 10);
            buble.Visible = true;
        }

        protected void showBubleLeft(Rectangle target, string text)
        {
            buble.TrianglePathDirection = TrianglePathDirectionType.right;
            buble.TitleText = text;
            buble.Location = new Point(target.Left - buble.Width - 4, target.Top + 10);
            buble.Visible = true;
        }

        protected void showBubleBelow(Rectangle target, string text)
        {
            buble.TrianglePathDirection = TrianglePathDirectionType.top;
            buble.TitleText = text;
            int x = target.Left + target.Width / 2 - buble.TriangleDistance - buble.TriangleSize.Width / 2;
            buble.Location = new Point(System.Math.Max(0, System.Math.Min(x, this.Width - buble.Width)), target.Bottom + 4);
            buble.Visible = true;
        }
    }
}
