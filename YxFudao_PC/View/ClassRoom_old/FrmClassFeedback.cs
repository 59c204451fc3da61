/*
 * Collects a classroom problem report: the user toggles up to two problem buttons, may type a
 * description of up to 100 characters, and may attach one jpg or png screenshot of at most 1 MB.
 * Submitting hands the description to a BackgroundWorker. On the worker thread it uploads the
 * screenshot (up to three tries), parses the session id, turns the selected button texts into
 * integer codes through a lookup table, and posts the feedback. The completion handler shows a
 * toast and closes the form only on success. The click handler, the worker and parseBtns share the
 * selection list, the counter and the screenshot path and URL fields.
 */
using CCWin.SkinControl;
using CCWin.SkinClass;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using YxFudao_PC.UtilityHelper;
using TalveLix.Log;
using System.Drawing;
using System;
using YxFudao_PC.SynerelApi;
using CCWin;
using System.IO;
using System.ComponentModel;
using YxFudao_PC.View.ClassRoom_new;

namespace YxFudao_PC.View.ClassRoom_old
{
    public partial class FrmClassFeedback : CCSkinMain
    {
        /// <summary>
        /// The selected-state colors are defaults for teachers; colorChange overwrites them for
        /// other user types, and setBtnStatus reads them on every click.
        /// </summary>
        private Color selectedBackColor = Color.FromArgb(240, 249, 254);//选中后按钮背景色
        private Color selectedForeColor = Color.FromArgb(29, 174, 248);//选中后按钮字体色
        private Color selectedBorderColor = Color.FromArgb(240, 249, 254);//选中后按钮边线

        private Color normalBackColor = Color.FromArgb(255, 255, 255);//普通状态下按钮背景色
        private Color normalForeColor = Color.FromArgb(153, 153, 153);//普通状态下按钮字体色
        private Color normalBorderColor = Color.FromArgb(230, 230, 230); //普通状态下按钮边线

        /// <summary>
        /// Stays true until the first mouse-down in the description box, which clears the
        /// placeholder text set in the designer.
        /// </summary>
        private bool textBoxFirstFlag = true;//判断双向提问框第一次被点击;

        private List<SkinButton> questionBtns = new List<SkinButton>();

        /// <summary>
        /// Holds the Text of each selected button. parseBtns can map an entry to a code only if
        /// that Text equals an enum description in questionNameValueTable.
        /// </summary>
        List<string> selectedQuestionDescription = new List<string>();

        private BackgroundWorker uploadWorker;

        private string uploadShotsLocalPath = string.Empty;
        private string uploadShotsUrl = string.Empty;

        /// <summary>
        /// Kept equal to selectedQuestionDescription.Count and used to cap the selection at two.
        /// </summary>
        private int curSelectedBtnNums = 0;

        /// <summary>
        /// Maps a FeedBackQuestion description string to its integer value, 1 through 7.
        /// </summary>
        Hashtable questionNameValueTable = new Hashtable();   

        public FrmClassFeedback()
        {
            InitializeComponent();

            // colorChange sets control colors, so it must run after InitializeComponent.
            // initQuestionBtns must run before any click because btn_question_Clcik casts Tag to
            // bool, and the designer leaves Tag as an empty string.
            colorChange();
            initQuestionBtns();
            initQuestionImgPanel();

            // DoWork runs on a pool thread, so the worker code reaches the UI only through
            // showToast, which marshals itself.
            uploadWorker = new BackgroundWorker();

            uploadWorker.DoWork += uploadWorker_DoWork;
            uploadWorker.RunWorkerCompleted += uploadWorker_RunWorkerCompleted;
        }

