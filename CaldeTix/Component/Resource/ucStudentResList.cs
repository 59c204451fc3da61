using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Threading.Tasks;
using System.Windows.Forms;
using TalveLix.Component;
using TalveLix.Http;
using YxFudao_PC.ComponentV2.Common;
using TalveLix.Process.Resource;
using CaldeTix.Process.WhiteBoard;
using YxFudao_PC.Model;
using YxFudao_PC.SynerelApi;
using YxFudao_PC.UtilityHelper;

namespace CaldeTix.Component.Resource
{
    /// <summary>
    /// Stand-in for the kit's resource list of the classroom resource panel (FrmResDocker and its
    /// boards). ResType names the list as its tab does ("在线讲义", "我的上传", "我的图片", "我的收藏",
    /// "学生课件", "搜索") and picks the ResProcessManager call that fills it, a page of PageCount
    /// items at a time. Clicking a document or a courseware loads its pages, asks the panel to show
    /// them ("resgotodocdetail" / "resgotojiangyidetail") and reports it as used in this class
    /// ("UsingCoursewaresInClass", read by the courseware bar ucNextPage2); clicking a picture sends
    /// it to the whiteboard.
    /// </summary>
    public class ucStudentResList : UserControl
    {
        private const int PageCount = 20;

        /// <summary>
        /// Raised on the UI thread after each bind with the items added and the state (0 loaded,
        /// 1 failed).
        /// </summary>
        public LoadDataCompleteDlg LoadDataCompleteEvent;

        private string resType = string.Empty;
        private string searchText = string.Empty;
        private int loadedCount = 0;
        private int crtStyle = 0;
        private volatile bool isLoading = false;

        private FlowLayoutPanel pnlList;
        private NoDataHint noDataHint;
        private Label lblLoading;
        private IContainer components = null;

        public ucStudentResList()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 列表名称，决定数据来源
        /// </summary>
        public string ResType
        {
            get { return resType; }
            set { resType = value ?? string.Empty; }
        }

        /// <summary>
        /// 列表为空时的提示
        /// </summary>
        public string NoDataMessage
        {
            get { return noDataHint.Message; }
            set { noDataHint.Message = value; }
        }

        /// <summary>
        /// Loads a page of items for search. reset starts again from the first item and clears the
        /// list; otherwise the next page is appended (append must then be true). showloading shows
        /// the loading line while the request runs, scrollToTop scrolls back after binding, and
        /// crtStyle is kept as the style of the rows (0 in the classroom).
        /// </summary>
        public void BindNextData(string search, bool showloading, bool reset, bool scrollToTop, int crtStyle, bool append)
        {
            if (isLoading) return;
            if (!reset && !append) return;
            isLoading = true;
            this.crtStyle = crtStyle;
            this.searchText = search ?? string.Empty;
            int start = reset ? 0 : loadedCount;
            if (showloading)
            {
                lblLoading.Visible = true;
                lblLoading.BringToFront();
            }
            Task.Run(() =>
            {
                ProcessResult result = loadPage(start);
                List<ResItemData> list = result.Code == ResultCode.Sucess ? result.AttachData as List<ResItemData> : null;
                if (this.IsDisposed || !this.IsHandleCreated)
                {
                    isLoading = false;
                    return;
                }
                this.BeginInvoke(new MethodInvoker(() =>
                {
                    bindItems(list, reset, scrollToTop);
                    lblLoading.Visible = false;
                    isLoading = false;
                    if (LoadDataCompleteEvent != null)
                    {
                        LoadDataCompleteEvent(list ?? new List<ResItemData>(), result.Code == ResultCode.Sucess ? 0 : 1);
                    }
                }));
            });
        }

