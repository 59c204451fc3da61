/*
 * Three mic actions, invite up, cancel invite and down, with Chinese Description labels.
 */
using System.ComponentModel;

namespace CaldeTix.Component.MemberList
{
    public enum MicUpOperation
    {
        [Description("邀请上麦")]
        MicUp,
        [Description("取消上麦")]
        MicUpCancel,
        [Description("下麦")]
        MicDown,
    }
}
