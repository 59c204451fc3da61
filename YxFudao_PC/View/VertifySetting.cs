/*
 * Shows the teacher's answer-test settings page. When the start-test list loads, it queries the
 * teacher's verification status to decide whether the start button appears. It then fills a list
 * with one row per past test, marking each as passed or failed at 80% accuracy. Clicking start
 * overlays a VertifyControl on this page, and resizing the list stretches each row to its width.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using TalveLix.Log;
using YxFudao_PC.SynerelApi;
using YxFudao_PC.Properties;

namespace YxFudao_PC.View
{
    public partial class VertifySetting : UserControl
    {
        public VertifySetting()
        {
            InitializeComponent();
            // The test-record header stays hidden until the load handler finds at least one
            // record.
            panelEx_tip.Visible = false;


            // The list raises this callback when its start button is clicked.
            startTestList.startTestClickCallBack += startTestList_startTestClickCallBack;
        }
        /// <summary>
        /// 设置startTestList界面的按钮是否可见
        /// </summary>
        /// <param name="bVisual"></param>
        public void SetStartTestListVisiable(bool bVisual)
        {
            startTestList.SetStartBtnVisual(bVisual);
        }
        private void startTestList_startTestClickCallBack()
        {
            // The callback can arrive off the UI thread; Invoke re-enters this method on the UI
            // thread, which then takes the else branch.
            if (InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    startTestList_startTestClickCallBack();
                }));
            }
            else
            {
                // The new control fills this page and is brought to front, so it covers the
                // settings view instead of replacing it.
                VertifyControl vertifyControl = new VertifyControl();
                vertifyControl.Dock = DockStyle.Fill;
                vertifyControl.Parent = this;
                vertifyControl.Show();
                vertifyControl.BringToFront();
            }
        }


        /// <summary>
        /// Runs when the embedded StartTestList loads; it fetches data synchronously on the UI
        /// thread.
        /// </summary>
        private void startTestList_Load(object sender, EventArgs e)
        {
            if (sender == null)
            {
                return;
            }

            GetTeacherVertifyStatusData vertifyStatus = null;
            var result = TeacherFlatApi.GetTeacherVertifyStatus();
            vertifyStatus = (GetTeacherVertifyStatusData)result.finaleObj;
            // With no status object, the handler only logs and skips loading test records too.
            if (vertifyStatus == null)
            {
                LogManager.WriteError(string.Format("获取教师认证阶段报错：vertifyStatus=null"));
            }
            else
            {
                if (result.CurrentErrorType == SynerelApi.ErrorCode.SUCCESS && result.finaleObj != null)
                {
                    // The start button shows only when authStatus is 2 and the exam has not yet
                    // been taken.
                    if (vertifyStatus.authStatus == 2 && !vertifyStatus.examStatus)
                    {
                        startTestList.SetStartBtnVisual(true);
                    }
                    else
                    {
                        startTestList.SetStartBtnVisual(false);
                    }
                }
                else
                {
                    panelEx_tip.Visible = false;
                }

                // The record list comes from TeacherVertifyBll once this call succeeds; a failed
                // call hides the header and adds no rows.
                var result2 = TeacherFlatApi.GetTestingRecord();
                if (result2.CurrentErrorType == SynerelApi.ErrorCode.SUCCESS && result2.finaleObj != null)
                {
                    List<Records> testRecordList = TeacherVertifyBll.GetTestingQuestionForTeacher();

                    if (testRecordList.Count > 0)
                    {
                        panelEx_tip.Visible = true;
                    }
                    else
                    {
                        panelEx_tip.Visible = false;
                    }
                    for (int i = 0; i < testRecordList.Count; i++)
                    {
                        VertifyRecordList listItem = new VertifyRecordList();
                        listItem.Anchor =((AnchorStyles)(((AnchorStyles.Bottom | AnchorStyles.Left) | AnchorStyles.Right)));
                        listItem.SetTestNumberTipStr(string.Format("第{0}次测试", NumberToChinese(i + 1)));
                        // Accuracy is a fraction. Example: 0.85 shows as 正确率85%.
                        listItem.SetAccuracy(string.Format("正确率{0}%", testRecordList[i].accuracy * 100));

                        // 0.8 or higher counts as passed, so exactly 80% passes.
                        if (testRecordList[i].accuracy >= 0.8)
                        {
                            listItem.SetExpression(Resources.测试认证成功);
                            listItem.SetTestTip(string.Format("已过关"));
                        }
                        else if (testRecordList[i].accuracy < 0.8)
                        {
                            listItem.SetExpression(Resources.测试认证失败);
                            listItem.SetTestTip(string.Format("未过关"));
                        }

                        // The anchor set here replaces the one set above, so rows stretch left and
                        // right only.
                        listItem.Margin = new Padding(0, 10, 0, 10);
                        listItem.Anchor = ((AnchorStyles)(((AnchorStyles.Left) | (AnchorStyles.Right))));
                        flp_listbody.Controls.Add(listItem);


                    }
                }
                else
                {
                    panelEx_tip.Visible = false;
                }
            }
        }
        /// <summary>
        /// 数字转汉字
        /// </summary>
        /// <param name="number"></param>
        /// <returns></returns>
        public string NumberToChinese(int number)
        {
            // Converts the leading digit, appends a unit chosen by the digit count, then recurses
            // on the remaining digits. Example: 12 gives 一, then 十 for two digits, then 二 for the
            // 2, making 一十二.
            string strverify = string.Empty;
            string strOld = number.ToString();
            switch (strOld.Substring(0, 1))
            {
                case "1":
                    strverify = "一";
                    break;
                case "2":
                    strverify = "二";
                    break;
                case "3":
                    strverify = "三";
                    break;
                case "4":
                    strverify = "四";
                    break;
                case "5":
                    strverify = "五";
                    break;
                case "6":
                    strverify = "六";
                    break;
                case "7":
                    strverify = "七";
                    break;
                case "8":
                    strverify = "八";
                    break;
                case "9":
                    strverify = "九";
                    break;
                default:
                    strverify = "零";
                    break;
            }
            if (strOld.Length > 1)
            {
                switch (strOld.Length)
                {
                    case 2:
                    case 6:
                        strverify += "十";
                        break;
                    case 3:
                    case 7:
                        strverify += "百";
                        break;
                    case 4:
                        strverify += "千";
                        break;
                    case 5:
                        strverify += "万";
                        break;
                }
                // int.Parse drops leading zeros from the remainder before the recursive call.
                strverify += NumberToChinese(int.Parse(strOld.Substring(1, strOld.Length - 1)));
            }
            return strverify;

        }
        #region 布局
        private void flp_listbody_SizeChanged(object sender, EventArgs e)
        {
            // Skips very narrow widths, which would make the rows' width negative.
            if (flp_listbody.Width < 10)
            {
                return;
            }

            Control ctrl = null;
            foreach (var child in flp_listbody.Controls)
            {
                ctrl = (Control)child;
                // Each row gets a 20-pixel margin. Example: a list 886 wide makes rows 866 wide.
                ctrl.Width = flp_listbody.Width - 20;
                ctrl.Invalidate();
            }

        }

        #endregion
    }
}
