/*
 * Kinds of one-time notice, numbered from 1, so the value 0 names no member.
 */
namespace YxFudao_PC.SynerelApi
{
    public enum OneTimeNotifyType
    {
        EXCHANGE_FEE_TO_PERIOD = 1, // 建议尽快兑换成有效期
        CLASS_APPOINTMENT_RULE = 2, // 预约不允许的规则
    }
}
