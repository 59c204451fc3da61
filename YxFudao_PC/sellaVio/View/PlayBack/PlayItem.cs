/*
 * Builds one playback list card from a PlayBackResultData: the constructor fills the teacher name,
 * subject, avatar and the start and end time strings, then starts a BackgroundWorker that
 * downloads the cover image off the UI thread. When the worker finishes, the cover is placed in
 * pic_simple and repainted, and pic_simple_Paint draws a play icon, a translucent bottom bar and
 * the lesson title over it. Clicking the cover stamps playStartTime and passes the stored data to
 * OnClickEvent.
 */
using sellaVio.Class.TeacherFlat;
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using YxFudao_PC.SynerelApi;

namespace sellaVio.View.PlayBack
{
    /// <summary>
    /// 回放列表单元
    /// </summary>
    public partial class PlayItem : UserControl
    {
        /// <summary>
        /// 回放item回调
        /// </summary>
        /// <param name="videoData"></param>
        public delegate void EventPlayHandler(PlayBackResultData videoData, DateTime playStartTime);

        /// <summary>
        /// 单击回调事件
        /// </summary>
        public event EventPlayHandler OnClickEvent = null;

        /// <summary>
        /// The record this card was built from; it is handed back unchanged on each click.
        /// </summary>
        public PlayBackResultData playInfo = null;

        public string lessonId = null;

        /// <summary>
        /// Starts as the creation time, then is overwritten with the click time in
        /// pic_simple_Click.
        /// </summary>
        public DateTime playStartTime = DateTime.Now;

        private BackgroundWorker loadImageWorker;

        /// <summary>
        /// data must be non-null, since its members are read straight away; a null subjectText
        /// falls back to the placeholder subject text.
        /// </summary>
        public PlayItem(PlayBackResultData data)
        {
            InitializeComponent();
            playInfo = data;
            tea_name.Text = data.TeacherShowName;

            if(data.subjectText == null)
            {
                subJect.Text = "科目";
            }
            else
            {
                subJect.Text = data.subjectText;
            }

            lessonId = data.lessonId;
            string dateStart;
            string dateEnd;
            // startTime and endTime are divided by 1000 before conversion, so they are treated as
            // a count 1000 times finer than the unit ConvertStringToDateTime takes.
            long n = data.startTime / 1000;
            dateStart = Utility.ConvertStringToDateTime(n + "", "");
            dateEnd = Utility.ConvertStringToDateTime(data.endTime / 1000 + "", "");
            // Takes characters 0–9 of the converted start as the date and characters 11–15 of each
            // value as the time, so the returned strings must be at least 16 characters long or
            // Substring throws.
            year = dateStart.Substring(0, 10);
            this.dateStart = dateStart.Substring(11,5);
            this.dateEnd = dateEnd.Substring(11, 5);

            //异步加载封面图片
            loadImageWorker = new BackgroundWorker();
            // Both handlers are attached before RunWorkerAsync so the completion cannot be missed.
            loadImageWorker.DoWork += new DoWorkEventHandler(loadImageWorker_DoWork);
            loadImageWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(loadImageWorker_RunWorkerCompleted);
            loadImageWorker.RunWorkerAsync(data.imageUrl);

            // 老师头像图片
            tea_Header.SizeMode = PictureBoxSizeMode.StretchImage;
            // Setting ImageLocation lets the PictureBox load the avatar itself; ErrorImage from
            // the designer covers a failed load.
            tea_Header.ImageLocation = data.teacherAvatar;

            lessonTitle = data.lessonName;
        }
        /// <summary>
        /// Runs on a worker thread and touches no controls; it only fills e.Result for the
        /// completion handler.
        /// </summary>
        private void loadImageWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            string url = e.Argument as string;
            // A null stream leaves e.Result null, so the completion handler clears Image and the
            // designer background picture stays visible.
            using (MemoryStream imageStream = Utility.DownLoadFileToMemoryStream(url, 3 * 100 * 1000))
            {
                if (imageStream == null)
                    return;
                try
                {
                    // The copy made from decoded does not depend on imageStream, which GDI+ would
                    // otherwise need kept open after the using block disposes it.
                    using (Bitmap decoded = new Bitmap(imageStream))
                    {
                        Bitmap imageObj = new Bitmap(decoded);
                        e.Result = imageObj;
                    }
                }
                catch
                {
                    // Any decode failure falls back to the placeholder picture resource.
                    Bitmap imageObj = YxFudao_PC.Properties.Resources.playback_img_picture;
                    e.Result = imageObj;
                }
            }
        }
        private void loadImageWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Runs back on the UI thread because the worker was started there; Invalidate then
            // reruns pic_simple_Paint so the overlay is drawn over the new image.
            pic_simple.Image = (Image)e.Result;
            pic_simple.Invalidate();
        }

        //窗体加载事件
        private void playItem_Load(object sender, EventArgs e)
        {
        }
        //窗体单击事件
        private void pic_simple_Click(object sender, EventArgs e)
        {
            if(sender == null)
            {
                return;
            }   
            // The time is stamped at click so listeners get the moment playback was asked for, not
            // when the card was built.
            playStartTime = DateTime.Now; 
            OnClickEvent(this.playInfo, playStartTime);
        }
        //回放条目 绘制
        private void playItem_Paint(object sender, PaintEventArgs e)
        {
        }

        private string year;
        private string dateStart;
        private string dateEnd;
        private string lessonTitle;
        private void pic_simple_Paint(object sender, PaintEventArgs e)
        {
            //回放图标
            Image icon = YxFudao_PC.Properties.Resources.playback_icon_video;
            // Width and height are halved with integer division before the float cast; for the
            // 290x207 box the icon is centred around (145, 103) and moved 2 pixels down.
            float px = pic_simple.Width / 2 - icon.Width / 2;
            float py = pic_simple.Height / 2 - icon.Height / 2 + 2;
            e.Graphics.DrawImage(icon, (float)px, (float)py);

            float changeDate1 = 6.0f;
            float dateBarHeight = 30.0f;

            float dateByteHeight = 23.0f;

            //打印底部区域
            PointF schedulePoint = new PointF(0, pic_simple.Height - (dateBarHeight));
            // The bar covers the last 30 pixels of the box, rows 177 to 207 at the designer size.
            RectangleF rec = new RectangleF(schedulePoint.X, schedulePoint.Y, pic_simple.Width, pic_simple.Height - schedulePoint.Y);
            // Alpha 61 of 255 gives a light black tint so the cover stays visible behind the
            // title.
            Color fillColor = System.Drawing.Color.FromArgb(61, 0, 0, 0);
            System.Drawing.Brush fillBru = new SolidBrush(fillColor);
            e.Graphics.FillRectangle(fillBru, rec);


            //打印：课程标题
            Color scheduleColor = System.Drawing.Color.FromArgb(255, 255, 255);
            System.Drawing.Brush textBrush = new SolidBrush(scheduleColor);
            Font scheduleFont = new Font("Microsoft Sans Serif", 12, FontStyle.Regular, GraphicsUnit.Pixel);
            // The title starts 6 pixels from the left and 23 pixels above the bottom, inside the
            // 30-pixel bar.
            PointF scheduleFrontPoint = new PointF(changeDate1, pic_simple.Height - dateByteHeight);
            e.Graphics.DrawString(lessonTitle, scheduleFont, textBrush, scheduleFrontPoint);
        }
    }
}
