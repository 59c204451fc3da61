// Stands in for the missing MultiInfoList of the upload dialog MultiInfoEdition, written from its
// caller: the list of the files picked for upload, one InfoItemRow per file (itemlist in the order
// they were added); a row's delete button removes it from the list.
using System.Collections.Generic;
using System.Windows.Forms;

namespace YxFudao_PC.View
{
    /// <summary>
    /// 待上传文件列表
    /// </summary>
    public class MultiInfoList : UserControl
    {
        /// <summary>
        /// 列表中的文件行
        /// </summary>
        public List<InfoItemRow> itemlist = new List<InfoItemRow>();

        public MultiInfoList()
        {
            this.AutoScroll = true;
        }

        /// <summary>
        /// 添加一行文件信息
        /// </summary>
        public void SetListFileItem(InfoItemRow item)
        {
            if (item == null)
                return;
            item.curInfoItemRowClickedCallBack += removeListFileItem;
            itemlist.Add(item);
            this.Controls.Add(item);
            // Top-docked rows stack in z-order; bringing the new row to the front docks it below
            // the rows added before it.
            item.BringToFront();
        }

        private void removeListFileItem(InfoItemRow item)
        {
            itemlist.Remove(item);
            this.Controls.Remove(item);
            item.Dispose();
        }
    }
}
