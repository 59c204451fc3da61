/*
 * Each instance is one row of an upload list: a title box, grade and subject pickers, and a delete
 * button for a single local file. The info constructor fills the title, presets both pickers and
 * starts a background upload whose result lands in url. Load wires the pickers so that a chosen
 * description is turned back into the int value of the matching Grade or Subject member, then
 * fills both lists. Title edits are copied into title, and delete raises
 * curInfoItemRowClickedCallBack with this row. Every user action also records a statistics event
 * picked by _curResTypeFrom.
 */
using sellaVio.Class;
using sellaVio.Class.Statics;
using sellaVio.Class.TeacherFlat;
using sellaVio.Class.KsUpload;
using sellaVio.UtilityHelper;
using CCWin.SkinControl;
using System;
using System.Windows.Forms;

namespace sellaVio.View.Res
{
    public partial class InfoItemRow : UserControl
    {
        /// <summary>
        /// Raised only from the delete button, passing this row so the owner knows which row to act
        /// on.
        /// </summary>
        public delegate void CurInfoItemRowClickedHnadle(InfoItemRow itemRow);
        public event CurInfoItemRowClickedHnadle curInfoItemRowClickedCallBack;

        /// <summary>
        /// Chooses which statistics event the handlers record; values other than SKJX and Preview
        /// record nothing.
        /// </summary>
        private ResourceMain.OpResourceForm _curResTypeFrom; //当前资源的类型：预习模块or课堂讲解模块

        public string fileName = "";

        /// <summary>
        /// Stays null until the background upload completes without error, and is never set if the
        /// file is missing.
        /// </summary>
        public string url; //kscloud的url
        public int type;
        public string fileType;
        public string title;
        /// <summary>
        /// subject and grade stay 0 until the user picks an item, because only the callbacks
        /// attached in Load assign them.
        /// </summary>
        public int subject;
        public int grade;


        /// <summary>
        /// 构造函数
        /// </summary>
        public InfoItemRow()
        {
            InitializeComponent();
        }

        /// <summary>
        /// With a null infoStr it returns right after building the controls, so type and fileType
        /// stay unset and no upload starts.
        /// </summary>
        public InfoItemRow(string infoStr, string path, string name, int type, string fileType)
        {
            InitializeComponent();

            if (infoStr == null)
            {
                return;
            }
            // TextChanged is already wired by InitializeComponent, so this assignment also fills
            // title and records a statistics event.
            sTxtbox_Title.Text = infoStr;

            // These presets run before Load attaches the ItemSelected handlers, so they do not
            // change the grade or subject fields.
            this.comboList_Grade.SetValAtOnce(1, System.Drawing.Color.White);
            this.comboList_Subject.SetValAtOnce(1, System.Drawing.Color.White);

            this.type = type;
            this.fileType = fileType;

            UpLoadResourceFileDirect(path, name, "resourcefile_pc/");
        }

        /// <param name="resourcefilefullpath">文件路径</param>
        /// <param name="filename">文件名</param>
        /// <param name="config_pc">目录</param>
        public void UpLoadResourceFileDirect(string resourcefilefullpath, string filename, string config_pc)
        {
            // A missing file only shows a toast dialog; url stays null and no worker is started.
            if (!System.IO.File.Exists(resourcefilefullpath))
            {
                FrmAlert fa = new FrmAlert(AlertType.Toast, "上传失败", "资源文件不存在不存在", "", "");
                fa.ShowDialog();
                return;
            }
            try
            {
                // Captured by the DoWork lambda and filled through the ref argument on the worker
                // thread.
                string fileurl = "";

                System.ComponentModel.BackgroundWorker worker = new System.ComponentModel.BackgroundWorker();
                worker.DoWork += (object s, System.ComponentModel.DoWorkEventArgs args) =>
                {
                    string errmsg = "";
                    string tempFileName = filename;

                    // errmsg is filled but not read, so a failed upload shows only as an empty or
                    // unchanged fileurl.
                    KsManagerBll.UpLoadMultiFileAndGetUrl(resourcefilefullpath, ref fileurl, ref errmsg, tempFileName, config_pc);

                    args.Result = fileurl;
                };

                // BackgroundWorker raises this on the thread that called RunWorkerAsync, here the
                // UI thread, so setting the field needs no marshalling; an exception in DoWork
                // arrives in e.Error and leaves url unchanged.
                worker.RunWorkerCompleted += (object s, System.ComponentModel.RunWorkerCompletedEventArgs e) =>
                {
                    if (e.Error == null && e.Result != null)
                    {
                        this.url = e.Result.ToString();
                    }
                };
                worker.RunWorkerAsync();
            }
            catch (Exception ex)
            {
                LogManager.WriteError("资源文件上传到金山云UpLoadResourceFileDirect " + ex.Message, ex);
            }
        }

