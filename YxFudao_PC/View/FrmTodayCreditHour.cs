// Stands in for the missing FrmTodayCreditHour of YxFudao_PC.View (written from its callers: after
// a student has rated the teacher, FrmStuEvaluateTeacher (ClassRoom_new and ClassRoom_old) shows
// today's credits it fetched into a TodayCreditInfoText, unless the file
// NotifyBll.FrmNotifyTodayCreditJsonFile exists, which "不再提示" writes).
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Newtonsoft.Json;
using YxFudao_PC.SynerelApi;

namespace YxFudao_PC.View
{
    /// <summary>
    /// Today's credits of the student: class hours, praises, rewards and ratings, each with the
    /// credit it brought. "不再提示" writes the notify file so the summary is not shown again.
    /// </summary>
    public class FrmTodayCreditHour : Form
    {
        private readonly TodayCreditInfoText creditInfo;
        private Label lblTitle;
        private Label lblRows;
        private CheckBox chkNoMore;
        private Button btnOk;

        public FrmTodayCreditHour(TodayCreditInfoText creditInfo)
        {
            // A null info is replaced by an empty one, so the format below always has an object to
            // read.
            this.creditInfo = creditInfo ?? new TodayCreditInfoText();
            InitializeComponent();
            // Four rows, each giving a count and the credit it brought; the \n breaks separate
            // them inside the fixed-size label.
            lblRows.Text = string.Format("上课时长：{0}小时    +{1}学分\n获得表扬：{2}次    +{3}学分\n获得奖励：{4}次    +{5}学分\n评价老师：{6}次    +{7}学分",
                this.creditInfo.hour, this.creditInfo.hourCredit,
                this.creditInfo.prais, this.creditInfo.praisCredit,
                this.creditInfo.reward, this.creditInfo.rewardCrdit,
                this.creditInfo.judge, this.creditInfo.judgeCredit);
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // The notify file is written only when "不再提示" is ticked.
            if (chkNoMore.Checked)
            {
                try
                {
                    string path = NotifyBll.FrmNotifyTodayCreditJsonFile;
                    // The folder is created first because File.WriteAllText does not create
                    // missing directories.
                    Directory.CreateDirectory(Path.GetDirectoryName(path));
                    // Writes a small JSON object holding the flag and the local date as
                    // yyyy-MM-dd.
                    File.WriteAllText(path, JsonConvert.SerializeObject(new { noMoreNotify = true, date = DateTime.Now.ToString("yyyy-MM-dd") }));
                }
                catch (Exception ex)
                {
                    // A failed write is only logged; the dialog still closes.
                    TalveLix.Log.LogManager.WriteError("[FrmTodayCreditHour] write notify file failed:" + ex.Message);
                }
            }
            // Closes whether or not the box was ticked.
            this.Close();
        }

        private void InitializeComponent()
        {
            this.lblTitle = new Label();
            this.lblRows = new Label();
            this.chkNoMore = new CheckBox();
            this.btnOk = new Button();
            this.SuspendLayout();
            this.lblTitle.AutoSize = false;
            this.lblTitle.Font = new Font("微软雅黑", 14F, FontStyle.Bold, GraphicsUnit.Pixel);
            this.lblTitle.ForeColor = Color.FromArgb(51, 51, 51);
            this.lblTitle.Location = new Point(0, 20);
            this.lblTitle.Size = new Size(340, 24);
            this.lblTitle.Text = "今日学分";
            this.lblTitle.TextAlign = ContentAlignment.MiddleCenter;
            this.lblRows.AutoSize = false;
            this.lblRows.Font = new Font("微软雅黑", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.lblRows.ForeColor = Color.FromArgb(102, 102, 102);
            this.lblRows.Location = new Point(40, 60);
            this.lblRows.Size = new Size(260, 100);
            this.chkNoMore.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.chkNoMore.ForeColor = Color.FromArgb(153, 153, 153);
            this.chkNoMore.Location = new Point(40, 170);
            this.chkNoMore.Size = new Size(120, 22);
            this.chkNoMore.Text = "不再提示";
            this.btnOk.BackColor = Color.FromArgb(29, 174, 248);
            this.btnOk.FlatStyle = FlatStyle.Flat;
            this.btnOk.FlatAppearance.BorderSize = 0;
            this.btnOk.Font = new Font("微软雅黑", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.btnOk.ForeColor = Color.White;
            this.btnOk.Location = new Point(200, 166);
            this.btnOk.Size = new Size(100, 30);
            this.btnOk.Text = "我知道了";
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.White;
            this.ClientSize = new Size(340, 216);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.lblRows);
            this.Controls.Add(this.chkNoMore);
            this.Controls.Add(this.btnOk);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "今日学分";
            this.ResumeLayout(false);
        }
    }
}
