/*
 * A single row for uploading one resource file: a title box, grade and subject drop-downs and a
 * delete button. The five-argument constructor fills the row and starts a background upload of the
 * file, which retries up to three times and stores the returned address in url. On Load, both
 * drop-downs are filled from the Grade and Subject enum descriptions. Their selection callbacks
 * map the chosen text back to the enum value kept in grade or subject. Each user action also
 * records a statistics event, chosen by _curResTypeFrom. Delete only raises
 * curInfoItemRowClickedCallBack, so the owner must remove the row itself.
 */
using CCWin.SkinControl;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using TalveLix.Log;
using YxFudao_PC.Component;
using YxFudao_PC.ComponentV2.Common;
using YxFudao_PC.SynerelApi;
using YxFudao_PC.UtilityHelper;

namespace YxFudao_PC.View
{
    public partial class InfoItemRow : UserControl
    {
        /// <summary>
        /// Picks which statistics event each handler records. Only DrawBoard and Preview record
        /// anything; any other value records nothing.
        /// </summary>
        private ResourceMain.OpResourceForm _curResTypeFrom;
        /// <summary>
        /// Raised by the delete button with this row as the argument.
        /// </summary>
        public event CurInfoItemRowClickedHnadle curInfoItemRowClickedCallBack;//(回掉事件)
        public delegate void CurInfoItemRowClickedHnadle(InfoItemRow itemRow);

        public InfoItemRow()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Stays null until an upload finishes. It becomes an empty string if every upload attempt
        /// fails.
        /// </summary>
        public string url;
        public int type;
        public string fileType;
        public string fileName = "";
        public string title;

        /// <summary>
        /// Holds the int value of the matching Subject enum member. It stays 0 until a drop-down
        /// selection matches a description.
        /// </summary>
        public int subject;

        public int grade;

        /// <summary>
        /// A null infoStr returns right after InitializeComponent, so no drop-down is preset and no
        /// upload starts.
        /// </summary>
        public InfoItemRow(string infoStr, string path, string name, int type, string fileType)
        {
            InitializeComponent();
            if (infoStr == null)
                return;
            // The TextChanged handler is already wired at this point, so setting Text here also
            // fills title.
            sTxtbox_Title.Text = infoStr;
            comboList_Grade.SetValAtOnce(1, Color.White);
            comboList_Subject.SetValAtOnce(1, Color.White);
            this.type = type;
            this.fileType = fileType;
            // The upload runs on a worker thread, so the constructor returns before url is known.
            UpLoadResourceFileDirect(path,  name, "");
        }

        /// <summary>
        /// If the file is missing, a modal toast is shown and url is left unchanged.
        /// </summary>
        public void UpLoadResourceFileDirect(string resourcefilefullpath, string filename, string config_pc)
        {
            if (!File.Exists(resourcefilefullpath))
            {
                var msg = new FrmAlert(AlertType.Toast, "上传失败", "资源文件不存在不存在", "", "");
                msg.ShowDialog();
                return;
            }
            try
            {
                var worker = new BackgroundWorker();
                var fileurl = "";
                // Runs on a worker thread, so exceptions thrown in here are not caught by the
                // surrounding try.
                worker.DoWork += (s, args) =>
                {
                    var exceptionMessage = "";
                    var issucess = false;
                    var upCount = 0;
                    // Stops at the first success. For example, a fail then a success ends after
                    // two attempts, with upCount 2.
                    while (upCount < 3 && !issucess)
                    {
                        issucess = KsManagerBll.UpLoadMultiFileAndGetUrl(resourcefilefullpath, ref fileurl, ref exceptionMessage, filename, config_pc);
                        upCount++;
                    }

                    // A reported success with an empty address is still treated as a failure.
                    if (issucess && !string.IsNullOrEmpty(fileurl))
                    {
                        args.Result = fileurl;
                    }
                    else
                    {
                        args.Result = "";
                    }

                    FrmLoading.Instance.CloseLoading();
                };
                // BackgroundWorker raises this on the thread that called RunWorkerAsync, so url is
                // written there.
                worker.RunWorkerCompleted += (s, e) =>
                {
                    if (e.Result != null)
                    {

                        url = e.Result.ToString();
                    }
                };

                worker.RunWorkerAsync();
            }
            catch (Exception ex)
            {
                TalveLix.Log.YxLogger.Error(string.Format("【资源上传】UpLoadResourceFileDirect：{0} " + ex.Message, ex));
            }
        }

