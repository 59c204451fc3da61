/*
 * Builds the teacher's answer-test certification page. The constructor hides the record header and
 * wires the start-test callback. When the embedded start list loads, two HTTP queries decide
 * whether the start button shows and fill one row per past test, each with a Chinese ordinal, an
 * accuracy percentage and a pass/fail mark at 0.8. Clicking start lays a fresh test control over
 * the whole page. Resizing the list keeps every row matched to its width.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using sellaVio.Class.TeacherFlat;

namespace sellaVio.View.Vertify
{
    /// <summary>
    /// 老师答题测试认证
    /// </summary>
    public partial class VertifySetting :UserControl
    {
        public VertifySetting()
        {
            InitializeComponent();

            // The "测试记录" header stays hidden until the load handler finds at least one record.
            this.panelEx_tip.Visible = false;
            // This is subscribed once, in the constructor, so each click runs the handler a single
            // time.
            startTestList.startTestClickCallBack += startTestList_startTestClickCallBack;
        }

        /// <summary>
        /// 设置 开始测试visial隐藏/显示
        /// </summary>
        /// <param name="bVisual"></param>
        public void SetStartTestListVisiable(bool bVisual)
        {
            startTestList.SetStartBtnVisual(bVisual);
        }
        #region 开始考试后立即显示考试题目
        private void startTestList_startTestClickCallBack()
        {
            if (this.InvokeRequired)
            {
                // Invoke re-runs this method on the UI thread. The return stops the original
                // thread from going on to touch controls itself.
                this.Invoke((MethodInvoker) (() => { startTestList_startTestClickCallBack(); }));
                return;
            }
            // Each click builds a new VertifyControl. Setting Parent adds it to this control,
            // Dock.Fill makes it cover the page, and BringToFront puts it above panelFrm.
            VertifyControl frm = new VertifyControl();
            frm.Dock = DockStyle.Fill;
            frm.Parent = this;
            frm.Show();
            frm.BringToFront();
        }
        #endregion

        private void startTestList_Load(object sender, EventArgs e)
        {
            // The handler comes from the designer-wired Load event; a null sender ends it with
            // nothing loaded.
            if (sender == null)
            {
                return;
            }

            //老师认证状态
            GetTeacherVertifyStatusData teacherVertifyStatus=null;
            HttpResponseResult result = TeacherFlatApi.GetTeacherVertifyStatus();
            // The cast yields null when finaleObj is null, so the status is logged only when
            // present.
            teacherVertifyStatus = (GetTeacherVertifyStatusData)result.finaleObj;
            if (teacherVertifyStatus != null)
            {
                Console.WriteLine(string.Format("教师认证状态:{0},测试状态:{1}",teacherVertifyStatus.authStatus,teacherVertifyStatus.examStatus));
            }
            // Checking finaleObj for null here guarantees teacherVertifyStatus is not null in the
            // comparison below.
            if (result.CurrentErrorType == HttpResponseResultType.R_OK
                && result.finaleObj != null)
            {
                // The start button shows only when authStatus is 2 and the exam has not been
                // taken; every other combination hides it.
                if ( teacherVertifyStatus.authStatus == 2 && !teacherVertifyStatus.examStatus ) 
                {
                    startTestList.SetStartBtnVisual(true);
                }
                else
                {
                    startTestList.SetStartBtnVisual(false);
                }
                
            }else
            {
                // On a failed status request the start button keeps whatever visibility it already
                // had; only the header is hidden.
                panelEx_tip.Visible = false;
            }

            //测试记录
            HttpResponseResult TestRecordResult = TeacherFlatApi.GetTestingRecord();
            // This response only decides whether records are shown; the rows themselves come from
            // TeacherVertifyBll.GetTestingQuestionForTeacher.
            if (TestRecordResult.CurrentErrorType == HttpResponseResultType.R_OK
                && TestRecordResult.finaleObj != null)
            {
                List<Records> recordsList=TeacherVertifyBll.GetTestingQuestionForTeacher();
                if (recordsList.Count > 0)
                {
                    panelEx_tip.Visible = true;
                }
                else
                {
                    panelEx_tip.Visible = false;
                }
                for (int i = 0; i < recordsList.Count; i++)
                {
                    VertifyRecordList record = new VertifyRecordList();
                    record.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
                    // The index is shifted by one, so the first record reads 第一次测试.
                    record.SetTestNumberTipStr(string.Format("第{0}次测试", NumberToChinese(i + 1)));
                    // Accuracy is a fraction, so 0.75 shows as 正确率75%.
                    record.SetAccuracy(string.Format("正确率{0}%", recordsList[i].accuracy*100));
                    // Exactly 0.8 counts as passed; anything below gets the failure image and
                    // text.
                    if (recordsList[i].accuracy >= 0.8)
                    {
                        //认证成功
                        record.SetExpression(Properties.Resources.测试认证成功);
                        record.SetTestTip(string.Format("已过关"));
                    }
                    else if (recordsList[i].accuracy < 0.8)
                    {
                        //认证失败
                        record.SetExpression(Properties.Resources.测试认证失败);
                        record.SetTestTip(String.Format("未过关"));
                    }
                    record.Margin = new Padding(0, 10, 0, 10);
                    record.Anchor = AnchorStyles.Left | AnchorStyles.Right;
                    this.flp_listbody.Controls.Add(record);
                }
            }
            else
            {
                panelEx_tip.Visible = false;
            }
        }

        /// <summary>
        /// Writes the first digit as a Chinese numeral, then adds a place word chosen by the digit
        /// count, then recurses on the remaining digits. For example, 12 gives 一 plus 十 plus
        /// NumberToChinese(2), which is 一十二, and 25 gives 二十五. A leading 0 becomes 零.
        /// </summary>
        public string NumberToChinese(int number)
        {
            string result = string.Empty;
            string m = number.ToString();
            string n;
            switch (m.Substring(0, 1))
            {
                case "1":
                    result = "一";
                    break;
                case "2":
                    result = "二";
                    break;
                case "3":
                    result = "三";
                    break;
                case "4":
                    result = "四";
                    break;
                case "5":
                    result = "五";
                    break;
                case "6":
                    result = "六";
                    break;
                case "7":
                    result = "七";
                    break;
                case "8":
                    result = "八";
                    break;
                case "9":
                    result = "九";
                    break;
                default:
                    result = "零";
                    break;
            }
            if (m.Length > 1)
            {
                // A length of 2 or 6 adds 十, 3 or 7 adds 百, 4 adds 千 and 5 adds 万; at 8 digits or
                // more no place word is added.
                switch (m.Length)
                {
                    case 2:
                    case 6: result += "十";
                        break;
                    case 3:
                    case 7: result += "百";
                        break;
                    case 4: result += "千";
                        break;
                    case 5: result += "万";
                        break;
                    default:
                        result = result ?? "";
                        break;
                }
                n = m.Substring(1, m.Length - 1);
                // int.Parse drops leading zeros from the rest, so each recursion works on a
                // shorter number and the recursion stops at one digit.
                result += NumberToChinese(int.Parse(n));
            }
            return result;

        }

        /// <summary>
        /// Below 10 pixels wide the list is treated as empty, and the rows are not resized.
        /// </summary>
        private void flp_listbody_SizeChanged(object sender, EventArgs e)
        {
            //防止空内容情况
            if (this.flp_listbody.Width < 10)
            {return;}

            foreach (var item in this.flp_listbody.Controls)
            {
                Control control = (Control) item;
                // Each row is kept 20 pixels narrower than the flow panel, so an 886-pixel panel
                // gives 866-pixel rows.
                control.Width = this.flp_listbody.Width - 20;
                control.Invalidate();
            }
        }

    }
}
