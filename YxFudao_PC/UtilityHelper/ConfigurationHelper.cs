// Stands in for the missing ConfigurationHelper of UtilityHelper (written from its callers:
// getSetting/updateSetting of the keys in the exe's appSettings, e.g. Env, SYNEREL_TEACHER_URL).
using System;
using System.Configuration;

namespace YxFudao_PC.UtilityHelper
{
    /// <summary>
    /// Reads and writes the appSettings of the program's config file (YxFudao_PC.exe.config).
    /// </summary>
    public class ConfigurationHelper
    {
        private static readonly object lockObj = new object();

        /// <summary>
        /// The value of key, or "" when the key is missing or the config cannot be read.
        /// </summary>
        public static string getSetting(string key)
        {
            try
            {
                string value = ConfigurationManager.AppSettings[key];
                return value ?? "";
            }
            catch (Exception ex)
            {
                TalveLix.Log.LogManager.WriteError(string.Format("ConfigurationHelper.getSetting({0}) failed: {1}", key, ex.Message));
                return "";
            }
        }

        /// <summary>
        /// Sets key to value in the config file (adds the key if missing) and reloads appSettings,
        /// so the next getSetting sees the new value.
        /// </summary>
        public static bool updateSetting(string key, string value)
        {
            lock (lockObj)
            {
                try
                {
                    Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
                    if (config.AppSettings.Settings[key] == null)
                        config.AppSettings.Settings.Add(key, value);
                    else
                        config.AppSettings.Settings[key].Value = value;
                    config.Save(ConfigurationSaveMode.Modified);
                    ConfigurationManager.RefreshSection("appSettings");
                    return true;
                }
                catch (Exception ex)
                {
                    TalveLix.Log.LogManager.WriteError(string.Format("ConfigurationHelper.updateSetting({0}) failed: {1}", key, ex.Message));
                    return false;
                }
            }
        }
    }
}
