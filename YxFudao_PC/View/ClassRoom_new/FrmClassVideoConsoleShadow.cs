/*
 * Presents a semi-transparent bar with a switch-video zone on the left and a collapse zone on the
 * right. Clicks on the form are hit-tested by coordinates and forwarded to callbacks the owner
 * registers beforehand. The constructor adds two extended-style bits to the window, and
 * ShowConsole only toggles visibility.
 */
using System.Windows.Forms;

namespace YxFudao_PC.View.ClassRoom_new
{
    public partial class FrmClassVideoConsoleShadow : Form
    {
        private ClassVideoSwitchHandler classVideoSwitchCallback;
        private ClassVideoMinmizeHandler ClassVideoMinmiCallback;

        public FrmClassVideoConsoleShadow()
        {
            InitializeComponent();
            // Reading Handle creates the window; the value at index -20 is ORed with two flag
            // bits, keeping the existing ones.
            int initialStyle = Win32.GetWindowLong(this.Handle, -20);
            Win32.SetWindowLong(this.Handle, -20, initialStyle | 0x20 | 0x80000);
        }

        /// <summary>
        /// 返回主窗体：视频切换回调事件
        /// </summary>
        public void SetClassVideoSwitchCallback(ClassVideoSwitchHandler callback)
        {
            // Null is ignored, so an earlier callback stays registered.
            if (callback != null)
            {
                this.classVideoSwitchCallback = callback;
            }
        }

        /// <summary>
        /// 返回主窗体：视频 收起回调事件
        /// </summary>
        public void SetClassVideoMinmiCallback(ClassVideoMinmizeHandler callback)
        {
            if (callback != null)
            {
                this.ClassVideoMinmiCallback = callback;
            }
        }

        private void FrmClassVideoConsoleShadow_MouseClick(object sender, MouseEventArgs e)
        {
            // At the designed width of 240 each zone spans a third, 80 pixels. A click at (40,20)
            // calls the switch callback and one at (200,20) calls the collapse callback; Y must
            // lie between 12 and 31.
            int _switchButtonWidth = this.Width / 3;
            if (e.X > 13 && e.X < _switchButtonWidth && e.Y > 12 && e.Y < 31)
            {
                if (this.classVideoSwitchCallback != null)
                {
                    this.classVideoSwitchCallback();
                }
            }

            if (e.X > this.Width - _switchButtonWidth && e.X < 288 && e.Y > 12 && e.Y < 31)
            {
                if (this.ClassVideoMinmiCallback != null)
                {
                    this.ClassVideoMinmiCallback();
                }
            }

        }

        public void ShowConsole(bool isShow)
        {
            this.Visible = isShow;
        }
    }
}
