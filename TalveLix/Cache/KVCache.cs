/*
 * Declares a string-keyed key-value store with a put, get and remove method for each of seven
 * value types: string, int, uint, long, float, double and bool. Every getter also takes a default
 * of the same type from the caller.
 */
namespace TalveLix.Cache
{
    public interface KVCache
    {
        void PutString(string key, string value);
        string GetString(string key, string defaultValue);
        void RemoveString(string key);

        void PutInt(string key, int value);
        int GetInt(string key, int defaultValue);
        void RemoveInt(string key);

        void PutUInt(string key, uint value);
        uint GetUInt(string key, uint defaultValue);
        void RemoveUInt(string key);

        void PutLong(string key, long value);
        long GetLong(string key, long defaultValue);
        void RemoveLong(string key);

        void PutFloat(string key, float value);
        float GetFloat(string key, float defaultValue);
        void RemoveFloat(string key);

        void PutDouble(string key, double value);
        double GetDouble(string key, double defaultValue);
        void RemoveDouble(string key);

        void PutBool(string key, bool value);
        bool GetBool(string key, bool defaultValue);
        void RemoveBool(string key);

        /// <summary>
        /// Clear is the only member that takes no key or typed value, so its scope is left to the
        /// implementation.
        /// </summary>
        void Clear();
    }
}
