/*
 * Shows a student's name, school, grade and avatar. SetStuInfo fills the labels from a
 * StuBasicInfo it is given. With only an id, it fetches and deserializes the record on a
 * BackgroundWorker, then calls itself again with the result. The curStuInfo field carries the
 * record from the worker to that second call.
 */
using System.ComponentModel;
using System.Windows.Forms;
using YxFudao_PC.UtilityHelper;

namespace YxFudao_PC.View.Lesson
{
    public partial class StuInfoShow : UserControl
    {
        public StuInfoShow()
        {
            InitializeComponent();
        }

        public StuInfoShow(YxFudao_PC.SynerelApi.StuBasicInfo stuinfo, string stuid)
        {
            InitializeComponent();
            SetStuInfo(stuinfo, stuid);
        }

        /// <summary>
        /// DoWork writes this field, and RunWorkerCompleted reads it after DoWork has finished.
        /// </summary>
        YxFudao_PC.SynerelApi.StuBasicInfo curStuInfo = null;

        /// <summary>
        /// With stuinfo, fill the labels directly. With only an id, fetch in the background and
        /// re-enter. With neither, show a modal failure alert.
        /// </summary>
        public void SetStuInfo(YxFudao_PC.SynerelApi.StuBasicInfo stuinfo, string stuid)
        {
            if (null != stuinfo)
            {
                curStuInfo = stuinfo;
                this.lbl_stuName.Text = curStuInfo.name;
                this.lbl_schoolInfo.Text = curStuInfo.schoolName;
                this.lbl_GradeInfo.Text = curStuInfo.grade;
                // The default head image stays until the avatar finishes loading.
                pic_HeadImage.LoadAsync(curStuInfo.avatar);
            }
            else if ((null == stuinfo) && (!string.IsNullOrEmpty(stuid)))
            {
                //获取学生信息
                BackgroundWorker workerGetStu = new BackgroundWorker();
                workerGetStu.DoWork += (object sender, DoWorkEventArgs args) =>
                {
                    var stu_res = YxFudao_PC.SynerelApi.TeacherFlatApi.GetStuBasicInfo(stuid);
                    curStuInfo = JsonHelper.DeserializeToObject<YxFudao_PC.SynerelApi.StuBasicInfo>(stu_res.data.ToString());
                };
                // Passing an empty id sends a still-null record to the alert branch instead of
                // fetching again, so each id gets one attempt.
                workerGetStu.RunWorkerCompleted += (object sender, RunWorkerCompletedEventArgs args) =>
                {
                    //刷新学生信息
                    SetStuInfo(curStuInfo, "");
                };

                workerGetStu.RunWorkerAsync();//异步调用
            }
            else
            {
                // Reached when there is neither a record nor an id, including after a fetch that
                // produced no record.
                FrmAlert alrt = new FrmAlert(AlertType.Yes, "获取失败", "学生信息获取失败", "", "");
                alrt.ShowDialog();
            }
        }
    }
}
