/*
 * A borderless dialog in which a student rates a teacher with one to five stars, toggles any of
 * eight preset tag buttons and may type a free-text comment. The constructor starts a background
 * fetch of today's credit counts, resets the tag buttons to unselected, then pre-fills stars, tags
 * and text from the student's most recent judgement. Each tag button keeps its selected state as a
 * bool in its Tag, which the mouse handlers, GetTagMarks and setEvaluate all read or write. On
 * submit the tags and text are packed into one "tags;text" comment and posted on a worker, and the
 * form closes, possibly opening a credit summary window first.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Threading.Tasks;
using TalveLix;
using TalveLix.Log;
using CCWin;
using CCWin.SkinControl;
using YxFudao_PC.SynerelApi;
using System.Drawing;
using YxFudao_PC.UtilityHelper;
using YxFudao_PC.Component;
using YxFudao_PC.View.ClassRoom_old;


namespace YxFudao_PC.View.ClassRoom_old
{
    public partial class FrmStuEvaluateTeacher : CCSkinMain
    {
        #region 私有成员----------------------------------------------------------------------------------------------

        private YxFudao_PC.SynerelApi.RecentJudgement stuRecentJudgement;        
        private Label label2;
        private Panel panelStars;
        private Button btnStarFifth;
        private Button btnStarFourth;
        private Button btnStarThird;
        private Button btnStarSecond;
        private Button btnStarFirst;
        private Panel p_topBar;
        private Label lbl_SocreIndexTitle;
        private Panel panel_StuEvaluateTea;
        private SkinButton btn_1;
        private SkinButton btn_4;
        private SkinButton btn_3;
        private SkinButton btn_2;
        private SkinButton btn_8;
        private SkinButton btn_7;
        private SkinButton btn_6;
        private SkinButton btn_5;
        private Label lbl_tips;
        private PanelEx p_search;
        public CCWin.SkinControl.SkinWaterTextBox textBoxEvalution;
        private SkinButton btnSubmit;
        private Panel panel_marks;
        private Panel panel_evaluate;
        private Button bt_close;
        /// <summary>
        /// Star button names in rating order; a button's index in this list plus one is its star
        /// count, so btnStar_Click and setEvaluate both depend on this order.
        /// </summary>
        private List<string> btnNamelist = new List<string>();
        /// <summary>
        /// Starts at 3 to match the designer, which draws the first three stars yellow and the last
        /// two grey; btnStar_Click only ever sets 1 to 5, so 0 can come only from a stored score
        /// loaded by setEvaluate.
        /// </summary>
        private int starNum = 3;
        /// <summary>
        /// Base color of a selected tag button; InitUI also uses it as the pressed color of every
        /// tag.
        /// </summary>
        private Color selectedColor = UIThemeColor.FrmMain_leftBarBackColor;
        private Color unSelectedColor = Color.White;




        /// <summary>
        /// Fetches today's credit counts on a worker thread and fills creditInfo, which
        /// btnSubmit_Click later hands to FrmTodayCreditHour.
        /// </summary>
        private BackgroundWorker bgGetClassTaskOperation = new BackgroundWorker();
        private List<TodayCreditInfoItem> todayCreditInfoList = new List<TodayCreditInfoItem>();
        /// <summary>
        /// Starts as an empty object and is replaced again at the start of DoWork, so fields for
        /// operations absent from the response keep their defaults.
        /// </summary>
        private TodayCreditInfoText creditInfo = new TodayCreditInfoText();

        #endregion 私有成员----------------------------------------------------------------------------------------------

        #region 构造-----------------------------------------------------------------------------------------------

        public FrmStuEvaluateTeacher()
        {
            InitializeComponent();

            this.StartPosition = FormStartPosition.CenterScreen;

            // The list is filled before setEvaluate runs below, because setEvaluate looks the
            // stars up by these names.
            string[] starColllectios = new string[] { "btnStarFirst", "btnStarSecond", "btnStarThird", "btnStarFourth", "btnStarFifth" };
            this.btnNamelist.AddRange(starColllectios);

            this.bgGetClassTaskOperation.DoWork += bgGetClassTaskOperation_DoWork;
            this.bgGetClassTaskOperation.RunWorkerAsync();
            this.bgGetClassTaskOperation.RunWorkerCompleted += bgGetClassTaskOperation_RunWorkerCompleted;

            // InitUI must run before setEvaluate: it resets every tag's Tag to false and its
            // colors, so running it afterwards would wipe the restored selection.
            InitUI();
            //获取学生最近一次评价
            setEvaluate();
        }
        /// <summary>
        /// Replaces the designer's empty-string Tags with false, which the click, hover and
        /// GetTagMarks code need because they only act when Tag is a bool. It also sets each tag's
        /// resting look: white base, grey text (153), light border (230), the theme color when
        /// pressed and a pale tint under the mouse.
        /// </summary>
        private void InitUI()
        {
            this.btn_1.Tag = false;  //在btn的tag属性标记是否被点击，false为未被点击
            this.btn_2.Tag = false;
            this.btn_3.Tag = false;
            this.btn_4.Tag = false;
            this.btn_5.Tag = false;
            this.btn_6.Tag = false;
            this.btn_7.Tag = false;
            this.btn_8.Tag = false;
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
            this.btn_1.BorderColor = Color.FromArgb(230, 230, 230);
            this.btn_2.BorderColor = Color.FromArgb(230, 230, 230);
            this.btn_3.BorderColor = Color.FromArgb(230, 230, 230);
            this.btn_4.BorderColor = Color.FromArgb(230, 230, 230);
            this.btn_5.BorderColor = Color.FromArgb(230, 230, 230);
            this.btn_6.BorderColor = Color.FromArgb(230, 230, 230);
            this.btn_7.BorderColor = Color.FromArgb(230, 230, 230);
            this.btn_8.BorderColor = Color.FromArgb(230, 230, 230);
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
            // Hiding the text area and reducing Height by its 154 pixels pulls the bottom-anchored
            // submit button up by the same amount, from y 310 to 156 in the content panel, just
            // under the tag panel that ends at 148.
            this.panel_evaluate.Visible = false;
            this.Height -= this.panel_evaluate.Height;
        }
        /// <summary>
        /// Runs on the worker thread. Only when the call succeeds with a result does it cast that
        /// result to a list of TodayCreditInfoItem and copy count and creditSum for operations
        /// 2001, 2002 and 2004; other operations are ignored, and if a code appears twice the later
        /// entry wins.
        /// </summary>
        private void bgGetClassTaskOperation_DoWork(object sender, DoWorkEventArgs e)
        {
            creditInfo = new TodayCreditInfoText();
            HttpResponseResult ret = FudaoBeApi.GetTodayCreditInfo();
            if (ret.CurrentErrorType == SynerelApi.ErrorCode.SUCCESS && ret.finaleObj != null)
            {
                e.Result = ret.finaleObj;
                todayCreditInfoList = (List<TodayCreditInfoItem>)ret.finaleObj;
                for (int i = 0; i < todayCreditInfoList.Count; i++)
                {
                    if (todayCreditInfoList[i].operation == 2001)
                    {
                        //人气统计
                        creditInfo.prais = todayCreditInfoList[i].count;
                        creditInfo.praisCredit = todayCreditInfoList[i].creditSum;
                    }
                    else if (todayCreditInfoList[i].operation == 2002)
                    {
                        //学生奖励
                        creditInfo.reward = todayCreditInfoList[i].count;
                        creditInfo.rewardCrdit = todayCreditInfoList[i].creditSum;
                    }
                    else if (todayCreditInfoList[i].operation == 2004)
                    {
                        //老师评价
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
        private void bgGetClassTaskOperation_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {


        }
        #endregion 构造-----------------------------------------------------------------------------------------------


        #region 事件-------------------------------------------------------------------------------------------------

        /// <summary>
        /// Rejects the submission with an error toast when starNum is 0 or when neither a tag nor
        /// text is given. Otherwise it builds the judgement and payment objects on the UI thread,
        /// starts the judgement post on a BackgroundWorker and the payment and task-operation posts
        /// on a Task, and closes the form without waiting for either.
        /// </summary>
        private void btnSubmit_Click(object sender, EventArgs e)
        {
            if (0 == starNum)
            {
                ToastShowControl.ShowToast(ToastType.Error, "请选择评星", null, ShowLocation.CenterParent, 2); return;
            }
            if (string.IsNullOrEmpty(GetTagMarks()) && string.IsNullOrEmpty(textBoxEvalution.Text))
            {
                ToastShowControl.ShowToast(ToastType.Error, "请对本次辅导评价", null, ShowLocation.CenterParent, 2); return;
            }

            //学生对老师的评价1
            var jmfromstu = new YxFudao_PC.SynerelApi.JudgeMentFromStu();
            jmfromstu.sessionId = Global.g_quavirixId;
            jmfromstu.lessonType = (int)Global.g_lessonType;

            // Comment format read back by setEvaluate: tags only gives "tags;", text only gives
            // the text as is, and both give "tags;text". For example, tags 授课严谨 and 耐心细致 with text
            // 好 become "授课严谨、耐心细致;好". The trailing ';' in the tags-only case keeps setEvaluate
            // from treating the tag list as free text.
            string gTagMarks = GetTagMarks();
            if (string.IsNullOrEmpty(gTagMarks) && !string.IsNullOrEmpty(textBoxEvalution.Text))
            {
                jmfromstu.studentJudgementComment = textBoxEvalution.Text;
            }
            else if (!string.IsNullOrEmpty(gTagMarks) && string.IsNullOrEmpty(textBoxEvalution.Text))
            {
                jmfromstu.studentJudgementComment = gTagMarks + ";";
            }
            else if (!string.IsNullOrEmpty(gTagMarks) && !string.IsNullOrEmpty(textBoxEvalution.Text))
            {
                jmfromstu.studentJudgementComment = string.Format("{0};{1}", gTagMarks, textBoxEvalution.Text);
            }



            jmfromstu.studentJudgementScore = starNum;
            jmfromstu.teacherInfoId = Global.g_peerId;

            //推送评价后就推送支付
            var payinfo = new YxFudao_PC.SynerelApi.PayBean();
            payinfo.sessionId = Global.g_quavirixId;
            // This payment is posted only for QALESSON lessons, from the Task below.
            payinfo.amount = 2;

            BackgroundWorker bw = new BackgroundWorker();
            bw.DoWork += (s, args) =>
            {
                //插入评价
                var ret = FudaoBeApi.PostJudgement(jmfromstu);
                args.Result = (ret.CurrentErrorType == SynerelApi.ErrorCode.SUCCESS) ? true : false;
            };

            // Runs back on the UI thread and shows a success toast only when the post reported
            // SUCCESS; on failure nothing is shown.
            bw.RunWorkerCompleted += (s, args) =>
            {
                //完成
                if ((bool)args.Result)
                    ToastShowControl.ShowToast(ToastType.None, "评价成功", new SizeF(90, 26), Color.FromArgb(100, 0, 0, 0), Color.Black, this, ShowLocation.CenterParent, 1);
            };
            bw.RunWorkerAsync();//开始运行

            // Fire-and-forget: both responses are stored in locals and never inspected. Operation
            // 2004 is the same code that the credit fetch copies into the judge fields.
            Task.Run(() =>
            {
                if (Global.g_lessonType == SchedulingLessonType.QALESSON)
                {
                    //插入交易
                    HttpResponseResult retPay = FudaoBeApi.PostPayBean(payinfo);
                }
                //老师评价记录
                HttpResponseResult retInfo = FudaoBeApi.PostQUAVIRIXTaskOperation(2004);
            });

            // The credit summary window opens only when that JSON file does not exist yet, and it
            // receives whatever creditInfo object the fetch has left at this moment.
            if (!File.Exists(NotifyBll.FrmNotifyTodayCreditJsonFile))
            {
                FrmTodayCreditHour todayCreditFrm = new FrmTodayCreditHour(this.creditInfo);
                todayCreditFrm.TopMost = true;
                todayCreditFrm.Show();
            }
            this.Close();
        }

        #endregion 事件-------------------------------------------------------------------------------------------------

        #region 方法--------------------------------------------------------------------------------------------

        /// <summary>
        /// 五星评星事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnStar_Click(object sender, EventArgs e)
        {
            // Maps the clicked button to its position in btnNamelist and sets starNum to that
            // position plus one. For example, clicking btnStarFourth gives index 3 and starNum 4,
            // and the loop paints stars 0 to 3 yellow and star 4 grey. Find searches only the
            // direct children of panelStars, where all five stars sit.
            Button btn = sender as Button;
            if (this.btnNamelist.Contains(btn.Name))
            {
                int btnClickIndex = this.btnNamelist.IndexOf(btn.Name);
                starNum = btnClickIndex + 1;
                for (int iBtnIndex = 0; iBtnIndex < this.btnNamelist.Count; iBtnIndex++)
                {
                    Control[] controls = panelStars.Controls.Find(this.btnNamelist[iBtnIndex], false);
                    Button tempStarBtn = controls[0] as Button;
                    if (iBtnIndex <= btnClickIndex)
                    {
                        tempStarBtn.Image = global::YxFudao_PC.Properties.Resources.starYellow;
                    }
                    else
                    {
                        tempStarBtn.Image = global::YxFudao_PC.Properties.Resources.starGrey;
                    }
                }
            }

        }
        /// <summary>
        /// 评价标签按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnMarks_Click(object sender, EventArgs e)
        {
            // Records a statistics event for the clicked tag before toggling it; buttons are
            // matched by Name strings, so a tag whose name matches none of these logs no event.
            if (sender == null) return;
            SkinButton currentBtn = (SkinButton)sender;
            if (currentBtn.Name == "btn_1")
            {
                StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.AddressValue, StaticsEvent.Add_eval_serious.ToString());
            }
            else if (currentBtn.Name == "btn_2")
            {
                StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.AddressValue, StaticsEvent.Add_eval_detailed.ToString());
            }
            else if (currentBtn.Name == "btn_3")
            {
                StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.AddressValue, StaticsEvent.Add_eval_concise.ToString());
            }
            else if (currentBtn.Name == "btn_4")
            {
                StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.AddressValue, StaticsEvent.Add_eval_specialized.ToString());
            }
            else if (currentBtn.Name == "btn_5")
            {
                StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.AddressValue, StaticsEvent.Add_eval_expert.ToString());
            }
            else if (currentBtn.Name == "btn_6")
            {
                StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.AddressValue, StaticsEvent.Add_eval_humorous.ToString());
            }
            else if (currentBtn.Name == "btn_7")
            {
                StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.AddressValue, StaticsEvent.Add_eval_responsible.ToString());
            }
            else if (currentBtn.Name == "btn_8")
            {
                StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.AddressValue, StaticsEvent.Add_eval_patient.ToString());
            }
            // Toggles the bool in Tag. The colors set here are what shows while the pointer is
            // still over the button: a deselected tag turns white with accent text and border, and
            // a newly selected one gets the theme base with grey text. MouseLeave then applies the
            // resting text and border colors for the new state.
            if (currentBtn.Tag.GetType() == typeof(bool))
            {
                bool isTag = (bool)currentBtn.Tag;
                if (isTag)
                {
                    currentBtn.BaseColor = unSelectedColor;
                    currentBtn.ForeColor = Color.FromArgb(244, 102, 75);
                    currentBtn.BorderColor = Color.FromArgb(244, 102, 75);
                }
                else
                {
                    currentBtn.BaseColor = selectedColor;
                    currentBtn.ForeColor = Color.FromArgb(153, 153, 153);
                }
                currentBtn.Tag = !isTag;
            }
        }
        /// <summary>
        /// Only reasserts the accent text color on selected tags while the pointer rests on them.
        /// </summary>
        private void BtnMarks_MouseHover(object sender, EventArgs e)
        {
            if (sender == null) return;
            SkinButton currentBtn = (SkinButton)sender;
            if (currentBtn.Tag.GetType() == typeof(bool))
            {
                bool isTag = (bool)currentBtn.Tag;
                if (isTag)
                {
                    currentBtn.ForeColor = Color.FromArgb(244, 102, 75);
                }
            }
        }
        /// <summary>
        /// Highlights on entry: every tag gets accent text, and unselected ones also get an accent
        /// border.
        /// </summary>
        private void BtnMarks_MouseEnter(object sender, EventArgs e)
        {
            if (sender == null) return;
            SkinButton currentBtn = (SkinButton)sender;
            if (currentBtn.Tag.GetType() == typeof(bool))
            {
                bool isTag = (bool)currentBtn.Tag;
                if (isTag)
                {
                    currentBtn.ForeColor = Color.FromArgb(244, 102, 75);

                }
                else
                {
                    currentBtn.ForeColor = Color.FromArgb(244, 102, 75);
                    currentBtn.BorderColor = Color.FromArgb(244, 102, 75);
                }
            }
        }
        /// <summary>
        /// Restores the resting colors: selected tags keep accent text, and unselected ones go back
        /// to the grey text (153) and light border (230) that InitUI sets.
        /// </summary>
        private void BtnMarks_MouseLeave(object sender, EventArgs e)
        {
            if (sender == null) return;
            SkinButton currentBtn = (SkinButton)sender;
            if (currentBtn.Tag.GetType() == typeof(bool))
            {
                bool isTag = (bool)currentBtn.Tag;
                if (isTag)
                {
                    currentBtn.ForeColor = Color.FromArgb(244, 102, 75);
                }
                else
                {
                    currentBtn.ForeColor = Color.FromArgb(153, 153, 153);
                    currentBtn.BorderColor = Color.FromArgb(230, 230, 230);
                }
            }
        }

        private void btn_close_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// Passes the top bar's mouse-down to the form's own OnMouseDown, so the form handles it as
        /// if the form itself were pressed; the event coordinates stay relative to the bar, which
        /// sits at x 1, y 0.
        /// </summary>
        private void p_topBar_MouseDown(object sender, MouseEventArgs e)
        {
            base.OnMouseDown(e);
        }
        /// <summary>
        /// Joins the Text of every tag whose Tag is true with '、' and trims the trailing separator,
        /// returning an empty string when none is selected. Order follows panel_marks.Controls,
        /// where the designer adds btn_6 first, then btn_1, btn_2, btn_3, btn_8, btn_4, btn_7 and
        /// btn_5.
        /// </summary>
        private string GetTagMarks()
        {
            string tagMarks = "";
            // The foreach casts every child to SkinButton, so adding any other control type to
            // panel_marks makes this throw.
            foreach (SkinButton item in panel_marks.Controls)
            {
                if (item.Tag.GetType() == typeof(bool))
                {
                    bool isTag = (bool)item.Tag;
                    if (isTag)
                    {
                        tagMarks += item.Text + "、";
                    }
                }
            }
            return tagMarks.TrimEnd('、');
        }
        /// <summary>
        /// Calls the API synchronously with Global.g_sessionId and returns a freshly constructed
        /// RecentJudgement instead of null when the call fails or returns nothing, so setEvaluate
        /// can read its fields directly.
        /// </summary>
        private YxFudao_PC.SynerelApi.RecentJudgement GetRecentEvaluate()
        {
            YxFudao_PC.SynerelApi.RecentJudgement recentJudgement = new YxFudao_PC.SynerelApi.RecentJudgement();
            var ret = FudaoBeApi.GetStudentRecentJudgement(Global.g_sessionId);
            if (ret.CurrentErrorType == SynerelApi.ErrorCode.SUCCESS && ret.finaleObj != null)
            {
                recentJudgement = (YxFudao_PC.SynerelApi.RecentJudgement)ret.finaleObj;
            }
            return recentJudgement;
        }
        /// <summary>
        /// Restores the previous judgement only when its comment is non-empty. A comment containing
        /// ';' is split into the tag list before it and optional text after it, mirroring the
        /// format btnSubmit_Click writes; a comment without ';' goes whole into the text box.
        /// </summary>
        private void setEvaluate()
        {
            //获取学生最近一次的评价
            stuRecentJudgement = GetRecentEvaluate();
            if (!string.IsNullOrEmpty(stuRecentJudgement.judgementComment))
            {
                //给textbox赋值
                if (stuRecentJudgement.judgementComment.Contains(';'))
                {
                    // RemoveEmptyEntries drops the empty piece after a trailing ';', so a
                    // tags-only comment yields one element and the text box stays empty.
                    string[] tagMarks = stuRecentJudgement.judgementComment.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
                    if (tagMarks.Length > 1)
                    {
                        this.textBoxEvalution.Text = tagMarks[1];
                    }

                    //将标签串解析为评价标签
                    string tagstr = tagMarks[0];

                    foreach (SkinButton btn in this.panel_marks.Controls)
                    {
                        // Substring test: a tag counts as selected when its label appears anywhere
                        // in the stored tag list, and it then gets the same Tag value and accent
                        // colors as a tag selected by clicking.
                        if (tagstr.Contains(btn.Text))
                        {
                            btn.BaseColor = selectedColor;
                            btn.ForeColor = Color.FromArgb(244, 102, 75);
                            btn.BorderColor = Color.FromArgb(244, 102, 75);
                            btn.Tag = true;
                        }
                    }
                }
                else
                {
                    this.textBoxEvalution.Text = stuRecentJudgement.judgementComment;
                }

                //评星数
                this.starNum = stuRecentJudgement.judgementScore;
                // Unlike btnStar_Click, this takes the stored score as is. Stars with an index
                // below starNum turn yellow: a score of 2 lights stars 0 and 1, and a score of 0
                // leaves all five grey.
                for (int iBtnIndex = 0; iBtnIndex < this.panelStars.Controls.Count; iBtnIndex++)
                {
                    Control[] controls = panelStars.Controls.Find(this.btnNamelist[iBtnIndex], false);
                    Button tempStarBtn = controls[0] as Button;
                    if (iBtnIndex <= this.starNum - 1)
                    {
                        tempStarBtn.Image = global::YxFudao_PC.Properties.Resources.starYellow;
                    }
                    else
                    {
                        tempStarBtn.Image = global::YxFudao_PC.Properties.Resources.starGrey;
                    }
                }

            }
        }
        #endregion 方法--------------------------------------------------------------------------------------------
    }
}
