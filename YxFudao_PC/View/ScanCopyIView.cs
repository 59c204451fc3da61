/*
 * Button-layout and scoring-type enums, each with its first member at 0.
 */
namespace YxFudao_PC.View
{
    public enum CheckBtnStyle  //快捷图形类型
    {
        styleTwoBtn = 0,
        styleThreeBtn
    };
    public enum CheckType  
    {
        EXAMPLE =0,
        EXERCISE,
        KAOFAKNOWLEDGEPOINT
    };//打分类型   
}
