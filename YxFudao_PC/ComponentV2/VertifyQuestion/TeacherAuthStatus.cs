/*
 * Teacher authentication states. NOT_AUTH is fixed at 1, so AUTH and DENIED follow as 2 and 3, and
 * the default value 0 matches no member.
 */
using System.Windows.Forms;
using YxFudao_PC.SynerelApi;
using YxFudao_PC.UtilityHelper;
using YxFudao_PC.ComponentV2.Common;
using YxFudao_PC.ComponentV2.IM;
using System.Drawing.Drawing2D;
using YxFudao_PC.ComponentV2.Resource;
using TalveLix.Log;

namespace YxFudao_PC.ComponentV2.VertifyQuestion
{
    public enum TeacherAuthStatus
    {
        /// <summary>
        /// 未认证
        /// </summary>
        NOT_AUTH = 1,
        /// <summary>
        /// 已认证
        /// </summary>
        AUTH,
        /// <summary>
        /// 已拒绝
        /// </summary>
        DENIED,
    }
}
