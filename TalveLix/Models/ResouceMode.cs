/*
 * Resource kinds: marks, images, files, PPT, or one chosen PPT image.
 */
namespace TalveLix.Models
{
    public enum ResouceMode
    {
        Mark = 0, 
        Image = 1,
        File = 2,
        PPT = 3,
        /// <summary>
        /// YT-742 打印指定的某张图片
        /// </summary>
        CertainPPT = 4
    }
}
