using System;
using System.IO;
using sellaVio.Class.TeacherFlat;
using Newtonsoft.Json;
using YxFudao_PC.UtilityHelper;

namespace YxFudao_PC.View
{
    public class VertifyDataBll
    {

        /// <summary>
        /// 测试试题存储路径位置
        /// </summary>
        public static String VertifyDataTestQuestionsJsonFile
        {
            // Built on every read, so it follows any change to g_PelrozoInfoRootPath.
            get { return Path.Combine(SysSettingBll.g_PelrozoInfoRootPath, "TeacherVertifyData.json"); }
        }

       
    }
}
