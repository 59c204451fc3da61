/*
 * Holds fixed product identifiers, update file names and server addresses, plus BP_URL_PREFIX,
 * which chooses the base site address at run time. The prefix comes from the BP_URL_PREFIX setting
 * read through ConfigurationHelper. It falls back to the built-in address when reading throws or
 * returns empty, and Global.IsTestEnv switches it to the test host. The BP page URL fields are
 * static fields built from the prefix when the class is first initialized, so later changes to the
 * setting or the environment do not reach them.
 */
using System;

namespace YxFudao_PC.UtilityHelper
{
    static class Constants
    {
        /// <summary>
        /// 客户端ID
        /// </summary>
        public const string Product_ID = "hfsfd_pc";
        /// <summary>
        /// 动态下载的最新版本
        /// </summary>
        public const string LaststVersionUrl = @"http://appvm.vendorhub.example/version/59682e44b9375ceb9920ed45";
        /// <summary>
        /// 界面显示给用户关于软件注册的
        /// </summary>
        public const string ApplicationChineseName = "好分数辅导";
        /// <summary>
        /// 动态更新版本的zip包名称
        /// </summary>
        public const string ApplicationZipName = @"pelrozo.zip";
        /// <summary>
        /// 自动更新服务EXE名称
        /// </summary>
        public const string UpdateAppExeName = "Updateservice.exe";
        /// <summary>
        /// 更新信息文件
        /// </summary>
        public const string UpdateJsonName = @"hfsfdupdate.json";
        /// <summary>
        /// 图片显示分辨率
        /// </summary>
        public const int ImageRGBResolution = 96;


        public const string bp_configuration_url = "http://cfg.tutorhub.example/config/";

        public const int ERRORTIME = 6;


        /// <summary>
        /// 教师端域名测试服地址
        /// </summary>
        public const string bp_configuration_teacher_server_url = "http://cfg.tutorhub.example/msm/fp_server_teacher.php?";

        /// <summary>
        /// 学生端域名测试服地址
        /// </summary>
        public const string bp_configuration_student_server_url = "http://cfg.tutorhub.example/msm/fp_server_student.php?";


        /// <summary>
        /// Evaluated again on every read, so each use repeats the settings lookup and the
        /// environment check.
        /// </summary>
        public static string BP_URL_PREFIX
        {
            get
            {
                var uri = "http://www.tutorhub.example/";
                try
                {
                    uri = ConfigurationHelper.getSetting("BP_URL_PREFIX");
                }
                catch { uri = "http://www.tutorhub.example/"; }
                if (string.IsNullOrEmpty(uri)) uri = "http://www.tutorhub.example/";

                if (Global.IsTestEnv())
                {
                    uri = uri.Replace("http://", "http://test");
                }
                return uri;
            }
        }

        public const string MESSAGE_File_Extension = ".msg";

        // BP page addresses read by HttpHelper (built once from BP_URL_PREFIX, as in the older
        // client's Constants).
        public static string bp_teacher_search_url = BP_URL_PREFIX + "teacher/search?from=client&return_type=json&";
        /// <summary>
        /// The search and detail addresses end in "&amp;" so callers append further query pairs
        /// directly.
        /// </summary>
        public static String BPURL_Teacher_Search = BP_URL_PREFIX + "teacher/search?from=client&st=normal&";
        public static String BPURL_Teacher_Detail = BP_URL_PREFIX + "teacher/info?from=client&st=normal&";
        public static string BPURL_TeaServerIP_Info = BP_URL_PREFIX + "msm/fp_server_teacher.php";
        public static string BPURL_Activate = BP_URL_PREFIX + "user/activate";

    }
}
