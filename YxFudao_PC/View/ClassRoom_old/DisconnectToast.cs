/*
 * Borderless toast form that shows one line of text centred near the top of the primary screen,
 * paired with a ClassToastShadow form that becomes its owner. Visibility runs through the shadow:
 * showToast only sets the shadow's Visible, and the shadow's VisibleChanged handler then shows or
 * hides the toast depending on isShow and isLowPriority. SetOwnerShadow must be called before
 * showing or hiding, because showToast uses formShadow without a null check.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using YxFudao_PC.View.ClassRoom_new;

namespace YxFudao_PC.View.ClassRoom_old
{
    public class DisconnectToast : Form
    {
        private ClassToastShadow formShadow;
        private Label lb_Toast;
        private bool isShow = false;
        private bool isLowPriority = false;
        private IContainer components = null;
        public DisconnectToast()
        {
            InitializeComponent();
        }
        /// <summary>
        /// As the owner, the shadow keeps this owned toast drawn in front of it; the shadow gets
        /// the current size and location in HalfRoundMode, and later text changes resend them in
        /// AllRoundMode.
        /// </summary>
        public void SetOwnerShadow(ClassToastShadow shadow)
        {
            formShadow = shadow;
            this.Owner = formShadow;
            formShadow.SetToastInfo(this.Size, this.Location, ToastShadowMode.HalfRoundMode);
            formShadow.VisibleChanged += ToastShadow_VisibleChanged;
        }
        public void CloseAll()
        {
            if(formShadow != null)
            {
                formShadow.Close();
            }
            Close();
        }
        public bool GetShowState()
        {
            return isShow;
        }
        /// <summary>
        /// An empty str keeps the current label text but still re-measures the form. isShow is set
        /// even when isShowNow is false, so the toast appears the next time the shadow turns
        /// visible.
        /// </summary>
        public void ShowToastHint(bool isShowNow, string str = "")
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() => 
                    {
                        ShowToastHint(isShowNow, str);
                    }));
            }
            else
            {
                if (string.IsNullOrEmpty(str))
                {
                    str = lb_Toast.Text;
                }
                setToastDescription(str);
                isShow = true;
                if (isShowNow)
                {
                    showToast(true);
                }
            }
        }
        /// <summary>
        /// Unlike ShowToastHint, this queues itself with BeginInvoke and returns without waiting.
        /// </summary>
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
                showToast(false);
            }
            
        }
        /// <summary>
        /// Takes effect only on the shadow's next VisibleChanged; a toast already on screen stays
        /// visible.
        /// </summary>
        public void SetPriority(bool isLowPriority)
        {
            this.isLowPriority = isLowPriority;
        }
        private void showToast(bool isVisible)
        {
            if(this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() => 
                    {
                        this.showToast(isVisible);
                    }));
            }
            else
            {
                formShadow.Visible = isVisible;
            }
        }
        /// <summary>
        /// Width is the measured text width plus 40 pixels, centred horizontally and 40 pixels from
        /// the top: text measuring 200 wide gives Width 240 and X = screen width / 2 - 120.
        /// </summary>
        private void setToastDescription(string str)
        {
            lb_Toast.Text = str;
            lb_Toast.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            Graphics gc = this.CreateGraphics();
            SizeF sf = gc.MeasureString(lb_Toast.Text, lb_Toast.Font);
            this.Width = (int)sf.Width + 40;
            this.Location = new Point(Screen.PrimaryScreen.Bounds.Width / 2 - this.Width / 2, 40);
            gc.Dispose();
            if (formShadow != null)
            {
                formShadow.SetToastInfo(this.Size, this.Location, ToastShadowMode.AllRoundMode);
            }
        }
        private void Toast_VisibleChanged(object sender, EventArgs e)
        {
            formShadow.Visible = this.Visible;
        }
        /// <summary>
        /// When the result is false, setting formShadow.Visible raises this handler again, and its
        /// first branch then hides the toast.
        /// </summary>
        private void ToastShadow_VisibleChanged(object sender, EventArgs e)
        {
            if (!formShadow.Visible)
            {
                this.Visible = false;
            }
            else
            {
                this.Visible = isShow && !isLowPriority;
                formShadow.Visible = isShow && !isLowPriority;
            }
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// BackColor equals TransparencyKey, so the form background is transparent and only the
        /// white label text shows over the shadow.
        /// </summary>
        private void InitializeComponent()
        {
            this.lb_Toast = new System.Windows.Forms.Label();
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "ObserverToast";

            //
            // lb_Toast
            //
            this.lb_Toast.BackColor = System.Drawing.Color.Transparent;
            this.lb_Toast.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lb_Toast.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lb_Toast.ForeColor = System.Drawing.Color.White;
            this.lb_Toast.Location = new System.Drawing.Point(0, 0);
            this.lb_Toast.Name = "lb_Toast";
            this.lb_Toast.Size = new System.Drawing.Size(390, 60);
            this.lb_Toast.TabIndex = 1;
            this.lb_Toast.Text = "label1";
            this.lb_Toast.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

            // 
            // Toast
            // 
            this.ClientSize = new System.Drawing.Size(390, 60);
            this.Controls.Add(this.lb_Toast);
            this.Name = "DisconnectToast";
            this.ControlBox = false;
            this.TransparencyKey = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.VisibleChanged += Toast_VisibleChanged;
            this.ResumeLayout(false);
        }


    }
}
