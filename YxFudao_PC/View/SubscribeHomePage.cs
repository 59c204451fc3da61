// Stands in for the missing SubscribeHomePage, the "apply for a lesson" page the student's "book a
// class" tab shows when no teacher is bound yet (ucOrderClassTeacherSelecter), written from its
// caller and the API it serves (StudentApi.PostAppointmentsLightweight with AppointmentsLightweight:
// name, grade, subject); finishSubmitAppointment is raised once the application is accepted.
using System;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;
using TalveLix.Api;
using TalveLix.Http;
using YxFudao_PC.Model;
using YxFudao_PC.SynerelApi;
using YxFudao_PC.UtilityHelper;
using ResultCode = TalveLix.Http.ResultCode;

namespace YxFudao_PC.View
{
    /// <summary>
    /// 预约申请页
    /// </summary>
    public class SubscribeHomePage : UserControl
    {
        public delegate void FinishSubmitAppointment();
        /// <summary>
        /// 预约申请提交成功
        /// </summary>
        public event FinishSubmitAppointment finishSubmitAppointment;

        private Label lbl_title;
        private Label lbl_name;
        private TextBox txt_name;
        private Label lbl_grade;
        private ComboBox cmb_grade;
        private Label lbl_subject;
        private ComboBox cmb_subject;
        private Button btn_submit;
        private Label lbl_error;

        public SubscribeHomePage()
        {
            InitializeComponent();
            foreach (Grade g in Enum.GetValues(typeof(Grade)))
            {
                if (g != Grade.UNKOWN)
                    cmb_grade.Items.Add(new EnumItem(g, EnumHelper.GetDescription(g, true)));
            }
            foreach (Subject s in Enum.GetValues(typeof(Subject)))
            {
                if (s != Subject.UNKNOWN)
                    cmb_subject.Items.Add(new EnumItem(s, EnumHelper.GetDescription(s, true)));
            }
            btn_submit.Click += btn_submit_Click;
        }

        private class EnumItem
        {
            public readonly Enum Value;
            private readonly string text;
            public EnumItem(Enum value, string text) { Value = value; this.text = text; }
            public override string ToString() { return text; }
        }

        /// <summary>
        /// Checks the input on the UI thread, then posts the request on a worker thread and
        /// marshals the reply back with BeginInvoke. Every control is read before Task.Run, so the
        /// worker only ever touches the request object `alw`.
        /// </summary>
        private void btn_submit_Click(object sender, EventArgs e)
        {
            // A name of only spaces counts as empty. Both combos are DropDownList, so a null
            // SelectedItem just means the user has not chosen anything yet.
            if (string.IsNullOrWhiteSpace(txt_name.Text) || cmb_grade.SelectedItem == null || cmb_subject.SelectedItem == null)
            {
                lbl_error.Text = "请填写学生姓名并选择年级和科目";
                return;
            }
            AppointmentsLightweight alw = new AppointmentsLightweight();
            alw.name = txt_name.Text.Trim();
            // The cast back from the boxed Enum is valid because the constructor fills cmb_grade
            // only with Grade values and cmb_subject only with Subject values.
            alw.grade = (Grade)((EnumItem)cmb_grade.SelectedItem).Value;
            alw.sbuject = (Subject)((EnumItem)cmb_subject.SelectedItem).Value;
            // The button stays disabled until the reply comes back, which blocks a second
            // submission while one is in flight.
            btn_submit.Enabled = false;
            lbl_error.Text = "";
            Task.Run(() =>
            {
                ProcessResult pr = StudentApi.Instance.PostAppointmentsLightweight(alw);
                // BeginInvoke needs the control's handle to exist, so the page must still be
                // created when the reply arrives.
                this.BeginInvoke(new MethodInvoker(() =>
                {
                    btn_submit.Enabled = true;
                    if (pr.Code == ResultCode.Sucess)
                    {
                        // Subscribers are called before the page hides itself, and only when the
                        // result code is Sucess.
                        finishSubmitAppointment?.Invoke();
                        this.Visible = false;
                    }
                    else
                    {
                        // The server's message and message code are shown together. For example,
                        // message "x" with code 7 shows "提交失败：x(7)".
                        lbl_error.Text = string.Format("提交失败：{0}({1})", pr.Message, pr.MessageCode);
                    }
                }));
            });
        }

