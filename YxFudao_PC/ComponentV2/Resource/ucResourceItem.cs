/*
 * A list row that shows one teaching resource (document, picture or online lecture notes) with an
 * icon, a title, a time line and small action buttons. The constructor styles the row, fills the
 * labels and picks which buttons show from the display mode and resource type, then CheckState
 * reads the local disk to set the download and favorite icons. The favorite, download and open
 * actions each run on a thread-pool task that calls ResProcessManager, then return to the UI
 * thread through Invoke or BeginInvoke. excuteLoadDetail is shared by download and open; opening
 * caches its result in resInfo.AttachData so later clicks skip the load. A successful open either
 * shows a modal FrmImageView or posts a navigation message through UIMessageDisptcher.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.IO;
using TalveLix.Http;
using TalveLix.Component;
using TalveLix.Models;
using TalveLix.Process;
using TalveLix.Process.Resource;
using System.Drawing;
using YxFudao_PC.View;
using YxFudao_PC.ComponentV2.Common;
using YxFudao_PC.Model;
using YxFudao_PC.SynerelApi;
using YxFudao_PC.UtilityHelper;

namespace YxFudao_PC.ComponentV2.Resource
{
    public partial class ucResourceItem : BaseSelectItem
    {
        /// <summary>
        /// 基础资源信息
        /// </summary>
        public ResItemData resInfo;

        /// <summary>
        /// Filled only for online lecture notes, from the detail structures, and polled while their
        /// page images download.
        /// </summary>
        List<LessonImgMeta> detailInfo = null;
        string restype;
        /// <summary>
        /// Display mode: 0 is courseware mode, 1 is the normal list. Any other value keeps the
        /// designer default, with every button hidden.
        /// </summary>
        int crtStyle;
        /// <summary>
        /// crtType为讲义 和 文件 专用
        /// crtStyle=0为课件模式下使用
        /// </summary>
        /// <param name="info"></param>
        /// <param name="resType"></param>
        /// <param name="crtStyle">0 课件模式， 1 非课件模式</param>
        public ucResourceItem(ResItemData info, string resType, int crtStyle)
        {
            this.resInfo = info;
            // DateTime.Ticks counts 100 ns units, so dividing by 10000 logs milliseconds and
            // brackets the cost of InitializeComponent.
            Console.WriteLine("[ucResourceItem:construct] start,{0}", DateTime.Now.Ticks / 10000);
            InitializeComponent();
            Console.WriteLine("[ucResourceItem:construct] end,{0}", DateTime.Now.Ticks / 10000);
            this.DefaultColor = Color.White;
            this.HoverColor = Color.FromArgb(247, 247, 247);
            this.SelectColor = Color.FromArgb(240, 240, 240);
            this.BackColor = this.DefaultColor;
            // Subscribing here lets SelectChangeHandle show the tick when the row is selected in
            // courseware mode.
            this.SelectChangeEvent += new SelectItemSelectChangedlg(SelectChangeHandle);

            // A 12-character title shows as its first 10 characters plus "...". A title of 10
            // characters or fewer is shown unchanged.
            this.Title = info.title.Length > 10 ? info.title.Substring(0, 10) + "..." : info.title;

            this.UpdateInfo = info.createTimeStr;
            // GetIcon returns null for types it does not map, which leaves the icon box empty.
            this.ResourceIcon = GetIcon((int)info.resType);
            restype = resType;
            this.crtStyle = crtStyle;
            if (crtStyle == 0)
            { //课件模式

                this.ShowDownload = false;
                this.ShowMark = false;
                this.ShowTick = false;

            }
            else if (crtStyle == 1)
            {
                // The type is matched by its display string, not by resInfo.resType. Lecture-note
                // rows show a student-name badge in place of the favorite button, so realResObj
                // must be a Courseware here.
                if (resType == "在线讲义")
                {
                    this.ShowMark = false;
                    this.ShowTick = false;
                    btnStudentName.Visible = true;
                    var ccData = resInfo.realResObj as Courseware;
                    // A 7-character name shows as its first 5 characters plus "..."; 5 or fewer
                    // are shown whole.
                    btnStudentName.ButtonText = ccData.studentUsername.Length > 5 ? ccData.studentUsername.Substring(0, 5) + "..." : ccData.studentUsername;
                }
                else
                {
                    this.ShowMark = true;
                    this.ShowTick = false;
                }
            }

            // Runs after the buttons are configured, so the icons match what is already on disk.
            this.CheckState();
        }

        /// <summary>
        /// Lecture notes count as downloaded when localpath is a folder that holds at least one
        /// file; otherwise this method leaves their icon alone. Other types check localpath as a
        /// single file and also sync the favorite icon from TeacherResource.isFavorite.
        /// </summary>
        public void CheckState()
        {
            if (resInfo.resType == ResourceType.ONLINEJIANGYI)
            {
                if (Directory.Exists(resInfo.localpath) && Directory.GetFiles(resInfo.localpath).Length > 0)
                {
                    UpdateDownloadtate(true);
                }
            }
            else
            {
                TeacherResource tr = resInfo.realResObj as TeacherResource;

                var exist = File.Exists(resInfo.localpath);
                UpdateDownloadtate(exist);
                UpdateMarkState(tr.isFavorite);
            }
        }

        Image GetIcon(int type)
        {
            if (type == (int)ResourceType.DOCUMENT)
            {
                return Properties.Resources.pointpower_icon_pdf_2x;
            }
            else if (type == (int)ResourceType.PICTURE)
            {
                return Properties.Resources.pointpower_icon_pic_2x;
            }
            else if (type == (int)ResourceType.ONLINEJIANGYI)
            {
                return Properties.Resources.pointpower_icon_ppt_2x;
            }
            return null;
        }
        /// <summary>
        /// Sets the PictureBox background image, which the designer stretches to the 28x28 box.
        /// </summary>
        public Image ResourceIcon
        {
            set
            {
                this.picIcon.BackgroundImage = value;
            }
            get
            {
                return this.picIcon.BackgroundImage;
            }
        }
        public string Title
        {
            set { this.lblTitle.Text = value; }
            get { return this.lblTitle.Text; }
        }
        public string UpdateInfo
        {
            set { this.lblUpdate.Text = value; }
            get { return this.lblUpdate.Text; }
        }
        /// <summary>
        /// 收藏按钮
        /// </summary>
        public bool ShowMark
        {
            set { this.btnMark.Visible = value; }
            get { return this.btnMark.Visible; }
        }
        /// <summary>
        /// 下载按钮
        /// </summary>
        public bool ShowDownload
        {
            set { this.btnDownLoad.Visible = value; }
            get { return this.btnDownLoad.Visible; }
        }

        /// <summary>
        /// 选择按钮
        /// </summary>
        public bool ShowTick
        {
            set { this.btnTick.Visible = value; }
            get { return this.btnTick.Visible; }
        }

        /// <summary>
        /// The tick follows selection only in courseware mode; in mode 1 it stays hidden.
        /// </summary>
        public void SelectChangeHandle(bool selectd)
        {
            if (crtStyle == 0)
            {
                this.ShowTick = selectd;
            }
        }

        /// <summary>
        /// Called from background tasks. Off the UI thread it re-enters itself through a blocking
        /// Invoke, so the icon is only ever set on the UI thread. true shows the collected icon.
        /// </summary>
        public void UpdateMarkState(bool mark)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(delegate
                {
                    UpdateMarkState(mark);
                }));
            }
            else
            {
                this.btnMark.TextIcon = mark ? Properties.Resources.btncollect : Properties.Resources.btnuncollect;
            }
        }
        /// <summary>
        /// Uses the same Invoke pattern as UpdateMarkState; true shows the downloaded icon.
        /// </summary>
        public void UpdateDownloadtate(bool downlod)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(delegate
                {
                    UpdateDownloadtate(downlod);
                }));
            }
            else
            {
                this.btnDownLoad.TextIcon = downlod ? Properties.Resources.btnDownloadopen : Properties.Resources.btndownload;
            }
        }

        /// <summary>
        /// The toggle runs on a thread-pool task with the loading animation around the call. On
        /// success, isFavorite is read again after the call, so the icon, message state and toast
        /// follow whatever value the call leaves on the object.
        /// </summary>
        private void btnMark_Click(object sender, EventArgs e)
        {
            Task.Run(new Action(() =>
            {
                TeacherResource tr = resInfo.realResObj as TeacherResource;
                ProcessResult result;

                btnMark.ShowLoading();
                result = ResProcessManager.Instance.ChangeMarkState(resInfo);
                btnMark.EndLoading();
                if (result.Code == ResultCode.Sucess)
                {
                    this.UpdateMarkState(tr.isFavorite);
                    string state = tr.isFavorite ? "mark" : "unmark";
                    // Broadcasts the new state with the item so other views showing the same
                    // resource can update.
                    UIMessageDisptcher.Instance.PushMessage("ResItemState", new object[] { resInfo, state });
                    YxFudao_PC.View.ToastShowControl.ShowToast(ToastType.Success, tr.isFavorite ? "已收藏" : "取消收藏", this, ShowLocation.CenterScreen, 3);
                }
                else
                {
                    // On failure the flag is unchanged, so true means an attempt to remove the
                    // favorite failed.
                    YxFudao_PC.View.ToastShowControl.ShowToast(ToastType.Error, tr.isFavorite ? "取消收藏失败" : "收藏失败", this, ShowLocation.CenterScreen, 3);
                }
            }));
        }



        /// <summary>
        /// Starts from a Fail result, so a type outside the three handled here returns Fail. Runs
        /// on a worker thread and keeps btnDownLoad's loading animation on for the whole load. On
        /// success, AttachData carries the detail the open handler caches.
        /// </summary>
        ProcessResult excuteLoadDetail(bool waitImage = true)
        {
            ProcessResult result = new ProcessResult() { Code = ResultCode.Fail };

            btnDownLoad.ShowLoading();


            string resId = "";

            if (resInfo.resType == ResourceType.DOCUMENT)
            {
                TeacherResource tr = resInfo.realResObj as TeacherResource;
                resId = tr.id;
                // Document pages are saved under the courseware image folder, in a subfolder named
                // by the resource id.
                string savepath = Path.Combine(YxFudao_PC.UtilityHelper.SysSettingBll.g_PelrozoCoursewareImgPath, tr.id);
                result = ResProcessManager.Instance.GetPdfDetail(tr, savepath);
                if (result.Code != ResultCode.Sucess)
                {
                    Console.WriteLine("[ucResourceItem:excuteLoadDetail] GetOnlineJiangyiDetail Fail," + result.Message);
                }
            }
            else if (resInfo.resType == ResourceType.ONLINEJIANGYI)
            {
                Courseware cs = resInfo.realResObj as Courseware;
                resId = cs.id;
                string savepath = resInfo.localpath;
                result = ResProcessManager.Instance.GetOnlineJiangyiDetail(cs, savepath);
                if (result.Code == ResultCode.Sucess)
                {
                    var sturctDta = result.AttachData as List<CoursewareStruct>;
                    // Converts the lecture structures into the LessonImgMeta list that the image
                    // download service and the polling loop both use.
                    this.detailInfo = ResCoursewareModel.ParseListFromCoursewareStruct(sturctDta);//两种数据的转换

                    //开始同步，同步工作通过图片下载服务完成，从而保证图片一张张出现
                    ResProcessManager.Instance.StartDownloadMetaImage(resId, detailInfo);
                    // With waitImage true this blocks, checking every 200 ms until every entry has
                    // CacheimageState of 2 or more. There is no timeout, so it waits as long as
                    // the download service takes.
                    if (waitImage)
                    {
                        while (true)
                        {
                            // Find returns the first page still below state 2; null means every
                            // page has reached 2 or more.
                            var laststate = this.detailInfo.Find(p => p.CacheimageState < 2);
                            if (laststate != null) //存在尚未下载成功的图片
                            {
                                System.Threading.Thread.Sleep(200);
                                continue;
                            }
                            else
                            {
                                break;
                            }
                        }
                    }
                }
                else
                {
                    Console.WriteLine("[ucResourceItem:excuteLoadDetail] GetOnlineJiangyiDetail Fail," + result.Message);
                }
            }
            else if (resInfo.resType == ResourceType.PICTURE)
            {
                TeacherResource tr = resInfo.realResObj as TeacherResource;
                result = ResProcessManager.Instance.GetImageDetail(tr); //统一下载图片管理
            }

            btnDownLoad.EndLoading();
            return result;
        }


        /// <summary>
        /// Waits for all lecture images before reporting success. A failed load leaves the download
        /// icon as it was.
        /// </summary>
        private void btnDownLoad_Click(object sender, EventArgs e)
        {
            Task.Run(new Action(() =>
            {
                ProcessResult result = excuteLoadDetail();//强制等待
                if (result.Code == ResultCode.Sucess)
                {
                    this.UpdateDownloadtate(true);
                }
            }));
        }

        private void ucResourceItem_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// The row's own Click passes a real sender, so in courseware mode it opens nothing. Title
        /// and icon clicks arrive with a null sender and so still open the preview.
        /// </summary>
        private void ucResourceItem_Click(object sender, EventArgs e)
        {
            if (crtStyle == 0 && sender != null) //sender != null 选择资源弹窗中的ucrinotee比较特殊，不受影响
            {
                //选中
                return;
            }
            //打开预览窗口
            Task.Run(new Action(() =>
            {
                ProcessResult result = new ProcessResult();
                // A null AttachData means the detail has not been loaded yet. waitImage is false
                // so lecture notes can open before every page image arrives.
                if (resInfo.AttachData == null)
                {
                    FrmLoading.Instance.ShowLoading(this.Parent);

                    result = excuteLoadDetail(false);



                    FrmLoading.Instance.CloseLoading();
                }
                else
                {
                    // Reuses the cached detail without another network call.
                    result.Code = ResultCode.Sucess;
                    result.AttachData = resInfo.AttachData;
                }


                if (result.Code == ResultCode.Sucess)
                {

                    if (resInfo.resType == ResourceType.DOCUMENT)
                    {
                        //文档
                        resInfo.AttachData = result.AttachData;
                        // In courseware mode a document opens a modal viewer on its first page
                        // image. BeginInvoke moves the form creation onto the UI thread.
                        if (crtStyle == 0)
                        {
                            //预览
                            var images = resInfo.AttachData as List<LessonImgMeta>;
                            // An empty page list opens nothing and shows no error.
                            if (images.Count > 0)
                            {
                                string title = "文档预览-" + resInfo.title;
                                Image firstimg = images[0].CacheImage;
                                this.BeginInvoke(new MethodInvoker(delegate
                                {
                                    var frm = new FrmImageView(title, firstimg)
                                    {
                                        StartPosition = FormStartPosition.CenterScreen
                                    };
                                    frm.ShowDialog();
                                })); 
                            }
                        }
                        else
                        {
                            // Outside courseware mode the navigation message hands the item to
                            // another view.
                            UIMessageDisptcher.Instance.PushMessage("gotoDocumentDetail", new object[] { resInfo });
                        }
                    }
                    else if (resInfo.resType == ResourceType.ONLINEJIANGYI)
                    {
                        //讲义
                        resInfo.AttachData = result.AttachData;
                        // Lecture notes always navigate, whatever the display mode.
                        UIMessageDisptcher.Instance.PushMessage("gotoJiangyiDetail", new object[] { resInfo });
                    }
                    else if (resInfo.resType == ResourceType.PICTURE)
                    {
                        resInfo.AttachData = result.AttachData;
                        if (crtStyle == 0)
                        {
                            string title = "图片预览-" + resInfo.title;
                            // For pictures the cached detail is the Image itself.
                            Image firstimg = (Image)resInfo.AttachData;
                            this.BeginInvoke(new MethodInvoker(delegate
                            {
                                var frm = new FrmImageView(title, firstimg)
                                {
                                    StartPosition = FormStartPosition.CenterScreen
                                };
                                frm.ShowDialog();
                            }));
                        }
                        else
                        {
                            UIMessageDisptcher.Instance.PushMessage("gotoImageDetail", new object[] { resInfo });
                        }
                    }
                }
                else
                {
                    //打开失败
                    try
                    {
                        ToastShowControl.ShowToast(ToastType.Error, "查看失败", this, ShowLocation.CenterScreen, 2);
                    }
                    catch (Exception ec)
                    {
                        Console.WriteLine(ec.Message);
                    }
                }
            }));
        }

        /// <summary>
        /// Adds the control's Location to each ancestor's Location, up to but not including the
        /// first Form found in the Parent chain. The result is the control's position in that
        /// form's client area. A control at (10,5) inside a panel at (100,50) on the form gives
        /// (110,55). For a Form it returns that form's own Location.
        /// </summary>
        private static System.Drawing.Point CalculFormStartPostion(System.Windows.Forms.Control crt, out System.Windows.Forms.Form parentform)
        {

            Point result;
            int x = crt.Location.X;
            int y = crt.Location.Y;
            if (crt is Form)
            {
                parentform = (Form)crt;
            }
            else
            {
                var pa = crt.Parent;
                while (true)
                {
                    if (pa is Form)
                    {
                        parentform = (Form)pa;
                        break;
                    }
                    x += pa.Location.X;
                    y += pa.Location.Y;

                    pa = pa.Parent;
                }
            }
            result = new Point(x, y);
            return result;
        }

        /// <summary>
        /// Passing a null sender makes the open handler skip its courseware-mode return. The icon
        /// box is wired to this handler too.
        /// </summary>
        private void lblTitle_Click(object sender, EventArgs e)
        {
            ucResourceItem_Click(null, null);
        }
    }
}
