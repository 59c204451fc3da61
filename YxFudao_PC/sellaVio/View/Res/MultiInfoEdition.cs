/*
 * Lets the user pick PDF and image files, list them as editable rows, and submit each row as a
 * resource. The flow is: the continue-add button opens a file dialog, SetMultiInfoListName turns
 * each accepted file into an InfoItemRow in multiInfoList, and the upload button validates and
 * sends every row through TeacherFlatApi.AddBaseResource before closing. SetMultiInfoListName
 * stores fileName before reading CurUploadFileType, because that property derives the extension
 * from it. The origin passed to the constructor decides which statistics event each button
 * records.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using sellaVio.Class.Statics;
using sellaVio.Class.TeacherFlat;
using sellaVio.Properties;

namespace sellaVio.View.Res
{
    public partial class MultiInfoEdition : Gui.GuiMain
    {
       // 上传资源文件的路径
        private string fileName;
        /// <summary>
        /// Gives each added row its Tag before being incremented, so rows get 0, 1, 2 and so on for
        /// the life of this form, across several continue-add batches.
        /// </summary>
        private int indexTag;
        public MultiInfoEdition(ResourceMain.OpResourceForm opfrmtype)
        {
            InitializeComponent();
            CenterToScreen();
            // Only LocalRes and Preview map to statistics events in the button handlers; any other
            // value records nothing.
            curResTypeFrom = opfrmtype;
            
        }
        /// <summary>
        /// Sets the type code from the extension. Comparisons are case-sensitive, so "a.pdf" gets
        /// 1, "a.jpg" gets 2, but "a.PDF" falls through to 0.
        /// </summary>
        public void SetMultiInfoListName(string path, string name)
        {
            fileName = name;
            int type = 0;
            if (CurUploadFileType == "pdf")
            {
                type = 1;
            }

            else if (CurUploadFileType== "gif" || CurUploadFileType == "bmp" || CurUploadFileType == "jpg"|| CurUploadFileType == "png")
            {
                type = 2;
            }
            else
            {
                type = 0;     //这里仅为了编译器不报错
            }
            // The row title is the name without its extension, e.g. "notes.pdf" becomes "notes",
            // while the full path and original name are kept alongside it.
            InfoItemRow itemrow = new InfoItemRow(Path.GetFileNameWithoutExtension(name), path, name, type, CurUploadFileType);
            itemrow.Tag = indexTag++;    //这个tag是考虑到重复添加文件名相同的文件，基本不会这样。
            itemrow.Dock = DockStyle.Top;
            multiInfoList.SetListFileItem(itemrow);
            Console.WriteLine("第{0}个文件，文件路径：{1},文件名称{2},Tag值:{3}", itemrow.Tag, path, name,itemrow.Tag);

        }
        #region 当前文件的类型，返回的是不带点的后缀名，如png,jpg,pdf
        /// <summary>
        /// Returns "pdf" when fileName is empty or has no extension. For example, "scan" yields
        /// "pdf" and "scan.jpg" yields "jpg".
        /// </summary>
        private string CurUploadFileType
        {
            get
            {
                var itemType = "pdf";
                if (!string.IsNullOrEmpty(fileName))     //防止文件名为空导致程序崩溃
                {
                    var type = Path.GetExtension(fileName);  //这里是获取诸如.png,.jps,.doc,.ppt这样的文件后缀名
                    if (!string.IsNullOrEmpty(type))
                    {
                        itemType = type.Replace(".", "");
                    }
                }
                return itemType;
            }
        }

        #endregion  

        /// <summary>
        /// Each item in the upload loop gets a new instance, so no field from one item carries into
        /// the next.
        /// </summary>
        private SubmitResource curSubmitRes = new SubmitResource();
        #region 可以继续上传资源
        private void btn_ContinueAdd_Click(object sender, EventArgs e)
        {
            if (sender == null)
            {
                return;
            }
            if (curResTypeFrom == ResourceMain.OpResourceForm.LocalRes)
            {
                StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Event,
                   StaticsEvent.course_skjm_sczz_Bjxsc.ToString(), false);
            }
            else if (curResTypeFrom == ResourceMain.OpResourceForm.Preview)
            {
                StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Event,
                    StaticsEvent.kf_wdzy_sczz_Bjxsc.ToString(), false);
            }

            #region 文件过滤
            OpenFileDialog openfile = new OpenFileDialog();
            openfile.Filter = "PDF|*.pdf|JPG|*.jpg|BMP|*.bmp|PNG|*png";    //文件过滤仅限图片和pdf文件
            openfile.Multiselect = true;  //选择多文件
            #endregion
            // Cancelling the dialog adds nothing.
            if (openfile.ShowDialog() == DialogResult.OK)    // 弹出文件选择框
            {
                var filepaths = openfile.FileNames;     //文件路径数组的获取
                List<string> fileNames = new List<string>();
                #region 文件路径和文件名分别存储
                for (int i = 0; i < filepaths.Length; i++)
                {
                    Console.WriteLine("继续添加第{0}个文件路径是:{1}", i, filepaths[i]);
                    fileNames.Add(Path.GetFileName(filepaths[i]));       //文件名的获取
                    Console.WriteLine("继续添加第{0}个文件名是:{1}", i, fileNames[i]);
                    // An oversized file gets a warning toast and is left out, while the loop goes
                    // on with the remaining selected files.
                    if (FileHelper.IsFileSizeTooBig(filepaths[i]))      //限制了文件的大小
                    {
                        ToastShowControl.ShowToast(ToastType.Warning,
                            string.Format(@"文件{0}大小不能超过10M！", Path.GetFileNameWithoutExtension(fileNames[i])), this,
                            ShowLocation.CenterParent);
                    }
                    else
                    {
                        SetMultiInfoListName(filepaths[i], fileNames[i]);
                    }

                }
                #endregion

            }

        }
        #endregion

        private void btn_UpLoadResources_Click(object sender, EventArgs e)
        {
            if (sender == null)
            {
                return;
            }
            if (curResTypeFrom == ResourceMain.OpResourceForm.LocalRes)
            {
                StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Event,
                   StaticsEvent.course_skjm_sczz_Bsczy.ToString(), false);
            }
            else if (curResTypeFrom == ResourceMain.OpResourceForm.Preview)
            {
                StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Event,
                    StaticsEvent.kf_wdzy_sczz_Bsczy.ToString(), false);
            }
            Console.WriteLine(string.Format("文件数目：{0}",multiInfoList.itemlist.Count));
            // The count is read once, so the loops cover the rows present when the button was
            // pressed.
            int fileNum = multiInfoList.itemlist.Count;
            // Every entry is checked before any is submitted, so a blank title or url stops the
            // upload with nothing sent and the dialog stays open. With no
            // entries the loop is skipped and the dialog closes without any message.
            for (int j = 0; j < fileNum; j++)
            {
                if (multiInfoList.itemlist[j].title == "")
                {
                    ToastShowControl.ShowToast(ToastType.Error, "文件名不能为空", this, ShowLocation.CenterParent);
                    return;
                }
                else if (multiInfoList.itemlist[j].url == "")
                {
                    ToastShowControl.ShowToast(ToastType.Error, string.Format("文件{0}的Url不能为空", multiInfoList.itemlist[j].title),
                        this, ShowLocation.CenterParent);
                    return;
                }
            }
            // Rows are sent one after another in list order, each call returning its response
            // before the next row is built.
            for (int i = 0; i < fileNum; i++)
            {
                //文件的标题、文件的Url、文件的类型、文件的学科、文件的年级、文件类型 都不能为空
                if (multiInfoList.itemlist[i].title == "")    //如果文件名为空不能上传
                {
                    ToastShowControl.ShowToast(ToastType.Error, "文件名不能为空", this, ShowLocation.CenterParent);
                    return;     //直接结束，文件名为空不能上传
                }
                else if(multiInfoList.itemlist[i].url == "")          //文件Url不能为空
                {
                    ToastShowControl.ShowToast(ToastType.Error, string.Format("文件{0}的Url不能为空",multiInfoList.itemlist[i].title), 
                        this, ShowLocation.CenterParent);
                    return;     //直接结束，文件Url为空不能上传
                }
                curSubmitRes = new SubmitResource();
                curSubmitRes.url = multiInfoList.itemlist[i].url;
                curSubmitRes.type =multiInfoList.itemlist[i].type;
                curSubmitRes.fileType = multiInfoList.itemlist[i].fileType;
                curSubmitRes.title = multiInfoList.itemlist[i].title;
                curSubmitRes.subject = multiInfoList.itemlist[i].subject;
                curSubmitRes.grade = multiInfoList.itemlist[i].grade;
                Console.WriteLine(string.Format("title:{0},type:{1},subject:{2},grade:{3},fileType:{4},url:{5}",
                    curSubmitRes.title, curSubmitRes.type, curSubmitRes.fileType, curSubmitRes.subject, curSubmitRes.grade, curSubmitRes.url));
                
                // The submitted fields come straight from the row, including subject and grade,
                // which are set in the list rather than here.
                HttpResponseResult response = TeacherFlatApi.AddBaseResource(curSubmitRes);
                if (response.CurrentErrorType == HttpRequestResult.OK)
                {
                    // The success toast depends only on the last row. With three rows where the
                    // second fails, the user sees an error for the second and then "添加成功！" for the
                    // third.
                    if (i==fileNum-1)
                    {
                        ToastShowControl.ShowToast(ToastType.Success, "添加成功！", this, ShowLocation.CenterParent);
                        Thread.Sleep(1000);
                    }
                
                }
                else
                {
                    // A failed row shows the server message and the loop moves on, so later rows
                    // are still submitted.
                    ToastShowControl.ShowToast(ToastType.Error, string.Format("文件添加失败,原因{0},请稍后再试!", response.msg), 
                        this, ShowLocation.CenterParent);
                }
            }

            // Reached after the loop whether or not any submission failed; only a blank title or
            // url returns earlier.
            this.Close();      //关闭窗体
        }

        private void bt_close_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #region 拖动主窗体（模拟标题栏的操作）

        //mouseDown事件会判断是否鼠标左键的操作，是连单击还是双击的操作
        private void p_topBar_MouseDown(object sender, MouseEventArgs e)
        {
            // Requiring a single click keeps a double-click on the bar from starting a move.
            if (e.Button == MouseButtons.Left && e.Clicks == 1)
            {
                // Capture is released first so the system move loop started by the message can
                // take over the mouse drag.
                Win32.ReleaseCapture(); //释放鼠标捕获，释放左键按下状态
                Win32.SendMessage(Handle, 274, 61458, 0);    //WM_SYSCOMMAND, SC_MOVE + HTCAPTION
            }
        }
        #endregion
    }
}