        private void btn_question_Clcik(object sender, EventArgs e)
        {
            if (sender == null) return;
            var btn = sender as SkinButton;
            //未选中->选中
            if (!(bool)btn.Tag)
            {
                // Example: with two buttons selected, clicking a third only shows the toast and
                // changes no state. Deselecting is always allowed.
                if (curSelectedBtnNums >= 2)
                {
                    showToast("最多只能选两个噢");
                }
                else
                {
                    btn.Tag = true;
                    setBtnStatus(btn, true);
                    selectedQuestionDescription.Add(btn.Text);
                    curSelectedBtnNums++;
                }
               
            }
            //选中->未选中
            else if((bool)btn.Tag)
            {
                btn.Tag = false;
                setBtnStatus(btn, false);
                // The button texts are distinct, so Remove drops exactly the entry that was added
                // for this button.
                selectedQuestionDescription.Remove(btn.Text);
                curSelectedBtnNums--;
            }
        }

        //提交按钮
        private void btn_submit_Click(object sender, EventArgs e)
        {
            // At least one problem must be chosen. The description and the screenshot are
            // optional.
            if (selectedQuestionDescription.Count <= 0)
            {
                showToast("请选择你遇到的问题点");
                return;
            }

            // RunWorkerAsync throws if the worker is still running, so a second click during an
            // upload is refused here.
            if(uploadWorker.IsBusy)
            {
                showToast("正在上传，请稍候");
                return;
            }
      
            // The text is read on the UI thread and passed as the argument, so DoWork never
            // touches the control.
            uploadWorker.RunWorkerAsync(textBox_description.Text);
        }

       /// <summary>
       /// 上传问题截图按钮
       /// </summary>
        private void panel_uploadLocalImage_Click(object sender, EventArgs e)
        {
            Panel curPanel = sender as Panel;

            // Both panels use this handler. panel_replace fills the upload panel and is visible
            // only after an image is chosen, so the name tells a pick (outer panel) from a removal
            // (overlay).
            if(curPanel.Name == "panel_uploadLocalImage")
            {
                uploadShotsLocalPath = getUploadImageLocalPath();
                
                // A cancelled dialog or an oversized file returns an empty path, and the panel
                // keeps its upload icon.
                if(!String.IsNullOrEmpty(uploadShotsLocalPath))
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
                panel_uploadLocalImage.BackgroundImage = Properties.Resources.icon_shangchuan;
                panel_uploadLocalImage.Tag = false;
                uploadShotsLocalPath = string.Empty;
                panel_replace.Visible = false;
            }
        }

        private void textBox_description_TextChanged(object sender, EventArgs e)
        {
            // Worked example: pasting 105 characters truncates the text to 100. Setting Text fires
            // this handler again, which sets the counter gray because the length is 100. Control
            // then returns here and sets the counter red with "100/100".
            lbl_descriptionNums.Text = String.Format("{0}/100", textBox_description.TextLength);
            if (textBox_description.TextLength > 100)
            {
                string wrongStr = textBox_description.Text.Substring(0, 100);
                textBox_description.Text = wrongStr;
                lbl_descriptionNums.Text = "100/100";
                //移动光标到最后一位
                textBox_description.SelectionStart = textBox_description.TextLength;
                lbl_descriptionNums.ForeColor = Color.FromArgb(255, 0, 0);
            }
            else
            {
                lbl_descriptionNums.ForeColor = Color.FromArgb(170, 170, 170);
            }
        }

        /// <summary>
        /// 双向提问内容框获取鼠标焦点时
        /// </summary>
        private void textBox_description_MouseDown(object sender, MouseEventArgs e)
        {
            // If the user never clicks the box, the placeholder stays in Text, and DoWork strips
            // it from the description.
            if (textBoxFirstFlag)
            {
                textBox_description.Text = "";
                textBoxFirstFlag = false;
            }
            textBox_description.ForeColor = Color.FromArgb(51, 51, 51);
        }

