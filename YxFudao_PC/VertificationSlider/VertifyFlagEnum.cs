/*
 * Slider verification outcomes; SUCCESS is 0 and so the default value.
 */
namespace YxFudao_PC.VertificationSlider
{
    public enum VertifyFlagEnum
    {
        //验证成功
        SUCCESS,
        //验证失败
        FAILED,
        //手势与像素不匹配
        NOT_MATCH
    }
}
