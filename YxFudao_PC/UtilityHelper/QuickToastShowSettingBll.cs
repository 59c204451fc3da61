/*
 * Tracks how many times each QuickShowEnum tip has been shown, caps the count per tip, and keeps
 * the counts as a JSON list in QuickShow.json under the roaming pelrozo folder.
 * ShowCertainQuickShow records one display. It loads the list or starts an empty one, adds an
 * entry with the given total the first time, increments the count and writes the whole list back.
 * IsNeedToShow reads the same file and returns false only once an entry's count has reached its
 * total. In both methods a failure deletes the file, which resets every count, because a missing
 * file lets every tip show.
 */
using System.Collections.Generic;
using System.IO;

namespace YxFudao_PC.UtilityHelper
{
    public class QuickToastShowMode
    {
        public QuickShowEnum showType;
        public int hasShowTimes = 0;
        public int showTotalTimes = 2;

        public QuickToastShowMode()
        { 
        
        }
        public QuickToastShowMode(QuickShowEnum type,int total)
        {
            showType = type;
            showTotalTimes = total;
            hasShowTimes = 0;
        }
    }
    public class QuickToastShowBll
    {
        public static string QuickToastShowSettingJsonFile
        {
            get
            {
                // Reading g_PelrozoInfoRootPath creates the roaming app data folder if it is
                // missing.
                string configfile = Path.Combine(SysSettingBll.g_PelrozoInfoRootPath, "QuickShow.json");
                return configfile;
            }
        }

        /// <summary>
        /// 防骚扰模式是否可以显示指定快捷方式提示
        /// </summary>
        /// <param name="targettype"></param>
        /// <returns></returns>
        public static bool IsNeedToShow(QuickShowEnum targettype)
        {
            if (!File.Exists(QuickToastShowSettingJsonFile))
                return true;
            else
            {
                try
                {
                    // If the file deserializes to a null list, Find throws here and the catch
                    // deletes the file.
                    var showlist = JsonHelper.DeserializeJsonFileToList<QuickToastShowMode>(QuickToastShowSettingJsonFile);
                    var target = showlist.Find((p) => p.showType == targettype);
                    if (target == null)
                        return true;
                    // Worked example with total 2: after one ShowCertainQuickShow call the count
                    // is 1 and the tip still shows; after the second call the count is 2 and this
                    // returns false.
                    if (target.hasShowTimes >= target.showTotalTimes)
                    {
                        return false;
                    }
                }
                catch
                {
                    // After the delete, control falls through to return true, so a broken file
                    // never hides a tip.
                    FileHelper.DeleteFile(QuickToastShowSettingJsonFile);
                }
                return true;
			}
        }


        public static void ShowCertainQuickShow(QuickShowEnum targettype,int total = 2)
        {
            try
            {
                List<QuickToastShowMode> showjson = null;
                if (File.Exists(QuickToastShowSettingJsonFile))
                {
                    showjson = JsonHelper.DeserializeJsonFileToList<QuickToastShowMode>(QuickToastShowSettingJsonFile);
                }
                if (showjson == null)
                {
                    showjson = new List<QuickToastShowMode>();
                }
                QuickToastShowMode target = showjson.Find((p) => p.showType == targettype);
                if (target == null)
                {
                    // The total is stored only when the entry is created, so a later call with a
                    // different total keeps the first one.
                    target = new QuickToastShowMode(targettype, total);
                    showjson.Add(target);
                }
                // A new entry goes from 0 to 1 here, so the first recorded display counts
                // immediately.
                target.hasShowTimes++;
                JsonHelper.SerializeObjectToJsonFile(showjson, QuickToastShowSettingJsonFile);
            }
            catch
            { 
                FileHelper.DeleteFile(QuickToastShowSettingJsonFile);
            }

        }

    }
}