        //窗口拖动
        private void panel_topBar_MouseDown(object sender, MouseEventArgs e)
        {
            // Acts only on a single left click. It releases mouse capture and then sends the
            // window a system message that the existing comment says lets the user drag the form
            // by the top bar.
            if (e.Button == MouseButtons.Left && e.Clicks == 1)
            {
                Win32.ReleaseCapture();          //标记上次收到拦截的信息已经处理
                Win32.SendMessage(Handle, 274, 61458, 0);
                //调用 Win32Api函数实现窗口的拖动
            }
        }

        //绘制边线
        private void panel_descriptionTextInput_Paint(object sender, PaintEventArgs e)
        {
            Panel panel = sender as Panel;
            // The text box has no border of its own, so this panel paints a light gray frame
            // around it.
            ControlPaint.DrawBorder(e.Graphics, panel.ClientRectangle, Color.FromArgb(230, 230, 230), ButtonBorderStyle.Solid);
        }

        private void FrmClassFeedback_Activated(object sender, EventArgs e)
        {
            lbl_title.Focus();
        }

        /// <summary>
        /// 关闭反馈弹窗
        /// </summary>
        private void btn_close_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        //初始化问题点按钮
        private void initQuestionBtns()
        {
            // Tag holds each button's selected flag, which btn_question_Clcik toggles.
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

            // The loop covers i = 1..7, one code for each of the seven buttons. Hashtable.Add
            // throws on a duplicate key, so the seven descriptions must be distinct.
            for(int i=1; i < 8;i++)
            {
                questionNameValueTable.Add(EnumHelper.GetDescription((FeedBackQuestion)i, true), i);
            }
        }

        private void initQuestionImgPanel()
        {
            panel_replace.Visible = false;
            panel_uploadLocalImage.Tag = false;
        }

        private void setBtnStatus(SkinButton btn, bool isSelectedStatus)
        {
            if (btn == null) return;

            if (isSelectedStatus)
            {
                btn.BaseColor = selectedBackColor;
                btn.BorderColor = selectedBorderColor;
                btn.ForeColor = selectedForeColor;

            }
            else
            {
                btn.BaseColor = normalBackColor;
                btn.BorderColor = normalBorderColor;
                btn.ForeColor = normalForeColor;
            }

        }

        private List<int> parseBtns()
        {
            // Texts with no table entry are skipped silently, so a button whose Text does not
            // match an enum description sends no code.
            List<int> selectedQuestion = new List<int>();

            foreach(string i in selectedQuestionDescription)
            {
                if(questionNameValueTable.Contains(i))
                {
                    selectedQuestion.Add((int)questionNameValueTable[i]);
                }
            }
            return selectedQuestion;
        }

        private string getUploadImageLocalPath()
        {
            string localFilePath = string.Empty;
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Filter = "JPG|*.jpg|PNG|*.png";
            dlg.Multiselect = false;
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                FileInfo fi = new FileInfo(dlg.FileName);
                // The limit is 1,048,576 bytes. A file one byte larger is rejected with a toast
                // and an empty path.
                if (fi.Length > 1 * 1024 * 1024)
                {
                    showToast("上传图片大小不超过1.0M");
                    return string.Empty;
                }
                localFilePath = Path.GetFullPath(dlg.FileName);
            }
            return localFilePath;
        }

        private bool uploadImageToCloude(string lcoalFilePath, ref string resUrl)
        {
            resUrl = string.Empty;
            string err = string.Empty;
            bool success = false;
            // Makes up to three attempts and stops at the first success. The error text is
            // discarded, and resUrl holds whatever the last attempt set.
            for (int i = 0; i < 3 && !success; i++)
            {
                success = KsManagerBll.UploadImageAndGetUrl(lcoalFilePath, ref resUrl, ref err);
            }
            return success;
        }

