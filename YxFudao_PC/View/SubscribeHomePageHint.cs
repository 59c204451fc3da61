// Stands in for the missing SubscribeHomePageHint of the old booking screen SubscribeFrm (written from
// its callers there): the hint page laid over the screen when no lesson can be booked yet. It is the
// program's NoDataHint with the texts the booking tab (ucOrderClassTeacherSelecter) shows in the same
// two cases: an application was submitted, or no teacher is bound.
using System.Drawing;
using YxFudao_PC.ComponentV2.Common;
using YxFudao_PC.SynerelApi;

namespace YxFudao_PC.View
{
    /// <summary>
    /// 约课提示页
    /// </summary>
    public class SubscribeHomePageHint : NoDataHint
    {
        public SubscribeHomePageHint()
        {
            this.ImageSize = new Size(400, 342);
        }

        /// <summary>
        /// 预约申请已提交
        /// </summary>
        public void ShowSubscribeSubmitted()
        {
            this.SetImage = YxFudao_PC.Properties.Resources.icon_order_applyfor_submit;
            this.MainTitle = "预约申请已提交";
            this.Subtitle = "稍后会有老师和您联系";
            this.Message = "";
        }

        /// <summary>
        /// 未绑定老师，显示学习顾问的联系方式
        /// </summary>
        public void ShowNoTeacherBind(FollowerInfo followinfo)
        {
            this.SetImage = YxFudao_PC.Properties.Resources.icon_order_warning;
            this.MainTitle = "约课提醒";
            this.Subtitle = "您尚未绑定老师，请联系学习顾问绑定老师";
            this.Message = followinfo == null ? "" : string.Format("学习顾问：{0}  联系电话：{1}", followinfo.name, followinfo.phone);
        }
    }
}
