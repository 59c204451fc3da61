/*
 * Connection states of the IM service, numbered from 1, so a default zero value matches none of
 * the named members.
 */
using System.ComponentModel;

namespace TalveLix.Models
{
    public enum ImServiceNowStatus
    {
        [Description("未认证")]
        StatusUnAuthorized = 1,
        [Description("认证成功")]
        StatusAuthenticationSuccess = 2,
        [Description("认证失败")]
        StatusAuthenticationFailed = 3,
        [Description("不可用")]
        StatusDoNotUse = 4,
        [Description("被踢出")]
        StatusKickedOut = 5,
    }
}
