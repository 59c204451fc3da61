/*
 * Stages of an image render job: queued, rendering and done, with Chinese display labels in
 * Description attributes.
 */
namespace YxFudao_PC.SynerelApi
{
    /// <summary>
    /// 当前阶段
    /// </summary>
    public enum GenImageStageType
    {
        [System.ComponentModel.Description("排队中")]
        waiting = 0,

        [System.ComponentModel.Description("渲染中")]
        genning = 1,

        [System.ComponentModel.Description("渲染完成")]
        done = 2
    }
}
