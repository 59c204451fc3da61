// Stands in for the missing ucResourceList of ComponentV2.Resource (written from its callers: the
// four lists of the teacher's resource tab ucResource, built as new ucResourceList(tab name, 1),
// bound with BindNextData and Reset, and from its rows ucResourceItem2, which push
// "resTopStatus", "resMarkStatus" and "resDeleteStatus" for the list to act on).
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Forms;
using TalveLix.Component;
using TalveLix.Http;
using TalveLix.Process.Resource;
using YxFudao_PC.ComponentV2.Common;
using YxFudao_PC.Model;
using YxFudao_PC.SynerelApi;
using YxFudao_PC.View;
using YxFudao_PC.UtilityHelper;

namespace YxFudao_PC.ComponentV2.Resource
{
    /// <summary>
    /// One list of the resource tab. ResType is the tab name ("我的上传", "我的讲义", "图片", "收藏")
    /// and picks the ResProcessManager call that fills it, PageCount rows at a time; scrolling to
    /// the end loads the next page. The rows are ucResourceItem2 (which open the item themselves);
    /// the list carries out what its rows ask: pin or unpin, and drop a row that was deleted or,
    /// in "收藏", unmarked.
    /// </summary>
    public class ucResourceList : BaseViewList, IUIMessageHandler
    {
        private const int PageCount = 20;

        private readonly string resType;
        private int crtStyle;
        private string search = string.Empty;
        private int startCount = 0;
        private readonly object resLocker = new object();
        private NoDataHint noDataHint;

        public ucResourceList(string resType, int crtStyle)
        {
            this.resType = resType;
            this.crtStyle = crtStyle;
            this.VerticalPadding = 1;
            noDataHint = new NoDataHint();
            noDataHint.Message = "暂无内容";
            noDataHint.Size = new System.Drawing.Size(254, 150);
            noDataHint.Visible = false;
            this.Controls.Add(noDataHint);
            MouseWheelBottomEvent += ResItemMouseBottomEvent;
            UIMessageDisptcher.Instance.RegisterMessageHandler(this);
        }

        public string ResType
        {
            get { return resType; }
        }

        /// <summary>Empties the list and starts paging again from the first item.</summary>
        public void Reset()
        {
            if (this.InvokeRequired)
            {
                this.Invoke((MethodInvoker)delegate { Reset(); });
                return;
            }
            startCount = 0;
            ControlRemoveAll();
            noDataHint.Visible = false;
        }

        /// <summary>
        /// Loads a page for search. reset (or a changed search) empties the list first; otherwise
        /// the next page is appended, which append must then allow. showloading shows the loading
        /// layer during the request, scrollToTop scrolls back after binding, crtStyle is the style
        /// of the rows (1 in the resource tab).
        /// </summary>
        public void BindNextData(string search, bool showloading, bool reset, bool scrollToTop, int crtStyle, bool append)
        {
            search = search ?? string.Empty;
            Task.Run(() =>
            {
                lock (resLocker)
                {
                    bool fresh = reset || this.search != search;
                    if (!fresh && !append) return;
                    this.crtStyle = crtStyle;
                    this.search = search;
                    int start = fresh ? 0 : startCount;
                    if (showloading) FrmLoading.Instance.ShowLoading(this, true);
                    ProcessResult pr = loadPage(start);
                    if (showloading) FrmLoading.Instance.CloseLoading();
                    if (this.IsDisposed || !this.IsHandleCreated) return;
                    List<ResItemData> list = pr.Code == ResultCode.Sucess ? pr.AttachData as List<ResItemData> : null;
                    if (pr.Code != ResultCode.Sucess)
                    {
                        Console.WriteLine("[ucResourceList:BindNextData] {0} fail,{1}", resType, pr.Message);
                    }
                    this.Invoke((MethodInvoker)delegate
                    {
                        if (fresh) Reset();
                        bindItems(list);
                        if (scrollToTop) this.AutoScrollPosition = new System.Drawing.Point(0, 0);
                    });
                }
            });
        }

