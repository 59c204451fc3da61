/*
 * Shows a small notice form with an icon and one line of text, which closes itself after a delay.
 * Everything goes through the static ShowToast. It moves to the parent's UI thread when needed,
 * builds a new Toast, and picks the icon and background from the ToastStyle. It then shows the
 * form non-modally and starts a thread that sleeps and closes the form through Invoke. Each call
 * creates its own form, so overlapping calls stack several toasts at screen centre.
 */
using YxFudao_PC.Properties;
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace YxFudao_PC.ComponentV2.Common
{
    /// <summary>
    /// 信息提示
    /// </summary>
    public class Toast : BaseForm2
    {
        private PictureBox picIcon;
        private Label lblTitle;
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// 构造函数
        /// </summary>
        public Toast()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 窗体加载
        /// </summary>
        /// <param name="e">事件参数</param>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
        }

        /// <summary>
        /// 显示信息提示
        /// </summary>
        /// <param name="type">类型</param>
        /// <param name="title">标题</param>
        /// <param name="delay">延时</param>
        /// <param name="parent">父窗口体</param>
        public static void ShowToast(ToastStyle type, string title, int delay = 2000, Control parent = null)
        {
            // From a non-UI thread with a parent, the call is re-run synchronously on the parent's
            // UI thread; the inner call passes no parent, so it takes the else branch.
            if (parent != null && parent.InvokeRequired)
            {
                parent.Invoke((MethodInvoker)(() =>
                {
                    ShowToast(type, title, delay);
                }));
            }
            else
            {
                // Non-positive delays fall back to 1 s; with delay 0 the toast stays up for about
                // 1000 ms.
                if (delay <= 0) delay = 1000;
                Toast frm = new Toast();
                frm.StartPosition = FormStartPosition.CenterScreen;
                // Error and Success both end with the pink designer BackColor: Error sets it again
                // and Success keeps it. Any other style turns the form red and uses the warning
                // icon.
                switch (type)
                {
                    case ToastStyle.Error:
                        {
                            frm.BackColor = Color.FromArgb(255, 192, 192);
                            frm.picIcon.Image = Resources.ziyuan_icon_error;
                        }
                        break;
                    case ToastStyle.Success:
                        {
                            frm.picIcon.Image = Resources.ziyuan_icon_sure;
                        }
                        break;
                    default:
                        {
                            frm.BackColor = Color.Red;
                            frm.picIcon.Image = Resources.ziyuan_icon_warning;
                        }
                        break;
                }
                frm.lblTitle.Text = title;
                frm.TopLevel = true;
                // Show is non-modal, so ShowToast returns at once while the toast stays on screen.
                frm.Show();
                // A separate thread waits out the delay so the UI thread is not blocked; Close has
                // to go through frm.Invoke because the form belongs to the UI thread that created
                // it.
                Thread t1 = new Thread(new ThreadStart(delegate
                {
                    Thread.Sleep(delay);
                    frm.Invoke((MethodInvoker)delegate
                    {
                        frm.Close();
                    });
                }));
                t1.Start();
                
            }
        }

        /// <summary>
        /// 窗体关闭
        /// </summary>
        /// <param name="e">事件参数</param>
        protected override void OnClosed(EventArgs e)
        {
            base.OnClosed(e);
        }
        /// <summary>
        /// 释放控件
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

        #region form Designer
        /// <summary>
        /// 初始化组件
        /// </summary>
        private void InitializeComponent()
        {
            this.picIcon = new System.Windows.Forms.PictureBox();
            this.lblTitle = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.picIcon)).BeginInit();
            this.SuspendLayout();
            // 
            // picIcon
            // 
            this.picIcon.Image = YxFudao_PC.Properties.Resources.ziyuan_icon_error;
            this.picIcon.Location = new System.Drawing.Point(3, 6);
            this.picIcon.Name = "picIcon";
            this.picIcon.Size = new System.Drawing.Size(34, 25);
            this.picIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picIcon.TabIndex = 0;
            this.picIcon.TabStop = false;
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Location = new System.Drawing.Point(44, 13);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(41, 12);
            this.lblTitle.TabIndex = 1;
            this.lblTitle.Text = "label1";
            // 
            // Toast
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(255, 192, 192);
            this.BackColorAlpha = 100;
            this.ClientSize = new System.Drawing.Size(150, 35);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.picIcon);
            this.Name = "Toast";
            this.ShowInTaskbar = false;
            this.SkinMovable = false;
            this.Text = "Toast";
            ((System.ComponentModel.ISupportInitialize)(this.picIcon)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
