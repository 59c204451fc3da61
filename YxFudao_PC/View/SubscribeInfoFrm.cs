// Stands in for the missing SubscribeInfoFrm of the old booking screen SubscribeFrm (written from its
// callers there): the screen's one dialog, shown modally in one of its modes: the booking rules
// (OK: agreed, No: back to the timetable), the teacher choice (OK with selectTeaName), merging two or
// three adjacent times, the consultant's contact, the confirmation of the times to submit, a failed
// booking, and the warning that changing teacher or class length clears the chosen times.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using YxFudao_PC.SynerelApi;

namespace YxFudao_PC.View
{
    /// <summary>
    /// 约课提示窗口
    /// </summary>
    public class SubscribeInfoFrm : Form
    {
        /// <summary>
        /// 选择的老师名字(ShowSelectTea)
        /// </summary>
        public string selectTeaName = "";

        private Label lbl_title;
        private Label lbl_content;
        /// <summary>
        /// Whether this list is visible also acts as the mode flag: btn_ok_Click reads a teacher
        /// name only when it is showing.
        /// </summary>
        private ListBox lst_teachers;
        private Button btn_ok;
        private Button btn_cancel;

        public SubscribeInfoFrm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 约课规则
        /// </summary>
        public void ShowSubsrcibeRule(SubcribeConfig config)
        {
            // These defaults, in minutes, are used for any part of the config that is null. The
            // first two are divided by integers, so 1440 shows as 24 and 90 would show as 1. The
            // entry times are divided by 60.0, so 30 shows as 0.5.
            int about = 1440, cancel = 120, enterBefore = 30, enterAfter = 30;
            if (config != null && config.alConfig != null) about = config.alConfig.after;
            if (config != null && config.clConfig != null) cancel = config.clConfig.after;
            if (config != null && config.ecrConfig != null) { enterBefore = config.ecrConfig.before; enterAfter = config.ecrConfig.after; }
            SetContent("约课规则", string.Format("1. 用户可通过平台自主预约{0}小时以后的课程。\r\n2. 距离当前{1}小时以后的课程可以请假取消，{1}小时以内的课程不可以请假取消。\r\n3. 课程开始前{2}小时至结束后{3}小时内，用户可进入课堂。",
                about / 60, cancel / 60, enterBefore / 60.0, enterAfter / 60.0), "我已了解", "返回");
            // Only this mode makes the second button return No. It has to come after SetContent,
            // because SetContent resets that result to Cancel.
            btn_cancel.DialogResult = DialogResult.No;
        }

        /// <summary>
        /// 选择老师，teaDic为老师ID与名字
        /// </summary>
        public void ShowSelectTea(Dictionary<string, string> teaDic)
        {
            SetContent("选择老师", "请选择要约课的老师：", "确定", "返回");
            lst_teachers.Items.Clear();
            foreach (KeyValuePair<string, string> kv in teaDic)
            {
                // Only the names are listed, so selectTeaName gives the caller a name and never an
                // ID.
                lst_teachers.Items.Add(kv.Value);
            }
            lst_teachers.Visible = true;
            // Selecting the first entry lets OK work straight away. An empty dictionary leaves
            // nothing selected, and then OK keeps the dialog open.
            if (lst_teachers.Items.Count > 0) lst_teachers.SelectedIndex = 0;
        }

        public void ShowMerge2Course(dateTimePeriod first, dateTimePeriod second)
        {
            ShowMerge(first, second);
        }

        public void ShowMerge3Course(dateTimePeriod first, dateTimePeriod second, dateTimePeriod third)
        {
            ShowMerge(first, second, third);
        }

        /// <summary>
        /// Both the two-time and three-time merges share this text. OK means merge and Cancel means
        /// keep the times separate.
        /// </summary>
        private void ShowMerge(params dateTimePeriod[] periods)
        {
            SetContent("合并课程", "以下时间相连，可以合并为一次连续的课程：\r\n" + PeriodsText(periods) + "是否合并？", "合并", "不合并");
        }

        /// <summary>
        /// 联系学习顾问
        /// </summary>
        public void ShowConnectConsultant()
        {
            FollowerInfo followinfo = new FollowerInfo();
            // The follower info is filled through ref. If the result is null or has no phone, a
            // fixed message is shown instead, with only the OK button.
            SubscribeHelper.SetFollowInfo(ref followinfo);
            string text = followinfo != null && !string.IsNullOrEmpty(followinfo.phone)
                ? string.Format("学习顾问：{0}\r\n联系电话：{1}", followinfo.name, followinfo.phone)
                : "暂无学习顾问的联系方式";
            SetContent("联系顾问", text, "确定", null);
        }

        /// <summary>
        /// 确认要提交的约课时间
        /// </summary>
        public void ShowInfoComfirm(string teaname, List<dateTimePeriod> uploadlist)
        {
            // uploadlist must not be null, because ToArray is called on it directly.
            SetContent("确认约课", string.Format("老师：{0}\r\n上课时间：\r\n", teaname) + PeriodsText(uploadlist.ToArray()), "确认提交", "取消");
        }

