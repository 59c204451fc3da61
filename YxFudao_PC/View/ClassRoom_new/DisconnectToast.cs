/*
 * Shows a one-line text toast near the top of the primary screen, paired with a ClassToastShadow
 * form that owns it. Visibility is driven through the shadow. showToast only toggles the shadow,
 * and the shadow's VisibleChanged handler decides from isShow and isLowPriority whether the toast
 * appears. The toast's own VisibleChanged handler copies its state back onto the shadow.
 * SetOwnerShadow must run before any show or hide call, because those paths use formShadow without
 * a null check.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using FenvaTix.Core;
using YxFudao_PC.UtilityHelper;

namespace YxFudao_PC.View.ClassRoom_new
{
    public partial class DisconnectToast : Form
    {
        /// <summary>
        /// Set by ShowToastHint even when the hint is not shown at once, so a later show of the
        /// shadow can still reveal it.
        /// </summary>
        private bool isShow = false;
        /// <summary>
        /// When true, the shadow handler keeps both forms hidden even if isShow is true.
        /// </summary>
        private bool isLowPriority = false;
        private ClassToastShadow formShadow;

        public DisconnectToast()
        {
            InitializeComponent();
        }

        public void SetOwnerShadow(ClassToastShadow shadow)
        {
            this.formShadow = shadow;
            this.Owner = this.formShadow;
            // HalfRoundMode lasts only until the first setToastDescription, which passes the new
            // size and position with AllRoundMode.
            this.formShadow.SetToastInfo(this.Size, this.Location, ToastShadowMode.HalfRoundMode);
            this.formShadow.VisibleChanged += new EventHandler(ToastShadow_VisibleChanged);
        }
                
        public void CloseAll()
        {
            if (this.formShadow != null)
            {
                this.formShadow.Close();
            }
            this.Close();
        }

        public bool GetShowState()
        {
            return this.isShow;
        }

        public void ShowToastHint(bool isShowNow, string str = "")
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    this.ShowToastHint(isShowNow, str);
                }));
            }
            else
            {
                if (string.IsNullOrEmpty(str))
                {
                    // An empty argument keeps the current label text, but the toast is still
                    // re-measured and re-centred.
                    str = this.lb_Toast.Text;
                }
                this.setToastDescription(str);
                isShow = true;
                if (isShowNow)
                {
                    this.showToast(true);
                }
            }           
        }

        public void HideHint()
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new MethodInvoker(() =>
                {
                    this.HideHint();
                }));
            }
            else
            {
                isShow = false;
                this.showToast(false);
            }
        }

        public void SetPriority(bool isLowPriority)
        {
            this.isLowPriority = isLowPriority;
        }
        
        private void showToast(bool isVisible)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    this.showToast(isVisible);
                }));
            }
            else
            {
                // Only the shadow is toggled here; ToastShadow_VisibleChanged then shows or hides
                // this form.
                this.formShadow.Visible = isVisible;
            }
        }

        private void setToastDescription(string str)
        {
            lb_Toast.Text = str;
            lb_Toast.Font = new Font("Microsoft Sans Serif", 10);
            Graphics g = this.CreateGraphics();
            SizeF stringSize = g.MeasureString(lb_Toast.Text, lb_Toast.Font);
            // The width is the measured text plus 40 px of padding, and X centres it on the
            // primary screen 40 px from the top. For example, text measuring 200 px gives a width
            // of 240, and on a 1920 px screen X = 960 - 120 = 840.
            this.Width = (int)stringSize.Width + 40;
            this.Location = new Point((Screen.PrimaryScreen.Bounds.Width / 2 - this.Width / 2), 40);
            g.Dispose();
            if (this.formShadow != null)
            {
                this.formShadow.SetToastInfo(this.Size, this.Location, ToastShadowMode.AllRoundMode);
            }
        }
                
        private void Toast_VisibleChanged(object sender, EventArgs e)
        {
            this.formShadow.Visible = this.Visible;
        }
        
        private void ToastShadow_VisibleChanged(object sender, EventArgs e)
        {
            if (!this.formShadow.Visible)
            {
                this.Visible = false;
                return;
            }
            // If the shadow was shown while isShow is false or priority is low, setting it back to
            // hidden runs this handler again, which then hides the toast too.
            this.Visible = this.isShow && !this.isLowPriority;
            this.formShadow.Visible = this.isShow && !this.isLowPriority;
        }
    }
}
