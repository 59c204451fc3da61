namespace TalveLix.Models
{
    /// <summary>
    /// 卡片来源
    /// </summary>
    public enum CardSource
    {
        //课前卡
        KB = 1,
        //自定义上传卡
        CUSTOM_UPLOAD_CARD = 2
    }
 
}
