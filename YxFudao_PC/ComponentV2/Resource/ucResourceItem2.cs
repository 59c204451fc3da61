/*
 * Shows one resource row (a document, courseware or picture) in a list and runs its actions. The
 * constructor stores the item data, then init fills in the title, time, knowledge-point count, pin
 * state and icon. crtStyle sets how the row reacts: with 0, hovering or selecting shows a tick;
 * with any other value, it shows a more button with a pop-up menu, and pinned rows stay shaded.
 * Clicking the row, icon or title loads the detail on a worker task through ResProcessManager,
 * then either opens a preview dialog or posts a navigation message to UIMessageDisptcher. The pin,
 * favorite and delete menu actions report back through posted messages, and worker tasks pass UI
 * work back through Invoke or BeginInvoke.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Threading;
using System.Threading.Tasks;

using TalveLix.Models;
using TalveLix.Http;
using TalveLix.Common;
using TalveLix.Process.Resource;
using CaldeTix.Component.DrawBoardTools;
using TalveLix.Component;
using TalveLix.Log;
using YxFudao_PC.Model;
using YxFudao_PC.SynerelApi;
using YxFudao_PC.UtilityHelper;
using YxFudao_PC.View;

namespace YxFudao_PC.ComponentV2.Resource
{
    public partial class ucResourceItem2 : UserControl
    {
        /// <summary>
        /// Item this row displays; realResObj is read as either a TeacherResource or a Courseware
        /// throughout the class.
        /// </summary>
        public ResItemData resInfo;
        /// <summary>
        /// Pop-up menu for the more button; picMore_Click builds a new one only when this one is
        /// null or no longer visible.
        /// </summary>
        private FloaterWindowShadow fws_More;
        /// <summary>
        /// Raised from OnClick and when the more menu opens, with this control as sender.
        /// </summary>
        public EventHandler ItemClickEvent;
        bool isTop = false;
        /// <summary>
        /// Reads and writes isFavorite on the underlying object: a TeacherResource when realResObj
        /// is one, otherwise it is treated as a Courseware.
        /// </summary>
        public bool IsMark
        {
            get
            {
                if (resInfo.realResObj is TeacherResource)
                {
                    TeacherResource trr = resInfo.realResObj as TeacherResource;
                    return trr.isFavorite;
                }
                else
                {
                    Courseware cwa = resInfo.realResObj as Courseware;
                    return cwa.isFavorite;
                }
            }
            set
            {
                if (resInfo.realResObj is TeacherResource)
                {
                    TeacherResource trr = resInfo.realResObj as TeacherResource;
                    trr.isFavorite = value;
                }
                else
                {
                    Courseware cwa = resInfo.realResObj as Courseware;
                    cwa.isFavorite = value;
                }
                // Setting the flag also updates the mark button's visibility, so callers need no
                // separate refresh.
                refreshMarkStatus();
            }
        }

        public bool IsTop
        {
            get
            {
                return isTop;
            }
            set
            {

                isTop = value;
                // Pinned shading applies only in the non-zero style; with style 0 the flag is
                // stored but the background is left alone.
                if (crtStyle != 0)
                {
                    if (isTop)
                    {
                        BackColor = selectedColor;
                    }

                    // A row turns white only when it is neither pinned, hovered nor selected, so
                    // unpinning a hovered row keeps it gray.
                    if (!isTop && !Hovered && !Selected)
                    {
                        BackColor = Color.White;
                    }
                }
            }
        }

        /// <summary>
        /// Shared gray used for hovered, selected and pinned rows.
        /// </summary>
        Color selectedColor = Color.FromArgb(240, 240, 240);
        bool selected = false;
        public bool Selected
        {
            get
            {
                return selected;
            }
            set
            {
                selected = value;
                // Style 0 ties the tick to selection; clearing selection while the mouse is still
                // over the row keeps the tick and gray background.
                if (crtStyle == 0)
                {
                    if (selected)
                    {
                        BackColor = selectedColor;
                        ShowTick = true;
                    }
                    else if (!hovered)
                    {
                        ShowTick = false;
                        BackColor = Color.White;
                    }
                }
                else
                {
                    if (selected)
                    {
                        BackColor = selectedColor;
                    }
                    else if (!Hovered)
                    {
                        // When a row is deselected and not hovered, its more button is hidden.
                        ShowMore(false);
                    }
                    if (!isTop && !Hovered && !Selected)
                    {
                        BackColor = Color.White;
                    }
                }
            }
        }


        bool hovered = false;
        public bool Hovered
        {
            get
            {
                return hovered;
            }
            set
            {
                hovered = value;
                if (crtStyle == 0)
                {
                    // Style 0: hovering shows the tick; leaving clears it only if the row is not
                    // also selected.
                    if (hovered)
                    {
                        BackColor = selectedColor;
                        ShowTick = true;
                    }
                    else if (!Selected)
                    {
                        ShowTick = false;
                        BackColor = Color.White;
                    }
                }
                else
                {
                    // Non-zero style: the more button follows hover exactly, while the background
                    // falls back to white only under the combined check below.
                    if (hovered)
                    {
                        BackColor = selectedColor;
                        ShowMore(true);
                    }
                    else
                    {
                        ShowMore(false);
                    }
                    if (!isTop && !Hovered && !Selected)
                    {
                        BackColor = Color.White;
                    }
                }
            }
        }

        public bool ShowMark
        {
            get
            {
                return btnMark.Visible;
            }
            set
            {
                btnMark.Visible = value;
            }
        }

        /// <summary>
        /// The tick is a plain visibility toggle on btnTick; Selected, Hovered and
        /// SelectChangeHandle all drive it in style 0.
        /// </summary>
        public bool ShowTick
        {
            get
            {
                return btnTick.Visible;
            }
            set
            {
                btnTick.Visible = value;
            }
        }


        /// <summary>
        /// 0 selects the tick mode; any other value selects the more-menu mode, and init gives 1
        /// extra handling.
        /// </summary>
        int crtStyle = 0;
        string resType;
        /// <summary>
        /// All setup happens here, so info must have a non-null title and a realResObj of the type
        /// that init expects.
        /// </summary>
        public ucResourceItem2(ResItemData info, string resType, int crtStyle)
        {
            InitializeComponent();
            this.resType = resType;
            this.resInfo = info;
            this.crtStyle = crtStyle;
            this.init();
        }

        private void init()
        {
            lblTitle.Text = resInfo.title;
            // lblTitle auto-sizes, so after the full title is set its width is compared with the
            // space up to picMore (495 - 78 = 417 px at design size); if it does not fit, the
            // title is cut to its first 50 characters plus "...".
            if (picMore.Left - lblTitle.Left > lblTitle.Size.Width)
            {
                lblTitle.Text = resInfo.title;
            }
            else
            {
                lblTitle.Text = resInfo.title.Length > 50 ? resInfo.title.Substring(0, 50) + "..." : resInfo.title;
            }
            // The tooltip always carries the full, uncut title.
            tipTitle.SetToolTip(lblTitle, resInfo.title);
            lblTime.Text = resInfo.createTimeStr;
            // Covers leaving from the control's own surface; leaving from child controls is hooked
            // in OnControlAdded.
            MouseLeave += Control_MouseLeave;
            if (crtStyle == 0)
            {
                ShowMark = false;
                ShowTick = false;

            }
            else if (crtStyle == 1)
            {
                // For this list the row shows the owning student's name instead of the mark and
                // tick; names longer than 5 characters are cut, e.g. "abcdefgh" becomes
                // "abcde...".
                if (resType == "我的讲义")
                {
                    ShowMark = false;
                    ShowTick = false;
                    btnStudentName.Visible = true;
                    var cware = resInfo.realResObj as Courseware;
                    btnStudentName.ButtonText = cware.studentUsername.Length > 5 ? cware.studentUsername.Substring(0, 5) + "..." : cware.studentUsername;
                }
                else
                {
                    ShowMark = true;
                    ShowTick = false;
                }
            }

            // The point-count label stays hidden unless a Courseware reports more than zero
            // points; e.g. 3 shows "3个" with a tooltip reading "3个知识点".
            if (resInfo.realResObj != null && resInfo.realResObj is Courseware)
            {
                Courseware cware = resInfo.realResObj as Courseware;
                if (cware.PointCount > 0)
                {
                    lblPointCount.Visible = true;
                    lblPointCount.Text = cware.PointCount + "个";
                    tipPoint.SetToolTip(lblPointCount, lblPointCount.Text + "知识点");
                }
            }
            if (resInfo.realResObj is TeacherResource)
            {
                TeacherResource a = resInfo.realResObj as TeacherResource;
                // Assigning through IsTop, not isTop, so the pinned background is applied
                // immediately.
                IsTop = a.isTop;
            }
            else
            {
                Courseware b = resInfo.realResObj as Courseware;
                IsTop = b.isTop;
            }
            picIcon.BackgroundImage = GetIcon((int)resInfo.resType);
            // Runs last and sets btnMark visibility from IsMark, so the ShowMark values chosen
            // above are overridden by the favorite state.
            this.refreshMarkStatus();
        }

        private void ucResourceItem2_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Only style 0 reacts, and only the tick changes; background color is left to Selected and
        /// Hovered.
        /// </summary>
        public void SelectChangeHandle(bool selectd)
        {
            if (crtStyle == 0)
            {
                ShowTick = selectd;
            }
        }

        /// <summary>
        /// Can be called from a worker task; it moves itself to the UI thread with a blocking
        /// Invoke before touching controls.
        /// </summary>
        private void showLoading()
        {
            if (this.InvokeRequired)
            {
                this.Invoke((MethodInvoker)showLoading);
                return;
            }
            EnableOperation(false);
            picLoading.Visible = true;
        }

        /// <summary>
        /// Disables the three click targets that start actions, so another load cannot start while
        /// one is in progress.
        /// </summary>
        private void EnableOperation(bool enable)
        {
            picIcon.Enabled = enable;
            lblTitle.Enabled = enable;
            picMore.Enabled = enable;
        }

        /// <summary>
        /// Counterpart of showLoading, with the same UI-thread hop; it re-enables the click targets
        /// and hides the spinner.
        /// </summary>
        private void closeLoading()
        {
            if (this.InvokeRequired)
            {
                this.Invoke((MethodInvoker)closeLoading);
                return;
            }

            EnableOperation(true);
            picLoading.Visible = false;
        }

        /// <param name="waitImage">是否等待生成的图片加载完成</param>
        private ProcessResult excuteLoadDetail(bool waitImage = true)
        {
            // Resource types not handled below return this Fail result unchanged.
            ProcessResult pResult = new ProcessResult() { Code = ResultCode.Fail };
            // Id of the item whose page images are being downloaded; set for documents and
            // courseware, left empty for pictures.
            string resid = "";//用于在循环中查找下载图片
            if (resInfo.resType == ResourceType.DOCUMENT)//pdf
            {
                var resObj = resInfo.realResObj as TeacherResource;
                resid = resObj.id;
                // Document pages are cached in a folder named after the resource id, under the
                // courseware image root.
                string caMetaDataPath = System.IO.Path.Combine(SysSettingBll.g_PelrozoCoursewareImgPath, resObj.id);
                pResult = ResProcessManager.Instance.GetPdfDetail(resObj, caMetaDataPath);
                if (pResult.Code != ResultCode.Sucess)
                {
                    Console.WriteLine("[ucResourceItem:excuteLoadDetail] GetOnlineJiangyiDetail Fail," + pResult.Message);
                }
            }
            else if (resInfo.resType == ResourceType.ONLINEJIANGYI)//课件
            {
                var resObj = resInfo.realResObj as Courseware;
                resid = resObj.id;
                // Courseware detail uses the item's own local path instead of the shared cache
                // folder.
                string caMetaDataPath = resInfo.localpath;
                pResult = ResProcessManager.Instance.GetOnlineJiangyiDetail(resObj, caMetaDataPath);
                if (pResult.Code == ResultCode.Sucess)
                {
                    List<CoursewareStruct> jiangyiData = pResult.AttachData as List<CoursewareStruct>;
                    List<LessonImgMeta> midata = ResCoursewareModel.ParseListFromCoursewareStruct(jiangyiData);
                    // Starts downloading page images for the parsed metadata; the list is then
                    // polled below, so the download must update CacheimageState on these same
                    // objects.
                    ResProcessManager.Instance.StartDownloadMetaImage(resid, midata, true);
                    if (waitImage)
                    {
                        // Blocks the calling thread, checking every 200 ms until no page has
                        // CacheimageState below 2; it has no timeout, so it must never run on the
                        // UI thread.
                        while (true)
                        {
                            var meta = midata.Find(p => p.CacheimageState < 2);
                            if (meta != null)
                            {
                                Thread.Sleep(200);
                                continue;
                            }
                            break;
                        }
                    }
                }
                else
                {
                    Console.WriteLine("[ucResourceItem:excuteLoadDetail] GetOnlineJiangyiDetail Fail," + pResult.Message);
                }
            }
            else if (resInfo.resType == ResourceType.PICTURE)//图片
            {
                var resObj = resInfo.realResObj as TeacherResource;
                // Pictures go straight to the image detail call, with no cache path and no image
                // download.
                pResult = ResProcessManager.Instance.GetImageDetail(resObj);
            }

            return pResult;
        }

        /// <summary>
        /// Maps the numeric resource type to a list icon: 1, 2 and 3 get the pdf, jpg and ppt
        /// icons, and every other value gets the default shortcut image.
        /// </summary>
        private Image GetIcon(int type)
        {
            if (type == 1)
            {
                return CaldeTix.Properties.Resources.wd_icon_pdf;
            }
            else if (type == 2)
            {
                return CaldeTix.Properties.Resources.wd_icon_jpg;
            }
            else if (type == 3)
            {
                return CaldeTix.Properties.Resources.pointpower_icon_ppt_2x;
            }

            return YxFudao_PC.Properties.Resources.imgshortcut;
        }

        private void picMore_Click(object sender, EventArgs e)
        {
            // Clicking while the menu is still showing does nothing; otherwise a fresh menu is
            // built each time, so its items always match the current pin and favorite state.
            if (!(fws_More != null && fws_More.Visible))
            {
                fws_More = new FloaterWindowShadow();
                fws_More.Owner = this.ParentForm;
                fws_More.FwsItemMouseClick += menuItemClick;
                fws_More.TriangleCenter = true;
                fws_More.ShowMouseMoveColor = true;
                fws_More.HookClickHideForm = true;
                fws_More.ItemClickCloseOrHide = true;
                // Gives the menu the more icon's screen rectangle so its pointer triangle can be
                // centered on the icon.
                fws_More.SetParentRectangle(RectangleToScreen(new Rectangle(picMore.Location, picMore.Size)));
                if (ItemClickEvent != null)
                {
                    ItemClickEvent(this, e);
                }
                var strlist = new List<string>();
                // The menu items depend on the list type: "收藏" offers pin toggle, unfavorite and
                // delete; "搜索" and "本堂课件" offer favorite toggle and delete; every other list
                // offers pin toggle, favorite toggle and delete.
                if (resType == "收藏")
                {
                    if (IsTop)
                        strlist.Add("取消置顶");
                    else
                        strlist.Add("置顶");
                    strlist.Add("取消收藏");
                    strlist.Add("删除");
                }
                else if (resType == "搜索")
                {
                    if (IsMark)
                        strlist.Add("取消收藏");
                    else
                        strlist.Add("收藏");
                    strlist.Add("删除");
                }
                else if (resType == "本堂课件")
                {
                    if (IsMark)
                        strlist.Add("取消收藏");
                    else
                        strlist.Add("收藏");
                    strlist.Add("删除");

                }
                else
                {
                    if (IsTop)
                        strlist.Add("取消置顶");
                    else
                        strlist.Add("置顶");
                    if (IsMark)
                        strlist.Add("取消收藏");
                    else
                        strlist.Add("收藏");
                    strlist.Add("删除");
                }
                fws_More.InitControlItem(strlist);
                // Centers the menu under the icon, 2 px below it; e.g. with picMore at 495 and 20
                // wide and a 100-wide menu, left is 495 + (20 - 100) / 2 = 455 in control
                // coordinates.
                fws_More.Location = this.PointToScreen(new Point(picMore.Left + (picMore.Width - fws_More.Width) / 2, picMore.Bottom + 2));
                fws_More.Show();
                // Size is set after Show, so the menu opens at its hideSize.
                fws_More.Size = fws_More.hideSize;
            }
        }
        /// <summary>
        /// btnMark visibility mirrors IsMark exactly; may be called from worker tasks because it
        /// redirects itself to the UI thread.
        /// </summary>
        private void refreshMarkStatus()
        {
            if (this.InvokeRequired)
            {
                this.Invoke((MethodInvoker)refreshMarkStatus);
                return;
            }
            if (IsMark)
            {
                btnMark.Visible = true;
            }
            else
            {
                btnMark.Visible = false;
            }
        }

        /// <summary>
        /// Receives the chosen menu text and matches on it, so these strings must match the ones
        /// added in picMore_Click.
        /// </summary>
        void menuItemClick(string itemname, object sender)
        {
            if (itemname == "置顶" || itemname == "取消置顶")
            {
                // Pinning posts only a message with the item, list type and true for pin or false
                // for unpin; IsTop is not changed here.
                UIMessageDisptcher.Instance.PushMessage("resTopStatus", new object[] { resInfo, resType, itemname == "置顶" });
            }
            else if (itemname == "收藏" || itemname == "取消收藏")
            {
                if (itemname == "收藏")
                {
                    // A statistics event is recorded before the server call, whatever its outcome.
                    StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.LocalAction, StaticsEvent.Add_Collect.ToString());
                }
                else
                {
                    StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.LocalAction, StaticsEvent.Cancel_Collect.ToString());
                }
                // The favorite change runs off the UI thread; showLoading and closeLoading bracket
                // it so the row cannot be clicked again meanwhile.
                Task.Run(() =>
                {
                    showLoading();
                    var pResult = ResProcessManager.Instance.ChangeMarkState(resInfo);
                    closeLoading();
                    if (pResult.Code == ResultCode.Sucess)
                    {
                        UIMessageDisptcher.Instance.PushMessage("resMarkStatus", new object[] { resInfo, resType });
                        // On success, other views are told through "resMarkStatus", and this row's
                        // mark button is refreshed from the updated IsMark.
                        refreshMarkStatus();
                    }
                    else
                    {
                        this.Invoke((MethodInvoker)delegate ()
                        {
                            ToastShowControl.ShowToast(ToastType.Error, itemname + "失败", this, ShowLocation.CenterParent, 2);
                        });
                    }
                });
            }
            else if (itemname == "删除")
            {
                // The flag is raised only while the modal confirm dialog is open; it is cleared
                // right after ShowDialog returns, before the background delete finishes.
                DrawBoardRightContainer.hasconfirmDialog = true;
                TalveLix.Component.FrmAlert alert = new TalveLix.Component.FrmAlert();
                // The prompt names a picture for picture items and courseware for every other
                // type.
                string str = this.resInfo.resType == ResourceType.PICTURE ? "您确认删除图片?" : "您确认删除课件?";
                DialogResult dr = alert.ShowDialog("提示", str, null, MessageBoxButtons.OKCancel, MessageBoxIcon.None);
                if (dr == DialogResult.OK)
                {
                    Task.Run(() =>
                    {
                        showLoading();
                        var pResult = ResProcessManager.Instance.DeleteResItem(resInfo);
                        closeLoading();
                        if (pResult.Code == ResultCode.Sucess)
                        {
                            ToastShowControl.ShowToast(ToastType.Success, "删除成功", this, ShowLocation.CenterParent, 2);
                            // The list is expected to remove the row after "resDeleteStatus"; this
                            // control does not remove itself.
                            UIMessageDisptcher.Instance.PushMessage("resDeleteStatus", new object[] { resInfo, resType });
                        }
                        else
                        {
                            this.Invoke((MethodInvoker)delegate ()
                            {
                                ToastShowControl.ShowToast(ToastType.Error, "删除数据失败", this, ShowLocation.CenterParent, 2);
                            });
                        }
                    });
                }
                DrawBoardRightContainer.hasconfirmDialog = false;

            }
        }

        private void lblTIme_SizeChanged(object sender, EventArgs e)
        {
            lblPointCount.Location = new Point(lblTime.Right + 5, lblPointCount.Top);
        }

        /// <summary>
        /// Switches only the mark button's icon between collected and uncollected; visibility is
        /// left to refreshMarkStatus.
        /// </summary>
        public void UpdateMarkState(bool mark)
        {
            if (this.InvokeRequired)
            {
                this.Invoke((MethodInvoker)delegate { UpdateMarkState(mark); });
                return;
            }
            btnMark.TextIcon = mark ? YxFudao_PC.Properties.Resources.btncollect : YxFudao_PC.Properties.Resources.btnuncollect;
        }

        /// <summary>
        /// Wired to the icon, the title and the control's own Click, so any of them opens the item.
        /// </summary>
        private void picIcon_Click(object sender, EventArgs e)
        {
            StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.LocalAction, StaticsEvent.Click_View_Res.ToString());
            Task.Run(() =>
            {
                ProcessResult pResult = new ProcessResult();
                // Detail already loaded for this item is reused; otherwise it is fetched without
                // waiting for page images, so the view may open before every page is cached.
                if (resInfo.AttachData == null)
                {
                    showLoading();
                    pResult = excuteLoadDetail(false);
                    closeLoading();
                }
                else
                {
                    pResult.Code = ResultCode.Sucess;
                    pResult.AttachData = resInfo.AttachData;
                }

                if (pResult.Code == ResultCode.Sucess)
                {
                    if (resInfo.resType == ResourceType.DOCUMENT)
                    {
                        //展示文档
                        resInfo.AttachData = pResult.AttachData;
                        // Style 0 previews only the first cached page in a modal viewer, and only
                        // if at least one page exists; other styles hand off through
                        // "gotoDocumentDetail".
                        if (crtStyle == 0)
                        {
                            var midatas = resInfo.AttachData as List<LessonImgMeta>;
                            if (midatas.Count > 0)
                            {
                                string title = "文档预览-" + resInfo.title;
                                var firstImg = midatas[0].CacheImage;
                                // BeginInvoke queues the dialog on the UI thread so the worker
                                // task does not wait for the dialog to close.
                                this.BeginInvoke((MethodInvoker)delegate ()
                                {
                                    var frmView = new FrmImageView(title, firstImg);
                                    frmView.StartPosition = FormStartPosition.CenterScreen;
                                    frmView.ShowDialog();
                                });
                            }
                        }
                        else
                        {
                            UIMessageDisptcher.Instance.PushMessage("gotoDocumentDetail", new object[] { resInfo });
                        }
                    }
                    else if (resInfo.resType == ResourceType.ONLINEJIANGYI)
                    {
                        //展示课件
                        if (resInfo.realResObj != null)
                        {
                            Courseware courseware = (Courseware)resInfo.realResObj;
                            // Courseware whose image generation is not done gets a retry toast,
                            // and the fetched detail is not stored, so the next click loads it
                            // again.
                            if (courseware.GenImageStageType != YxFudao_PC.SynerelApi.GenImageStageType.done)
                            {
                                ToastShowControl.ShowToast_v2("课件正在生成中，请稍等1-3分钟重试", this);
                                return;
                            }
                        }
                        resInfo.AttachData = pResult.AttachData;
                        UIMessageDisptcher.Instance.PushMessage("gotoJiangyiDetail", new object[] { resInfo });
                    }
                    else if (resInfo.resType == ResourceType.PICTURE)
                    {
                        //展示图片
                        resInfo.AttachData = pResult.AttachData;
                        if (crtStyle == 0)
                        {
                            string title = "图片预览-" + resInfo.title;
                            // Picture detail is expected to be an Image here; the cast fails for
                            // any other type.
                            var firstImg = (Image)resInfo.AttachData;
                            this.BeginInvoke((MethodInvoker)delegate ()
                            {
                                var frmView = new FrmImageView(title, firstImg);
                                frmView.StartPosition = FormStartPosition.CenterScreen;
                                frmView.ShowDialog();
                            });
                        }
                        else
                        {
                            UIMessageDisptcher.Instance.PushMessage("gotoImageDetail", new object[] { resInfo });
                        }
                    }
                }
                else
                {
                    // A failed load shows an error toast; the catch stops an exception from the
                    // toast call inside this worker task.
                    try
                    {
                        ToastShowControl.ShowToast(ToastType.Error, "查看失败", this, ShowLocation.CenterParent, 2);
                    }
                    catch(Exception ex)
                    {
                        Console.WriteLine(ex.Message);
                    }
                }
            });
        }

        /// <summary>
        /// Raises ItemClickEvent before base.OnClick, which fires Click and so picIcon_Click;
        /// clicks on the icon or title bypass this and do not raise ItemClickEvent.
        /// </summary>
        protected override void OnClick(EventArgs e)
        {
            if (ItemClickEvent != null)
            {
                ItemClickEvent(this, e);
            }
            base.OnClick(e);
        }

        public void ShowMore(bool show)
        {
            picMore.Visible = show;
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
        }

        /// <summary>
        /// Keeps the student name button 3 px to the right of the auto-sized title as its width
        /// changes.
        /// </summary>
        private void lblTitle_SizeChanged(object sender, EventArgs e)
        {
            btnStudentName.Location = new Point(lblTitle.Right + 3, btnStudentName.Location.Y);
        }

        /// <summary>
        /// Keeps the point count 3 px after the time label; e.g. time at 81 and 63 wide gives Right
        /// 144, so the count moves to 147.
        /// </summary>
        private void lblTime_SizeChanged_1(object sender, EventArgs e)
        {
            lblPointCount.Location = new Point(lblTime.Right + 3, lblPointCount.Top);
        }

        /// <summary>
        /// Every child, including those added in InitializeComponent, gets the leave handler, so
        /// moving between children does not clear hover.
        /// </summary>
        protected override void OnControlAdded(ControlEventArgs e)
        {
            e.Control.MouseLeave += Control_MouseLeave;
            base.OnControlAdded(e);
        }

        protected override void OnControlRemoved(ControlEventArgs e)
        {
            e.Control.MouseLeave -= Control_MouseLeave;
        }

        /// <summary>
        /// Hover is cleared only when the cursor is really outside the control's screen rectangle,
        /// not when it just passes from the row onto a child.
        /// </summary>
        private void Control_MouseLeave(object sender, EventArgs e)
        {
            if (!RectangleToScreen(ClientRectangle).Contains(Cursor.Position))
            {
                Hovered = false;
            }
        }

        /// <summary>
        /// Entering the 25-pixel strip anchored to the right edge always clears hover, even though
        /// the strip lies inside the row.
        /// </summary>
        private void pnlRight_MouseEnter(object sender, EventArgs e)
        {
            Hovered = false;
        }
    }
}