        private ProcessResult loadPage(int start)
        {
            switch (resType)
            {
                case "在线讲义":
                    return ResProcessManager.Instance.GetOnlineJiangyi(PageCount, start, searchText);
                case "学生课件":
                    // The panel is built for students only (DrawBoardRightContainer): the student is the user.
                    return ResProcessManager.Instance.GetOnlineJiangyi(PageCount, start, searchText, TalveLix.Common.Global.g_userName);
                case "我的上传":
                    return ResProcessManager.Instance.GetDocList(PageCount, start, searchText);
                case "我的图片":
                    return ResProcessManager.Instance.GetImageList(PageCount, start, searchText);
                case "我的收藏":
                    return ResProcessManager.Instance.GetMarkList2(PageCount, start, searchText);
                case "搜索":
                    // An empty search only empties the list, without a request.
                    if (searchText.Length == 0)
                    {
                        return new ProcessResult() { AttachData = new List<ResItemData>() };
                    }
                    return ResProcessManager.Instance.GetResourceSearch(searchText, PageCount, start);
                default:
                    return new ProcessResult() { Code = ResultCode.Fail, Message = "unknown list " + resType };
            }
        }

        private void bindItems(List<ResItemData> list, bool reset, bool scrollToTop)
        {
            pnlList.SuspendLayout();
            if (reset)
            {
                List<Control> old = new List<Control>();
                foreach (Control c in pnlList.Controls) old.Add(c);
                pnlList.Controls.Clear();
                old.ForEach(c => c.Dispose());
                loadedCount = 0;
            }
            if (list != null)
            {
                for (int i = 0; i < list.Count; i++)
                {
                    pnlList.Controls.Add(createRow(list[i]));
                }
                loadedCount += list.Count;
            }
            pnlList.ResumeLayout();
            noDataHint.Visible = pnlList.Controls.Count == 0;
            if (noDataHint.Visible) noDataHint.BringToFront();
            if (scrollToTop && pnlList.Controls.Count > 0)
            {
                pnlList.ScrollControlIntoView(pnlList.Controls[0]);
            }
        }

        private Control createRow(ResItemData res)
        {
            Panel row = new Panel();
            row.Size = new Size(Math.Max(100, this.Width - 25), 52);
            row.Margin = new Padding(0, 0, 0, 1);
            row.Cursor = Cursors.Hand;
            row.Tag = res;
            PictureBox pic = new PictureBox();
            pic.Location = new Point(10, 12);
            pic.Size = new Size(28, 28);
            pic.SizeMode = PictureBoxSizeMode.Zoom;
            pic.Image = getIcon(res.resType);
            Label lblTitle = new Label();
            lblTitle.AutoEllipsis = true;
            lblTitle.Location = new Point(46, 8);
            lblTitle.Size = new Size(row.Width - 52, 20);
            lblTitle.Font = new Font("微软雅黑", 12f, FontStyle.Regular, GraphicsUnit.Pixel);
            lblTitle.ForeColor = Color.FromArgb(51, 51, 51);
            lblTitle.Text = res.title;
            Label lblTime = new Label();
            lblTime.Location = new Point(46, 28);
            lblTime.Size = new Size(row.Width - 52, 18);
            lblTime.Font = new Font("微软雅黑", 11f, FontStyle.Regular, GraphicsUnit.Pixel);
            lblTime.ForeColor = Color.FromArgb(153, 153, 153);
            lblTime.Text = res.createTimeStr;
            row.Controls.Add(pic);
            row.Controls.Add(lblTitle);
            row.Controls.Add(lblTime);
            EventHandler click = (s, e) => { openRes(res); };
            row.Click += click;
            pic.Click += click;
            lblTitle.Click += click;
            lblTime.Click += click;
            row.MouseEnter += (s, e) => { row.BackColor = Color.FromArgb(229, 239, 255); };
            row.MouseLeave += (s, e) => { row.BackColor = Color.Transparent; };
            return row;
        }

        private Image getIcon(ResourceType type)
        {
            if (type == ResourceType.DOCUMENT) return CaldeTix.Properties.Resources.wd_icon_pdf;
            if (type == ResourceType.PICTURE) return CaldeTix.Properties.Resources.wd_icon_jpg;
            return CaldeTix.Properties.Resources.pointpower_icon_ppt_2x;
        }

