/*
 * Shows class replays grouped by date: RefreshData turns each key of the supplied dictionary into
 * a ucPlayBackDateList row in the list panel, or shows a no-data hint when there is nothing to
 * list. Calls from other threads are re-posted to the UI thread.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace YxFudao_PC.ComponentV2.Playback
{
    /// <summary>
    /// 课程回看列表
    /// </summary>
    public partial class ucPlayBackList : UserControl
    {
        Dictionary<DateTime, List<SynerelApi.PlayBackResultData>> dateList = new
            Dictionary<DateTime, List<SynerelApi.PlayBackResultData>>();
        /// <summary>
        /// 课程回看列表
        /// </summary>
        public ucPlayBackList()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 刷新列表
        /// </summary>
        /// <param name="datasrc"></param>
        public void RefreshData(System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<YxFudao_PC.SynerelApi.PlayBackResultData>> datasrc)
        {
            // Invoke blocks the caller until the re-entered call finishes on the UI thread.
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() =>
                    {
                        RefreshData(datasrc);
                    }));
            }
            else
            {
                if (datasrc == null || datasrc.Count == 0)
                {
                    showNoDataHint();
                }
                else
                {
                    // Earlier rows are removed first, so each call replaces the list rather than
                    // appending; rows appear in the dictionary's enumeration order.
                    pnlMain.ControlRemoveAll();
                    if (datasrc != null)
                    {
                        foreach (var item in datasrc)
                        {
                            ucPlayBackDateList ucdate = new ucPlayBackDateList(item.Key, item.Value);
                            pnlMain.ControlAdd(ucdate);
                        }

                    }
                }
            }
        }
        /// <summary>
        /// 没有课程回看内容
        /// </summary>
        private void showNoDataHint()
        {

            // The hint fills the panel in place of any earlier rows, using NoDataHint's default
            // contents.
            pnlMain.ControlRemoveAll();
            Common.NoDataHint hint = new Common.NoDataHint();
            hint.Dock = DockStyle.Fill;
            pnlMain.ControlAdd(hint);
            pnlMain.ControlAdd(hint);
        }
    }
}
