/*
 * Dialog in which a teacher rates the student with one to five stars, writes a comment and, for
 * free lessons, says whether the question was solved. On construction it hides the solved-question
 * panel for non-free sessions. It then synchronously fetches the most recent judgement and
 * preloads its text and score. Star buttons and the four radio buttons update the starNum and
 * selectItem fields. btnSubmit_Click reads those fields to build the FeedBack and Judgement it
 * posts on a background worker, and closes the form at once.
 */
using sellaVio.Class;
using sellaVio.Class.TeacherFlat;
using TalveLix.Log;
using YxFudao_PC;
using YxFudao_PC.Properties;
using YxFudao_PC.SynerelApi;
using YxFudao_PC.View;
using CCWin;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace sellaVio
{
    public partial class FrmEvaluateStudent : CCSkinMain
    {
        /// <summary>
        /// Latest judgement from the server; never null after setEvaluate because GetRecentEvaluate
        /// falls back to an empty instance.
        /// </summary>
        private RecentJudgement teaRecentJudgement;
        /// <summary>
        /// Order matters: a star's index in this list plus one is its score, and both star loops
        /// look buttons up by these names.
        /// </summary>
        private List<String> btnNamelist = new List<string>();
        /// <summary>
        /// Default of 3 matches the designer, which draws the first three stars yellow; kept when
        /// no previous comment is loaded.
        /// </summary>
        private int starNum = 3;
        /// <summary>
        /// Feedback option 1 to 4, taken from the last digit of the checked radio button's name; 1
        /// matches skinRadioButton1, which the designer checks.
        /// </summary>
        private int selectItem = 1;
        /// <summary>
        /// True while the text box still shows placeholder text; the first mouse-down clears it,
        /// and submit treats the box as empty while it is set.
        /// </summary>
        private Boolean textBoxFirstFlag = true;
        /// <summary>
        /// Read once when the form is built, so later changes to the global value do not affect
        /// validation or placeholders.
        /// </summary>
        private Signalingproto.LessonType curLessonType = (Signalingproto.LessonType)Global.g_lessonType;
        private BackgroundWorker subWorker = new BackgroundWorker();

        public FrmEvaluateStudent()
        {
            InitializeComponent();
            this.StartPosition = FormStartPosition.CenterScreen;
            string[] btnNames = new[] { "btnStarFirst", "btnStarSecond", "btnStarThird", "btnStarFourth", "btnStarFifth" };
            btnNamelist.AddRange(btnNames);//添加按钮名称

            if (!Global.CurrentFudaoData.isFree)
            {
                panel_FreeClass.Visible = false;
                // panel_Evalute and panel1 are anchored to the bottom, so shrinking the form by
                // the hidden panel's height moves them up into the gap.
                Height -= panel_FreeClass.Height;
                CenterToScreen();
            }
            // Set after the optional shrink so the form is locked at its final size.
            this.MinimumSize = this.Size;
            this.MaximumSize = this.Size;

            //获取对学生老师最近的评价
            setEvaluate();
        }
        #region 各种设置

        private void btnStar_Click(object sender, EventArgs e)
        {
            if (sender == null)
            {
                return;
            }
            // The designer wires only the five star buttons to this handler.
            Button btnStar = sender as Button;

            if (btnStar.Name == "btnStarFifth")
            {
                StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Event, StaticsEvent.course_skjm_jslx_B5x.ToString(), false);
            }
            else if (btnStar.Name == "btnStarFourth")
            {
                StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Event, StaticsEvent.course_skjm_jslx_B4x.ToString(), false);
            }
            else if (btnStar.Name == "btnStarThird")
            {
                StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Event, StaticsEvent.course_skjm_jslx_B3x.ToString(), false);
            }
            else if (btnStar.Name == "btnStarSecond")
            {
                StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Event, StaticsEvent.course_skjm_jslx_B2x.ToString(), false);
            }
            else if (btnStar.Name == "btnStarFirst")
            {
                StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Event, StaticsEvent.course_skjm_jslx_B1x.ToString(), false);
            }


            // Example: clicking btnStarFourth gives index 3, so starNum becomes 4, stars 0 to 3
            // turn yellow and the fifth turns grey.
            if (btnNamelist.Contains(btnStar.Name))
            {
                int curnum = btnNamelist.IndexOf(btnStar.Name);
                starNum = curnum + 1;

                for (int i = 0; i < btnNamelist.Count; i++)
                {
                    // Assumes each listed name exists directly inside panelStars; ct[0] would
                    // throw if a button were renamed or moved.
                    Control[] ct = panelStars.Controls.Find(btnNamelist[i], false);
                    Button curbtn = ct[0] as Button;
                    if (i <= curnum)
                    {
                        curbtn.Image = Resources.starYellow;

                    }
                    else
                    {
                        curbtn.Image = Resources.starGrey;
                    }

                }
            }

        }
        #endregion

        private void textBoxEvalution_MouseDown(object sender, MouseEventArgs e)
        {

            // Only the first click wipes the box, so later clicks keep what the teacher typed or
            // what setEvaluate loaded.
            if (textBoxFirstFlag == true)
            {
                textBoxEvalution.Text = "";
                textBoxFirstFlag = false;
            }
            textBoxEvalution.ForeColor = Color.Black;
        }

        private void btnSubmit_Click(object sender, EventArgs e)
        {
            if (curLessonType == Signalingproto.LessonType.LessonTypeFree || curLessonType == Signalingproto.LessonType.LessonTypeFormal)
            {
                // While textBoxFirstFlag is set the box holds placeholder text, so it counts as
                // empty. This check runs before the unsolved branch, so it applies even when the
                // evaluation panel is hidden.
                if (textBoxFirstFlag || String.IsNullOrEmpty(textBoxEvalution.Text) || textBoxEvalution.Text.Length < 5)
                {
                    ToastShowControl.ShowToast(YxFudao_PC.View.ToastType.Error, "评论字数不足5字，请重新输入！", null, YxFudao_PC.View.ShowLocation.CenterParent, 2);
                    return;
                }
            }

            // When an unsolved option hides the evaluation panel, the dialog posts only the
            // feedback and closes.
            if (!panel_Evalute.Visible)
            {
                FeedBack unsolvedFb = new FeedBack { quavirixId = Global.getSessionID(), feedback = selectItem };
                BackgroundWorker fbWorker = new BackgroundWorker();
                fbWorker.DoWork += (s, args) => TeacherFlatApi.PostFeedBack(unsolvedFb);
                fbWorker.RunWorkerAsync();
                this.Close();
                return;
            }

            StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Event, StaticsEvent.course_skjm_jslx_Btj.ToString(), false);

            FeedBack fb = new FeedBack();
            fb.quavirixId = Global.getSessionID();
            // Carries the radio choice; starNum and the comment go only into the Judgement.
            fb.feedback = selectItem;

            Judgement jg = new Judgement();
            jg.quavirixId = Global.getSessionID();
            jg.teacherJudgementScore = starNum;
            jg.teacherJudgementComment = textBoxEvalution.Text;

            // The form closes right after starting the worker, so the posts finish without the
            // dialog waiting for or reporting their results.
            BackgroundWorker subWorker = new BackgroundWorker();
            //提交反馈
            subWorker.DoWork += (s, args) =>
            {
                // Free sessions post both the feedback and the judgement. Other sessions post only
                // the judgement, and only for option 1; their radio panel is hidden, so selectItem
                // stays 1 there.
                if (Global.CurrentFudaoData.isFree)
                {
                    TeacherFlatApi.PostFeedBack(fb);
                    TeacherFlatApi.PostJudgeMent(jg);
                }
                if (fb.feedback == 1)
                {
                    if (!Global.CurrentFudaoData.isFree)
                    {
                        TeacherFlatApi.PostJudgeMent(jg);
                    }
                }
            };
            subWorker.RunWorkerAsync();
          
            this.Close();
        }

        private void radioButton_Click(object sender, EventArgs e)
        {
            RadioButton sk = sender as RadioButton;
            if (sk.Checked == true)
            {
                // Takes the last character of the control name: skinRadioButton3 gives "3", so
                // selectItem becomes 3. Names must keep a single trailing digit.
                string num_sub = sk.Name.Substring(sk.Name.Length - 1, System.Convert.ToInt32(1));
                selectItem = System.Convert.ToInt32(num_sub);
            }

            // Only the first option keeps the star-and-comment panel; any other choice hides it,
            // which sends btnSubmit_Click down the feedback-only path.
            if (sk != skinRadioButton1)
            {
                panel_Evalute.Visible = false;
            }
            else
            {
                panel_Evalute.Visible = true;
            }

        }

        private void skinRadioButton1_CheckedChanged(object sender, EventArgs e)
        {
            // Shared by all four radio buttons, so each recolours itself blue when checked and
            // grey when cleared.
            CCWin.SkinControl.SkinRadioButton sk = sender as CCWin.SkinControl.SkinRadioButton;
            if (sk.Checked == true)
            {
                sk.BaseColor = Color.FromArgb(29, 174, 248);
            }
            else
            {
                sk.BaseColor = Color.FromArgb(191, 191, 191);
            }
        }

        private void cbt_FeedBack_Click(object sender, EventArgs e)
        {
            if (sender == null)
            {
                return;
            }

            StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Event, StaticsEvent.course_skjm_jslx_Bbc.ToString(), false);
            YxFudao_PC.View.ClassRoom_new.FrmClassFeedback ff = new YxFudao_PC.View.ClassRoom_new.FrmClassFeedback();
            // Modal, so this dialog stays blocked until the report form closes.
            ff.ShowDialog();

        }
        #region 评价信息连边颜色设置

        //虚线示例  
        private void FrmEvaluateStudent_Paint(object sender, PaintEventArgs e)
        {
            Color mColor = Color.FromArgb(191, 191, 191);
            Pen p = new Pen(mColor, 1);//画笔  
            p.DashStyle = DashStyle.Custom;//定义虚线  
            p.DashPattern = new float[] { 1, 1 };//虚线间隔，第一个代表长度，第二个代表间隔  
            Graphics g = this.CreateGraphics();
            // Draws at y 232 from x 19 to 379, an inset of 19 pixels on each side of the 398-pixel
            // client width set in the designer.
            g.DrawLine(p, 19, 231 + 1, 398 - 19, 231 + 1);
        }
        #endregion
        //移动窗体时，随着控件一起移动    
        private void p_topBar_MouseDown(object sender, MouseEventArgs e)
        {
            // Releasing mouse capture and sending a system move command with the caption hit-test
            // lets a left-drag on the bar, the panels or the form body move the window.
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                Win32.ReleaseCapture();
                Win32.SendMessage(this.Handle, Win32.WM_SYSCOMMAND, Win32.SC_MOVE + Win32.HTCAPTION, 0);
            }
        }


        private RecentJudgement GetRecentEvaluate()
        {
            // Starts from an empty judgement so callers get a non-null object with default fields
            // when the request fails or returns nothing.
            RecentJudgement judgement = new RecentJudgement();

            // Synchronous call; from the constructor it blocks the UI until it returns. It keys on
            // Global.g_quavirixId, while submit uses Global.getSessionID().
            HttpResponseResult httpResult = TeacherFlatApi.GetTeacherRecentJudgement(Global.g_quavirixId);
            if (httpResult.CurrentErrorType == ErrorCode.SUCCESS && httpResult.finaleObj != null)
            {
                judgement = (RecentJudgement)httpResult.finaleObj;

            }
            return judgement;
        }


        private void setEvaluate()
        {

            teaRecentJudgement = GetRecentEvaluate();
            // With no previous comment, the placeholder is chosen by lesson type, and other types
            // keep the designer text. textBoxFirstFlag stays true and the stars keep the
            // designer's three.
            if (String.IsNullOrEmpty(teaRecentJudgement.judgementComment))
            {
                if (curLessonType == Signalingproto.LessonType.LessonTypeFree)
                {
                    textBoxEvalution.Text = "请填写对学生课堂学习情况及整体表现的评价，不少于15字！";
                }
                else if (curLessonType == Signalingproto.LessonType.LessonTypeFormal)
                {
                    textBoxEvalution.Text = "请填写对学生课堂学习情况及整体表现的评价，此处填写后，课程\r\n日志中可不用填写！";
                }
            }
            else
            {
                // A loaded comment counts as real input: clearing the flag stops the first click
                // from erasing it and lets submit validate it.
                textBoxFirstFlag = false;
                textBoxEvalution.ForeColor = Color.Black;
                textBoxEvalution.Text = teaRecentJudgement.judgementComment;
                starNum = teaRecentJudgement.judgementScore;
                // Example: a stored score of 2 turns stars 0 and 1 yellow; a score of 0 leaves all
                // five grey. The loop bound is the panel's five child controls.
                for (int i = 0; i < panelStars.Controls.Count; i++)
                {
                    Control[] ct = panelStars.Controls.Find(btnNamelist[i], false);
                    Button curbtn = ct[0] as Button;
                    if (i <= starNum - 1)
                    {
                        curbtn.Image = Resources.starYellow;
                    }
                    else
                    {
                        curbtn.Image = Resources.starGrey;
                    }
                }
            }
        }

    }
}
