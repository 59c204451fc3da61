/*
 * Builds the full paths of two JSON files, FrmNotify.json and FrmNotifyTodayCredi.json, by joining
 * each name to g_PelrozoInfoRootPath each time a property is read.
 */
using Newtonsoft.Json;
using System.IO;

namespace YxFudao_PC
{
    class NotifyBll
    {
        public static string FrmNotifyJsonFile
        {
            get
            {
                return Path.Combine(UtilityHelper.SysSettingBll.g_PelrozoInfoRootPath, "FrmNotify.json");
            }
        }
        public static string FrmNotifyTodayCreditJsonFile
        {
            get
            {
                return Path.Combine(UtilityHelper.SysSettingBll.g_PelrozoInfoRootPath, "FrmNotifyTodayCredi.json");
            }
        }
    }
}
