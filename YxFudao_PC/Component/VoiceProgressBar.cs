/*
 * Shows a volume level from 0 to 255 as a custom-painted bar and can let it fall back to zero.
 * SetValue writes the level to the inner BaseProgressBar on the UI thread. When asked to reduce,
 * it also stores the level in a shared field and starts a BackgroundWorker unless one is already
 * running. The worker lowers that field by 2 every 50 ms, passing each step to the UI thread,
 * until it reaches zero. A new SetValue during a decay overwrites the field, so the running worker
 * continues from the new level instead of a second worker starting.
 */
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;
using System.Drawing;

namespace YxFudao_PC.Component
{
    public class voiceProgressBar : UserControl
    {
        public Color BgColor = Color.FromArgb(224, 224, 224);     // 默认背景色
        public Color FrColor = Color.FromArgb(255, 204, 86);       // 前景色 
        BackgroundWorker reduceVolumeWorker = null;
        /// <summary>
        /// Child bar that does the drawing; it takes this control's size at construction time,
        /// which InitializeComponent has already set to 374x21.
        /// </summary>
        BaseProgressBar baseProgressBar;
        
        private object lockobj = new object();
        private int value = 0;
        private IContainer components = null;

        public voiceProgressBar()
        {
            InitializeComponent();
            FrColor = Color.FromArgb(255, 204, 86);
            baseProgressBar = new BaseProgressBar(FrColor, BgColor);
            baseProgressBar.Parent = this;
            baseProgressBar.Minimum = 0;
            baseProgressBar.Maximum = 255;
            baseProgressBar.Width = this.Width;
            baseProgressBar.Height = this.Height;
            baseProgressBar.BackColor = BgColor;

            reduceVolumeWorker = new BackgroundWorker();
            reduceVolumeWorker.DoWork += new DoWorkEventHandler(reduceVolumeWorker_DoWork);

        }

        /// <summary>
        /// 设置音量值
        /// </summary>
        /// <param name="val"></param>
        public void SetValue(uint val, bool isNeedReduce = false)
        {
            //必须修改为非线程调用的方式，否则会导致界面线程卡死
            if (this.InvokeRequired)
            {
                // Invoke blocks until the UI thread has applied the value; a level outside the
                // 0..255 range set in the constructor makes ProgressBar throw.
                this.Invoke((MethodInvoker)delegate { baseProgressBar.Value = (int)val; });
            }
            else
            {
                baseProgressBar.Value = (int)val;
            }

            // A zero level never starts a decay.
            if (isNeedReduce && val !=0)
            {
                lock (lockobj)
                {
                    this.value = (int)val;
                }
                // 需要降低音量时启动Worker
                if(reduceVolumeWorker != null && !reduceVolumeWorker.IsBusy)
                {
                    reduceVolumeWorker.RunWorkerAsync();
                }
                
            }
        }

        /// <summary>
        /// 实现val逐渐直到0的过程
        /// </summary>
        private void reduceVolumeWorker_DoWork(object sender, DoWorkEventArgs e)
        {
                // Example: from 5 the loop sets 3, then 1, then 0 (the under-2 branch), taking
                // three steps and about 150 ms.
                while (value>0)
                {
                    if(value<2)
                    {
                        value = 0;
                    }
                    else
                    {
                        value -= 2;
                    }
      
                    if (this.InvokeRequired)
                    {
                        // The delegate reads the field when it runs on the UI thread, not when it
                        // is queued.
                        this.Invoke((MethodInvoker)delegate { baseProgressBar.Value = value; });
                    }
                    else
                    {
                        baseProgressBar.Value = value;
                    }
                    Thread.Sleep(50);
                }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new SizeF(8F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(224, 224, 224);
            this.Name = "voiceProgress";
            this.Size = new Size(374, 21);
            this.ResumeLayout(false);
        }
    }

    public class BaseProgressBar : ProgressBar
    {

        /// <summary>
        /// Only a default; the constructor always replaces it with the colour passed in.
        /// </summary>
        public Color FrColor = Color.FromArgb(29, 174, 248);       // 前景色 

       public BaseProgressBar(Color frColor, Color bgColor)
        {
            FrColor = frColor;
            this.BackColor = bgColor;
            this.SetStyle(ControlStyles.UserPaint, true);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            SolidBrush sb = null;

            Rectangle rec = new Rectangle(0, 0, this.Width, this.Height);

            rec.Height -= 4;
            // Example: width 374, Value 128, Maximum 255 gives 374*0.502 = 187.7, truncated to
            // 187, minus 4 = 183 wide and 21-4 = 17 high, filled from (2,2) to leave a 2-pixel
            // margin.
            rec.Width = (int)((rec.Width * ((double)Value / (double)Maximum))) - 4;

            sb = new SolidBrush(FrColor);
            e.Graphics.FillRectangle(sb, 2, 2, rec.Width, rec.Height);
        }
    }
}
