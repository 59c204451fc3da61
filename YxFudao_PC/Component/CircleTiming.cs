/*
 * Draws a circular countdown: a System.Timers timer ticks every 100 ms on a pool thread, each tick
 * rotates the front ring image 30 degrees on the UI thread, and every tenth tick takes one second
 * off the count. Start resets the count from the mode chosen by SetStaus (20 s when waiting, 25 s
 * otherwise), so SetStaus must be called before Start to take effect. At zero the timer stops and
 * FinishTickEvent or WaitTimeOutEvent fires on the UI thread, chosen by that mode. Stop, Error and
 * CloseAll halt the timer from outside and set the final label text, and CloseAll also disposes
 * the control.
 */
using System;
using System.Windows.Forms;
using System.Timers;
using System.Drawing;
using YxFudao_PC.SynerelApi;
using Timer = System.Timers.Timer;

namespace YxFudao_PC.Component
{
    public partial class CircleTiming : UserControl
    {
        const int WAIT_TIME_OUT = 20;//最大20s默认
        const int FINISH_TICK_TIME = 25;//完成时25s
        //圆形进度条
        public delegate void FinishTickHandler();
        /// <summary>
        /// Fires on the UI thread when a countdown that is not in waiting mode reaches zero; it is
        /// skipped when no handler is attached.
        /// </summary>
        public event FinishTickHandler FinishTickEvent;
        public delegate void WaitTimeOutHandler();
        /// <summary>
        /// Fires on the UI thread when a countdown in waiting mode reaches zero.
        /// </summary>
        public event WaitTimeOutHandler WaitTimeOutEvent;
        private int TimingSecond = WAIT_TIME_OUT;//时间倒计时总时长
        /// <summary>
        /// Counts 100 ms ticks from 0; at 10 it wraps to 0 and TimingSecond drops by one.
        /// </summary>
        private int TimingInterval = 0;//间隔控制
        private Timer rotateTimer;//圆形进度条计时器
        private Graphics g;//画对象Graphics
        private object lockObj = new object();
        /// <summary>
        /// Every frame is rotated from this source image, so each frame is one rotation of it
        /// rather than a rotation of the previous frame.
        /// </summary>
        private Image frontOrigin;//未旋转的原图
        private Image frontFrame;//当前显示的旋转帧
        private float frontAngle = 0;//累计旋转角度

        private bool isWaitStatus = false;//倒计时初始化状态是否为等待状态

        public CircleTiming()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Teacher users get their own ring, icon and blue digit colour.
        /// </summary>
        private void CircleTiming_Load(object sender, EventArgs e)
        {
            if (Global.utype == UserType.teacher)
            {
                this.panel_backImg.BackgroundImage = global::YxFudao_PC.Properties.Resources.mine_img_result_ring_teacher;
                this.panel_frontImg.BackgroundImage = global::YxFudao_PC.Properties.Resources.mine_icon_circle_teacher;
                this.lbl_secondNums.ForeColor = Color.FromArgb(29, 174, 248);
            }
            TimingInterval = 0;
            lbl_secondNums.Text = "连接中...";
            // Centres the label: a 112x120 control and a 75x47 label give (18, 36) with integer
            // division.
            lbl_secondNums.Location = new Point((Width - lbl_secondNums.Width) / 2, (Height - lbl_secondNums.Height) / 2);
        }

        /// <summary>
        /// 设置倒计时状态
        /// </summary>
        /// <param name="iswait">为true则为等待状态，倒计时结束时触发WaitTimeOutEvent</param>
        public void SetStaus(Boolean iswait)
        {
            this.isWaitStatus = iswait;
        }

        /// <summary>
        /// reset runs first, so every Start restarts the full count. The timer and its Elapsed
        /// handler are created only once, so repeated Start calls do not stack handlers.
        /// </summary>
        public void Start()
        {
            reset();
            if (rotateTimer == null)
            {
                // At 100 ms per tick and 10 ticks per counted second, the ring turns 300 degrees
                // per second.
                rotateTimer = new Timer(100);//这句越小，转动越快
                rotateTimer.Elapsed += new ElapsedEventHandler(TWork);
                rotateTimer.AutoReset = true;//设置是执行一次（false）还是一直执行(true)； 
                rotateTimer.Enabled = true;//是否执行System.Timers.Timer.Elapsed事件；   
                rotateTimer.Start();
            }
            else
            {
                rotateTimer.Start();
            }
        }

        /// <summary>
        /// TimingSecond is left as it is; the next Start resets it.
        /// </summary>
        public void Stop()
        {
            if (rotateTimer != null)
            {
                rotateTimer.Stop();
            }

            lbl_secondNums.Text = "检测完成";
        }