        /// <summary>
        /// 约课失败
        /// </summary>
        public void ShowSubsrcibeFial(string msg)
        {
            SetContent("约课失败", msg, "确定", null);
        }

        /// <summary>
        /// 更换老师(isTea)或课时长会清空已选的时间
        /// </summary>
        public void ShowChangeClassHourOrTea(bool isTea)
        {
            SetContent("提示", string.Format("更换{0}将清空已选择的上课时间，是否继续？", isTea ? "老师" : "课时长"), "继续", "取消");
        }

        /// <summary>
        /// Each period becomes one line: month and day from beginTime, then the begin and end times
        /// as formatted by SubscribeHelper.getTimeShowFormat. A period starting 5 March begins with
        /// "3月5日 ".
        /// </summary>
        private static string PeriodsText(dateTimePeriod[] periods)
        {
            string text = "";
            foreach (dateTimePeriod p in periods)
            {
                text += string.Format("{0}月{1}日 {2}-{3}\r\n", p.beginTime.Month, p.beginTime.Day, SubscribeHelper.getTimeShowFormat(p.beginTime), SubscribeHelper.getTimeShowFormat(p.endTime));
            }
            return text;
        }

        /// <summary>
        /// A null cancelText leaves only the OK button.
        /// </summary>
        private void SetContent(string title, string content, string okText, string cancelText)
        {
            // Every Show method goes through here. It hides the list and resets the cancel result,
            // so a mode never keeps the list or the No result from an earlier call on the same
            // instance.
            lbl_title.Text = title;
            lbl_content.Text = content;
            lst_teachers.Visible = false;
            btn_ok.Text = okText;
            btn_cancel.Visible = cancelText != null;
            btn_cancel.Text = cancelText ?? "";
            // Because the button has a DialogResult, clicking it closes the modal form without any
            // handler.
            btn_cancel.DialogResult = DialogResult.Cancel;
        }

        private void btn_ok_Click(object sender, EventArgs e)
        {
            if (lst_teachers.Visible)
            {
                // In teacher mode, OK with no selection returns early, so the dialog stays open
                // and selectTeaName keeps its earlier value.
                if (lst_teachers.SelectedItem == null) return;
                selectTeaName = lst_teachers.SelectedItem.ToString();
            }
            // Setting DialogResult on a form shown modally closes it and returns OK to the caller.
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// AcceptButton makes Enter run btn_ok_Click, including the teacher check. lst_teachers is
        /// added before lbl_content, so it sits above the label where the two overlap from y=82.
        /// </summary>
        private void InitializeComponent()
        {
            this.lbl_title = new System.Windows.Forms.Label();
            this.lbl_content = new System.Windows.Forms.Label();
            this.lst_teachers = new System.Windows.Forms.ListBox();
            this.btn_ok = new System.Windows.Forms.Button();
            this.btn_cancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lbl_title
            // 
            this.lbl_title.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold);
            this.lbl_title.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lbl_title.Location = new System.Drawing.Point(20, 16);
            this.lbl_title.Name = "lbl_title";
            this.lbl_title.Size = new System.Drawing.Size(380, 28);
            // 
            // lbl_content
            // 
            this.lbl_content.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.lbl_content.ForeColor = System.Drawing.Color.FromArgb(78, 63, 60);
            this.lbl_content.Location = new System.Drawing.Point(20, 52);
            this.lbl_content.Name = "lbl_content";
            this.lbl_content.Size = new System.Drawing.Size(380, 150);
            // 
            // lst_teachers
            // 
            this.lst_teachers.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.lst_teachers.Location = new System.Drawing.Point(20, 82);
            this.lst_teachers.Name = "lst_teachers";
            this.lst_teachers.Size = new System.Drawing.Size(380, 120);
            this.lst_teachers.TabIndex = 0;
            this.lst_teachers.Visible = false;
            // 
            // btn_ok
            // 
            this.btn_ok.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.btn_ok.Location = new System.Drawing.Point(170, 214);
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.Size = new System.Drawing.Size(110, 32);
            this.btn_ok.TabIndex = 1;
            this.btn_ok.UseVisualStyleBackColor = true;
            this.btn_ok.Click += new System.EventHandler(this.btn_ok_Click);
            // 
            // btn_cancel
            // 
            this.btn_cancel.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.btn_cancel.Location = new System.Drawing.Point(290, 214);
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.Size = new System.Drawing.Size(110, 32);
            this.btn_cancel.TabIndex = 2;
            this.btn_cancel.UseVisualStyleBackColor = true;
            // 
            // SubscribeInfoFrm
            // 
            this.AcceptButton = this.btn_ok;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(420, 260);
            this.Controls.Add(this.lbl_title);
            this.Controls.Add(this.lst_teachers);
            this.Controls.Add(this.lbl_content);
            this.Controls.Add(this.btn_ok);
            this.Controls.Add(this.btn_cancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SubscribeInfoFrm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "约课";
            this.ResumeLayout(false);
        }
    }
}
