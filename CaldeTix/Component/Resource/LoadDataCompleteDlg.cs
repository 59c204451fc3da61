using System.Collections.Generic;
using TalveLix.Models;
using YxFudao_PC.UtilityHelper;

namespace CaldeTix.Component.Resource
{
    //请求课件数据完成
    public delegate void LoadDataCompleteDlg(List<ResItemData> list, int loadstate);
}
