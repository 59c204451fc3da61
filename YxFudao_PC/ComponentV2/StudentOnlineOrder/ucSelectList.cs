/*
 * Shows one paged list of teacher rows, fetched from StudentQAManager on a worker task and added
 * on the UI thread. BindNextData picks the query by resType and passes the result to RefreshData,
 * which adds the rows and advances startCount. The next fetch uses startCount as its offset. Reset
 * clears the offset, the keyword and the rows, and runs first when the keyword changes or a reset
 * is asked for.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Forms;
using TalveLix.Component;
using YxFudao_PC.ComponentV2.Common;
using YxFudao_PC.ProcessV2.Common;
using YxFudao_PC.ProcessV2.OnlineAnswer;

namespace YxFudao_PC.ComponentV2.StudentOnlineOrder
{
    public partial class ucSelectList : BaseViewList
    {

        /// <summary>
        /// Picks the query in BindNextData: 0 to 3 select the four fixed teacher lists, and any
        /// other value uses the keyword search.
        /// </summary>
        private int resType;

        System.Collections.Generic.List<ItemInfo> list = new System.Collections.Generic.List<ItemInfo>();
        /// <summary>
        /// Held for a whole fetch, so overlapping loads, such as a wheel event during a tab
        /// refresh, cannot mix their resets and offsets.
        /// </summary>
        object resLocker = new object();
        /// <summary>
        /// Offset sent with each fetch; after two batches of 20 rows it is 40.
        /// </summary>
        private int startCount = 0;
        private string search = string.Empty;
        public ucSelectList(int resType)
        {
            InitializeComponent();
            this.resType = resType;
            // Reaching the bottom of the scroll area loads the next page.
            MouseWheelBottomEvent += ResItemMouseBottomEvent;
        }

        public void Reset()
        {
            // Invoke waits, so a caller on a worker thread continues only after the rows are gone.
            if (this.InvokeRequired)
            {
                this.Invoke((MethodInvoker)delegate
                {
                    Reset();
                });
                return;
            }
            search = string.Empty;
            startCount = 0;
            ControlRemoveAll();
        }

        // 刷新列表
        public void RefreshData(System.Collections.Generic.List<ItemInfo> list)
        {
            if (this.InvokeRequired)
            {
                this.Invoke((MethodInvoker)delegate
                {
                    RefreshData(list);
                });
                return;
            }
            this.list.AddRange(list);
            // Shading alternates within each batch and starts deep again for every new batch.
            bool isDeepColor = true;
            list.ForEach(p => {
                try
                {
                    ucSelectTeacherItem item = new ucSelectTeacherItem(p);
                    item.IsDeepColor = isDeepColor;
                    isDeepColor = !isDeepColor;
                    ControlAdd(item);
                }
                catch (System.Exception ex)
                {
                    System.Console.WriteLine(ex.Message);
                }
            });
            // Counts every item received, including any whose row failed to build.
            startCount += list.Count;
        }

        // 翻到最下滑动处理
        public void ResItemMouseBottomEvent(int currentscrollpos)
        {
            // Passing the stored keyword means BindNextData does not reset, so the new rows are
            // appended.
            BindNextData(search, true);
            System.Console.WriteLine("wheel pos:{0}", currentscrollpos);
        }

        /**
            load和tabitem切换都会调到这个函数
        */
        public void BindNextData(string search = "", bool showloading = false, bool reset = false)
        {
            System.Threading.Tasks.Task.Run(() =>
            {
                lock (resLocker)
                {
                    MethodInvoker UpdateUI = null;

                    // 搜索情况下加载的清空可绑定数据
                    if (this.search != search || reset)
                    {
                        // Reset empties this.search, so the new keyword is stored after it.
                        Reset();
                        this.search = search;
                    }

                    if (showloading) FrmLoading.Instance.ShowLoading(this, true);

                    var pr = new Model.ProcessResult();
                    if (resType == 0) pr = StudentQAManager.Instance.GetPrimarySchoolTeacher(startCount);
                    else if (resType == 1) pr = StudentQAManager.Instance.GetJuniorHighSchoolTeacher(startCount);
                    else if (resType == 2) pr = StudentQAManager.Instance.GetHighSchoolTeacher(startCount);
                    else if (resType == 3) pr = StudentQAManager.Instance.GetTYTeacher(startCount);
                    else pr = StudentQAManager.Instance.GetTeacherListByKeyword(search, startCount);

                        

                    if (showloading) FrmLoading.Instance.CloseLoading();

                    if (pr.Code == TalveLix.Http.ResultCode.Sucess)
                    {
                        if (pr.AttachData != null)
                        {
                            UpdateUI = delegate
                            {
                                RefreshData((System.Collections.Generic.List<ItemInfo>)pr.AttachData);
                            };
                        }
                        if (UpdateUI != null)
                        {
                            // Invoke blocks until RefreshData has run, so startCount is updated
                            // before the lock is released and the next fetch reads the right
                            // offset.
                            this.Invoke(UpdateUI);
                        }
                    }
                    else
                    {
                        System.Console.WriteLine("[ucSelectList::BindNextData] fail");
                    }
                }
            });
        }
    }
}
