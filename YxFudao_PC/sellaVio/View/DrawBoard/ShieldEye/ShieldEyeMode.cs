/*
 * Colour modes 1–3 with Description labels; the default value 0 matches no member.
 */
namespace sellaVio.View.DrawBoard.ShieldEye
{
    public enum ShieldEyeMode
    {
        [System.ComponentModel.Description("白色")]
        White = 1,
        [System.ComponentModel.Description("米黄色")]
        Beige = 2,
        [System.ComponentModel.Description("豆沙绿")]
        BeanGeen = 3,
    }
}
