/*
 * Login outcomes with Chinese user messages in Description attributes. JSON_ERROR, NOT_FOUND and
 * NOT_MATCH share their numbers with FudaoBeErrorcodes, and NO_BIND equals its NO_ITEM_NOW (1).
 */
using System.ComponentModel;


namespace YxFudao_PC.SynerelApi
{
    public enum LoginResult
    {
        [Description("登录失败，未知错误！")]
        UNKNOW = 0,
        [Description("登录失败，请稍后重试!")]
        JSON_ERROR = -200,
        [Description("验证失败，账号不存在!")]
        NOT_FOUND =1006,
        [Description("验证失败，密码不正确!")]
        NOT_MATCH=1007,
        [Description("请先联系工作人员绑定学生账号！")]
        NO_BIND=1,
        [Description("缺少图形验证码！")]
        NO_SLIDER=1011,
        [Description("图形验证码不匹配！")]
        NOTMATCH_SLIDER=5702
    }
}
