/*
 * Collects a classroom problem report: the user toggles up to two of seven question buttons, may
 * type a description of at most 100 characters, and may attach one JPG or PNG of at most 1 MB.
 * Submitting hands the description text to a BackgroundWorker. The worker uploads the image (if
 * any), maps the selected button texts to integer question codes, and posts the feedback. The
 * completion handler closes the form on success or shows a failure toast. Toasts can come from
 * either thread, because showToast marshals itself onto the UI thread.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using FenvaTix;
using YxFudao_PC.UtilityHelper;
using System.Drawing;
using YxFudao_PC.Properties;
using YxFudao_PC.View;
using FenvaTix.Core;
using System.Timers;
using YxFudao_PC.SynerelApi;
using FenvaTix.Core.CoreApi;

using TalveLix.Log;
using TalveLix;
using CCWin;
using System.ComponentModel;
using Newtonsoft.Json;


namespace YxFudao_PC.View.ClassRoom_new
{
    public partial class FrmClassFeedback : CCSkinMain 
    {
        /// <summary>
        /// Selected-state palette applied by setBtnStatus; colorChange overwrites these three for
        /// non-teacher users before any button can be selected.
        /// </summary>
        private Color selectedBackColor = Color.FromArgb(240, 249, 254);
        private Color selectedForeColor = Color.FromArgb(29, 174, 248);
        private Color selectedBorderColor = Color.FromArgb(240, 249, 254);

        /// <summary>
        /// Unselected palette; it matches the designer's initial button colors, so deselecting
        /// restores the original look.
        /// </summary>
        private Color normalBackColor = Color.FromArgb(255, 255, 255);
        private Color normalForeColor = Color.FromArgb(153, 153, 153);
        private Color normalBorderColor = Color.FromArgb(230, 230, 230);

        /// <summary>
        /// Stays true until the first mouse-down clears the placeholder text the designer put into
        /// the description box.
        /// </summary>
        private bool textBoxFirstFlag = true;

        private List<CCWin.SkinControl.SkinButton> questionBtns = new List<CCWin.SkinControl.SkinButton>();
        /// <summary>
        /// Texts of the currently selected buttons in click order; curSelectedBtnNums is kept equal
        /// to its Count and caps selection at two.
        /// </summary>
        private List<string> selectedQuestionDescription = new List<string>();

        /// <summary>
        /// Path of the chosen screenshot, empty when none; the worker uploads only when this is
        /// non-empty.
        /// </summary>
        private string uploadShotsLocalPath = string.Empty;
        /// <summary>
        /// Filled by uploadImageToCloude; when non-empty it is sent as the only screenshot.
        /// </summary>
        private string uploadShotsUrl = string.Empty;
        
        private int curSelectedBtnNums = 0;

        //问题点描述与对应数值映射
        private Hashtable questionNameValueTable = new Hashtable();

        /// <summary>
        /// The order matters: controls must exist before colorChange touches them, and the Tags
        /// must be set to false before any click. The designer's Tag of "" would make
        /// Convert.ToBoolean throw. The designer declares uploadWorker but never creates it, so it
        /// is built here.
        /// </summary>
        public FrmClassFeedback()
        {
            InitializeComponent();

            colorChange();
            initQuestionBtns();

            initQuestionImgPanel();

            uploadWorker = new BackgroundWorker();
            uploadWorker.DoWork += new DoWorkEventHandler(uploadWorker_DoWork);
            uploadWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(uploadWorker_RunWorkerCompleted);
        }

        /// <summary>
        /// Toggles a button using its bool Tag. Example: with two selected, clicking a third only
        /// shows a toast; clicking a selected one clears it and drops the count to 1.
        /// </summary>
        private void btn_question_Clcik(object sender, EventArgs e)
        {
            if (sender == null)
                return;

            CCWin.SkinControl.SkinButton curQuestionBtn = sender as CCWin.SkinControl.SkinButton;
            if (!Convert.ToBoolean(curQuestionBtn.Tag))
            {
                if (curSelectedBtnNums >= 2)
                    showToast("最多只能选两个噢");
                else
                {
                    curQuestionBtn.Tag = true;
                    setBtnStatus(curQuestionBtn, true);
                    selectedQuestionDescription.Add(curQuestionBtn.Text);
                    curSelectedBtnNums++;
                }
            }
            else
            {
                if (Convert.ToBoolean(curQuestionBtn.Tag))
                {
                    curQuestionBtn.Tag = false;
                    setBtnStatus(curQuestionBtn, false);
                    selectedQuestionDescription.Remove(curQuestionBtn.Text);
                    curSelectedBtnNums--;
                }
            }
        }

        /// <summary>
        /// Requires at least one selected question. The busy check keeps a second click from
        /// starting the worker again, which RunWorkerAsync would reject. The text is read here and
        /// passed as the argument so DoWork does not read the control from its thread.
        /// </summary>
        private void btn_submit_Click(object sender, EventArgs e)
        {
            if (selectedQuestionDescription.Count <= 0)
            {
                showToast("请选择你遇到的问题点");
                return;
            }
            if(uploadWorker.IsBusy)
            {
                showToast("正在上传，请稍候");
                return;
            }
            uploadWorker.RunWorkerAsync(textBox_description.Text);
        }

        /// <summary>
        /// 上传图片事件
        /// </summary>
        private void panel_uploadLocalImage_Click(object sender, EventArgs e)
        {
            // Both panels share this handler. panel_replace is docked to fill the upload panel, so
            // once it is visible it takes the clicks and acts as "remove image". The sender's Name
            // tells the two apart.
            System.Windows.Forms.Panel uploadPanel = sender as System.Windows.Forms.Panel;
            if (uploadPanel.Name == panel_uploadLocalImage.Name)
            {
                // The result is assigned before the check, so a cancelled or oversized pick also
                // clears the stored path.
                uploadShotsLocalPath = getUploadImageLocalPath();
                if (!string.IsNullOrEmpty(uploadShotsLocalPath))
                {
                    panel_uploadLocalImage.BackgroundImageLayout = ImageLayout.Stretch;
                    panel_uploadLocalImage.BackgroundImage = FileHelper.GetImageFromLocalFile(uploadShotsLocalPath);

                    panel_replace.Visible = true;
                    panel_uploadLocalImage.Tag = true;
                }
            }
            else
            {
                panel_uploadLocalImage.BackgroundImageLayout = ImageLayout.Center;
                panel_uploadLocalImage.BackgroundImage = Resources.icon_shangchuan;

                panel_uploadLocalImage.Tag = false;

                uploadShotsLocalPath = string.Empty;
                panel_replace.Visible = false;
            }
        }

        /// <summary>
        /// 动态改变字数统计
        /// </summary>
        private void textBox_description_TextChanged(object sender, EventArgs e)
        {
            // Example: pasting text that brings the length to 120 cuts it to its first 100
            // characters. Setting Text re-enters this handler, which sets the label grey. Control
            // then returns to the outer call, which sets the label red and moves the caret to the
            // end.
            lbl_descriptionNums.Text = string.Format("{0}/100", textBox_description.TextLength);
            if (textBox_description.TextLength > 100)
            {
                string curText = textBox_description.Text.Substring(0, 100);
                textBox_description.Text = curText;
                lbl_descriptionNums.Text = "100/100";
                textBox_description.SelectionStart = textBox_description.TextLength;
                lbl_descriptionNums.ForeColor = Color.FromArgb(255, 0, 0);
            }
            else
            {
                lbl_descriptionNums.ForeColor = Color.FromArgb(170, 170, 170);
            }
        }

        /// <summary>
        /// 清空提示文字
        /// </summary>
        private void textBox_description_MouseDown(object sender, MouseEventArgs e)
        {
            // Only the first click clears the box; later clicks keep the user's text but still
            // switch to the dark input color.
            if (textBoxFirstFlag)
            {
                textBox_description.Text = "";
                textBoxFirstFlag = false;
            }
            textBox_description.ForeColor = Color.FromArgb(51, 51, 51);
        }

        private void panel_topBar_MouseDown(object sender, MouseEventArgs e)
        {
            // Sends the standard Win32 system-command move request as though the caption were
            // grabbed, so a left drag on the custom top bar moves the form.
            if (e.Button == MouseButtons.Left && e.Clicks == 1)
            {
                Win32.ReleaseCapture();
                Win32.SendMessage(Handle, 0x0112, 0xF010 + 0x0002, 0);
            }
        }

        /// <summary>
        /// 描述框的灰色边线
        /// </summary>
        private void panel_descriptionTextInput_Paint(object sender, PaintEventArgs e)
        {
            System.Windows.Forms.Panel uploadPanel = sender as System.Windows.Forms.Panel;
            ControlPaint.DrawBorder(e.Graphics, uploadPanel.ClientRectangle,
                         Color.FromArgb(230, 230, 230), ButtonBorderStyle.Solid);
        }


        private void FrmClassFeedback_Activated(object sender, EventArgs e)
        {
            lbl_title.Focus();
        }

        private void btn_close_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// The loop maps the description of each FeedBackQuestion value 1 through 7 to that
        /// integer. parseBtns looks up button Text in this table, so a button is only reported when
        /// its Text equals one of those descriptions. Hashtable.Add throws if two descriptions are
        /// equal.
        /// </summary>
        private void initQuestionBtns()
        {
            btn_classOffline.Tag = false;
            btn_hearNoSound.Tag = false;
            btn_coursewareInvisible.Tag = false;
            btn_coursewareLoadFail.Tag = false;
            btn_imReceiveMessageFail.Tag = false;
            btn_writingTracesInvisible.Tag = false;
            btn_otherQuestion.Tag = false;

            questionBtns.Add(btn_classOffline);
            questionBtns.Add(btn_hearNoSound);
            questionBtns.Add(btn_coursewareInvisible);
            questionBtns.Add(btn_coursewareLoadFail);
            questionBtns.Add(btn_imReceiveMessageFail);
            questionBtns.Add(btn_writingTracesInvisible);
            questionBtns.Add(btn_otherQuestion);

            //添加枚举-value映射
            for (int i = 1; i < 8; i++)
            {
                questionNameValueTable.Add(EnumHelper.GetDescription((FeedBackQuestion)i, true), i);
            }
        }
        // 初始化上传图片panel以及替换按钮
        private void initQuestionImgPanel()
        {
            panel_replace.Visible = false;
            panel_uploadLocalImage.Tag = false;
        }
        // 设置按钮样式
        private void setBtnStatus(CCWin.SkinControl.SkinButton btn, bool isSelectedStatus)
        {
            if (btn == null)
                return;
            if (isSelectedStatus)
            {
                btn.BaseColor = this.selectedBackColor;
                btn.BorderColor = this.selectedBorderColor;
                btn.ForeColor = this.selectedForeColor;
            }
            else
            {
                btn.BaseColor = this.normalBackColor;
                btn.BorderColor =this.normalBorderColor;
                btn.ForeColor = this.normalForeColor;
            }
        }
        // 解析问题点对应数字
        private List<int> parseBtns()
        {
            List<int> results = new List<int>();
            foreach (string description in selectedQuestionDescription)
            {
                if (questionNameValueTable.Contains(description))
                {
                    results.Add((int)questionNameValueTable[description]);
                }
            }
            return results;
        }
        // 获取本地图片地址
        private string getUploadImageLocalPath()
        {
            string localPath = string.Empty;
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Filter = "JPG|*.jpg|PNG|*.png";
            openFileDialog.Multiselect = false;

            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                FileInfo fileInfo = new FileInfo(openFileDialog.FileName);
                // 1024 * 1024 = 1048576 bytes; a file of exactly that size is accepted. Anything
                // larger shows a toast and returns an empty path.
                if (fileInfo.Length > 1024 * 1024)
                {
                    showToast("上传图片大小不超过1.0M");
                    return string.Empty;
                }
                localPath = Path.GetFullPath(openFileDialog.FileName);
            }
            return localPath;
        }

        /// <summary>
        /// 本地图片上传到云平台，上传失败可重试2次
        /// </summary>
        /// <param name="lcoalFilePath">上传本地图片路径</param>
        /// <returns>是否上传成功</returns>
        private bool uploadImageToCloude(string lcoalFilePath, ref string resUrl)
        {
            resUrl = string.Empty;
            string info = string.Empty;
            bool flag = false;
            for (int i = 0; i < 3 && flag == false; i++)
            {
                flag = KsManagerBll.UploadImageAndGetUrl(lcoalFilePath, ref resUrl, ref info);
            }
            return flag;
        }

        private void showToast(string tip)
        {
            // Invoke is synchronous, so a worker thread calling this waits until the toast is
            // shown on the UI thread.
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(delegate () { showToast(tip); }));
            }
            else
            {
                string text = string.Format(tip);
                Graphics g = this.CreateGraphics();
                var font = new System.Drawing.Font("Microsoft YaHei UI", 18f, FontStyle.Regular, GraphicsUnit.Pixel);
                // The measured size of the text at 18px is passed so the toast can be sized to fit
                // the message.
                SizeF fsize = g.MeasureString(text, font);
                ToastShowControl.ShowToast(ToastType.None, text, fsize, System.Drawing.Color.FromArgb(100, 0, 0, 0), System.Drawing.Color.Black, this, ShowLocation.CenterParent, 1);
            }
        }
        /// <summary>
        /// Runs on the worker thread. Every early return leaves e.Result null, so the completion
        /// handler also shows its generic failure toast after the specific one shown here.
        /// </summary>
        private void uploadWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            //如果选择了图片，则一定会上传到云平台
            if (!string.IsNullOrEmpty(uploadShotsLocalPath))
            {
                //上传图片
                bool isUploadSucc = uploadImageToCloude(uploadShotsLocalPath, ref uploadShotsUrl);
                if (!isUploadSucc)
                {
                    showToast("问题截图上传失败，请稍后重试");
                    return;
                }
            }

            FenvaTix.Core.CoreApi.Feedback feedback = new FenvaTix.Core.CoreApi.Feedback();
            // The session id from Global must parse as an int because it is written directly into
            // the feedback's sessionID field.
            if (!int.TryParse(Global.g_sessionId, out feedback.sessionID))
            {
                showToast("sessionID解析失败，请稍后重试");
                LogManager.WriteError(string.Format("【问题反馈】sessionID解析失败：{0}", Global.g_sessionId));
                return;
            }
            feedback.questions = parseBtns();
            // Removes the placeholder text, so a box the user never edited is sent as an empty
            // description.
            feedback.description = ((string)e.Argument).Replace("请输入问题的具体描述", "");
            if (!string.IsNullOrEmpty(uploadShotsUrl))
            {
                feedback.screenshots = new List<string>();
                feedback.screenshots.Add(uploadShotsUrl);

                LogManager.WriteInfo(string.Format("【问题反馈】反馈截图url：{0}", uploadShotsUrl));
            }

            FenvaTix.Core.CoreApi.HfsfdHttpResult synerelHttpResult = FenvaTix.Core.CoreApi.HfsfdRtcApi.PostFeedback(feedback);
            bool ret = synerelHttpResult.Success();
            if (!ret)
            {
                LogManager.WriteError(string.Format("【问题反馈】反馈接口上传数据失败：{0}", synerelHttpResult.msg));
            }
            // The post's success flag is the only value the completion handler treats as success.
            e.Result = ret;

            // Logged whether or not the post succeeded.
            LogManager.WriteInfo(string.Format("【问题反馈】反馈接口上传数据：sessionid:{0}, questions:{1}, description:{2}",
                feedback.sessionID, string.Join(",", feedback.questions), feedback.description));
        }
        private void uploadWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Runs on the UI thread, because the worker was created there in the constructor. The
            // type test guards against the null Result left by an early return.
            if (e.Error == null && e.Result is bool && (bool)e.Result)
            {
                showToast("提交成功，感谢您的反馈！");
                this.Close();
            }
            else
            {
                showToast("提交失败，请稍后重试");
            }
        }

        /// <summary>
        /// Only the selected colors and the accent colors of the top bar and the submit button
        /// change. Non-teacher users get an orange-red palette; teachers keep the designer's blue.
        /// </summary>
        private void colorChange()
        {
            #region 判断是否是教师主题,需要修改主题色
            if (Global.utype != UserType.teacher)
            {
                this.selectedBackColor = Color.FromArgb(255, 243, 240);
                this.selectedForeColor = Color.FromArgb(255, 77, 43);
                this.selectedBorderColor = Color.FromArgb(255, 243, 240);
                this.panel_topBar.BackColor = Color.FromArgb(255, 77, 43);
                this.btn_submit.BaseColor = Color.FromArgb(255, 77, 43);
                this.btn_submit.BorderColor = Color.FromArgb(255, 77, 43);
                this.btn_submit.InnerBorderColor = Color.FromArgb(255, 77, 43);
                this.btn_submit.MouseBaseColor = Color.FromArgb(244, 102, 75);
                this.btn_submit.DownBaseColor = Color.FromArgb(255, 77, 43);
            }
            #endregion
        }
    }
}