        /// <summary>
        /// The callbacks are attached before the item lists are filled.
        /// </summary>
        private void InfoItemRow_Load(object sender, EventArgs e)
        {
            comboList_Subject.ItemSelectedCallBack += (s) =>
            {
                if (_curResTypeFrom == ResourceMain.OpResourceForm.DrawBoard)
                {
                    StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Click, StaticsEvent.资源上传教材选择_Click.ToString());
                }
                else if (_curResTypeFrom == ResourceMain.OpResourceForm.Preview)
                {
                    StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Click, StaticsEvent.资源上传教材选择_PreClass.ToString());
                }
                // Takes the first enum member whose description equals the selected text. If none
                // matches, subject keeps its old value.
                foreach (Subject sb in Enum.GetValues(typeof(Subject)))
                {
                    if (EnumHelper.GetDescription(sb, true) == s.ToString())
                    {
                        subject = (int)sb;
                        break;
                    }
                }
            };
            comboList_Grade.ItemSelectedCallBack += (s) =>
            {
                if (_curResTypeFrom == ResourceMain.OpResourceForm.DrawBoard)
                {
                    StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Click, StaticsEvent.资源上传year选择_Click.ToString());
                }
                else if (_curResTypeFrom == ResourceMain.OpResourceForm.Preview)
                {
                    StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Click, StaticsEvent.资源上传year选择_PreClass.ToString());
                }
                // Matches the same way as the subject lookup. For example, an unmatched text
                // leaves grade at 0 on a fresh row.
                foreach (Grade gd in Enum.GetValues(typeof(Grade)))
                {
                    if (EnumHelper.GetDescription(gd, true) == s.ToString())
                    {
                        grade = (int)gd;
                        break;
                    }
                }
            };

            //初始化下拉列表
            var gradeList = new List<object>();
            var subjectList = new List<object>();
            foreach (Grade gd in Enum.GetValues(typeof(Grade)))
            {
                gradeList.Add(EnumHelper.GetDescription(gd, true));
            }

            foreach (Subject sb in Enum.GetValues(typeof(Subject)))
            {
                subjectList.Add(EnumHelper.GetDescription(sb, true));
            }
            comboList_Grade.AddLessonImgShowItemToList(gradeList);
            comboList_Subject.AddLessonImgShowItemToList(subjectList);
        }

        /// <summary>
        /// Removing the row and dropping it from any list is up to the event subscriber.
        /// </summary>
        private void btn_delete_Click(object sender, EventArgs e)
        {
            if (sender == null)
                return;
            if (_curResTypeFrom == ResourceMain.OpResourceForm.DrawBoard)
            {
                StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Click, StaticsEvent.资源上传删除_Click.ToString());
            }
            else if (_curResTypeFrom == ResourceMain.OpResourceForm.Preview)
            {
                StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Click, StaticsEvent.资源上传删除_PreClass.ToString());
            }
            if (curInfoItemRowClickedCallBack != null)
            {
                curInfoItemRowClickedCallBack(this);
            }
        }

        /// <summary>
        /// Highlights the row under the pointer. MouseLeave restores the white background.
        /// </summary>
        private void InfoItemRow_MouseEnter(object sender, EventArgs e)
        {
            this.BackColor = Color.FromArgb(224, 245, 252);
        }

        private void InfoItemRow_MouseLeave(object sender, EventArgs e)
        {
            this.BackColor = Color.White;
        }

        private void sTxtbox_Title_TextChanged(object sender, EventArgs e)
        {
            if (sender == null)
                return;
            if (_curResTypeFrom == ResourceMain.OpResourceForm.DrawBoard)
            {
                StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Click, StaticsEvent.资源上传名称输入_Click.ToString());
            }
            else if (_curResTypeFrom == ResourceMain.OpResourceForm.Preview)
            {
                StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Click, StaticsEvent.资源上传名称输入_PreClass.ToString());
            }
            // Copies the edited text, so title tracks every keystroke and also the text set by the
            // constructor.
            title = sTxtbox_Title.Text;
        }

        /// <summary>
        /// Records the same event as the grade selection callback, so a click followed by a pick
        /// records it twice.
        /// </summary>
        private void comboList_Grade_Click(object sender, EventArgs e)
        {
            if (sender == null)
                return;
            if (_curResTypeFrom == ResourceMain.OpResourceForm.DrawBoard)
            {
                StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Click, StaticsEvent.资源上传year选择_Click.ToString());
            }
            else if (_curResTypeFrom == ResourceMain.OpResourceForm.Preview)
            {
                StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Click, StaticsEvent.资源上传year选择_PreClass.ToString());
            }
        }

        private void comboList_Subject_Click(object sender, EventArgs e)
        {
            if (sender == null)
                return;
            if (_curResTypeFrom == ResourceMain.OpResourceForm.DrawBoard)
            {
                StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Click, StaticsEvent.资源上传教材选择_Click.ToString());
            }
            else if (_curResTypeFrom == ResourceMain.OpResourceForm.Preview)
            {
                StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Click, StaticsEvent.资源上传教材选择_PreClass.ToString());
            }
        }
    }
}
