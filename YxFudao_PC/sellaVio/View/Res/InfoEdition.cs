/*
 * Collects a title, grade and subject for a resource and submits them. The constructor takes the
 * SubmitResource to fill, or creates one, and pre-fills the title. On load, both drop-down lists
 * are filled with enum descriptions, and their selection callbacks write the matching enum value
 * into that same object. Submit stores the title and sends the object through
 * TeacherFlatApi.AddBaseResource. The outcome is reported through DialogResult: OK on success,
 * Cancel from the close button.
 */
using sellaVio.Class.TeacherFlat;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using sellaVio.View.Res;
using sellaVio.UtilityHelper;
using YxFudao_PC;
using YxFudao_PC.SynerelApi;
using YxFudao_PC.View;
using YxFudao_PC.UtilityHelper;

namespace sellaVio.View.Res
{
    using ToastType = YxFudao_PC.View.ToastType;
    using ShowLocation = YxFudao_PC.View.ShowLocation;

    public partial class InfoEdition : YxFudao_PC.GuiMain
    {
        private SubmitResource curSubmitRes;
        public InfoEdition(SubmitResource subres)
        {
            InitializeComponent();
            this.CenterToScreen();
            curSubmitRes = subres;

            // A null argument gets a fresh SubmitResource, so the handlers below always have an
            // object to write into.
            if (curSubmitRes == null)
            {
                curSubmitRes = new SubmitResource();
            }
            if (curSubmitRes != null && curSubmitRes.title != null)
            {
                this.sTxtbox_Title.Text = curSubmitRes.title;
            }
        }

        private void bt_close_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        private void btn_submit_Click(object sender, EventArgs e)
        {
            // An empty title stops here with an error toast and no request. Grade and subject are
            // not checked.
            if (String.IsNullOrEmpty(this.sTxtbox_Title.Text))
            {
                ToastShowControl.ShowToast(ToastType.Error, "标题不能为空！", this, ShowLocation.CenterParent, 2);
                return;
            }
            curSubmitRes.title = this.sTxtbox_Title.Text;
            // The call returns its result directly, so the handler waits for it. On failure the
            // dialog stays open with the title kept, and the user can submit again.
            HttpResponseResult result = TeacherFlatApi.AddBaseResource(curSubmitRes);
            if (result.CurrentErrorType == ErrorCode.SUCCESS)
            {
                ToastShowControl.ShowToast(ToastType.Success, "添加成功！", this, ShowLocation.CenterParent, 2);
                // Pauses one second on the calling thread after the success toast. Setting
                // DialogResult then ends the dialog when it was opened with ShowDialog.
                System.Threading.Thread.Sleep(1000);
                DialogResult = DialogResult.OK;
            }
            else
            {
                ToastShowControl.ShowToast(ToastType.Error, "添加失败,请稍后再试!", this, ShowLocation.CenterParent, 2);
            }
        }

        private void InfoEdition_Load(object sender, EventArgs e)
        {
            // Maps the chosen text back to the enum by comparing it with each value's
            // GetDescription(true). The first match is stored, and text with no match leaves the
            // field unchanged.
            this.comboBoxList_subject.ItemSelectedCallBack += (s) =>
            {
                foreach(Subject m in Enum.GetValues(typeof(Subject)))
                {
                    if(m.GetDescription(true) == s.ToString())
                    {
                        curSubmitRes.subject = (int)m;
                        break;
                    }
                }
            };

            this.comboBoxList_grade.ItemSelectedCallBack += (s) =>
            {
                foreach (Grade m in Enum.GetValues(typeof(Grade)))
                {
                    if (m.GetDescription(true) == s.ToString())
                    {
                        curSubmitRes.grade = (int)m;
                        break;
                    }
                }
            };


            List<object> gradelist = new List<object>();
            List<object> subjectlist = new List<object>();
            // Items appear in Enum.GetValues order, which follows the underlying numeric values.
            foreach (Grade m in Enum.GetValues(typeof(Grade)))
            {
                gradelist.Add(m.GetDescription(true));
            }
            foreach (Subject m in Enum.GetValues(typeof(Subject)))
            {
                subjectlist.Add(m.GetDescription(true));
            }
            comboBoxList_grade.AddLessonImgShowItemToList(gradelist);
            comboBoxList_subject.AddLessonImgShowItemToList(subjectlist);
        }

        private void p_topBar_MouseDown(object sender, MouseEventArgs e)
        {
            // Only a single left-button click acts. Mouse capture is released before the message
            // is sent to this form's handle.
            if (e.Button == MouseButtons.Left && e.Clicks == 1)
            {
                Win32.ReleaseCapture();
                Win32.SendMessage(this.Handle, 0x0112,
                              0xF010 + 0x0002, 0);
            }
        }

        private void InfoEdition_Shown(object sender, EventArgs e)
        {
            // Forces an immediate repaint once the form is first shown.
            this.Refresh();
        }

    }
}
