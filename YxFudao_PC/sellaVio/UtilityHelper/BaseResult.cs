namespace sellaVio.UtilityHelper
{
    /// <summary>
    /// Stands in for the task result that MultiTaskBll hands to each DoWork override (written from its
    /// callers: MultiTaskBll, UploadFilesHelper). A task presets type to Success and DoWork downgrades it
    /// on failure; result carries the text a request returned.
    /// </summary>
    public class BaseResult
    {
        //执行结果类型
        public YxFudao_PC.UtilityHelper.BaseResultType type = YxFudao_PC.UtilityHelper.BaseResultType.Default;
        //返回的结果数据
        public string result;
    }
}
