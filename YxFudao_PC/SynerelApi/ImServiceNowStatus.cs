/*
 * States of a service connection: the unauthenticated starting state, authentication success or
 * failure, temporary unavailability, and being kicked out. Numbering starts at 1, so
 * default(ImServiceNowStatus) is 0, which matches no member.
 */
namespace YxFudao_PC.SynerelApi
{
    public enum ImServiceNowStatus
    {

        /**
         * 当前状态为未认证（初始状态，刚连接需要认证）
         */
        [System.ComponentModel.Description("未认证")]
        StatusUnAuthorized = 1,

        /**
         * 当前状态为认证成功
         */
        [System.ComponentModel.Description("认证成功")]
        StatusAuthenticationSuccess = 2,

        /**
         * 认证失败
         */
        [System.ComponentModel.Description("认证失败")]
        StatusAuthenticationFailed = 3,

        /**
         * 当前账号不可用，需要过期一些时间后再次尝试
         */
        [System.ComponentModel.Description("不可用")]
        StatusDoNotUse = 4,
        /**
         * 被踢出
         */
        [System.ComponentModel.Description("被踢出")]
        StatusKickedOut = 5
    }
}
