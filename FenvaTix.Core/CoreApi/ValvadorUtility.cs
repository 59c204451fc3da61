/*
 * Static helpers that are independent of one another: a network status check, a per-user
 * Encrypt/Decrypt pair that must be used together, a JSON shape check, a split of a number into
 * four parts, and Unix-time formatting. Only the encrypt pair shares state, the encryptKey
 * entropy.
 */
using DSAPI;
using System;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using System.Security.Cryptography;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace FenvaTix.Core.CoreApi
{
    /// <summary>
    /// Stateless apart from encryptKey, so its methods can be called in any order.
    /// </summary>
    public static class ValvadorUtility
    {
        /// <summary>
        /// Entropy for both Encrypt and Decrypt; changing it makes earlier ciphertexts
        /// undecryptable.
        /// </summary>
        private static string encryptKey = "XKEY";
        public static string GetCurNetStatus()
        {
            bool isWifi = false;
            string netstatus = "没有安装任何网卡";

            // An exception anywhere here leaves isWifi false, so the wired status is returned.
            try
            {
                网络.网卡信息[] collection = 网络.获取本机所有网卡信息();
                if (collection == null || collection.Length == 0)
                {
                    return netstatus;
                }
                foreach (var item in 网络.获取本机所有网卡信息())
                {
                    // A single connected wireless adapter is enough to report wireless, even if
                    // wired ones exist.
                    if (item.网卡类型 == NetworkInterfaceType.Wireless80211
                    && item.连接可用)
                    {
                        isWifi = true;
                        break;
                    }
                }
            }catch (Exception)
            {

            }
            netstatus = isWifi ? "使用无线网络" : "使用有线网络";
            return netstatus;
        }

        // Protected for the current user (DPAPI): only this user's account can decrypt; the key is
        // the additional entropy.
        public static string Encrypt(string str)
        {
            byte[] bytes = UnicodeEncoding.Unicode.GetBytes(encryptKey);
            byte[] buffer = UnicodeEncoding.Unicode.GetBytes(str);
            return Convert.ToBase64String(ProtectedData.Protect(buffer, bytes, DataProtectionScope.CurrentUser));
        }

        /// <summary>
        /// Reverses Encrypt only for the same user and entropy; other input makes Unprotect throw
        /// CryptographicException.
        /// </summary>
        public static string Decrypt(string str)
        {
            byte[] bytes = UnicodeEncoding.Unicode.GetBytes(encryptKey);
            byte[] buffer = Convert.FromBase64String(str);
            return UnicodeEncoding.Unicode.GetString(ProtectedData.Unprotect(buffer, bytes, DataProtectionScope.CurrentUser));
        }

        public static bool IsValidJson(string strInput)
        {
            // A null input throws here, before any check.
            strInput = strInput.Trim();

            // Only objects and arrays pass this gate, so a bare scalar such as 5 or "a" returns
            // false without parsing.
            if ((strInput.StartsWith("{") && strInput.EndsWith("}")) || //For object
                (strInput.StartsWith("[") && strInput.EndsWith("]"))) //For array
            {
                try
                {
                    JToken.Parse(strInput);
                    return true;
                }
                catch (JsonReaderException jex)
                {
                    FenvaTixLogger.Debug(jex.Message);
                    return false;
                }
                catch (Exception ex)
                {
                    FenvaTixLogger.Debug(ex.ToString());
                    return false;
                }
            }
            return false;
        }

        public static string[] ConvertBinaryStringTodecimalism(string str)
        {
            string[] resultarr = new string[4];
            // The last decimal digit becomes part four; for "2570" that is "0", leaving prefix
            // 257.
            resultarr[3] = (Convert.ToInt32(str) % 10).ToString();
            int prefix = Convert.ToInt32(str) / 10;
            // 257 in 24 bits is 000000000000000100000001, so the three 8-bit slices give "0", "1",
            // "1".
            string twicedes = Convert.ToString(prefix, 2).PadLeft(24, '0');
            resultarr[0] = Convert.ToInt32(twicedes.Substring(0, 8), 2).ToString();
            resultarr[1] = Convert.ToInt32(twicedes.Substring(8, 8), 2).ToString();
            resultarr[2] = Convert.ToInt32(twicedes.Substring(16, 8), 2).ToString();
            return resultarr;
        }

        public static string ConvertStringToDateTime(string timeStamp, string format = "")
        {
            // The stamp is whole seconds since the Unix epoch in UTC, then shifted to local time;
            // "3600" is one hour past the epoch.
            var length = long.Parse(timeStamp);
            DateTime dtStart = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
            DateTime dtResult = dtStart.AddSeconds(length).ToLocalTime();
            if (string.IsNullOrEmpty(format))
            {
                return dtResult.ToString("yyyy-MM-dd HH:mm:ss");
            }

            return dtResult.ToString(format);
        }
    }
}
