using System;
using System.Configuration;

namespace sellaVio.UtilityHelper
{
    /// <summary>
    /// Stands in for the location helper that StaticsBll's BaseStaticsMeta reads (written from that caller).
    /// A PC has no location sensor, so the position comes from the appSettings keys "Longitude" and
    /// "Latitude"; without them the value is "@", the statistics' mark for an unknown value.
    /// </summary>
    public static class LocationHelper
    {
        //经度
        public static string Longitude
        {
            get { return ReadSetting("Longitude"); }
        }

        //纬度
        public static string Latitude
        {
            get { return ReadSetting("Latitude"); }
        }

        private static string ReadSetting(string key)
        {
            try
            {
                string value = ConfigurationManager.AppSettings[key];
                if (!string.IsNullOrEmpty(value))
                {
                    return value;
                }
            }
            catch (ConfigurationErrorsException e)
            {
                TalveLix.Log.LogManager.WriteError("LocationHelper读取配置失败" + e.Message, e);
            }
            return @"@";
        }
    }
}
