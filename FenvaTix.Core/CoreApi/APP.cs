/*
 * Client app kinds; UnknownApp is 0, the default of an unset value.
 */
namespace FenvaTix.Core.CoreApi
{
    public enum APP
    {
        UnknownApp = 0,
        Fudao = 1,
        Haofenshu = 2,
        FudaoHD = 3,
        Web = 4,
    }
}