        private void InfoItemRow_Load(object sender, EventArgs e)
        {
            // Compares the picked text with each member's description; the first match wins, and
            // text matching no member leaves subject unchanged.
            this.comboList_Subject.ItemSelectedCallBack += delegate (object s)
            {
                foreach (Subject sbj in Enum.GetValues(typeof(Subject)))
                {
                    if (EnumHelper.GetDescription(sbj, true) == s.ToString())
                    {
                        this.subject = (int)sbj;
                        break;
                    }
                }
            };

            this.comboList_Grade.ItemSelectedCallBack += delegate (object s)
            {
                foreach (Grade sbj in Enum.GetValues(typeof(Grade)))
                {
                    if (EnumHelper.GetDescription(sbj, true) == s.ToString())
                    {
                        this.grade = (int)sbj;
                        break;
                    }
                }
            };

            #region comboList数据
            // Both lists use the same GetDescription call as the callbacks above, so every listed
            // item maps back to its enum member.
            System.Collections.Generic.List<Object> items_grade = new System.Collections.Generic.List<object>();
            System.Collections.Generic.List<Object> items_subject = new System.Collections.Generic.List<object>();
            foreach (Grade sbj in Enum.GetValues(typeof(Grade)))
            {
                items_grade.Add(EnumHelper.GetDescription(sbj, true));
            }

            foreach (Subject sbj in Enum.GetValues(typeof(Subject)))
            {
                items_subject.Add(EnumHelper.GetDescription(sbj, true));
            }

            comboList_Grade.AddLessonImgShowItemToList(items_grade);
            comboList_Subject.AddLessonImgShowItemToList(items_subject);
            #endregion
        }

        /// <summary>
        /// 点击“删除”
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_delete_Click(object sender, EventArgs e)
        {
            // Guards against a direct call with no sender.
            if (sender == null)
            {
                return;
            }

            if (_curResTypeFrom == ResourceMain.OpResourceForm.SKJX)
            {
                StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Event, StaticsEvent.course_skjm_sczz_Bsc.ToString(), false);
            }
            else if (_curResTypeFrom == ResourceMain.OpResourceForm.Preview)
            {
                StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Event, StaticsEvent.kf_wdzy_sczz_Bsc.ToString(), false);
            }


            // Raised after the statistics event is recorded; with no subscriber the click has no
            // effect on the row.
            if (this.curInfoItemRowClickedCallBack != null)
            {
                this.curInfoItemRowClickedCallBack(this);
            }
        }

        private void InfoItemRow_MouseEnter(object sender, EventArgs e)
        {
            // Hover highlight on the row's own surface only; child controls cover most of it.
            this.BackColor = System.Drawing.Color.FromArgb(224, 245, 252);
        }

        private void InfoItemRow_MouseLeave(object sender, EventArgs e)
        {
            this.BackColor = System.Drawing.Color.White;
        }

        private void sTxtbox_Title_TextChanged(object sender, EventArgs e)
        {
            if (sender == null)
            {
                return;
            }

            if (_curResTypeFrom == ResourceMain.OpResourceForm.SKJX)
            {
                StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Event, StaticsEvent.course_skjm_sczz_Bwjm.ToString(), false);
            }
            else if (_curResTypeFrom == ResourceMain.OpResourceForm.Preview)
            {
                StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Event, StaticsEvent.kf_wdzy_sczz_Bjxsc.ToString(), false);
            }

            // Keeps title equal to the box text on every change, so it is never stale when read.
            this.title = this.sTxtbox_Title.Text;
        }

        /// <summary>
        /// Clicks only record statistics; the chosen grade is stored by the ItemSelectedCallBack
        /// handler set in Load.
        /// </summary>
        private void comboList_Grade_Click(object sender, EventArgs e)
        {
            if (sender == null)
            {
                return;
            }

            if (_curResTypeFrom == ResourceMain.OpResourceForm.SKJX)
            {
                StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Event, StaticsEvent.course_skjm_sczz_Bnj.ToString(), false);
            }
            else if (_curResTypeFrom == ResourceMain.OpResourceForm.Preview)
            {
                StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Event, StaticsEvent.kf_wdzy_sczz_Bnj.ToString(), false);
            }
        }

        /// <summary>
        /// Same as the grade click: statistics only, with the selection stored by the callback from
        /// Load.
        /// </summary>
        private void comboList_Subject_Click(object sender, EventArgs e)
        {
            if (sender == null)
            {
                return;
            }

            if (_curResTypeFrom == ResourceMain.OpResourceForm.SKJX)
            {
                StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Event, StaticsEvent.course_skjm_sczz_Bkm.ToString(), false);
            }
            else if (_curResTypeFrom == ResourceMain.OpResourceForm.Preview)
            {
                StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Event, StaticsEvent.kf_wdzy_sczz_Bkm.ToString(), false);
            }
        }
    }
}
