/*
 * Chooses between a two-button and a three-button style.
 */
namespace sellaVio.View.CommonContrls
{
    public enum CheckBtnStyle
    {
        styleTwoBtn,
        styleThreeBtn
    }
}