        /// <summary>
        /// 失败时调用
        /// </summary>
        public void Error()
        {
            // Stop writes the completion text first, and the next line overwrites it.
            Stop();
            lbl_secondNums.Text = "检测失败";
        }

        /// <summary>
        /// Stops and disposes the timer, then disposes the whole control.
        /// </summary>
        public void CloseAll()
        {
            if (rotateTimer != null)
            {
                rotateTimer.Stop();
                rotateTimer.Dispose();
            }
            this.Dispose();
        }

        /// <summary>
        /// Runs on a thread-pool thread, so all control access inside goes through Invoke.
        /// </summary>
        private void TWork(object sender, ElapsedEventArgs e)
        {
            try
            {
                lock (lockObj)
                {
                    // Each frame is rotated from the unrotated image by the accumulated angle,
                    // and the previous frame is then disposed on the UI thread; the
                    // lock keeps overlapping ticks from disposing an image another tick is still
                    // reading.
                    this.Invoke(new MethodInvoker(() =>
                    {
                        Image bitmap = this.panel_frontImg.BackgroundImage;
                        // If the panel shows something other than the last frame set here, it
                        // becomes the new source and the angle restarts. This happens on the first
                        // tick, or after CircleTiming_Load swapped in the teacher image.
                        if (bitmap != frontFrame)
                        {
                            frontOrigin = bitmap;
                            frontAngle = 0;
                        }
                        // Keeps the angle in 0–330: 330 + 30 gives 360, which wraps to 0.
                        frontAngle = (frontAngle + 30) % 360;
                        frontFrame = Rotate(frontOrigin, frontAngle);
                        this.panel_frontImg.BackgroundImage = frontFrame;
                        // Only a replaced rotated frame is disposed. On a tick that adopts a new
                        // source, bitmap equals frontOrigin, so the source image survives.
                        if (bitmap != frontOrigin)
                        {
                            bitmap.Dispose();
                        }
                    }));
                }
                //这是间隔控制，每执行10次，TimingSecond--一次
                TimingInterval++;
                if (TimingInterval == 10)
                {
                    TimingInterval = 0;
                    TimingSecond--;
                    TimeUIChange();
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// When it is called from the timer thread, it re-enters itself through Invoke so the
        /// labels and events run on the UI thread.
        /// </summary>
        private void TimeUIChange()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    TimeUIChange();
                }));
            }
            else
            {
                if (TimingSecond == 0)
                {
                    if (rotateTimer != null)
                    {
                        rotateTimer.Stop();
                    }

                    if (this.isWaitStatus == false && FinishTickEvent != null)
                    {
                        // At this point the label reads "0s".
                        lbl_secondNums.Text = TimingSecond.ToString() + "s";
                        FinishTickEvent();
                    }

                    if (this.isWaitStatus == true)
                    {
                        lbl_secondNums.Text = "检测失败";
                        WaitTimeOutEvent();
                    }

                }
                else
                {
                    // Before zero, non-waiting mode shows the seconds left, while waiting mode
                    // keeps the connecting text.
                    if (this.isWaitStatus == false)
                    {
                        lbl_secondNums.Text = TimingSecond.ToString() + "s";
                    }
                    else
                    {
                        lbl_secondNums.Text = "连接中...";
                    }
                }
            }
        }

        //按指定角度旋转图片（原图不动）
        private Image Rotate(Image b, float angle)
        {
            //按原图 b 的尺寸创建的空白画布
            Image returnBitmap = new System.Drawing.Bitmap(b.Width, b.Height);
            //指定该空白画布的绘制对象为g
            g = Graphics.FromImage(returnBitmap);
            //指定采样方式
            g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.NearestNeighbor;

            //平移图片
            g.TranslateTransform((float)b.Width / 2, (float)b.Height / 2);

            //旋转图片
            g.RotateTransform(angle);

            //平移还原
            g.TranslateTransform(-(float)b.Width / 2, -(float)b.Height / 2);

            //将图片经过上述坐标变化后在绘制到原点
            g.DrawImage(b, new Point(0, 0));
            // Only the drawing surface is released here; the returned bitmap belongs to TWork,
            // which disposes it once a newer frame replaces it.
            g.Dispose();

            //返回空白画布，该空白画布上是旋转后的位图
            return returnBitmap;
        }

        private void reset()
        {
            // The total comes from the mode: 20 s when waiting, 25 s otherwise.
            TimingSecond = isWaitStatus ? CircleTiming.WAIT_TIME_OUT : CircleTiming.FINISH_TICK_TIME;
            TimingInterval = 0;
            // Non-waiting mode starts by showing "25s".
            lbl_secondNums.Text = isWaitStatus ? "连接中..." : CircleTiming.FINISH_TICK_TIME.ToString() + "s";
        }
    }
}
