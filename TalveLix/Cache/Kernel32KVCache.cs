// Stands in for the missing TalveLix.Cache.Kernel32KVCache (written from its callers: the
// classroom core's cache, 005 Core.cs, and the program's small ini settings: event log, video
// hint, class tip and version upgrade flags). It keeps the KVCache entries in an ini file through
// the kernel32 profile functions (GetPrivateProfileString/WritePrivateProfileString), as wrapped by
// the program's Utility.ReadIniData/WriteIniData.
using System;
using System.Globalization;
using System.IO;
using YxFudao_PC.UtilityHelper;

namespace TalveLix.Cache
{
    /// <summary>
    /// KVCache over one ini file. Each value type has its own section, so PutInt("a") and
    /// PutString("a") are separate entries, and a key must be read with the type it was written
    /// with. A value that is missing or does not parse as the asked type gives defaultValue.
    /// </summary>
    public class Kernel32KVCache : KVCache
    {
        private const string SECTION_STRING = "String";
        private const string SECTION_INT = "Int";
        private const string SECTION_UINT = "UInt";
        private const string SECTION_LONG = "Long";
        private const string SECTION_FLOAT = "Float";
        private const string SECTION_DOUBLE = "Double";
        private const string SECTION_BOOL = "Bool";

        private static readonly string[] allSections = { SECTION_STRING, SECTION_INT, SECTION_UINT, SECTION_LONG, SECTION_FLOAT, SECTION_DOUBLE, SECTION_BOOL };

        private readonly string iniFilePath;
        private readonly object fileLocker = new object();

        /// <summary>
        /// The folder of iniFilePath is created when missing; the file itself is created by the
        /// first Put.
        /// </summary>
        public Kernel32KVCache(string iniFilePath)
        {
            this.iniFilePath = iniFilePath;
            string dir = Path.GetDirectoryName(iniFilePath);
            if (!string.IsNullOrEmpty(dir) && !Directory.Exists(dir))
            {
                Directory.CreateDirectory(dir);
            }
        }

        private void put(string section, string key, string value)
        {
            lock (fileLocker)
            {
                Utility.WriteIniData(section, key, value, iniFilePath);
            }
        }

        /// <summary>
        /// Returns null when the key is absent.
        /// </summary>
        private string get(string section, string key)
        {
            lock (fileLocker)
            {
                string value = Utility.ReadIniData(section, key, null, iniFilePath);
                return string.IsNullOrEmpty(value) ? null : value;
            }
        }

        private void remove(string section, string key)
        {
            lock (fileLocker)
            {
                if (File.Exists(iniFilePath))
                {
                    Utility.WriteIniData(section, key, null, iniFilePath);
                }
            }
        }

        public void PutString(string key, string value)
        {
            put(SECTION_STRING, key, value);
        }

        public string GetString(string key, string defaultValue)
        {
            string value = get(SECTION_STRING, key);
            return value ?? defaultValue;
        }

        public void RemoveString(string key)
        {
            remove(SECTION_STRING, key);
        }

        public void PutInt(string key, int value)
        {
            put(SECTION_INT, key, value.ToString(CultureInfo.InvariantCulture));
        }

        public int GetInt(string key, int defaultValue)
        {
            int result;
            return int.TryParse(get(SECTION_INT, key), NumberStyles.Integer, CultureInfo.InvariantCulture, out result) ? result : defaultValue;
        }

        public void RemoveInt(string key)
        {
            remove(SECTION_INT, key);
        }

        public void PutUInt(string key, uint value)
        {
            put(SECTION_UINT, key, value.ToString(CultureInfo.InvariantCulture));
        }

        public uint GetUInt(string key, uint defaultValue)
        {
            uint result;
            return uint.TryParse(get(SECTION_UINT, key), NumberStyles.Integer, CultureInfo.InvariantCulture, out result) ? result : defaultValue;
        }

        public void RemoveUInt(string key)
        {
            remove(SECTION_UINT, key);
        }

        public void PutLong(string key, long value)
        {
            put(SECTION_LONG, key, value.ToString(CultureInfo.InvariantCulture));
        }

        public long GetLong(string key, long defaultValue)
        {
            long result;
            return long.TryParse(get(SECTION_LONG, key), NumberStyles.Integer, CultureInfo.InvariantCulture, out result) ? result : defaultValue;
        }

        public void RemoveLong(string key)
        {
            remove(SECTION_LONG, key);
        }

        /// <summary>
        /// "R" keeps the exact value through the text round trip.
        /// </summary>
        public void PutFloat(string key, float value)
        {
            put(SECTION_FLOAT, key, value.ToString("R", CultureInfo.InvariantCulture));
        }

        public float GetFloat(string key, float defaultValue)
        {
            float result;
            return float.TryParse(get(SECTION_FLOAT, key), NumberStyles.Float, CultureInfo.InvariantCulture, out result) ? result : defaultValue;
        }

        public void RemoveFloat(string key)
        {
            remove(SECTION_FLOAT, key);
        }

        public void PutDouble(string key, double value)
        {
            put(SECTION_DOUBLE, key, value.ToString("R", CultureInfo.InvariantCulture));
        }

        public double GetDouble(string key, double defaultValue)
        {
            double result;
            return double.TryParse(get(SECTION_DOUBLE, key), NumberStyles.Float, CultureInfo.InvariantCulture, out result) ? result : defaultValue;
        }

        public void RemoveDouble(string key)
        {
            remove(SECTION_DOUBLE, key);
        }

        public void PutBool(string key, bool value)
        {
            put(SECTION_BOOL, key, value ? "1" : "0");
        }

        public bool GetBool(string key, bool defaultValue)
        {
            string value = get(SECTION_BOOL, key);
            if (value == "1") return true;
            if (value == "0") return false;
            bool result;
            return bool.TryParse(value, out result) ? result : defaultValue;
        }

        public void RemoveBool(string key)
        {
            remove(SECTION_BOOL, key);
        }

        /// <summary>
        /// A null key removes a whole section, so every typed section is dropped.
        /// </summary>
        public void Clear()
        {
            lock (fileLocker)
            {
                if (!File.Exists(iniFilePath)) return;
                foreach (string section in allSections)
                {
                    Utility.WriteIniData(section, null, null, iniFilePath);
                }
            }
        }
    }
}