        /// <summary>
        /// Pages are loaded once and kept in res.AttachData, so reopening an item skips the request.
        /// </summary>
        private void openRes(ResItemData res)
        {
            lblLoading.Visible = true;
            lblLoading.BringToFront();
            Task.Run(() =>
            {
                ProcessResult result = new ProcessResult();
                try
                {
                    if (res.resType == ResourceType.DOCUMENT)
                    {
                        if (res.AttachData == null)
                        {
                            TeacherResource doc = res.realResObj as TeacherResource;
                            result = ResProcessManager.Instance.GetPdfDetail(doc, Path.Combine(SysSettingBll.g_PelrozoCoursewareImgPath, doc.id));
                            if (result.Code == ResultCode.Sucess) res.AttachData = result.AttachData;
                        }
                        if (res.AttachData != null)
                        {
                            UIMessageDisptcher.Instance.PushMessage("resgotodocdetail", new object[] { res });
                            UIMessageDisptcher.Instance.PushMessage("UsingCoursewaresInClass", new object[] { res });
                        }
                    }
                    else if (res.resType == ResourceType.ONLINEJIANGYI)
                    {
                        if (res.AttachData == null)
                        {
                            Courseware courseware = res.realResObj as Courseware;
                            result = ResProcessManager.Instance.GetOnlineJiangyiDetail(courseware, res.localpath);
                            if (result.Code == ResultCode.Sucess)
                            {
                                res.AttachData = result.AttachData;
                                List<LessonImgMeta> pages = ResCoursewareModel.ParseListFromCoursewareStruct(result.AttachData as List<CoursewareStruct>);
                                ResProcessManager.Instance.StartDownloadMetaImage(res.id, pages, true);
                            }
                        }
                        if (res.AttachData != null)
                        {
                            UIMessageDisptcher.Instance.PushMessage("resgotojiangyidetail", new object[] { res });
                            UIMessageDisptcher.Instance.PushMessage("UsingCoursewaresInClass", new object[] { res });
                        }
                    }
                    else if (res.resType == ResourceType.PICTURE)
                    {
                        result = ResProcessManager.Instance.GetImageDetail(res.realResObj as TeacherResource);
                        if (result.Code == ResultCode.Sucess)
                        {
                            UIMessageDisptcher.Instance.PushMessage("WhiteBoardLoading", true);
                            WhiteBoardManager.GetInstance().sendImage((Image)result.AttachData, 1.0, (r) =>
                            {
                                UIMessageDisptcher.Instance.PushMessage("WhiteBoardLoading", false);
                            });
                        }
                    }
                }
                catch (Exception ex)
                {
                    Console.WriteLine("[ucStudentResList:openRes] " + ex.Message);
                }
                if (this.IsDisposed || !this.IsHandleCreated) return;
                this.BeginInvoke(new MethodInvoker(() => { lblLoading.Visible = false; }));
            });
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            if (noDataHint != null)
            {
                noDataHint.Location = new Point((this.Width - noDataHint.Width) / 2, (this.Height - noDataHint.Height) / 2);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.pnlList = new FlowLayoutPanel();
            this.noDataHint = new NoDataHint();
            this.lblLoading = new Label();
            this.SuspendLayout();
            this.pnlList.AutoScroll = true;
            this.pnlList.BackColor = Color.Transparent;
            this.pnlList.Dock = DockStyle.Fill;
            this.pnlList.FlowDirection = FlowDirection.TopDown;
            this.pnlList.WrapContents = false;
            this.pnlList.Margin = new Padding(0);
            this.pnlList.Name = "pnlList";
            this.noDataHint.Message = "暂无内容";
            this.noDataHint.Name = "noDataHint";
            this.noDataHint.Size = new Size(254, 150);
            this.noDataHint.Visible = false;
            this.lblLoading.Dock = DockStyle.Top;
            this.lblLoading.Height = 24;
            this.lblLoading.Text = "加载中...";
            this.lblLoading.TextAlign = ContentAlignment.MiddleCenter;
            this.lblLoading.ForeColor = Color.FromArgb(153, 153, 153);
            this.lblLoading.Visible = false;
            this.AutoScaleMode = AutoScaleMode.None;
            this.Controls.Add(this.noDataHint);
            this.Controls.Add(this.lblLoading);
            this.Controls.Add(this.pnlList);
            this.Name = "ucStudentResList";
            this.Size = new Size(279, 436);
            this.ResumeLayout(false);
        }
    }
}