        private void showToast(string tip)
        {
            // Called from DoWork on the worker thread. Invoke runs the same call synchronously on
            // the UI thread.
            if (this.InvokeRequired)
            {
                this.Invoke((MethodInvoker)delegate
                {
                    showToast(tip);
                });
            }
            else
            {
                string strToast = string.Format(tip);
                Graphics grx = this.CreateGraphics();
                Font font = new Font("Microsoft YaHei UI", 18, FontStyle.Regular, GraphicsUnit.Pixel);
                // The text is measured at the toast font size so ToastShowControl can size the
                // toast to fit.
                SizeF sf = grx.MeasureString(strToast, font);
                ToastShowControl.ShowToast(ToastType.None, strToast, sf, Color.FromArgb(100, 0, 0, 0), Color.Black, this, ShowLocation.CenterParent, 1);
            }
        }

        private void uploadWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Each early return below leaves e.Result null. The completion handler then also shows
            // its generic failure toast after the specific one.
            bool res = false;
            //先上传文件
            if(!String.IsNullOrEmpty(uploadShotsLocalPath))
            {
                res = uploadImageToCloude(uploadShotsLocalPath, ref uploadShotsUrl);
                if(!res)
                {
                    showToast("问题截图上传失败，请稍后重试");
                    return;
                }
            }

            FenvaTix.Core.CoreApi.Feedback feedbackData = new FenvaTix.Core.CoreApi.Feedback();

            // Global.g_sessionId must be an integer string. Otherwise nothing is posted and the
            // raw value is logged.
            if (!int.TryParse(Global.g_sessionId, out feedbackData.sessionID))
            {
                showToast("sessionID解析失败，请稍后重试");
                TalveLix.Log.LogManager.WriteError(String.Format("【问题反馈】sessionID解析失败：{0}", Global.g_sessionId));
                return;
            }

            feedbackData.questions = parseBtns();
            // Removes the designer placeholder, so an untouched box sends an empty description.
            feedbackData.description = ((string)e.Argument).Replace("请输入问题的具体描述","");
            
            // A screenshot URL is sent only when an upload has filled uploadShotsUrl.
            if(!string.IsNullOrEmpty(uploadShotsUrl))
            {
                feedbackData.screenshots = new List<string>();
                feedbackData.screenshots.Add(uploadShotsUrl);
                LogManager.WriteInfo(String.Format("【问题反馈】反馈截图url：{0}", uploadShotsUrl));
            }

            FenvaTix.Core.CoreApi.HfsfdHttpResult ret = FenvaTix.Core.CoreApi.HfsfdRtcApi.PostFeedback(feedbackData);

            bool res2 = ret.Success();

            if (!res2)
            {
                LogManager.WriteError(String.Format("【问题反馈】反馈接口上传数据失败：{0}", ret.msg));
            }

            // Only this path sets a result, and the result is the server's success flag.
            e.Result = res2;

            LogManager.WriteInfo(String.Format("【问题反馈】反馈接口上传数据：sessionid:{0}, questions:{1}, description:{2}",
                feedbackData.sessionID, string.Join(",", feedbackData.questions), feedbackData.description));
        }

        private void uploadWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Failure covers an exception in DoWork (e.Error), an early return (null Result) and a
            // false server result.
            if(e.Error == null && e.Result != null && (bool)e.Result)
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
        /// 学生和老师颜色区分
        /// </summary>
        private void colorChange()
        {
            // Any user type other than teacher gets an orange-red theme for the top bar, the
            // submit button and the selected question buttons.
            if (Global.utype != UserType.teacher)
            {
                selectedBackColor = Color.FromArgb(255, 243, 240);
                selectedForeColor = Color.FromArgb
                    (255, 77, 43);
                selectedBorderColor = Color.FromArgb(255, 243, 240);

                panel_topBar.BackColor = Color.FromArgb(255, 77, 43);
                btn_submit.BaseColor = Color.FromArgb(255, 77, 43);
                btn_submit.BorderColor = Color.FromArgb(255, 77, 43);
                btn_submit.InnerBorderColor = Color.FromArgb(255, 77, 43);
 
                btn_submit.MouseBaseColor = Color.FromArgb(244, 102, 75);
                btn_submit.DownBaseColor = Color.FromArgb(255, 77, 43);
            }
        }
    }
}
