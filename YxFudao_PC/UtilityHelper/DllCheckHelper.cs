// Stands in for the missing DllCheckHelper, written from its caller LoginProcessManager (after the
// version check it checks the dlls listed in Resources.DllConfig and reports "DllError" when one is
// missing): every name listed must be a file in the program folder.
using System;
using System.IO;

namespace YxFudao_PC.UtilityHelper
{
    public static class DllCheckHelper
    {
        /// <summary>
        /// Checks that each dll named in the list (one per line, or separated by ';' or ',') is
        /// present in the program folder. An empty list has nothing to check and passes.
        /// </summary>
        public static bool CheckDll(string dllConfigContent)
        {
            if (string.IsNullOrEmpty(dllConfigContent))
            {
                return true;
            }
            string[] names = dllConfigContent.Split(new char[] { '\r', '\n', ';', ',' }, StringSplitOptions.RemoveEmptyEntries);
            foreach (string item in names)
            {
                string name = item.Trim();
                if (name.Length == 0)
                    continue;
                if (!File.Exists(Path.Combine(SysSettingBll.g_PelrozoRunningRootPath, name)))
                {
                    TalveLix.Log.LogManager.WriteError(string.Format("[DllCheckHelper:CheckDll] 缺少dll文件 {0}", name));
                    return false;
                }
            }
            return true;
        }
    }
}
