/*
 * Lists three microphone invitation actions, numbered 0 to 2 implicitly, and gives each a Chinese
 * label in its Description.
 */
using System.ComponentModel;
using System.Windows.Forms;
using TalveLix.Log;
using YxFudao_PC.ComponentV2.IM;
using YxFudao_PC.SynerelApi;
using YxFudao_PC.UtilityHelper;

namespace YxFudao_PC.Component
{
    public enum InviteMicOperationType
    {
        [Description("邀请上麦")]
        upMic,
        [Description("取消邀请")]
        CancelMic,
        [Description("下麦")]
        downMic,
    }
}
