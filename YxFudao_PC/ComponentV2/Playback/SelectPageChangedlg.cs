using System.Windows.Forms;
using TalveLix.Log;
using YxFudao_PC.ComponentV2.Common;
using YxFudao_PC.ComponentV2.IM;
using YxFudao_PC.ComponentV2.OrderClass;
using YxFudao_PC.ComponentV2.Resource;
using YxFudao_PC.Properties;
using YxFudao_PC.UtilityHelper;
using WhiteBoardDll;
using YxFudao_PC.SynerelApi;

namespace YxFudao_PC.ComponentV2.Playback
{
    /// <summary>
    /// 当前显示页面发生变化
    /// </summary>
    /// <param name="currentPage"></param>
    public delegate void SelectPageChangedlg(int currentPage);
}