        private ProcessResult loadPage(int start)
        {
            switch (resType)
            {
                case "我的上传":
                    return ResProcessManager.Instance.GetDocList(PageCount, start, search);
                case "我的讲义":
                    // A search asks for every match at once (no start/limit is sent): it has no next page.
                    if (start > 0 && search.Length > 0)
                        return new ProcessResult() { Code = ResultCode.Sucess, AttachData = new List<ResItemData>() };
                    return ResProcessManager.Instance.GetOnlineJiangyi(PageCount, start, search);
                case "图片":
                    return ResProcessManager.Instance.GetImageList(PageCount, start, search);
                case "收藏":
                    // The v2 list gives each favourite the mode of its kind (file, picture, or a
                    // courseware), which the rows' mark, pin and delete calls go by.
                    return ResProcessManager.Instance.GetMarkList2(PageCount, start, search);
                default:
                    return new ProcessResult() { Code = ResultCode.Fail, Message = "unknown list " + resType };
            }
        }

        private void bindItems(List<ResItemData> list)
        {
            if (list != null)
            {
                foreach (ResItemData res in list)
                {
                    try
                    {
                        ucResourceItem2 item = new ucResourceItem2(res, resType, crtStyle);
                        item.ItemClickEvent += ItemClickHandle;
                        // The row shows its more button while hovered; it clears Hovered itself.
                        item.MouseEnter += (s, e) => { item.Hovered = true; };
                        ControlAdd(item);
                    }
                    catch (Exception ex)
                    {
                        Console.WriteLine("[ucResourceList:bindItems] " + ex.Message);
                    }
                }
                startCount += list.Count;
            }
            showNoData();
        }

        private void showNoData()
        {
            noDataHint.Visible = controlCollect.Count == 0;
            if (noDataHint.Visible)
            {
                noDataHint.Location = new System.Drawing.Point((this.Width - noDataHint.Width) / 2, (this.Height - noDataHint.Height) / 2);
                noDataHint.BringToFront();
            }
        }

        /// <summary>A click on a row selects it (rows of style 0 show their tick).</summary>
        private void ItemClickHandle(object sender, EventArgs e)
        {
            lock (dataLocker)
            {
                foreach (Control c in controlCollect)
                {
                    ucResourceItem2 item = c as ucResourceItem2;
                    if (item != null) item.SelectChangeHandle(item == sender);
                }
            }
        }

        private void ResItemMouseBottomEvent(int currentscrollpos)
        {
            BindNextData(search, false, false, false, crtStyle, true);
        }

        private ucResourceItem2 findRow(ResItemData res)
        {
            lock (dataLocker)
            {
                foreach (Control c in controlCollect)
                {
                    ucResourceItem2 item = c as ucResourceItem2;
                    if (item != null && (item.resInfo == res || item.resInfo.id == res.id)) return item;
                }
            }
            return null;
        }

        private void removeRow(ResItemData res)
        {
            this.Invoke((MethodInvoker)delegate
            {
                ucResourceItem2 row = findRow(res);
                if (row == null) return;
                ControlRemove(row);
                row.Dispose();
                startCount = Math.Max(0, startCount - 1);
                showNoData();
            });
        }

        public virtual bool IsInterestEvent(string eventname)
        {
            return eventname == "resTopStatus" || eventname == "resMarkStatus" || eventname == "resDeleteStatus";
        }

        /// <summary>
        /// The rows push {resInfo, the list's resType[, pin]}; only the list the row belongs to acts.
        /// </summary>
        public virtual void HandleMessage(string eventname, object data = null, CallBackDlg callback = null)
        {
            object[] args = data as object[];
            if (args == null || args.Length < 2 || (args[1] as string) != resType) return;
            ResItemData res = args[0] as ResItemData;
            if (res == null || this.IsDisposed || !this.IsHandleCreated) return;
            if (eventname == "resTopStatus")
            {
                var pr = ResProcessManager.Instance.ChangeTopState(res, resType == "收藏");
                if (pr.Code == ResultCode.Sucess)
                {
                    // The server orders pinned items first: load the list again.
                    BindNextData(search, false, true, true, crtStyle, false);
                }
                else
                {
                    ToastShowControl.ShowToast(ToastType.Error, ((args.Length > 2 && (bool)args[2]) ? "置顶" : "取消置顶") + "失败", this, ShowLocation.CenterParent, 2);
                }
            }
            else if (eventname == "resMarkStatus")
            {
                if (resType == "收藏") removeRow(res);
            }
            else if (eventname == "resDeleteStatus")
            {
                removeRow(res);
            }
        }

        public virtual string GetHandlerName()
        {
            return this.GetHashCode().ToString();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                UIMessageDisptcher.Instance.UnRegisterMessageHandler(this);
            }
            base.Dispose(disposing);
        }
    }
}