        /// <summary>
        /// Labels sit at x=60 and inputs at x=160, in rows 44 px apart starting at y=96. The submit
        /// button and the error line sit below the last row.
        /// </summary>
        private void InitializeComponent()
        {
            this.lbl_title = new System.Windows.Forms.Label();
            this.lbl_name = new System.Windows.Forms.Label();
            this.txt_name = new System.Windows.Forms.TextBox();
            this.lbl_grade = new System.Windows.Forms.Label();
            this.cmb_grade = new System.Windows.Forms.ComboBox();
            this.lbl_subject = new System.Windows.Forms.Label();
            this.cmb_subject = new System.Windows.Forms.ComboBox();
            this.btn_submit = new System.Windows.Forms.Button();
            this.lbl_error = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lbl_title
            // 
            this.lbl_title.Font = new System.Drawing.Font("微软雅黑", 14F);
            this.lbl_title.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lbl_title.Location = new System.Drawing.Point(60, 40);
            this.lbl_title.Name = "lbl_title";
            this.lbl_title.Size = new System.Drawing.Size(400, 32);
            this.lbl_title.Text = "预约试听课";
            // 
            // lbl_name
            // 
            this.lbl_name.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.lbl_name.Location = new System.Drawing.Point(60, 96);
            this.lbl_name.Name = "lbl_name";
            this.lbl_name.Size = new System.Drawing.Size(90, 26);
            this.lbl_name.Text = "学生姓名";
            this.lbl_name.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txt_name
            // 
            this.txt_name.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.txt_name.Location = new System.Drawing.Point(160, 96);
            this.txt_name.MaxLength = 20;
            this.txt_name.Name = "txt_name";
            this.txt_name.Size = new System.Drawing.Size(220, 26);
            this.txt_name.TabIndex = 0;
            // 
            // lbl_grade
            // 
            this.lbl_grade.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.lbl_grade.Location = new System.Drawing.Point(60, 140);
            this.lbl_grade.Name = "lbl_grade";
            this.lbl_grade.Size = new System.Drawing.Size(90, 26);
            this.lbl_grade.Text = "年级";
            this.lbl_grade.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmb_grade
            // 
            this.cmb_grade.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_grade.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.cmb_grade.Location = new System.Drawing.Point(160, 140);
            this.cmb_grade.Name = "cmb_grade";
            this.cmb_grade.Size = new System.Drawing.Size(220, 26);
            this.cmb_grade.TabIndex = 1;
            // 
            // lbl_subject
            // 
            this.lbl_subject.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.lbl_subject.Location = new System.Drawing.Point(60, 184);
            this.lbl_subject.Name = "lbl_subject";
            this.lbl_subject.Size = new System.Drawing.Size(90, 26);
            this.lbl_subject.Text = "科目";
            this.lbl_subject.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmb_subject
            // 
            this.cmb_subject.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_subject.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.cmb_subject.Location = new System.Drawing.Point(160, 184);
            this.cmb_subject.Name = "cmb_subject";
            this.cmb_subject.Size = new System.Drawing.Size(220, 26);
            this.cmb_subject.TabIndex = 2;
            // 
            // btn_submit
            // 
            this.btn_submit.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.btn_submit.Location = new System.Drawing.Point(160, 236);
            this.btn_submit.Name = "btn_submit";
            this.btn_submit.Size = new System.Drawing.Size(140, 34);
            this.btn_submit.TabIndex = 3;
            this.btn_submit.Text = "提交预约申请";
            this.btn_submit.UseVisualStyleBackColor = true;
            // 
            // lbl_error
            // 
            this.lbl_error.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.lbl_error.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(102)))), ((int)(((byte)(75)))));
            this.lbl_error.Location = new System.Drawing.Point(160, 280);
            this.lbl_error.Name = "lbl_error";
            this.lbl_error.Size = new System.Drawing.Size(400, 22);
            // 
            // SubscribeHomePage
            // 
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.lbl_title);
            this.Controls.Add(this.lbl_name);
            this.Controls.Add(this.txt_name);
            this.Controls.Add(this.lbl_grade);
            this.Controls.Add(this.cmb_grade);
            this.Controls.Add(this.lbl_subject);
            this.Controls.Add(this.cmb_subject);
            this.Controls.Add(this.btn_submit);
            this.Controls.Add(this.lbl_error);
            this.Name = "SubscribeHomePage";
            this.Size = new System.Drawing.Size(753, 478);
            this.ResumeLayout(false);
        }
    }
}
