/*
 * Shows a borderless dialog in which a student rates the teacher with one to five stars and eight
 * toggle tags, pre-filled from the last stored rating. The constructor starts a background worker
 * that fetches today's credit summary into creditInfo. It then resets the tag buttons and, on the
 * UI thread, fetches and restores the previous rating. Selection lives in two places: starNum for
 * the stars and a bool in each tag button's Tag. On submit the form checks both, builds a
 * "tags;text" comment, posts it and the follow-up calls in the background without waiting, may
 * open the credit window with creditInfo as it stands, and closes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.ExceptionServices;

using YxFudao_PC.Component;
using YxFudao_PC.SynerelApi;
using TalveLix.Log;
using CCWin.SkinControl;
using CCWin.SkinClass;
using CCWin;
using YxFudao_PC.Properties;
using System.IO;
using System.Linq;
using YxFudao_PC.UtilityHelper;
using System.ComponentModel;
using System.Threading.Tasks;
using log4net;

namespace YxFudao_PC.View.ClassRoom_new
{
    /// <summary>
    /// Dialog in which a student rates the teacher after a session with stars, tag buttons and a
    /// comment, pre-filled from the last rating.
    /// </summary>
    public class FrmStuEvaluateTeacher : CCSkinMain
    {
        /// <summary>
        /// Set only by setEvaluate and read only there.
        /// </summary>
        RecentJudgement stuRecentJudgement;
        /// <summary>
        /// Star button names from left to right (x = 4, 27, 49, 74, 100 in the designer). A star's
        /// position in this list plus one is the score, and both star loops look buttons up by
        /// these names.
        /// </summary>
        List<string> btnNamelist = new List<string>();

        /// <summary>
        /// Matches the designer, where the first three star images are yellow. setEvaluate
        /// overwrites it when a previous rating exists.
        /// </summary>
        int starNum = 3;
        /// <summary>
        /// Base colour of a selected tag. InitUI also makes it each tag's pressed colour, and
        /// BtnMarks_Click and setEvaluate apply it on selection.
        /// </summary>
        Color selectedColor = UtilityHelper.UIThemeColor.FrmMain_leftBarBackColor;
        Color unSelectedColor = Color.White;

        /// <summary>
        /// Fetches today's credit summary once, started from the constructor.
        /// </summary>
        private BackgroundWorker bgGetClassTaskOperation = new BackgroundWorker();

        /// <summary>
        /// Replaced by the worker with the list returned by the server.
        /// </summary>
        List<TodayCreditInfoItem> todayCreditInfoList = new List<TodayCreditInfoItem>();
        /// <summary>
        /// Written on the worker thread and read on the UI thread by btnSubmit_Click. Nothing makes
        /// the click wait, so a quick submit passes whatever has been filled in so far.
        /// </summary>
        TodayCreditInfoText creditInfo = new TodayCreditInfoText();

        public FrmStuEvaluateTeacher()
        {
            InitializeComponent();
            this.StartPosition = FormStartPosition.CenterScreen;


            // The order must match the on-screen order. Otherwise clicking a star would light the
            // wrong number of stars.
            string[] names = new string[] { "btnStarFirst", "btnStarSecond", "btnStarThird", "btnStarFourth", "btnStarFifth" };
            this.btnNamelist.AddRange(names);

            bgGetClassTaskOperation.DoWork += bgGetClassTaskOperation_DoWork;
            // The worker's HTTP call runs at the same time as the rest of construction, including
            // setEvaluate's own server call.
            bgGetClassTaskOperation.RunWorkerAsync();
            // The completed handler is empty, so the result and any exception from DoWork are
            // discarded.
            bgGetClassTaskOperation.RunWorkerCompleted += bgGetClassTaskOperation_RunWorkerCompleted;

            // Must follow InitializeComponent, because it overwrites the designer's tag button
            // colours and Tag values.
            InitUI();
            // Runs after InitUI so the restored tag selection is not reset. Its server call runs
            // synchronously on the UI thread during construction.
            setEvaluate();
        }

        /// <summary>
        /// Gives all eight tag buttons the same unselected look and behaviour: grey text, white
        /// base and background, light border, theme colour when pressed and a pink hover base. The
        /// designer's values are replaced. It then hides the comment area.
        /// </summary>
        private void InitUI()
        {
            // The designer sets Tag to "", and every tag handler and GetTagMarks ignore a button
            // whose Tag is not bool. This must run before setEvaluate, which sets Tag to true for
            // restored tags.
            this.btn_1.Tag = false;
            this.btn_2.Tag = false;
            this.btn_3.Tag = false;
            this.btn_4.Tag = false;
            this.btn_5.Tag = false;
            this.btn_6.Tag = false;
            this.btn_7.Tag = false;
            this.btn_8.Tag = false;

            // Grey 153 is the unselected text colour that BtnMarks_MouseLeave restores. It
            // replaces the designer's darker 106.
            this.btn_1.ForeColor = Color.FromArgb(153, 153, 153);
            this.btn_2.ForeColor = Color.FromArgb(153, 153, 153);
            this.btn_3.ForeColor = Color.FromArgb(153, 153, 153);
            this.btn_4.ForeColor = Color.FromArgb(153, 153, 153);
            this.btn_5.ForeColor = Color.FromArgb(153, 153, 153);
            this.btn_6.ForeColor = Color.FromArgb(153, 153, 153);
            this.btn_7.ForeColor = Color.FromArgb(153, 153, 153);
            this.btn_8.ForeColor = Color.FromArgb(153, 153, 153);

            this.btn_1.BaseColor = unSelectedColor;
            this.btn_2.BaseColor = unSelectedColor;
            this.btn_3.BaseColor = unSelectedColor;
            this.btn_4.BaseColor = unSelectedColor;
            this.btn_5.BaseColor = unSelectedColor;
            this.btn_6.BaseColor = unSelectedColor;
            this.btn_7.BaseColor = unSelectedColor;
            this.btn_8.BaseColor = unSelectedColor;

            this.btn_1.BackColor = unSelectedColor;
            this.btn_2.BackColor = unSelectedColor;
            this.btn_3.BackColor = unSelectedColor;
            this.btn_4.BackColor = unSelectedColor;
            this.btn_5.BackColor = unSelectedColor;
            this.btn_6.BackColor = unSelectedColor;
            this.btn_7.BackColor = unSelectedColor;
            this.btn_8.BackColor = unSelectedColor;

            // Light grey 230 is the unselected border, and BtnMarks_MouseLeave restores the same
            // value.
            this.btn_1.BorderColor = Color.FromArgb(230, 230, 230);
            this.btn_2.BorderColor = Color.FromArgb(230, 230, 230);
            this.btn_3.BorderColor = Color.FromArgb(230, 230, 230);
            this.btn_4.BorderColor = Color.FromArgb(230, 230, 230);
            this.btn_5.BorderColor = Color.FromArgb(230, 230, 230);
            this.btn_6.BorderColor = Color.FromArgb(230, 230, 230);
            this.btn_7.BorderColor = Color.FromArgb(230, 230, 230);
            this.btn_8.BorderColor = Color.FromArgb(230, 230, 230);

            // Replaces the designer's translucent teal pressed and hover colours with the theme
            // colour and the pink below.
            this.btn_1.DownBaseColor = selectedColor;
            this.btn_2.DownBaseColor = selectedColor;
            this.btn_3.DownBaseColor = selectedColor;
            this.btn_4.DownBaseColor = selectedColor;
            this.btn_5.DownBaseColor = selectedColor;
            this.btn_6.DownBaseColor = selectedColor;
            this.btn_7.DownBaseColor = selectedColor;
            this.btn_8.DownBaseColor = selectedColor;

            this.btn_1.MouseBaseColor = Color.FromArgb(255, 206, 196);
            this.btn_2.MouseBaseColor = Color.FromArgb(255, 206, 196);
            this.btn_3.MouseBaseColor = Color.FromArgb(255, 206, 196);
            this.btn_4.MouseBaseColor = Color.FromArgb(255, 206, 196);
            this.btn_5.MouseBaseColor = Color.FromArgb(255, 206, 196);
            this.btn_6.MouseBaseColor = Color.FromArgb(255, 206, 196);
            this.btn_7.MouseBaseColor = Color.FromArgb(255, 206, 196);
            this.btn_8.MouseBaseColor = Color.FromArgb(255, 206, 196);

            // The comment box is hidden and the form shrinks by its height (154 px).
            // textBoxEvalution.Text, including text restored by setEvaluate, is still sent by
            // btnSubmit_Click.
            panel_evaluate.Visible = false;
            // panel_StuEvaluateTea is anchored on all sides and btnSubmit to its bottom, so the
            // button moves up with the form, from y 310 to 156. That places it just below
            // panel_marks, which ends at 43 + 105 = 148.
            this.Height -= panel_evaluate.Height;
        }

        /// <summary>
        /// Runs on a worker thread and fills creditInfo from today's credit list, which
        /// btnSubmit_Click passes to FrmTodayCreditHour. Codes other than 2001, 2002 and 2004 are
        /// ignored, and a repeated code keeps the last item. On failure creditInfo keeps its
        /// defaults.
        /// </summary>
        void bgGetClassTaskOperation_DoWork(object sender, DoWorkEventArgs e)
        {
            // A fresh object at the start, so counts from an earlier run never carry over. Until
            // the loop below fills it, readers see default values.
            creditInfo = new TodayCreditInfoText();
            // Blocking HTTP call, made on the worker thread.
            HttpResponseResult resultInfo = FudaoBeApi.GetTodayCreditInfo();
            if (resultInfo.CurrentErrorType == SynerelApi.ErrorCode.SUCCESS && resultInfo.finaleObj != null)
            {
                // Not read anywhere, since the completed handler is empty.
                e.Result = resultInfo.finaleObj;
                // The cast expects the server result to be this list type. A different type throws
                // inside DoWork, where BackgroundWorker captures the exception instead of
                // crashing.
                todayCreditInfoList = (List<TodayCreditInfoItem>)resultInfo.finaleObj;
                for (int i = 0; i < todayCreditInfoList.Count; i++)
                {
                    // For each matched code, count and creditSum go to a pair of creditInfo
                    // fields. For example, an item {operation 2002, count 3, creditSum 6} sets
                    // reward 3 and rewardCrdit 6.
                    if (todayCreditInfoList[i].operation == 2001)
                    {
                        creditInfo.prais = todayCreditInfoList[i].count;
                        creditInfo.praisCredit = todayCreditInfoList[i].creditSum;
                    }
                    else if (todayCreditInfoList[i].operation == 2002)
                    {
                        creditInfo.reward = todayCreditInfoList[i].count;
                        creditInfo.rewardCrdit = todayCreditInfoList[i].creditSum;
                    }
                    else if (todayCreditInfoList[i].operation == 2004)
                    {
                        // 2004 is the same operation code that btnSubmit_Click posts with
                        // PostQUAVIRIXTaskOperation.
                        creditInfo.judge = todayCreditInfoList[i].count;
                        creditInfo.judgeCredit = todayCreditInfoList[i].creditSum;
                    }
                }
            }
            else
            {
                e.Result = null;
            }
        }

        /// <summary>
        /// Empty. Nothing on the UI reacts to the credit fetch finishing.
        /// </summary>
        void bgGetClassTaskOperation_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {

        }

        #region UI事件

        /// <summary>
        /// Validates, builds the judgement and starts two background jobs. It may open the credit
        /// window, and then closes the form at once. The order matters only up to the Close call,
        /// which does not wait for either job.
        /// </summary>
        void btnSubmit_Click(object sender, EventArgs e)
        {
            // starNum is 1 to 5 after a star click, so 0 can only come from a restored score.
            if (0 == starNum)
            {
                ToastShowControl.ShowToast(ToastType.Error, "请选择评星", null, ShowLocation.CenterParent, 2);
                return;
            }

            // An empty string means no tag is selected.
            string strMarks = GetTagMarks();

            // The text box is hidden by InitUI, so its text can only come from setEvaluate.
            // Without a restored comment, at least one tag must be selected to get past this
            // check.
            if (string.IsNullOrEmpty(strMarks)
                && string.IsNullOrEmpty(textBoxEvalution.Text))
            {
                ToastShowControl.ShowToast(ToastType.Error, "请对本次辅导评价", null, ShowLocation.CenterParent, 2);
                return;
            }

            // Filled on the UI thread and captured by the DoWork lambda below.
            JudgeMentFromStu jmfromstu = new JudgeMentFromStu();
            // The submission is keyed by g_quavirixId, while GetRecentEvaluate looks up the last
            // rating by g_sessionId.
            jmfromstu.sessionId = Global.g_quavirixId;
            jmfromstu.lessonType = (int)Global.g_lessonType;
            // The stored comment is "tags;text", "tags;" or just "text", and setEvaluate parses
            // this same shape back, so both must change together. For example, tags 授课严谨、启发教学 with
            // text 好 give "授课严谨、启发教学;好".
            if (string.IsNullOrEmpty(strMarks)
                && !string.IsNullOrEmpty(textBoxEvalution.Text))
            {
                //没有选择标签
                jmfromstu.studentJudgementComment = textBoxEvalution.Text;       
            }
            else if (!string.IsNullOrEmpty(strMarks)
                && string.IsNullOrEmpty(textBoxEvalution.Text))
            {
                //没有文本
                jmfromstu.studentJudgementComment = strMarks + ";";
            }
            else if (!string.IsNullOrEmpty(strMarks)
                && !string.IsNullOrEmpty(textBoxEvalution.Text))
            {
                jmfromstu.studentJudgementComment = string.Format("{0};{1}", strMarks, textBoxEvalution.Text);
            }
            // The three branches above cover every combination left after the both-empty check
            // returned, so the comment is always set by here. The score is sent exactly as stored,
            // including a restored value.
            jmfromstu.studentJudgementScore = starNum;
            // The rated teacher is taken from g_peerId.
            jmfromstu.teacherInfoId = Global.g_peerId;

            PayBean payinfo = new PayBean();
            payinfo.sessionId = Global.g_quavirixId;
            // The amount is fixed at 2 for every submission, and it is used only by the QALESSON
            // payment below.
            payinfo.amount = 2;

            // A new worker for each click. Its completed handler runs back on the UI thread that
            // started it, which lets it show a toast.
            BackgroundWorker bgSubmitJudge = new BackgroundWorker();

            // Runs off the UI thread. Only a success shows a toast, and the form does not wait for
            // the result before closing.
            bgSubmitJudge.DoWork += (s, args) =>
            {
                HttpResponseResult resultInfo = FudaoBeApi.PostJudgement(jmfromstu);
                if (resultInfo.CurrentErrorType == SynerelApi.ErrorCode.SUCCESS)
                {
                    args.Result = true;
                }
                else
                {
                    args.Result = false;
                }
            };

            bgSubmitJudge.RunWorkerCompleted += (s, args) =>
            {
                // Shown for one second, centred on this form.
                if ((bool)args.Result) ToastShowControl.ShowToast(ToastType.None, "评价成功", new SizeF(90, 26), Color.FromArgb(100, 0, 0, 0), Color.Black, this, ShowLocation.CenterParent, 1);

            };

            bgSubmitJudge.RunWorkerAsync();

            //发送支付
            Task.Run(() =>
            {
                // Runs on the thread pool without being awaited. The payment is sent only for
                // QALESSON lessons and the task operation for every lesson, and neither result is
                // checked.
                if (Global.g_lessonType == SchedulingLessonType.QALESSON)
                {
                    // Blocking call on the pool thread, and its result is discarded.
                    FudaoBeApi.PostPayBean(payinfo);
                }
                // Operation code 2004 is posted for every lesson type, after the payment call when
                // there is one.
                HttpResponseResult result = FudaoBeApi.PostQUAVIRIXTaskOperation(2004);
            });
            // The credit window opens only while this file is absent.
            if (!File.Exists(NotifyBll.FrmNotifyTodayCreditJsonFile))
            {
                // Receives creditInfo as filled so far by the worker. It may still hold defaults
                // if the fetch has not finished or has failed.
                FrmTodayCreditHour frmMation = new FrmTodayCreditHour(creditInfo);
                frmMation.TopMost = true;
                frmMation.Show();
            }
            // Closing does not cancel the judgement worker or the pool task, which both go on
            // after the form is gone.
            this.Close();
        }

        /// <summary>
        /// Clicking btnStarFourth gives index 3 and starNum 4. Stars 0 to 3 turn yellow and the
        /// fifth grey, so the display always matches starNum.
        /// </summary>
        private void btnStar_Click(object sender, EventArgs e)
        {
            Button btnstar = sender as Button;
            // Only the five names in btnNamelist change the score.
            if (btnNamelist.Contains(btnstar.Name))
            {
                // starNum runs 1 to 5, and stars 0 to index turn yellow.
                int index = btnNamelist.IndexOf(btnstar.Name);
                starNum = index + 1;

                for (int i = 0; i < btnNamelist.Count; i++)
                {
                    // Non-recursive search among panelStars' direct children. item[0] expects
                    // exactly one match for each name.
                    var item = this.panelStars.Controls.Find(btnNamelist[i], false);
                    Button btn = item[0] as Button;
                    if (i <= index)
                    {
                        btn.Image = Resources.starYellow;
                    }
                    else
                    {
                        btn.Image = Resources.starGrey;
                    }
                }
            }
        }
        /// <summary>
        /// Toggles a tag's selected state in Tag, swaps its colours and records a statistics event
        /// on every click, whether selecting or deselecting.
        /// </summary>
        private void BtnMarks_Click(object sender, EventArgs e)
        {
            if (sender == null)
                return;

            // Every sender is cast to SkinButton. The name chain below only records a statistics
            // event and does not affect selection.
            SkinButton btn = (SkinButton)sender;

            if (btn.Name == "btn_1")
            {
                StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.None, StaticsEvent.jsEvaluate1.ToString());
            }
            else if (btn.Name == "btn_2")
            {
                StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.None, StaticsEvent.jsEvaluate2.ToString());
            }
            else if (btn.Name == "btn_3")
            {
                StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.None, StaticsEvent.jsEvaluate3.ToString());
            }
            else if (btn.Name == "btn_4")
            {
                StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.None, StaticsEvent.jsEvaluate4.ToString());
            }
            else if (btn.Name == "btn_5")
            {
                StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.None, StaticsEvent.jsEvaluate5.ToString());
            }
            else if (btn.Name == "btn_6")
            {
                StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.None, StaticsEvent.jsEvaluate6.ToString());
            }
            else if (btn.Name == "btn_7")
            {
                StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.None, StaticsEvent.jsEvaluate7.ToString());
            }
            else if (btn.Name == "btn_8")
            {
                StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.None, StaticsEvent.jsEvaluate8.ToString());
            }

            // After selecting, the text is grey here, but MouseLeave turns it orange because Tag
            // is now true. The border was already made orange by MouseEnter. The settled look
            // therefore matches what setEvaluate gives a restored tag.
            if (btn.Tag.GetType() == typeof(bool))
            {
                bool bConselected = (bool)btn.Tag;
                // On deselect the pointer is still over the button, so the hover colours used by
                // BtnMarks_MouseEnter are applied. BtnMarks_MouseLeave then restores the grey
                // look.
                if (bConselected)//状态为选中,需要设置为未选中
                {
                    btn.BaseColor = unSelectedColor;
                    btn.ForeColor = Color.FromArgb(244, 102, 75);
                    btn.BorderColor = Color.FromArgb(244, 102, 75);
                }
                else
                {
                    btn.BaseColor = selectedColor;
                    btn.ForeColor = Color.FromArgb(153, 153, 153);
                }
                // Tag holds the selection state that GetTagMarks reads.
                btn.Tag = !bConselected;
            }
        }
        /// <summary>
        /// Changes only a selected tag's text. An unselected tag keeps what MouseEnter gave it.
        /// </summary>
        private void BtnMarks_MouseHover(object sender, EventArgs e)
        {
            if (sender == null)
                return;
            SkinButton btn = (SkinButton)sender;
            if (btn.Tag.GetType() == typeof(bool))
            {
                bool bConselected = (bool)btn.Tag;
                if (bConselected)//状态为选中
                {
                    btn.ForeColor = Color.FromArgb(244, 102, 75);
                }
            }
        }
        /// <summary>
        /// Both branches give orange text, and an unselected tag also gets an orange border as a
        /// hover cue.
        /// </summary>
        private void BtnMarks_MouseEnter(object sender, EventArgs e)
        {
            if (sender == null)
                return;
            SkinButton btn = (SkinButton)sender;
            if (btn.Tag.GetType() == typeof(bool))
            {
                bool bConselected = (bool)btn.Tag;
                if (bConselected)//状态为选中
                {
                    btn.ForeColor = Color.FromArgb(244, 102, 75);
                }
                else
                {
                    btn.ForeColor = Color.FromArgb(244, 102, 75);
                    btn.BorderColor = Color.FromArgb(244, 102, 75);
                }
            }
        }
        /// <summary>
        /// Sets the resting look for the current state: orange text when selected, InitUI's grey
        /// text and border when not.
        /// </summary>
        private void BtnMarks_MouseLeave(object sender, EventArgs e)
        {
            if (sender == null)
                return;

            SkinButton btn = (SkinButton)sender;
            if (btn.Tag.GetType() == typeof(bool))
            {
                bool bConselected = (bool)btn.Tag;
                if (bConselected)//状态为选中
                {
                    btn.ForeColor = Color.FromArgb(244, 102, 75);
                }
                else
                {
                    // These are the same unselected colours InitUI sets.
                    btn.ForeColor = Color.FromArgb(153, 153, 153);
                    btn.BorderColor = Color.FromArgb(230, 230, 230);
                }
            }
        }

        /// <summary>
        /// Closes without posting anything. The credit worker started in the constructor is not
        /// cancelled.
        /// </summary>
        private void btn_close_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        #endregion

        #region UI帮助
        /// <summary>
        /// Forwards presses on the top bar to the form's own mouse-down handling.
        /// </summary>
        private void p_topBar_MouseDown(object sender, MouseEventArgs e)
        {
            //调用父控件的OnMouseDown事件  
            this.OnMouseDown(e);
        }

        /// <summary>
        /// 获取选中的标签
        /// </summary>
        /// <returns></returns>
        private string GetTagMarks()
        {
            // Selected tag texts are joined with "、", the same separator setEvaluate searches
            // within as part 0.
            string result = "";
            // Order follows panel_marks.Controls, which adds btn_6 first, then btn_1 to btn_3,
            // btn_8, btn_4, btn_7 and btn_5. Selecting btn_1 and btn_6 gives "幽默风趣、授课严谨". Every
            // child must be a SkinButton or the cast throws.
            foreach (SkinButton item in panel_marks.Controls)
            {
                // A button whose Tag is not bool counts as unselected.
                if (item.Tag.GetType() == typeof(bool))
                {
                    bool bselected = (bool)item.Tag;
                    if (bselected)
                    {
                        result += item.Text + "、";
                    }
                }
            }
            // Drops the trailing "、". With nothing selected the result is "", which
            // btnSubmit_Click treats as no tags.
            return result.TrimEnd('、');
        }
        #endregion

        #region 评语相关

        /// <summary>
        /// Blocking HTTP call on the calling thread, which during construction is the UI thread.
        /// </summary>
        private RecentJudgement GetRecentEvaluate()
        {
            // Never returns null. On an error or empty result the caller gets a blank
            // RecentJudgement, so setEvaluate can read its fields directly.
            RecentJudgement info = new RecentJudgement();
            HttpResponseResult result = FudaoBeApi.GetStudentRecentJudgement(Global.g_sessionId);
            if (result.CurrentErrorType == SynerelApi.ErrorCode.SUCCESS && result.finaleObj != null)
            {
                // The cast expects the server result to be a RecentJudgement.
                info = (RecentJudgement)result.finaleObj;
            }
            return info;
        }
        /// <summary>
        /// 设置评语相关的信息
        /// </summary>
        private void setEvaluate()
        {
            // Restores tags, text and stars from the last stored comment and score, using the
            // format btnSubmit_Click writes.
            stuRecentJudgement = GetRecentEvaluate();
            // Nothing is restored, neither stars nor tags, when the last comment is empty, even if
            // a score exists.
            if (!string.IsNullOrEmpty(stuRecentJudgement.judgementComment))
            {
                if (stuRecentJudgement.judgementComment.Contains(';'))
                {
                    // Part 0 is read as tags and part 1 as the comment text, and anything after a
                    // second ';' is not restored. A comment with no ';' goes wholly to the text
                    // box.
                    string[] commentArry = stuRecentJudgement.judgementComment.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
                    if (commentArry.Length > 1)
                    {
                        this.textBoxEvalution.Text = commentArry[1];
                    }
                    string tagsS = commentArry[0];
                    //新增标签，和上面的保持一致的逻辑
                    foreach (Control item in panel_marks.Controls)
                    {
                        // Every child of panel_marks is cast to SkinButton.
                        SkinButton btn = (SkinButton)item;
                        // Substring match on the button text, so a tag counts as selected if its
                        // text appears anywhere in part 0.
                        if (tagsS.Contains(btn.Text))//选中
                        {
                            // The same colours a selected tag settles on after BtnMarks_Click and
                            // MouseLeave. Tag true makes GetTagMarks include it on submit.
                            btn.BaseColor = selectedColor;
                            btn.ForeColor = Color.FromArgb(244, 102, 75);
                            btn.BorderColor = Color.FromArgb(244, 102, 75);
                            btn.Tag = true;
                            continue;
                        }
                    }
                }
                else
                {
                    // With no ';' the whole comment is taken as text and no tag is restored.
                    this.textBoxEvalution.Text = stuRecentJudgement.judgementComment;
                }

                // A stored score of 0 greys all stars and makes btnSubmit_Click refuse until a
                // star is clicked.
                starNum = stuRecentJudgement.judgementScore;
                for (int i = 0; i < panelStars.Controls.Count; i++)
                {
                    // Stars are looked up by name because panelStars adds them fifth-first, so
                    // Controls index i is not star i. The loop count assumes panelStars holds
                    // exactly the five names in btnNamelist.
                    var item = this.panelStars.Controls.Find(btnNamelist[i], false);
                    Button btn = item[0] as Button;
                    // A score of 4 makes stars 0 to 3 yellow and star 4 grey. Any score of 5 or
                    // more lights all five, and 0 or less lights none.
                    if (i <= starNum - 1)
                    {
                        btn.Image = Resources.starYellow;
                    }
                    else
                    {
                        btn.Image = Resources.starGrey;
                    }
                }
            }
        }

        #endregion

        #region 窗体布局

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // The designer container is disposed here, and base.Dispose disposes the child
            // controls in Controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmStuEvaluateTeacher));
            this.label2 = new System.Windows.Forms.Label();
            this.panelStars = new System.Windows.Forms.Panel();
            this.btnStarFifth = new System.Windows.Forms.Button();
            this.btnStarFourth = new System.Windows.Forms.Button();
            this.btnStarThird = new System.Windows.Forms.Button();
            this.btnStarSecond = new System.Windows.Forms.Button();
            this.btnStarFirst = new System.Windows.Forms.Button();
            this.p_topBar = new System.Windows.Forms.Panel();
            this.bt_close = new System.Windows.Forms.Button();
            this.lbl_SocreIndexTitle = new System.Windows.Forms.Label();
            this.panel_StuEvaluateTea = new System.Windows.Forms.Panel();
            this.panel_evaluate = new System.Windows.Forms.Panel();
            this.lbl_tips = new System.Windows.Forms.Label();
            this.panel_marks = new System.Windows.Forms.Panel();
            this.btn_6 = new CCWin.SkinControl.SkinButton();
            this.btn_1 = new CCWin.SkinControl.SkinButton();
            this.btn_2 = new CCWin.SkinControl.SkinButton();
            this.btn_3 = new CCWin.SkinControl.SkinButton();
            this.btn_8 = new CCWin.SkinControl.SkinButton();
            this.btn_4 = new CCWin.SkinControl.SkinButton();
            this.btn_7 = new CCWin.SkinControl.SkinButton();
            this.btn_5 = new CCWin.SkinControl.SkinButton();
            this.btnSubmit = new CCWin.SkinControl.SkinButton();
            this.p_search = new YxFudao_PC.Component.PanelEx();
            this.textBoxEvalution = new CCWin.SkinControl.SkinWaterTextBox();
            this.panelStars.SuspendLayout();
            this.p_topBar.SuspendLayout();
            this.panel_StuEvaluateTea.SuspendLayout();
            this.panel_evaluate.SuspendLayout();
            this.panel_marks.SuspendLayout();
            this.p_search.SuspendLayout();
            this.SuspendLayout();
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Microsoft YaHei UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.label2.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label2.Location = new System.Drawing.Point(15, 12);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(80, 25);
            this.label2.TabIndex = 2;
            this.label2.Text = "评论";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelStars
            // 
            this.panelStars.Controls.Add(this.btnStarFifth);
            this.panelStars.Controls.Add(this.btnStarFourth);
            this.panelStars.Controls.Add(this.btnStarThird);
            this.panelStars.Controls.Add(this.btnStarSecond);
            this.panelStars.Controls.Add(this.btnStarFirst);
            this.panelStars.Location = new System.Drawing.Point(300, 10);
            this.panelStars.Name = "panelStars";
            this.panelStars.Size = new System.Drawing.Size(128, 27);
            this.panelStars.TabIndex = 3;
            // 
            // btnStarFifth
            // 
            this.btnStarFifth.FlatAppearance.BorderSize = 0;
            this.btnStarFifth.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.btnStarFifth.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.btnStarFifth.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnStarFifth.Image = global::YxFudao_PC.Properties.Resources.starGrey;
            this.btnStarFifth.Location = new System.Drawing.Point(100, 8);
            this.btnStarFifth.Name = "btnStarFifth";
            this.btnStarFifth.Size = new System.Drawing.Size(13, 13);
            this.btnStarFifth.TabIndex = 4;
            this.btnStarFifth.UseVisualStyleBackColor = true;
            this.btnStarFifth.Click += new System.EventHandler(this.btnStar_Click);
            // 
            // btnStarFourth
            // 
            this.btnStarFourth.FlatAppearance.BorderSize = 0;
            this.btnStarFourth.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.btnStarFourth.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.btnStarFourth.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnStarFourth.Image = global::YxFudao_PC.Properties.Resources.starGrey;
            this.btnStarFourth.Location = new System.Drawing.Point(74, 8);
            this.btnStarFourth.Name = "btnStarFourth";
            this.btnStarFourth.Size = new System.Drawing.Size(13, 13);
            this.btnStarFourth.TabIndex = 3;
            this.btnStarFourth.UseVisualStyleBackColor = true;
            this.btnStarFourth.Click += new System.EventHandler(this.btnStar_Click);
            // 
            // btnStarThird
            // 
            this.btnStarThird.FlatAppearance.BorderSize = 0;
            this.btnStarThird.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.btnStarThird.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.btnStarThird.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnStarThird.Image = global::YxFudao_PC.Properties.Resources.starYellow;
            this.btnStarThird.Location = new System.Drawing.Point(49, 8);
            this.btnStarThird.Name = "btnStarThird";
            this.btnStarThird.Size = new System.Drawing.Size(13, 13);
            this.btnStarThird.TabIndex = 2;
            this.btnStarThird.UseVisualStyleBackColor = true;
            this.btnStarThird.Click += new System.EventHandler(this.btnStar_Click);
            // 
            // btnStarSecond
            // 
            this.btnStarSecond.FlatAppearance.BorderSize = 0;
            this.btnStarSecond.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.btnStarSecond.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.btnStarSecond.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnStarSecond.Image = global::YxFudao_PC.Properties.Resources.starYellow;
            this.btnStarSecond.Location = new System.Drawing.Point(27, 8);
            this.btnStarSecond.Name = "btnStarSecond";
            this.btnStarSecond.Size = new System.Drawing.Size(13, 13);
            this.btnStarSecond.TabIndex = 1;
            this.btnStarSecond.UseVisualStyleBackColor = true;
            this.btnStarSecond.Click += new System.EventHandler(this.btnStar_Click);
            // 
            // btnStarFirst
            // 
            this.btnStarFirst.FlatAppearance.BorderSize = 0;
            this.btnStarFirst.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.btnStarFirst.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.btnStarFirst.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnStarFirst.Image = global::YxFudao_PC.Properties.Resources.starYellow;
            this.btnStarFirst.Location = new System.Drawing.Point(4, 8);
            this.btnStarFirst.Name = "btnStarFirst";
            this.btnStarFirst.Size = new System.Drawing.Size(13, 13);
            this.btnStarFirst.TabIndex = 0;
            this.btnStarFirst.UseVisualStyleBackColor = true;
            this.btnStarFirst.Click += new System.EventHandler(this.btnStar_Click);
            // 
            // p_topBar
            // 
            this.p_topBar.BackColor = System.Drawing.Color.FromArgb(244, 102, 75);
            this.p_topBar.Controls.Add(this.bt_close);
            this.p_topBar.Controls.Add(this.lbl_SocreIndexTitle);
            this.p_topBar.Location = new System.Drawing.Point(1, 0);
            this.p_topBar.Name = "p_topBar";
            this.p_topBar.Size = new System.Drawing.Size(441, 40);
            this.p_topBar.TabIndex = 58;
            this.p_topBar.MouseDown += new System.Windows.Forms.MouseEventHandler(this.p_topBar_MouseDown);
            // 
            // bt_close
            // 
            this.bt_close.BackColor = System.Drawing.Color.Transparent;
            this.bt_close.BackgroundImage = global::YxFudao_PC.Properties.Resources.close;
            this.bt_close.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.bt_close.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bt_close.Dock = System.Windows.Forms.DockStyle.Right;
            this.bt_close.FlatAppearance.BorderSize = 0;
            this.bt_close.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.bt_close.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.bt_close.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_close.Location = new System.Drawing.Point(401, 0);
            this.bt_close.Margin = new System.Windows.Forms.Padding(3, 3, 10, 3);
            this.bt_close.Name = "bt_close";
            this.bt_close.Size = new System.Drawing.Size(40, 40);
            this.bt_close.TabIndex = 38;
            this.bt_close.TabStop = false;
            this.bt_close.UseVisualStyleBackColor = false;
            this.bt_close.Click += new System.EventHandler(this.btn_close_Click);
            // 
            // lbl_SocreIndexTitle
            // 
            this.lbl_SocreIndexTitle.BackColor = System.Drawing.Color.Transparent;
            this.lbl_SocreIndexTitle.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lbl_SocreIndexTitle.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_SocreIndexTitle.ForeColor = System.Drawing.Color.White;
            this.lbl_SocreIndexTitle.Location = new System.Drawing.Point(17, 10);
            this.lbl_SocreIndexTitle.Name = "lbl_SocreIndexTitle";
            this.lbl_SocreIndexTitle.Size = new System.Drawing.Size(73, 20);
            this.lbl_SocreIndexTitle.TabIndex = 37;
            this.lbl_SocreIndexTitle.Text = "评价老师";
            // 
            // panel_StuEvaluateTea
            // 
            this.panel_StuEvaluateTea.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel_StuEvaluateTea.Controls.Add(this.panel_evaluate);
            this.panel_StuEvaluateTea.Controls.Add(this.panel_marks);
            this.panel_StuEvaluateTea.Controls.Add(this.btnSubmit);
            this.panel_StuEvaluateTea.Controls.Add(this.label2);
            this.panel_StuEvaluateTea.Controls.Add(this.panelStars);
            this.panel_StuEvaluateTea.Location = new System.Drawing.Point(3, 44);
            this.panel_StuEvaluateTea.Name = "panel_StuEvaluateTea";
            this.panel_StuEvaluateTea.Size = new System.Drawing.Size(435, 343);
            this.panel_StuEvaluateTea.TabIndex = 59;
            // 
            // panel_evaluate
            // 
            this.panel_evaluate.Controls.Add(this.p_search);
            this.panel_evaluate.Controls.Add(this.lbl_tips);
            this.panel_evaluate.Location = new System.Drawing.Point(0, 150);
            this.panel_evaluate.Name = "panel_evaluate";
            this.panel_evaluate.Size = new System.Drawing.Size(435, 154);
            this.panel_evaluate.TabIndex = 77;
            // 
            // lbl_tips
            // 
            this.lbl_tips.BackColor = System.Drawing.Color.White;
            this.lbl_tips.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lbl_tips.Font = new System.Drawing.Font("Microsoft YaHei UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.lbl_tips.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lbl_tips.Location = new System.Drawing.Point(18, 3);
            this.lbl_tips.Name = "lbl_tips";
            this.lbl_tips.Size = new System.Drawing.Size(394, 24);
            this.lbl_tips.TabIndex = 74;
            this.lbl_tips.Text = "没有想要的标签，填写评价";
            this.lbl_tips.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel_marks
            // 
            this.panel_marks.Controls.Add(btn_6);
            this.panel_marks.Controls.Add(this.btn_1);
            this.panel_marks.Controls.Add(this.btn_2);
            this.panel_marks.Controls.Add(this.btn_3);
            this.panel_marks.Controls.Add(btn_8);
            this.panel_marks.Controls.Add(this.btn_4);
            this.panel_marks.Controls.Add(btn_7);
            this.panel_marks.Controls.Add(this.btn_5);
            this.panel_marks.Location = new System.Drawing.Point(17, 43);
            this.panel_marks.Name = "panel_marks";
            this.panel_marks.Size = new System.Drawing.Size(396, 105);
            this.panel_marks.TabIndex = 76;
            // 
            // btn_6
            // 
            btn_6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            btn_6.BackColor = System.Drawing.Color.White;
            btn_6.BaseColor = System.Drawing.Color.White;
            btn_6.BorderColor = System.Drawing.Color.FromArgb(230, 230, 230);
            btn_6.ControlState = CCWin.SkinClass.ControlState.Normal;
            btn_6.DownBack = null;
            btn_6.DownBaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(191)))), ((int)(((byte)(178)))), ((int)(((byte)(176)))));
            btn_6.FadeGlow = false;
            btn_6.ForeColor = System.Drawing.Color.FromArgb(106, 106, 106);
            btn_6.GlowColor = System.Drawing.Color.Transparent;
            btn_6.InnerBorderColor = System.Drawing.Color.Transparent;
            btn_6.IsDrawGlass = false;
            btn_6.Location = new System.Drawing.Point(102, 59);
            btn_6.Margin = new System.Windows.Forms.Padding(3, 5, 3, 3);
            btn_6.MouseBack = null;
            btn_6.MouseBaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(191)))), ((int)(((byte)(178)))), ((int)(((byte)(176)))));
            btn_6.Name = "btn_6";
            btn_6.NormlBack = null;
            btn_6.Radius = 30;
            btn_6.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            btn_6.Size = new System.Drawing.Size(89, 30);
            btn_6.TabIndex = 71;
            btn_6.Tag = "";
            btn_6.Text = "幽默风趣";
            btn_6.UseVisualStyleBackColor = false;
            btn_6.Click += new System.EventHandler(this.BtnMarks_Click);
            btn_6.MouseEnter += new System.EventHandler(this.BtnMarks_MouseEnter);
            btn_6.MouseLeave += new System.EventHandler(this.BtnMarks_MouseLeave);
            btn_6.MouseHover += new System.EventHandler(this.BtnMarks_MouseHover);
            // 
            // btn_1
            // 
            this.btn_1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_1.BackColor = System.Drawing.Color.White;
            this.btn_1.BaseColor = System.Drawing.Color.White;
            this.btn_1.BorderColor = System.Drawing.Color.FromArgb(230, 230, 230);
            this.btn_1.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btn_1.DownBack = null;
            this.btn_1.DownBaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(191)))), ((int)(((byte)(178)))), ((int)(((byte)(176)))));
            this.btn_1.FadeGlow = false;
            this.btn_1.ForeColor = System.Drawing.Color.FromArgb(106, 106, 106);
            this.btn_1.GlowColor = System.Drawing.Color.Transparent;
            this.btn_1.InnerBorderColor = System.Drawing.Color.Transparent;
            this.btn_1.IsDrawGlass = false;
            this.btn_1.Location = new System.Drawing.Point(1, 14);
            this.btn_1.Margin = new System.Windows.Forms.Padding(3, 5, 3, 3);
            this.btn_1.MouseBack = null;
            this.btn_1.MouseBaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(191)))), ((int)(((byte)(178)))), ((int)(((byte)(176)))));
            this.btn_1.Name = "btn_1";
            this.btn_1.NormlBack = null;
            this.btn_1.Radius = 30;
            this.btn_1.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.btn_1.Size = new System.Drawing.Size(89, 30);
            this.btn_1.TabIndex = 66;
            this.btn_1.Tag = "";
            this.btn_1.Text = "授课严谨";
            this.btn_1.UseVisualStyleBackColor = false;
            this.btn_1.Click += new System.EventHandler(this.BtnMarks_Click);
            this.btn_1.MouseEnter += new System.EventHandler(this.BtnMarks_MouseEnter);
            this.btn_1.MouseLeave += new System.EventHandler(this.BtnMarks_MouseLeave);
            this.btn_1.MouseHover += new System.EventHandler(this.BtnMarks_MouseHover);
            // 
            // btn_2
            // 
            this.btn_2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_2.BackColor = System.Drawing.Color.White;
            this.btn_2.BaseColor = System.Drawing.Color.White;
            this.btn_2.BorderColor = System.Drawing.Color.FromArgb(230, 230, 230);
            this.btn_2.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btn_2.DownBack = null;
            this.btn_2.DownBaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(191)))), ((int)(((byte)(178)))), ((int)(((byte)(176)))));
            this.btn_2.FadeGlow = false;
            this.btn_2.ForeColor = System.Drawing.Color.FromArgb(106, 106, 106);
            this.btn_2.GlowColor = System.Drawing.Color.Transparent;
            this.btn_2.InnerBorderColor = System.Drawing.Color.Transparent;
            this.btn_2.IsDrawGlass = false;
            this.btn_2.Location = new System.Drawing.Point(100, 14);
            this.btn_2.Margin = new System.Windows.Forms.Padding(3, 5, 3, 3);
            this.btn_2.MouseBack = null;
            this.btn_2.MouseBaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(191)))), ((int)(((byte)(178)))), ((int)(((byte)(176)))));
            this.btn_2.Name = "btn_2";
            this.btn_2.NormlBack = null;
            this.btn_2.Radius = 30;
            this.btn_2.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.btn_2.Size = new System.Drawing.Size(89, 30);
            this.btn_2.TabIndex = 67;
            this.btn_2.Tag = "";
            this.btn_2.Text = "知识深入浅出";
            this.btn_2.UseVisualStyleBackColor = false;
            this.btn_2.Click += new System.EventHandler(this.BtnMarks_Click);
            this.btn_2.MouseEnter += new System.EventHandler(this.BtnMarks_MouseEnter);
            this.btn_2.MouseLeave += new System.EventHandler(this.BtnMarks_MouseLeave);
            this.btn_2.MouseHover += new System.EventHandler(this.BtnMarks_MouseHover);
            // 
            // btn_3
            // 
            this.btn_3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_3.BackColor = System.Drawing.Color.White;
            this.btn_3.BaseColor = System.Drawing.Color.White;
            this.btn_3.BorderColor = System.Drawing.Color.FromArgb(230, 230, 230);
            this.btn_3.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btn_3.DownBack = null;
            this.btn_3.DownBaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(191)))), ((int)(((byte)(178)))), ((int)(((byte)(176)))));
            this.btn_3.FadeGlow = false;
            this.btn_3.ForeColor = System.Drawing.Color.FromArgb(106, 106, 106);
            this.btn_3.GlowColor = System.Drawing.Color.Transparent;
            this.btn_3.InnerBorderColor = System.Drawing.Color.Transparent;
            this.btn_3.IsDrawGlass = false;
            this.btn_3.Location = new System.Drawing.Point(202, 14);
            this.btn_3.Margin = new System.Windows.Forms.Padding(3, 5, 3, 3);
            this.btn_3.MouseBack = null;
            this.btn_3.MouseBaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(191)))), ((int)(((byte)(178)))), ((int)(((byte)(176)))));
            this.btn_3.Name = "btn_3";
            this.btn_3.NormlBack = null;
            this.btn_3.Radius = 30;
            this.btn_3.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.btn_3.Size = new System.Drawing.Size(89, 30);
            this.btn_3.TabIndex = 68;
            this.btn_3.Tag = "";
            this.btn_3.Text = "启发教学";
            this.btn_3.UseVisualStyleBackColor = false;
            this.btn_3.Click += new System.EventHandler(this.BtnMarks_Click);
            this.btn_3.MouseEnter += new System.EventHandler(this.BtnMarks_MouseEnter);
            this.btn_3.MouseLeave += new System.EventHandler(this.BtnMarks_MouseLeave);
            this.btn_3.MouseHover += new System.EventHandler(this.BtnMarks_MouseHover);
            // 
            // btn_8
            // 
            btn_8.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            btn_8.BackColor = System.Drawing.Color.White;
            btn_8.BaseColor = System.Drawing.Color.White;
            btn_8.BorderColor = System.Drawing.Color.FromArgb(230, 230, 230);
            btn_8.ControlState = CCWin.SkinClass.ControlState.Normal;
            btn_8.DownBack = null;
            btn_8.DownBaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(191)))), ((int)(((byte)(178)))), ((int)(((byte)(176)))));
            btn_8.FadeGlow = false;
            btn_8.ForeColor = System.Drawing.Color.FromArgb(106, 106, 106);
            btn_8.GlowColor = System.Drawing.Color.Transparent;
            btn_8.InnerBorderColor = System.Drawing.Color.Transparent;
            btn_8.IsDrawGlass = false;
            btn_8.Location = new System.Drawing.Point(306, 59);
            btn_8.Margin = new System.Windows.Forms.Padding(3, 5, 3, 3);
            btn_8.MouseBack = null;
            btn_8.MouseBaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(191)))), ((int)(((byte)(178)))), ((int)(((byte)(176)))));
            btn_8.Name = "btn_8";
            btn_8.NormlBack = null;
            btn_8.Radius = 30;
            btn_8.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            btn_8.Size = new System.Drawing.Size(89, 30);
            btn_8.TabIndex = 73;
            btn_8.Tag = "";
            btn_8.Text = "耐心细致";
            btn_8.UseVisualStyleBackColor = false;
            btn_8.Click += new System.EventHandler(this.BtnMarks_Click);
            btn_8.MouseEnter += new System.EventHandler(this.BtnMarks_MouseEnter);
            btn_8.MouseLeave += new System.EventHandler(this.BtnMarks_MouseLeave);
            btn_8.MouseHover += new System.EventHandler(this.BtnMarks_MouseHover);
            // 
            // btn_4
            // 
            this.btn_4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_4.BackColor = System.Drawing.Color.White;
            this.btn_4.BaseColor = System.Drawing.Color.White;
            this.btn_4.BorderColor = System.Drawing.Color.FromArgb(230, 230, 230);
            this.btn_4.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btn_4.DownBack = null;
            this.btn_4.DownBaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(191)))), ((int)(((byte)(178)))), ((int)(((byte)(176)))));
            this.btn_4.FadeGlow = false;
            this.btn_4.ForeColor = System.Drawing.Color.FromArgb(106, 106, 106);
            this.btn_4.GlowColor = System.Drawing.Color.Transparent;
            this.btn_4.InnerBorderColor = System.Drawing.Color.Transparent;
            this.btn_4.IsDrawGlass = false;
            this.btn_4.Location = new System.Drawing.Point(305, 14);
            this.btn_4.Margin = new System.Windows.Forms.Padding(3, 5, 3, 3);
            this.btn_4.MouseBack = null;
            this.btn_4.MouseBaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(191)))), ((int)(((byte)(178)))), ((int)(((byte)(176)))));
            this.btn_4.Name = "btn_4";
            this.btn_4.NormlBack = null;
            this.btn_4.Radius = 30;
            this.btn_4.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.btn_4.Size = new System.Drawing.Size(89, 30);
            this.btn_4.TabIndex = 69;
            this.btn_4.Tag = "";
            this.btn_4.Text = "专业博学";
            this.btn_4.UseVisualStyleBackColor = false;
            this.btn_4.Click += new System.EventHandler(this.BtnMarks_Click);
            this.btn_4.MouseEnter += new System.EventHandler(this.BtnMarks_MouseEnter);
            this.btn_4.MouseLeave += new System.EventHandler(this.BtnMarks_MouseLeave);
            this.btn_4.MouseHover += new System.EventHandler(this.BtnMarks_MouseHover);
            // 
            // btn_7
            // 
            btn_7.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            btn_7.BackColor = System.Drawing.Color.White;
            btn_7.BaseColor = System.Drawing.Color.White;
            btn_7.BorderColor = System.Drawing.Color.FromArgb(230, 230, 230);
            btn_7.ControlState = CCWin.SkinClass.ControlState.Normal;
            btn_7.DownBack = null;
            btn_7.DownBaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(191)))), ((int)(((byte)(178)))), ((int)(((byte)(176)))));
            btn_7.FadeGlow = false;
            btn_7.ForeColor = System.Drawing.Color.FromArgb(106, 106, 106);
            btn_7.GlowColor = System.Drawing.Color.Transparent;
            btn_7.InnerBorderColor = System.Drawing.Color.Transparent;
            btn_7.IsDrawGlass = false;
            btn_7.Location = new System.Drawing.Point(203, 59);
            btn_7.Margin = new System.Windows.Forms.Padding(3, 5, 3, 3);
            btn_7.MouseBack = null;
            btn_7.MouseBaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(191)))), ((int)(((byte)(178)))), ((int)(((byte)(176)))));
            btn_7.Name = "btn_7";
            btn_7.NormlBack = null;
            btn_7.Radius = 30;
            btn_7.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            btn_7.Size = new System.Drawing.Size(89, 30);
            btn_7.TabIndex = 72;
            btn_7.Tag = "";
            btn_7.Text = "认真负责";
            btn_7.UseVisualStyleBackColor = false;
            btn_7.Click += new System.EventHandler(this.BtnMarks_Click);
            btn_7.MouseEnter += new System.EventHandler(this.BtnMarks_MouseEnter);
            btn_7.MouseLeave += new System.EventHandler(this.BtnMarks_MouseLeave);
            btn_7.MouseHover += new System.EventHandler(this.BtnMarks_MouseHover);
            // 
            // btn_5
            // 
            this.btn_5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_5.BackColor = System.Drawing.Color.White;
            this.btn_5.BaseColor = System.Drawing.Color.White;
            this.btn_5.BorderColor = System.Drawing.Color.FromArgb(230, 230, 230);
            this.btn_5.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btn_5.DownBack = null;
            this.btn_5.DownBaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(191)))), ((int)(((byte)(178)))), ((int)(((byte)(176)))));
            this.btn_5.FadeGlow = false;
            this.btn_5.ForeColor = System.Drawing.Color.FromArgb(106, 106, 106);
            this.btn_5.GlowColor = System.Drawing.Color.Transparent;
            this.btn_5.InnerBorderColor = System.Drawing.Color.Transparent;
            this.btn_5.IsDrawGlass = false;
            this.btn_5.Location = new System.Drawing.Point(2, 59);
            this.btn_5.Margin = new System.Windows.Forms.Padding(3, 5, 3, 3);
            this.btn_5.MouseBack = null;
            this.btn_5.MouseBaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(191)))), ((int)(((byte)(178)))), ((int)(((byte)(176)))));
            this.btn_5.Name = "btn_5";
            this.btn_5.NormlBack = null;
            this.btn_5.Radius = 30;
            this.btn_5.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.btn_5.Size = new System.Drawing.Size(89, 30);
            this.btn_5.TabIndex = 70;
            this.btn_5.Tag = "";
            this.btn_5.Text = "解题达人";
            this.btn_5.UseVisualStyleBackColor = false;
            this.btn_5.Click += new System.EventHandler(this.BtnMarks_Click);
            this.btn_5.MouseEnter += new System.EventHandler(this.BtnMarks_MouseEnter);
            this.btn_5.MouseLeave += new System.EventHandler(this.BtnMarks_MouseLeave);
            this.btn_5.MouseHover += new System.EventHandler(this.BtnMarks_MouseHover);
            // 
            // btnSubmit
            // 
            this.btnSubmit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSubmit.BackColor = System.Drawing.Color.Transparent;
            this.btnSubmit.BaseColor = System.Drawing.Color.FromArgb(244, 102, 75);
            this.btnSubmit.BorderColor = System.Drawing.Color.FromArgb(244, 102, 75);
            this.btnSubmit.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnSubmit.DownBack = null;
            this.btnSubmit.DownBaseColor = System.Drawing.Color.DarkOrange;
            this.btnSubmit.FadeGlow = false;
            this.btnSubmit.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSubmit.ForeColor = System.Drawing.Color.White;
            this.btnSubmit.GlowColor = System.Drawing.Color.Transparent;
            this.btnSubmit.InnerBorderColor = System.Drawing.Color.FromArgb(244, 102, 75);
            this.btnSubmit.IsDrawGlass = false;
            this.btnSubmit.Location = new System.Drawing.Point(349, 310);
            this.btnSubmit.MouseBack = null;
            this.btnSubmit.MouseBaseColor = System.Drawing.Color.OrangeRed;
            this.btnSubmit.Name = "btnSubmit";
            this.btnSubmit.NormlBack = null;
            this.btnSubmit.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.btnSubmit.Size = new System.Drawing.Size(64, 26);
            this.btnSubmit.TabIndex = 70;
            this.btnSubmit.Text = "提交";
            this.btnSubmit.UseVisualStyleBackColor = false;
            this.btnSubmit.Click += new System.EventHandler(this.btnSubmit_Click);
            // 
            // p_search
            // 
            this.p_search.BackColor = System.Drawing.Color.Transparent;
            this.p_search.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.p_search.BorderNoneColor = System.Drawing.Color.Black;
            this.p_search.BorderSideVisual = 15;
            this.p_search.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.p_search.BorderWidth = 1;
            this.p_search.Controls.Add(this.textBoxEvalution);
            this.p_search.IsRedrawBorder = true;
            this.p_search.Location = new System.Drawing.Point(18, 35);
            this.p_search.Margin = new System.Windows.Forms.Padding(0);
            this.p_search.Name = "p_search";
            this.p_search.Size = new System.Drawing.Size(394, 111);
            this.p_search.TabIndex = 75;
            // 
            // textBoxEvalution
            // 
            this.textBoxEvalution.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxEvalution.BackColor = System.Drawing.Color.White;
            this.textBoxEvalution.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxEvalution.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.textBoxEvalution.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.textBoxEvalution.Location = new System.Drawing.Point(7, 7);
            this.textBoxEvalution.Margin = new System.Windows.Forms.Padding(0);
            this.textBoxEvalution.Multiline = true;
            this.textBoxEvalution.Name = "textBoxEvalution";
            this.textBoxEvalution.Size = new System.Drawing.Size(376, 98);
            this.textBoxEvalution.TabIndex = 20;
            this.textBoxEvalution.WaterColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(191)))), ((int)(((byte)(191)))));
            this.textBoxEvalution.WaterText = "请对老师进行评价";
            // 
            // FrmStuEvaluateTeacher
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.HighlightText;
            this.ClientSize = new System.Drawing.Size(443, 394);
            this.ControlBox = false;
            this.Controls.Add(this.panel_StuEvaluateTea);
            this.Controls.Add(this.p_topBar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmStuEvaluateTeacher";
            this.ShowDrawIcon = false;
            this.Text = "";
            this.panelStars.ResumeLayout(false);
            this.p_topBar.ResumeLayout(false);
            this.panel_StuEvaluateTea.ResumeLayout(false);
            this.panel_evaluate.ResumeLayout(false);
            this.panel_marks.ResumeLayout(false);
            this.p_search.ResumeLayout(false);
            this.p_search.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        #endregion

        #region 窗体布局-变量设计

        private System.Windows.Forms.Label label2;
        /// <summary>
        /// Must hold exactly the five star buttons named in btnNamelist, because setEvaluate's loop
        /// uses its Controls.Count as the star count.
        /// </summary>
        private System.Windows.Forms.Panel panelStars;
        private System.Windows.Forms.Button btnStarFifth;
        private System.Windows.Forms.Button btnStarFourth;
        private System.Windows.Forms.Button btnStarThird;
        private System.Windows.Forms.Button btnStarSecond;
        private System.Windows.Forms.Button btnStarFirst;
        private System.Windows.Forms.Panel p_topBar;
        private Label lbl_SocreIndexTitle;
        private System.Windows.Forms.Panel panel_StuEvaluateTea;
        /// <summary>
        /// The eight tag buttons. After InitUI, each Tag holds a bool selection flag that the tag
        /// handlers, GetTagMarks and setEvaluate all read.
        /// </summary>
        CCWin.SkinControl.SkinButton btn_1, btn_4, btn_3, btn_2, btn_8, btn_7, btn_6, btn_5;
        /// <summary>
        /// Its Text is sent on submit even while its panel is hidden, and setEvaluate fills it from
        /// the last comment.
        /// </summary>
        public SkinWaterTextBox textBoxEvalution;
        private CCWin.SkinControl.SkinButton btnSubmit;
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Hidden by InitUI, which also shrinks the form by this panel's 154 px height.
        /// </summary>
        private Panel panel_evaluate;
        private Label lbl_tips;
        private PanelEx p_search;
        /// <summary>
        /// Holds only the eight tag buttons. GetTagMarks and setEvaluate both cast each child to
        /// SkinButton, and their Controls order sets the order of tags in the submitted comment.
        /// </summary>
        private System.Windows.Forms.Panel panel_marks;
        private Button bt_close;

        #endregion
    }
}
