/*
 * Names the chat message kinds, unknow, text, image and doc, each with a Description string, and
 * declares the same enum again in the ChatRefactor namespace.
 */
using System.ComponentModel;
using YxFudao_PC.SynerelApi;
using YxFudao_PC.UtilityHelper;

namespace YxFudao_PC.Model
{
    /// <summary>
    /// Values run from unknow = 0 to doc = 3, so default(MsgType) is unknow.
    /// </summary>
    public enum MsgType
    {
        //未知，和空相等
        [Description("unknow")]
        unknow,

        //文本类
        [Description("text")]
        text,

        //图片类
        [Description("image")]
        image,

        //文件类
        [Description("doc")]
        doc,
    }
}

namespace YxFudao_PC.View.ChatRefactor
{
    public enum MsgType
    {
        //未知，和空相等
        [Description("unknow")]
        unknow,

        //文本类
        [Description("text")]
        text,

        //图片类
        [Description("image")]
        image,

        //文件类
        [Description("doc")]
        doc,
    }
}
