using TalveLix.Util;
namespace TalveLix.Models
{
    /// <summary>
    /// KB, custom upload and HFS share the numbers 1 to 3 with CoursewareQuestionType, and 0 is
    /// added for images that are not ppt.
    /// </summary>
    public enum QuestionSource
    {
        /// <summary>
        /// 非ppt图
        /// </summary>
        NotPpt = 0, 
        /// <summary>
        /// 知识库取一道题
        /// </summary>
        KB = 1, 
        /// <summary>
        /// 自定义题
        /// </summary>
        CUSTOM_UPLOAD_PIC = 2, 
        /// <summary>
        /// HFS课件题
        /// </summary>
        HFS = 3 
    }
}
