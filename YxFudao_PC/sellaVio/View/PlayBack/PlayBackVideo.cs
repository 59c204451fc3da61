/*
 * Shows one recorded lesson from a list of sessions and lets the user switch between them. The
 * constructor builds one button per session in flowCourse, each carrying its list index in Tag. It
 * also highlights the starting session, points the embedded WebBrowser at its url and fills in the
 * time labels. A click on another button reloads the comments, scores, stars, time labels and
 * highlight from the same videoTemp list. The two comment panels draw their text in their Paint
 * handlers. The back label posts how long the control was open, shows the previous form again and
 * disposes this control.
 */
using sellaVio.Class.Statics;
using sellaVio.Class.TeacherFlat;
using sellaVio.Properties;
using sellaVio.View.FlatRoom.TeacherFlat;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace sellaVio.View.PlayBack
{
    public partial class PlayBackVideo : UserControl
    {
        //评价
        Image g_bmpgoodgray = sellaVio.Properties.Resources.playback_icon_star_gray;
        /// <summary>
        /// Star images: every star is first set to the gray image, then the first N are switched to
        /// yellow for a score of N.
        /// </summary>
        Image g_bmpgoodYellow = sellaVio.Properties.Resources.playback_icon_star_yellow;

        string teacherName;
        int teaScore;
        string teaJudgement;
        int stuScore;
        string stuJudgement;
        string date = "";
        string time = "";
        /// <summary>
        /// Length of the selected session in whole seconds, split below into minutes and seconds
        /// for the courseTime label.
        /// </summary>
        int vidioTime;
        int timeSecond;
        int timeMinute;
        System.Drawing.Font TextFont = new Font("PingFangSC-Regular", 12, FontStyle.Regular, GraphicsUnit.Pixel);
        Brush brushJudegement = new SolidBrush(Color.FromArgb(51, 51, 51));
        Brush brushDefault = new SolidBrush(Color.FromArgb(177, 177, 177));
        /// <summary>
        /// Characters per drawn comment line; paintJudegment draws at most three such lines.
        /// </summary>
        private readonly int oneLineWordNum = 32;
        PlayBackFrm befoForm;
        /// <summary>
        /// Holds the button most recently created or clicked; sessionButtonSave instead always
        /// holds the highlighted button.
        /// </summary>
        CCWin.SkinControl.SkinButton sessionButton;
        CCWin.SkinControl.SkinButton sessionButtonSave;
        string teaJudgementDefault = "老师还没有评价过哦...";
        string stuJudgementDefault = "学生还没有评价过哦...";
        /// <summary>
        /// Session list shared by the constructor, buttonClick and modifyCourseTime; each button's
        /// Tag is an index into it.
        /// </summary>
        List<PlayBackResultData> videoTemp;
        StuLearnInfo learnInfo = new StuLearnInfo();
        /// <summary>
        /// Moment playback began, used by comeBack_Click to compute the duration it reports.
        /// </summary>
        public DateTime startPlayTime;
        /// <summary>
        /// videoData must be non-empty and index must be a valid position in it. The teacher name
        /// always comes from element 0. InitializeComponent has to run before setIEcomp because
        /// setIEcomp reads webBrowser.Version.
        /// </summary>
        public PlayBackVideo(PlayBackFrm beforeForm, List<PlayBackResultData> videoData, int index, DateTime playStartTime)
        {
            InitializeComponent();
            startPlayTime = playStartTime;
            setIEcomp();
            videoTemp = videoData;
            teacherName = videoData[0].TeacherShowName;
            string time1;
            string time2;
            int i;
            string url;

            // startTime and endTime are in milliseconds and are divided by 1000 before conversion.
            // The returned string is cut so its first 10 characters become the date and the 5
            // characters from position 11 become the clock time.
            time1 = Utility.ConvertStringToDateTime((videoData[index].startTime / 1000).ToString(), "");
            time2 = Utility.ConvertStringToDateTime((videoData[index].endTime / 1000).ToString(), "");
            this.date = time1.Substring(0, 10);
            this.time = time1.Substring(11, 5) + "～" + time2.Substring(11, 5);
            // Each end is truncated to whole seconds before subtracting, e.g. a difference of 3630
            // s gives timeMinute 60 and timeSecond 30.
            vidioTime = Convert.ToInt32((videoData[index].endTime / 1000) - (videoData[index].startTime / 1000));
            timeSecond = vidioTime % 60;
            timeMinute = vidioTime / 60;
            stuJudgement = videoData[index].studentJudgementComment;
            teaJudgement = videoData[index].teacherJudgementComment;
            this.befoForm = beforeForm;
                
            teaScore = videoData[index].teacherJudgementScore;
            stuScore = videoData[index].studentJudgementScore;
            // Buttons get Tag i and the caption "回放" followed by i+1, so the first session is
            // labelled 1 while its Tag is 0.
            for (i = 0; i < videoData.Count; i++)
            {
                //添加按键
                sessionButton = new CCWin.SkinControl.SkinButton();
                this.sessionButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
                this.sessionButton.BackColor = System.Drawing.Color.White;
                this.sessionButton.BaseColor = System.Drawing.Color.White;
                this.sessionButton.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(217)))), ((int)(((byte)(217)))));
                this.sessionButton.ControlState = CCWin.SkinClass.ControlState.Normal;
                this.sessionButton.DownBack = null;
                this.sessionButton.DownBaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(174)))), ((int)(((byte)(248)))));
                this.sessionButton.FadeGlow = false;
                this.sessionButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
                this.sessionButton.GlowColor = System.Drawing.Color.Transparent;
                this.sessionButton.InnerBorderColor = System.Drawing.Color.Transparent;
                this.sessionButton.IsDrawGlass = false;
                this.sessionButton.Location = new System.Drawing.Point(222, 239);
                this.sessionButton.Margin = new System.Windows.Forms.Padding(4, 2, 3, 3);
                this.sessionButton.MouseBack = null;
                this.sessionButton.MouseBaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(249)))), ((int)(((byte)(254)))));
                this.sessionButton.NormlBack = null;
                this.sessionButton.RoundStyle = CCWin.SkinClass.RoundStyle.All;
                this.sessionButton.Size = new System.Drawing.Size(80, 32);
                this.sessionButton.TabIndex = 6;
                this.sessionButton.Radius = 30;
                this.sessionButton.Tag = i;
                this.sessionButton.Text = "回放" + (i + 1).ToString();
                this.sessionButton.UseVisualStyleBackColor = false;
                this.sessionButton.Click += new System.EventHandler(this.buttonClick);
                this.flowCourse.Controls.Add(this.sessionButton);

                // Only the starting session is highlighted and loaded here; modifyCourseTime
                // recomputes the date and time and writes them to the labels, because the fields
                // set above are not shown.
                if (i == index)
                {
                    sessionButtonSave = sessionButton;
                    sessionButtonSave.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(174)))), ((int)(((byte)(248)))));
                    sessionButtonSave.BorderColor =System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(174)))), ((int)(((byte)(248)))));
                    sessionButtonSave.MouseBaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(174)))), ((int)(((byte)(248)))));
                    sessionButtonSave.BorderColor = System.Drawing.Color.White;
                    this.sessionButtonSave.ForeColor = System.Drawing.Color.White;


                    url = videoTemp[index].url;
                    webBrowser.Navigate(url);
                    modifyCourseTime(sessionButtonSave);

                }
            }

        }
        /// <summary>
        /// Everything shown for a session is looked up through the clicked button's Tag. The
        /// statistics event is recorded before the try, and any exception inside the try is
        /// swallowed, so a failed switch can leave the view partly updated.
        /// </summary>
        private void buttonClick(object sender, EventArgs e)
        {
            if (sender == null)
            {
                return;
            }

            StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Event, StaticsEvent.kf_sphf_Bryhf.ToString(), false);
            try
            {
                string url;
                sessionButton = sender as CCWin.SkinControl.SkinButton;
                url = videoTemp[(int)sessionButton.Tag].url;
                stuJudgement = videoTemp[(int)sessionButton.Tag].studentJudgementComment;
                teaJudgement = videoTemp[(int)sessionButton.Tag].teacherJudgementComment;
                teaScore = videoTemp[(int)sessionButton.Tag].teacherJudgementScore;
                stuScore = videoTemp[(int)sessionButton.Tag].studentJudgementScore;
                // Must run before the two score painters, because they only turn stars yellow and
                // never back to gray.
                resetScorePaint();
                webBrowser.Navigate(url);
                modifyButtonColor(sessionButton);
                modifyCourseTime(sessionButton);
                // Invalidating the panels makes their Paint handlers redraw with the newly loaded
                // comments.
                panelStu.Invalidate();
                panelTea.Invalidate();
                teaScorePaint(teaScore);
                stuScorePaint(stuScore);
                Console.WriteLine("您点下的按键是第{0}个", sessionButton.Tag);
            }
            catch
            {

            }
        }
        /// <summary>
        /// 改变课程时间
        /// </summary>
        /// <param name="buttonNow"></param>
        private void modifyCourseTime(CCWin.SkinControl.SkinButton buttonNow)
        {
            string time1;
            string time2;
            time1 = Utility.ConvertStringToDateTime((videoTemp[(int)buttonNow.Tag].startTime / 1000).ToString(),"");
            time2 = Utility.ConvertStringToDateTime((videoTemp[(int)buttonNow.Tag].endTime / 1000).ToString(),"");
            this.date = time1.Substring(0, 10);
            this.time = time1.Substring(11, 5) + "～" + time2.Substring(11, 5);
            courseStartTime.Text = this.date + " " + this.time;
            vidioTime = Convert.ToInt32((videoTemp[(int)buttonNow.Tag].endTime / 1000) - (videoTemp[(int)buttonNow.Tag].startTime / 1000));
            timeSecond = vidioTime % 60;
            timeMinute = vidioTime / 60;
            courseTime.Text = timeMinute + "分" + timeSecond + "秒";
        }
        /// <summary>
        /// 改变按键颜色
        /// </summary>
        /// <param name="buttonNow"></param>
        private void modifyButtonColor(CCWin.SkinControl.SkinButton buttonNow)
        {
            if (buttonNow.Tag != this.sessionButtonSave.Tag)
            {
                sessionButtonSave.BaseColor = System.Drawing.Color.White;
                sessionButtonSave.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(217)))), ((int)(((byte)(217)))));
                sessionButtonSave.MouseBaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(249)))), ((int)(((byte)(254)))));
                sessionButtonSave.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));

                buttonNow.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(174)))), ((int)(((byte)(248)))));
                buttonNow.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(174)))), ((int)(((byte)(248)))));
                buttonNow.BorderColor = System.Drawing.Color.White;
                buttonNow.MouseBaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(174)))), ((int)(((byte)(248)))));
                buttonNow.ForeColor = System.Drawing.Color.White;
                sessionButtonSave = buttonNow;
            }
        }

    /// <summary>
    /// Sets all ten stars, teacher and student, to gray.
    /// </summary>
    private void resetScorePaint()
        {
            this.teaGood1.Image = g_bmpgoodgray;
            this.teaGood2.Image = g_bmpgoodgray;
            this.teaGood3.Image = g_bmpgoodgray;
            this.teaGood4.Image = g_bmpgoodgray;
            this.teaGood5.Image = g_bmpgoodgray;

            this.stuGood1.Image = g_bmpgoodgray;
            this.stuGood2.Image = g_bmpgoodgray;
            this.stuGood3.Image = g_bmpgoodgray;
            this.stuGood4.Image = g_bmpgoodgray;
            this.stuGood5.Image = g_bmpgoodgray;
        }
        /// <summary>
        /// Lights the first score stars for scores 1 to 5; any other value, including 0, leaves the
        /// stars as they are, which is why callers reset them first.
        /// </summary>
        private void teaScorePaint(int score)
        {
            if (score == 1)
            {
                this.teaGood1.Image = g_bmpgoodYellow;
            }
            else if (score == 2)
            {
                this.teaGood1.Image = g_bmpgoodYellow;
                this.teaGood2.Image = g_bmpgoodYellow;
            }
            else if (score == 3)
            {
                this.teaGood1.Image = g_bmpgoodYellow;
                this.teaGood2.Image = g_bmpgoodYellow;
                this.teaGood3.Image = g_bmpgoodYellow;
            }
            else if (score == 4)
            {
                this.teaGood1.Image = g_bmpgoodYellow;
                this.teaGood2.Image = g_bmpgoodYellow;
                this.teaGood3.Image = g_bmpgoodYellow;
                this.teaGood4.Image = g_bmpgoodYellow;
            }
            else if (score == 5)
            {
                this.teaGood1.Image = g_bmpgoodYellow;
                this.teaGood2.Image = g_bmpgoodYellow;
                this.teaGood3.Image = g_bmpgoodYellow;
                this.teaGood4.Image = g_bmpgoodYellow;
                this.teaGood5.Image = g_bmpgoodYellow;
            }
        }
        /// <summary>
        /// Student counterpart of teaScorePaint with the same 1 to 5 rule.
        /// </summary>
        private void stuScorePaint(int score)
        {
            if (score == 1)
            {
                this.stuGood1.Image = g_bmpgoodYellow;
            }
            else if (score == 2)
            {
                this.stuGood1.Image = g_bmpgoodYellow;
                this.stuGood2.Image = g_bmpgoodYellow;
            }
            else if (score == 3)
            {
                this.stuGood1.Image = g_bmpgoodYellow;
                this.stuGood2.Image = g_bmpgoodYellow;
                this.stuGood3.Image = g_bmpgoodYellow;
            }
            else if (score == 4)
            {
                this.stuGood1.Image = g_bmpgoodYellow;
                this.stuGood2.Image = g_bmpgoodYellow;
                this.stuGood3.Image = g_bmpgoodYellow;
                this.stuGood4.Image = g_bmpgoodYellow;
            }
            else if (score == 5)
            {
                this.stuGood1.Image = g_bmpgoodYellow;
                this.stuGood2.Image = g_bmpgoodYellow;
                this.stuGood3.Image = g_bmpgoodYellow;
                this.stuGood4.Image = g_bmpgoodYellow;
                this.stuGood5.Image = g_bmpgoodYellow;
            }
        }
        /// <summary>
        /// Computes the milliseconds elapsed since startPlayTime and posts them as a learning
        /// record of type 5. It then shows and raises the previous form and disposes this control.
        /// </summary>
        private void comeBack_Click(object sender, EventArgs e)
        {
            if (sender == null)
            {
                return;
            }

            long totaltime = TimeHelper.GetTwoTimeDiffMS(startPlayTime, DateTime.Now);

            learnInfo.type = 5;
            learnInfo.duration = totaltime;
            FudaoBeApi.PostStuLearningInfo(learnInfo);

            this.befoForm.Show();
            befoForm.BringToFront();
            this.Dispose();
        }
        /// <summary>
        /// Outside Windows NT the method returns at once. Otherwise it writes a DWORD named after
        /// this process's exe under the current user's FEATURE_BROWSER_EMULATION key, choosing the
        /// value from the WebBrowser's major version.
        /// </summary>
        public  void setIEcomp()
        {
            // Mono's WebBrowser is not Internet Explorer: there is no IE version to check and no IE emulation key.
            if (Environment.OSVersion.Platform != PlatformID.Win32NT) return;
            // 获取程序名称
            string appName = System.Diagnostics.Process.GetCurrentProcess().ProcessName + ".exe";
            // 获取写注册表写入点的对象
            Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(@"Software\Microsoft\Internet Explorer\Main\FeatureControl\FEATURE_BROWSER_EMULATION",Microsoft.Win32.RegistryKeyPermissionCheck.ReadWriteSubTree);
            // These constants are only the values written to the registry; no other code uses
            // them.
            Int32 MSIE_Color = 9999, MSIE_9 = 8888, MSIE_10 = 10000;
            Version version = this.webBrowser.Version;
            int value = MSIE_9;

            try
            {
                string[] tmpStrs = version.ToString().Split(new char[] { '.' });
                int major = 0;
                // If parsing fails, major stays 0, which both shows the low-version prompt and
                // selects MSIE_9 below.
                Int32.TryParse(tmpStrs[0], out major);

                // Below 9 the user gets an alert and the download page is opened, but the registry
                // value is still written afterwards.
                if (major < 9)
                {
                    //进行IE9更新提示
                    Global.ShowAlertForm(this, AlertType.Yes, "温馨提示", "您的IE版本太低，请先下载IE9版本以上的IE浏览器", "", "");
                    System.Diagnostics.Process.Start("IExplore.exe", "https://www.microsoft.com/zh-cn/download/internet-explorer.aspx");

                }

                //IE7/8/9/10/11对应的版本值
                if (major == 0)
                {
                    value = MSIE_9;
                }
                else if (major == 9)
                {
                    value = MSIE_10;    //IE9既支持标准，也支持HTML5
                }
                else
                {
                    value = MSIE_10;
                }
            }
            catch
            {
                // Reached only if the version split or parse throws.
                value = MSIE_Color;
            }
            // CreateSubKey creates the key when it does not exist yet.
            if (key != null)
            {
                try
                {
                    // 设置32位的DWORD值
                    key.SetValue(appName, value, Microsoft.Win32.RegistryValueKind.DWord);
                    key.Close();
                }
                catch (Exception)
                {
                }
            }
        }
        /// <summary>
        /// 进行显示动态显示教师姓名
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PlayBackVideo_Load(object sender, EventArgs e)
        {
            this.webBrowser.ScriptErrorsSuppressed = true;
            int blank = 50;
            Point point;
            int num;
            int width;
            Point test1 = teaName.Location;
            point = new Point(test1.X, teaName.Location.Y);
            num = teaName.Text.Count();
            width = teaName.Width / num;
            teaName.Text = teacherName;
            teaName.Location = new Point(point.X - ((teacherName.Count() - num) * width), point.Y);
            label18.Location = new Point(teaName.Location.X - blank, teaName.Location.Y);
            // The constructor never paints stars, so the initial scores are drawn here once the
            // controls are loaded.
            teaScorePaint(teaScore);
            stuScorePaint(stuScore);
            
            
        }

        private void PlayBackVideo_Paint(object sender, PaintEventArgs e)
        {
        }

        /// <summary>
        /// Draws text in rows of oneLineWordNum characters from the top-left of the panel. Each row
        /// is moved down by the measured text height plus 2 px. Text of 96 or more characters is
        /// cut to 95 and given "...", making 98 characters, and the third row is widened by 2 so
        /// the dots fit. Trace for 98 characters: 98/32 gives 3 rows; the remainder does not add a
        /// row because the row count is already 3; rows draw 0–31, 32–63 and 64–97, the last being
        /// 34 characters. For 40 characters: 1 full row plus a remainder of 8 gives 2 rows, drawing
        /// 32 and then 8 characters. Empty text draws nothing.
        /// </summary>
        private void paintJudegment(string text,Graphics g,Brush brush)
        {
            string test = text;
            string text1 = test; //全部的文字
            SizeF textSize = g.MeasureString(test, TextFont);
            //第一行的起始点
            Point startPointOne = new Point(2, 0);
            // 文字的行数
            int rowNum = 0;
            // 最后一行的文字数
            int rowNumSecond = 0;
            int j = 0;
            var extraDis = 2;
            int isExtra = 0;
            if (test.Length >= 3 * oneLineWordNum)
            {
                test = test.Substring(0, 3 * oneLineWordNum - 1) + "...";
                isExtra = 1;
            }
            int num = test.Length;
            rowNum = test.Length / oneLineWordNum;
            rowNumSecond = test.Length % oneLineWordNum;
            if (rowNumSecond != 0 && rowNum != 3)//  不等于0表示行数要加1才是总行数
            {
                rowNum += 1;
            }
            int canDraw = oneLineWordNum;
            for (int i = 0; i < rowNum; i++)
            {
                if (num < canDraw)
                {
                    canDraw = num;
                }
                if (i == 2 && isExtra == 1)
                {
                    canDraw = canDraw + 2;
                }
                text1 = test.Substring(j, canDraw);
                g.DrawString(text1, TextFont, brush, startPointOne);
                startPointOne.Y = startPointOne.Y + Convert.ToInt32(textSize.Height + extraDis);
                j = j + canDraw;
                num = test.Length - (i + 1) * (canDraw);
            }
        }
        private void panelTea_Paint(object sender, PaintEventArgs e)
        {
            Brush teaBursh = brushJudegement;
            Graphics g = e.Graphics;
            // An empty comment is replaced with the default prompt, drawn with the lighter gray
            // brush.
            if (teaJudgement == "")
            {
                teaJudgement = teaJudgementDefault;
                teaBursh = brushDefault;
            }
            paintJudegment(teaJudgement, g, teaBursh);
        }

        private void panelStu_Paint(object sender, PaintEventArgs e)
        {
            Brush stuBrush = brushJudegement;
            Graphics g = e.Graphics;
            // Same empty-comment handling as panelTea_Paint, with the student default text.
            if (stuJudgement == "")
            {
                stuJudgement = stuJudgementDefault;
                stuBrush = brushDefault;
            }
            paintJudegment(stuJudgement,g,stuBrush);
        }
    }
}
