using TalveLix.Util;

namespace TalveLix.Models
{
    // KB数据库题目来源
    public enum CoursewareQuestionType
    {
        /// <summary>
        /// Values start at 1, so a default of 0 matches no member.
        /// </summary>
        KB = 1, // 知识库
        CUSTOM_UPLOAD_PI = 2, // 客户端或者老师端上传
        HFS = 3 // HFS
    }
}
