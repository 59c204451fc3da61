/*
 * Shows a small borderless loading spinner over a control and closes it later, from the UI thread
 * or from a worker. Callers take the one shared form from Instance, call ShowLoading, and later
 * call CloseLoading on it. ShowLoading moves to the UI thread, places the form relative to the
 * parent's form, and posts the actual show. The static isshow flag and the instance field tie the
 * two calls together, so a second ShowLoading is ignored until CloseLoading clears them.
 * CloseLoading uses the stored parent to find the thread to close on.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace YxFudao_PC.ComponentV2.Common
{
    public class FrmLoading : System.Windows.Forms.Form
    {
        /// <summary>
        /// Kept until CloseLoading clears it, so the next Instance read builds a new form instead
        /// of reusing a closed one.
        /// </summary>
        private static FrmLoading instance;

        public static FrmLoading Instance
        {
            get
            {
                // Loaders on two workers ask at once: one form, else the one shown is replaced and never closed.
                lock (typeof(FrmLoading))
                {
                    if (instance == null)
                    {
                        instance = new FrmLoading();
                    }
                    return instance;
                }
            }
        }

        /// <summary>
        /// Static, so it guards every ShowLoading call. It is set once the show is posted and
        /// cleared only by CloseLoading.
        /// </summary>
        public static bool isshow = false;
        /// <summary>
        /// Stored by ShowLoading. CloseLoading reads it to find the thread that must close the
        /// form, so it must be set before CloseLoading runs.
        /// </summary>
        public Control parent;
        /// <summary>
        /// Time of the show, which CloseLoading compares against to keep the spinner up for at
        /// least 300 ms.
        /// </summary>
        public DateTime showdt;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.ComponentModel.IContainer components = null;

        public FrmLoading()
        {
            InitializeComponent();
        }
        /// <summary>
        /// 显示加载动画
        /// </summary>
        /// <param name="parent">父对象，用于定位，没有则置空</param>
        /// <param name="dialogstyle">是否模态对话框</param>
        public void ShowLoading(Control parent, bool dialogstyle = true)
        {
            if (isshow)
            {
                Console.WriteLine("FrmLoading already show return");
                return;
            }
            this.parent = parent;
            showdt = DateTime.Now;
            var crt = parent;
            // Off the UI thread, the whole call is queued again on the control's thread and this
            // call returns. By then parent and showdt are already set.
            if (crt != null && MarshalingControl(crt).InvokeRequired)
            {
                crt.BeginInvoke(
                 new MethodInvoker(() =>
                 {
                     ShowLoading(parent, dialogstyle);
                 }));
            }
            else
            {
                if (parent != null)
                {
                    this.StartPosition = FormStartPosition.Manual;

                    System.Windows.Forms.Form parentform;
                    var crtRect = CalculFormStartPostion(parent, out parentform);

                    if (parentform != null)
                    {
                        //以parent为中心定位Loading
                        if (parentform.Equals(parent))
                        {
                            // Here parent is itself a form, so crtRect is its screen location and
                            // the loader's top-left corner goes to the form's centre: a 400x300
                            // form at (100,100) puts it at (300,250).
                            Point pt = new Point(crtRect.X + parent.Width / 2, crtRect.Y + parent.Height / 2);
                            this.Location = pt;
                        }
                        else
                        {
                            // crtRect is parent's position in the form's client area. The 52x49
                            // loader is centred there and then converted to screen: parent at
                            // client (110,70) sized 200x100 gives (184,95) before PointToScreen.
                            Point pt = new Point(crtRect.X + (parent.Width - this.Width) / 2, crtRect.Y + (parent.Height - this.Height) / 2);
                            this.Location = parentform.PointToScreen(pt);
                        }
                        try
                        {
                            // Posted even on the UI thread, so ShowLoading returns at once instead
                            // of blocking inside ShowDialog, and isshow below is set before the
                            // form appears.
                            parent.BeginInvoke(new MethodInvoker(() =>
                            {
                                try
                                {
                                    // CloseLoading may already have closed (disposed) this form, or run before this queued
                                    // show (it then cleared instance); Mono's ShowDialog then disables the other forms
                                    // before it throws and leaves them disabled.
                                    if (this.IsDisposed || instance != this) return;
                                    if (dialogstyle)
                                    {
                                        this.ShowDialog();
                                        Console.WriteLine("FrmLoading show,{0}", DateTime.Now.Ticks);
                                    }
                                    else
                                    {
                                        this.BringToFront();
                                        this.Show();
                                        Console.WriteLine("FrmLoading show,{0}", DateTime.Now.Ticks);
                                    }
                                }
                                catch (Exception ex)
                                {
                                    Console.WriteLine(ex.Message);
                                }
                            }));

                            Console.WriteLine("FrmLoading set,{0}", DateTime.Now.Ticks);
                            // Set as soon as the show is queued, before it runs. Later ShowLoading
                            // calls return early until CloseLoading clears it.
                            isshow = true;
                        }
                        catch (Exception ex)
                        {
                            Console.WriteLine(ex.Message);
                        }
                    }
                }
                else
                {
                    // Without a parent, the form shows modally on the current thread and blocks
                    // until closed. isshow is not set on this path.
                    this.StartPosition = FormStartPosition.CenterScreen;
                    this.ShowDialog();
                }
            }
        }

        /// <summary>
        /// The control whose thread a call about crt must run on: crt, or while crt has no window yet (a list on a
        /// tab not shown) its nearest ancestor that has one, as .NET's InvokeRequired finds it. Mono's InvokeRequired
        /// is false for a control without a window, so a worker closed the loader on its own thread while the UI
        /// thread was showing it.
        /// </summary>
        static Control MarshalingControl(Control crt)
        {
            while (!crt.IsHandleCreated && crt.Parent != null)
            {
                crt = crt.Parent;
            }
            return crt;
        }

        /// <summary>
        /// 计算窗口相对parent的相对位置（关联父窗口）
        /// </summary>
        /// <param name="crt"></param>
        /// <returns></returns>
        static Point CalculFormStartPostion(Control crt, out System.Windows.Forms.Form parentform)
        {
            Point pt;

            var x = crt.Location.X;
            var y = crt.Location.Y;

            if (crt is System.Windows.Forms.Form)
            {
                parentform = (System.Windows.Forms.Form)crt;
            }
            else
            {
                var fparent = crt.Parent;
                // Adds each ancestor's Location up to, but not including, the first Form, which
                // gives crt's position in that form's client coordinates. The chain must reach a
                // Form.
                while (true)
                {
                    if ((fparent is System.Windows.Forms.Form))
                    {
                        parentform = (System.Windows.Forms.Form)fparent;
                        break;
                    }
                    x += fparent.Location.X;
                    y += fparent.Location.Y;
                    fparent = fparent.Parent;
                }
            }

            pt = new Point(x, y);
            return pt;
        }

        /// <summary>
        /// 关闭加载动画
        /// </summary>
        public void CloseLoading()
        {
            try
            {
                if (MarshalingControl(parent).InvokeRequired)
                {
                    var df = DateTime.Now - showdt;
                    // Any close within 300 ms of the show sleeps a full 300 ms, not the remainder:
                    // closing 100 ms after the show waits 300 ms, not 200.
                    if (df.TotalMilliseconds < 300)
                    {
                        System.Threading.Thread.Sleep(300);
                    }
                    // Invoke, not BeginInvoke, so the worker continues only after the form is
                    // closed and the shared state is reset.
                    MarshalingControl(parent).Invoke(
                     new MethodInvoker(() =>
                     {
                         try
                         {
                             this.Close();
                             // Two loaders at once each close this form; the later close may run after the next form is
                             // shown, whose state it must leave, else that form stays modal with no close to reach it.
                             if (instance != this) return;
                             isshow = false;
                             instance = null;
                             Console.WriteLine("FrmLoading close,{0}", DateTime.Now.Ticks);
                         }
                         catch (Exception ex)
                         {
                             Console.WriteLine(ex.Message);
                         }
                     })
                     );
                }
                else
                {
                    // Already on the UI thread, so the form closes directly and the shared state
                    // is reset without the minimum display wait.
                    isshow = false;
                    this.Close();
                    instance = null;
                    Console.WriteLine("FrmLoading close,{0}", DateTime.Now.Ticks);
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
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
        /// A white background with a white TransparencyKey leaves only the spinner image's
        /// non-white pixels visible, in a 52x49 borderless form kept off the taskbar.
        /// </summary>
        private void InitializeComponent()
        {
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::YxFudao_PC.Properties.Resources.loading2;
            this.pictureBox1.Location = new System.Drawing.Point(8, 6);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(35, 35);
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // FrmLoading
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(52, 49);
            this.Controls.Add(this.pictureBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FrmLoading";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FrmLoading";
            this.TransparencyKey = System.Drawing.Color.White;
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
