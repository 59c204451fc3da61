/*
 * A borderless toast window centred near the top of the primary screen, paired with a
 * ClassToastShadow form that is its owner and draws its shadow. SetOwnerShadow must be called
 * before the toast is shown, because the visibility code uses the shadow without a null check.
 * ShowToastHint sets the text, resizes and re-centres the window, and can start a timer. When the
 * timer fires, the toast hides and the timeout action runs. The two VisibleChanged handlers keep
 * the toast and the shadow shown or hidden together, and isShow decides whether they may be shown.
 * UI work is marshalled with Invoke.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using YxFudao_PC.View.ClassRoom_new;

namespace YxFudao_PC.View.ClassRoom_old
{
    public class ClassToastFrm : Form
    {
        private ClassToastShadow formShadow = null;      //窗体阴影效果
        private System.ComponentModel.IContainer components = null;   //窗体部件对象容器

        private Label lb_Toast;
        private Timer stayTimer = new Timer();
        /// <summary>
        /// The intended visible state: set true by ShowToastHint and false when the timer fires,
        /// then checked whenever the shadow is re-shown.
        /// </summary>
        private Boolean isShow = false;
        Action showTimeoutAction = null;

        public ClassToastFrm() 
        {
            InitializeComponent();
          
        }
     

        #region

        /// <summary>
        /// 设置Toast阴影效果
        /// </summary>
        /// <param name="shadow"></param>
        public void SetOwnerShadow(ClassToastShadow shadow)
        {
            formShadow = shadow;
            // As owner, the shadow keeps the toast displayed in front of it.
            this.Owner = formShadow;
            //设置提示框的阴影区域      
            formShadow.SetToastInfo(this.Size, this.Location, ToastShadowMode.HalfRoundMode);
            // Lets the toast follow the shadow when something else shows or hides it.
            formShadow.VisibleChanged += ToastShadow_VisibleChanged;
        }
        /// <summary>
        /// 设置显示超时调用的方法
        /// </summary>
        /// <param name="action"></param>
        public void SetShowTimeoutAction(Action action)
        {
            showTimeoutAction = action;
        }
        /// <summary>
        /// 获取是否展现中
        /// </summary>
        /// <returns></returns>
        public Boolean GetShowState()
        {
            return isShow;
        }
        /// <summary>
        ///显示提示框
        /// </summary>
        /// <param name="str">提示内容</param>
        /// <param name="second">显示时间(单位：秒) -1为一直显示, 正整数为显示时间</param>
        public void ShowToastHint(Boolean isShowNow, string str = "", int second = -1)
        {
            MethodInvoker mInvoker = delegate
            {
                // An empty str reuses the current label text, so ShowToastHint(true) shows the
                // last message again.
                if (String.IsNullOrEmpty(str))
                {
                    str = lb_Toast.Text;
                }
                //设置提示框的显示文本内容和大小      
                setToastDescription(str);
                // With -1 the timer is stopped and unhooked, so the toast stays until it is
                // hidden. A second of 0 or another negative value matches neither branch and
                // leaves the timer as it was.
                if (!String.IsNullOrEmpty(str) && second == -1)
                {
                    stayTimer.Stop();
                    stayTimer.Tick -= stayTimer_Tick;
                }
                else if (second >= 1)
                {
                    // The handler is removed before it is added, so repeated calls leave one
                    // subscription and the timeout action fires only once.
                    stayTimer.Tick -= stayTimer_Tick;
                    stayTimer.Tick += stayTimer_Tick;
                    stayTimer.Enabled = true;
                    // For example, second = 3 gives 3000 ms.
                    stayTimer.Interval = second * 1000;
                    stayTimer.Start();
                }
                isShow = true;
                // With false, only the text and isShow are set; the toast appears later, when the
                // shadow becomes visible, through ToastShadow_VisibleChanged.
                if (isShowNow)
                {
                    showToast(true);
                }
            };
            // Invoke blocks the calling thread until the delegate has run on the UI thread.
            if (this.InvokeRequired)
            {
                this.Invoke(mInvoker);
            }
            else mInvoker();
        }
        /// <summary>
        /// 关闭所有 
        /// </summary>
        public void CloseAll()
        {
            if (formShadow != null)
            {
                formShadow.Close();
            }
            this.Close();
        }
        #endregion
        #region 自动关闭
        private void stayTimer_Tick(object sender, EventArgs e)
        {
            // isShow is cleared first, so a later shadow re-show does not bring back the expired
            // toast.
            isShow = false;
            if (showTimeoutAction != null)
            {
                showTimeoutAction();
            }
            showToast(false);
            // Stopping here makes each timed show fire only once.
            stayTimer.Stop();
        }
        #endregion
        #region 控制显示隐藏

        private void showToast(Boolean isVisible)
        {
            MethodInvoker mInvoker = delegate
            {
                // This also raises Toast_VisibleChanged, which sets the shadow to the same state.
                this.Visible = isVisible;
                formShadow.Visible = isVisible;
               
            };
            if (this.InvokeRequired)
            {
                this.Invoke(mInvoker);
            }
            else mInvoker();
        }
        #endregion
        #region 图标与文本设置
        /// <summary>
        /// 设置要显示的文本内容和大小      
        /// </summary>
        /// <param name="str">待显示的字符串</param>
        private void setToastDescription(string str)
        {
            //设置显示文本      
            lb_Toast.Text = str;
            //字体样式      
            Font newTextFont = new Font("Microsoft Sans Serif", 10F);
            lb_Toast.Font = newTextFont;

            // The text is measured with this form's Graphics, which is released after sizing.
            Graphics graph = this.CreateGraphics();
            SizeF sizeF = graph.MeasureString(lb_Toast.Text, lb_Toast.Font);

            // Adds 40 px padding: a measured width of 200.4 gives 240, and on a 1920-px-wide
            // screen x = 960 - 120 = 840, with y fixed at 40.
            this.Width = (int)sizeF.Width + 40;
            this.Location = new System.Drawing.Point(Screen.PrimaryScreen.Bounds.Width / 2 - this.Width / 2, 40);
            graph.Dispose();

            // The shadow area is recomputed to match the new size and position.
            if (formShadow != null)
            {
                //设置提示框的阴影区域      
                formShadow.SetToastInfo(this.Size, this.Location, ToastShadowMode.AllRoundMode);
            }
        }
        #endregion
        #region Toast显示与关闭事件
        private void Toast_VisibleChanged(object sender, EventArgs e)
        {
            formShadow.Visible = this.Visible;
        }

        private void ToastShadow_VisibleChanged(object sender, EventArgs e)
        {
            // Hiding the shadow always hides the toast; showing it reveals both only while isShow
            // is true.
            if (!formShadow.Visible)
            {
                this.Visible = false;
            }
            else
            {
                this.Visible = isShow;
                formShadow.Visible = isShow;
            }
        }
        #endregion

        /// <summary>
        /// 释放所有资源      
        /// </summary>      
        /// <param name="disposing"></param>      
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 窗体部件初始化
        /// <summary>
        /// TransparencyKey equals BackColor, so the form's background is rendered transparent and
        /// the white label text shows over the shadow.
        /// </summary>
        private void InitializeComponent()
        {
            this.lb_Toast = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lb_Toast
            // 
            this.lb_Toast.BackColor = System.Drawing.Color.Transparent;
            this.lb_Toast.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lb_Toast.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F,
        System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lb_Toast.ForeColor = System.Drawing.Color.White;
            this.lb_Toast.Location = new System.Drawing.Point(0, 0);
            this.lb_Toast.Name = "lb_Toast";
            this.lb_Toast.Size = new System.Drawing.Size(390, 60);
            this.lb_Toast.TabIndex = 0;
            this.lb_Toast.Text = "label1";
            this.lb_Toast.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ClassToastFrm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.ClientSize = new System.Drawing.Size(390, 60);
            this.ControlBox = false;
            this.Controls.Add(this.lb_Toast);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "ClassToastFrm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = " ";
            this.TransparencyKey = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.VisibleChanged += new System.EventHandler(this.Toast_VisibleChanged);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
