// Stands in for the missing FrmOrderClassConfirm of the "book a class" tab, written from its caller
// ucOrderClassTimeSelecter: after the server has checked the picked periods, it lists the teacher
// and the periods; OK submits the booking, Cancel drops it.
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using YxFudao_PC.Model;

namespace YxFudao_PC.ComponentV2.OrderClass
{
    /// <summary>
    /// 约课确认
    /// </summary>
    public class FrmOrderClassConfirm : Form
    {
        private Label lbl_teacher;
        private ListBox lst_periods;
        private Button btn_ok;
        private Button btn_cancel;

        public FrmOrderClassConfirm()
        {
            // The list and label exist only after this call. SetInfo must run after construction
            // and before the dialog is shown.
            InitializeComponent();
        }

        /// <summary>
        /// 设置老师和约课时间段
        /// </summary>
        public void SetInfo(string teacherName, List<TimePeriod> periods)
        {
            // The teacher line is written before the null check, so it is shown even when no
            // periods are passed.
            lbl_teacher.Text = string.Format("老师：{0}", teacherName);
            // Clearing first lets SetInfo be called again on the same dialog: a second call
            // replaces the list instead of adding to it.
            lst_periods.Items.Clear();
            if (periods == null)
                return;
            foreach (TimePeriod p in periods)
            {
                // Each row reads as a date, the begin time and the end time. EndTime contributes
                // only its hour and minute, so the row's date is always the begin date.
                lst_periods.Items.Add(string.Format("{0} {1}-{2}", p.BeginTime.ToString("yyyy-MM-dd"), p.BeginTime.ToString("HH:mm"), p.EndTime.ToString("HH:mm")));
            }
        }

        /// <summary>
        /// SelectionMode.None keeps the period list display-only. The dialog's only outcome is the
        /// OK or Cancel DialogResult of its two buttons.
        /// </summary>
        private void InitializeComponent()
        {
            this.lbl_teacher = new System.Windows.Forms.Label();
            this.lst_periods = new System.Windows.Forms.ListBox();
            this.btn_ok = new System.Windows.Forms.Button();
            this.btn_cancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lbl_teacher
            // 
            this.lbl_teacher.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.lbl_teacher.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lbl_teacher.Location = new System.Drawing.Point(20, 16);
            this.lbl_teacher.Name = "lbl_teacher";
            this.lbl_teacher.Size = new System.Drawing.Size(320, 24);
            this.lbl_teacher.TabIndex = 0;
            // 
            // lst_periods
            // 
            this.lst_periods.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lst_periods.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.lst_periods.IntegralHeight = false;
            this.lst_periods.Location = new System.Drawing.Point(20, 46);
            this.lst_periods.Name = "lst_periods";
            this.lst_periods.SelectionMode = System.Windows.Forms.SelectionMode.None;
            this.lst_periods.Size = new System.Drawing.Size(320, 150);
            this.lst_periods.TabIndex = 1;
            // 
            // btn_ok
            // 
            this.btn_ok.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btn_ok.Location = new System.Drawing.Point(150, 210);
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.Size = new System.Drawing.Size(90, 30);
            this.btn_ok.TabIndex = 2;
            this.btn_ok.Text = "确认约课";
            this.btn_ok.UseVisualStyleBackColor = true;
            // 
            // btn_cancel
            // 
            this.btn_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_cancel.Location = new System.Drawing.Point(250, 210);
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.Size = new System.Drawing.Size(90, 30);
            this.btn_cancel.TabIndex = 3;
            this.btn_cancel.Text = "取消";
            this.btn_cancel.UseVisualStyleBackColor = true;
            // 
            // FrmOrderClassConfirm
            // 
            this.AcceptButton = this.btn_ok;
            this.BackColor = System.Drawing.Color.White;
            this.CancelButton = this.btn_cancel;
            this.ClientSize = new System.Drawing.Size(360, 256);
            this.Controls.Add(this.lbl_teacher);
            this.Controls.Add(this.lst_periods);
            this.Controls.Add(this.btn_ok);
            this.Controls.Add(this.btn_cancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmOrderClassConfirm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "确认约课";
            this.ResumeLayout(false);
        }
    }
}
