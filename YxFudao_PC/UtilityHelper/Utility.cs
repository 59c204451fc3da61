/*
 * Shared helpers for a Windows client: WMI queries for OS, adapter, processor and product data,
 * HTTP and data-URI loading into streams and images, DPAPI encryption, MD5 and Base64 text
 * conversion, INI file access through kernel32, directory ACL changes, JSON shape checks, Unix
 * timestamps, alpha-based window regions and an in-place quicksort. Every member is static, and
 * the only shared state is the encryption key field read by both Encrypt and Decrypt. Get_dinfo
 * composes GetAppVersion, GetOSName and GetMacAddress into one tagged string, and GetDeviceID
 * falls back from GetMacAddress. WriteIniData turns a failed native write into log text through
 * GetSysErrMsg, and QuickSort depends on SortUnit for each partition step. CalcuteVersionNumber
 * packs four version parts into one number, and ConvertBinaryStringTodecimalism unpacks that
 * number again.
 */
using Newtonsoft.Json.Linq;
using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Management;
using System.Net;
using System.Net.NetworkInformation;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security.AccessControl;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using static DSAPI.网络;
using TalveLix.Log;
using YxFudao_PC.UtilityHelper;

namespace YxFudao_PC.UtilityHelper
{
    public static class Utility
    {
        /// <summary>
        /// Its UTF-16 bytes are the DPAPI entropy for both Encrypt and Decrypt, so changing the
        /// value makes Unprotect fail on every string encrypted before the change.
        /// </summary>
        private static string encryptKey = "Okey";

        /// <summary>
        /// A zero return means failure; SetLastError lets WriteIniData read the cause with
        /// Marshal.GetLastWin32Error straight after the call.
        /// </summary>
        [DllImport("kernel32", SetLastError = true)]
        public static extern long WritePrivateProfileString(string section, string key, string val, string filePath);

        /// <summary>
        /// Copies at most size characters into retVal and writes def there when the key is absent.
        /// </summary>
        [DllImport("kernel32", SetLastError = true)]
        public static extern int GetPrivateProfileString(string section, string key, string def, StringBuilder retVal, int size, string filePath);


        [DllImport("Kernel32.dll")]
        public static extern int FormatMessage(int flag, ref IntPtr source, int msgid,
                                               int langid, ref string buf, int size,
                                               ref IntPtr args);

        [DllImport("user32.dll", CharSet = CharSet.Auto, ExactSpelling = true)]
        public static extern short GetKeyState(int keyCode);

        //获取错误信息
        public static string GetSysErrMsg(int errCode)
        {
            // The same zero pointer is passed as both the source and the argument list, and at
            // most 255 characters are requested for errCode's text.
            IntPtr tempptr = IntPtr.Zero;
            string msg = null;
            FormatMessage(0x1300, ref tempptr, errCode, 0, ref msg, 255, ref tempptr);
            return msg;
        }

        /// <summary>
        /// Member names are passed through ToString() as WMI class names; WMI class names are not
        /// case-sensitive, so win32_DiskDrive still resolves.
        /// </summary>
        public enum WindowsAPIType
        {
            Win32_PhysicalMemory,
            Win32_Processor,
            win32_DiskDrive,
            Win32_ComputerSystemProduct,
            Win32_DesktopMonitor,
            Win32_VideoController,//查询显示卡信息(显示内存+类型)(AdapterRAM字段，存有显示内存，不过是字节形式，要除以1048576.0;但是win10查询到的数值2332770304，表示2G,跟任务管理器对不上，)
            Win32_OperatingSystem,//查询操作系统信息
        }

        /// <summary>
        /// Member names are passed through ToString() as WMI property names, as GetDeviceModelType
        /// does with Version.
        /// </summary>
        public enum WindowsAPIKeys
        {
            Name/*文字名称*/, VideoProcessor/*制造商,供应商*/, AdapterRAM/*视频显示内存*/, ScreenWidth/*屏幕宽度*/, ScreenHeight/*屏幕高度*/, Version/*内部型号: Win32_DiskDrive/win32_DiskDriveP*/, Size/*存储容量*/, Capacity/*内存大小*/, NumberOfCores/*CPU核心数*/
        }

        public static string Get_dinfo()
        {
            return "[pc][Windows][" + GetAppVersion().ToString() + "][" + GetOSName() + "][Network][null][" + GetMacAddress() + "][NOMAC]";
        }

        public static void PrintInfo(string info, bool onlyForDebug = true)
        {
            // onlyForDebug defaults to true, so a call that passes only the text writes nothing;
            // logging happens only when false is passed explicitly.
            if (!onlyForDebug)
                TalveLix.Log.LogManager.WriteInfo(info);
        }

        /// <summary>
        /// 下载文件内容到内存
        /// </summary>
        /// <param name="url"></param>
        /// <param name="timeout"></param>
        /// <returns></returns>
        public static MemoryStream DownLoadFileToMemoryStream(string url, int timeout = 30000)
        {
            try
            {
                if (string.IsNullOrEmpty(url))
                {
                    return null;
                }

                // This sets a process-wide ServicePointManager value, so every later request in
                // the process also uses TLS 1.2 only.
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;

                HttpWebRequest httpWebRequest = WebRequest.Create(url) as HttpWebRequest;
                httpWebRequest.Timeout = timeout;
                // Keep-alive and Expect: 100-continue are both off, so each call opens its own
                // connection and sends no extra handshake.
                httpWebRequest.KeepAlive = false;
                httpWebRequest.ServicePoint.Expect100Continue = false;
                httpWebRequest.ProtocolVersion = HttpVersion.Version11;

                using (var response = httpWebRequest.GetResponse())
                using (Stream stream = response.GetResponseStream())
                {
                    // ContentLength is -1 when the server sends no length, e.g. with chunked
                    // transfer, so the whole body is copied into a growable stream and rewound.
                    if (response.ContentLength < 0)
                    {
                        var copy = new MemoryStream();
                        stream.CopyTo(copy);
                        copy.Position = 0;
                        return copy;
                    }
                    // With a known length the buffer has exactly that size; e.g. for 10 bytes,
                    // reads of 6 and 4 bring offset to 10, then Read is asked for 0 bytes, returns
                    // 0 and ends the loop.
                    byte[] buffer = new byte[response.ContentLength];
                    int offset = 0;
                    int actuallyRead = 0;

                    do
                    {
                        actuallyRead = stream.Read(buffer, offset, buffer.Length - offset);
                        offset += actuallyRead;
                    }
                    while (actuallyRead > 0);

                    // The stream wraps the filled buffer and starts at position 0, so callers can
                    // read it at once.
                    var ms = new MemoryStream(buffer);
                    return ms;
                }
            }
            catch (WebException wex)
            {
                // The inner exception usually carries the socket or TLS cause, so it is logged
                // instead of the wrapper when present.
                if (wex.InnerException != null)
                {
                    TalveLix.Log.LogManager.WriteError($"url = {url},inner = {wex.InnerException.ToString()}", wex.InnerException);
                }
                else
                {
                    TalveLix.Log.LogManager.WriteError($"url = {url},exception = {wex.ToString()}", wex);
                }
                return null;
            }
            catch (Exception ex)
            {
                TalveLix.Log.LogManager.WriteError($"url = {url},exception = {ex.ToString()}", ex);
                return null;
            }
        }

        /// <summary>
        ///     将头像URL转换成图片
        /// </summary>
        /// <param name="url"></param>
        /// <returns></returns>
        public static Image HeadUrlToImage(string url)
        {
            try
            {
                if (string.IsNullOrEmpty(url))
                {
                    return null;
                }
                // The "http" prefix also matches "https". Any other scheme falls through to the
                // data-URI check or returns null.
                if (url.StartsWith("http"))
                {
                    var wc = new WebClient();
                    var data = wc.DownloadData(url);
                    var ms = new MemoryStream(data);
                    return Image.FromStream(ms);
                }
                if (url.StartsWith("data:image"))
                {
                    // A data URI such as "data:image/png;base64,AAAA" splits at the comma, so
                    // str[1] is the Base64 payload and the media-type part is ignored.
                    var str = url.Split(',');
                    if (str.Length < 2)
                    {
                        return null;
                    }
                    var bytes = Convert.FromBase64String(str[1]);
                    // The stream already holds the decoded bytes at position 0, so the write
                    // overwrites them with the same bytes; Position is then reset so
                    // Image.FromStream reads from the start.
                    var ms = new MemoryStream(bytes);
                    {
                        ms.Write(bytes, 0, bytes.Length);
                        ms.Position = 0;
                        return Image.FromStream(ms);
                    }
                }
                return null;
            }
            catch
            {
                // Any failure returns null, including bad Base64, network errors and data that is
                // not an image. The streams stay open because GDI+ needs the source stream for the
                // Image's whole lifetime.
                return null;
            }
        }

        /// <summary>
        /// 字符串转16进制字符串
        /// </summary>
        /// <param name="s"></param>
        /// <param name="encode"></param>
        /// <returns></returns>
        public static string StringToHexString(string s, Encoding encode)
        {
            byte[] b = encode.GetBytes(s);//按照指定编码将string编程字节数组
            string result = string.Empty;
            for (int i = 0; i < b.Length; i++)//逐字节变为16进制字符
            {
                // Convert.ToString(b, 16) gives lowercase digits with no leading zero, so "\n"
                // becomes "a" while "A" becomes "41". Outputs cannot be split back into bytes
                // reliably.
                result += Convert.ToString(b[i], 16);
            }
            return result;
        }

        // Protected for the current user (DPAPI): only this user's account can decrypt; the key is
        // the additional entropy.
        public static string Encrypt(string str)
        {//加密方法
            byte[] key = Encoding.Unicode.GetBytes(encryptKey);
            byte[] data = Encoding.Unicode.GetBytes(str);
            // The text is encoded as UTF-16 before protection, and Decrypt decodes with the same
            // encoding; the Base64 result can only be opened under the same Windows user.
            return Convert.ToBase64String(ProtectedData.Protect(data, key, DataProtectionScope.CurrentUser));
        }

        public static string Decrypt(string str)
        {//解密方法
            byte[] key1 = Encoding.Unicode.GetBytes(encryptKey);
            byte[] data1 = Convert.FromBase64String(str);
            // Throws FormatException for input that is not Base64, and CryptographicException when
            // the data was protected by another user or with other entropy.
            return Encoding.Unicode.GetString(ProtectedData.Unprotect(data1, key1, DataProtectionScope.CurrentUser));
        }

        public static string MD5Encrypt(string strToEncrypt)
        {
            MD5CryptoServiceProvider md5Hasher = new MD5CryptoServiceProvider();
            // ASCII encoding maps every non-ASCII character to '?', so for example two Chinese
            // strings of equal length hash the same.
            byte[] bytes = System.Text.Encoding.ASCII.GetBytes(strToEncrypt);
            byte[] data = md5Hasher.ComputeHash(bytes);
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < data.Length; i++)
            {
                // "X2" pads each byte to two uppercase hex digits, so the result is always 32
                // characters.
                sb.Append(data[i].ToString("X2"));
            }
            return sb.ToString();
        }

        public static string GetSystemUserName()
        {
            // Returns the computer's NetBIOS name, not an account name.
            return Environment.MachineName;
        }

        public static string GetOSName()
        {
            string os = "";
            try
            {
                string strSql = "SELECT * FROM Win32_OperatingSystem";
                ManagementObjectSearcher mos = new ManagementObjectSearcher(strSql);
                // Only the first Win32_OperatingSystem instance is read; a missing instance or
                // null Caption throws and is turned into "" below.
                ManagementObject manage = mos.Get().Cast<ManagementObject>().FirstOrDefault();
                string caption = manage.Properties["Caption"].Value.ToString();
                os = caption;
            }
            catch { os = ""; }
            return os;
        }

        /// <summary>
        /// Same query as GetOSName but without a try block, so WMI errors and a null Version reach
        /// the caller.
        /// </summary>
        public static string GetOSVersion()
        {
            string strSql = "SELECT * FROM Win32_OperatingSystem";
            ManagementObjectSearcher mos = new ManagementObjectSearcher(strSql);
            ManagementObject manage = mos.Get().Cast<ManagementObject>().FirstOrDefault();
            string version = manage.Properties["Version"].Value.ToString();
            return version;
        }

        public static string GetDeviceID()
        {
            // The constant below is used only when GetMacAddress returns null; its "" and "unknow"
            // results are passed through unchanged.
            string guiduserid = GetMacAddress();
            if (guiduserid != null) return guiduserid;
            if (guiduserid == null)
            {
                guiduserid = "AFDUSERUNIQUEDEVICEID";
            }
            return guiduserid;
        }

        public static string GetMacAddress()
        {
            try
            {
                string text = "";
                // Adapters are visited in WMI enumeration order, and the first IP-enabled one
                // wins, so the chosen MAC depends on that order when several are active.
                ManagementClass managementClass = new ManagementClass("Win32_NetworkAdapterConfiguration");
                ManagementObjectCollection instances = managementClass.GetInstances();
                foreach (ManagementObject item in instances)
                {
                    if ((bool)item["IPEnabled"])
                    {
                        text = item["MacAddress"].ToString();
                        break;
                    }
                }
                instances = null;
                managementClass = null;
                return text;
            }
            catch
            {
                // "unknow" on any WMI error lets callers tell a failed query apart from the ""
                // returned when no adapter is IP-enabled.
                return "unknow";
            }
            finally
            {
            }
        }



        public static Version GetAppVersion()
        {
            try
            {
                //查找文件
                string path = System.IO.Path.Combine(SysSettingBll.g_PelrozoRunningRootPath, "valvador.dll");
                // Prefers the file version of valvador.dll in the running root path and falls back
                // to the executing assembly's version when that file is absent.
                if (System.IO.File.Exists(path))
                {
                    //取得文件版本
                    var ver = FileVersionInfo.GetVersionInfo(path);
                    return new Version(ver.FileVersion);
                }
                else
                {
                    return new Version(Assembly.GetExecutingAssembly().GetName().Version.ToString());
                }
            }
            catch
            {
                // Null comes back for any exception, e.g. a FileVersion that the Version
                // constructor cannot parse, such as one with a text suffix.
                return null;
            }
        }

        /// <summary>
        ///     将版本信息转为等价整形值进行比较
        /// </summary>
        /// <param name="strVersion">版本字符串</param>
        /// <returns></returns>
        public static long CalcuteVersionNumber(string strVersion)
        {
            // 先将“a-z”以及“A-Z”去掉
            long numVersion = 0;
            try
            {
                strVersion = Regex.Replace(strVersion, "[a-z]", "", RegexOptions.IgnoreCase);
                // 将字符串以“.”切分成数组
                string[] splitVersion = strVersion.Split('.');

                numVersion = (long)((Convert.ToInt32(splitVersion[0]) * Math.Pow(2, 16)) +
                             (Convert.ToInt32(splitVersion[1]) * Math.Pow(2, 8)) +
                             (Convert.ToInt32(splitVersion[2]) * Math.Pow(2, 0))) * 10 + Convert.ToInt32(splitVersion[3]);


                Console.WriteLine("current version = " + numVersion);
            }
            catch //解析错误直接返回0永远强制更新
            {
                numVersion = 0;
            }
            return numVersion;
        }

        /// <summary>
        /// 读取指定的ini配置文件
        /// </summary>
        /// <param name="section">节点</param>
        /// <param name="key">对应的键</param>
        /// <param name="noNext">默认值</param>
        /// <param name="iniFilePath">ini配置文件路径</param>
        /// <returns>ini配置文件某个节点的值</returns>
        public static string ReadIniData(string section, string key, string noNext, string iniFilePath)
        {
            // A missing file returns the default without a native call; values longer than the
            // 1024-character buffer come back truncated.
            if (File.Exists(iniFilePath))
            {
                StringBuilder temp = new StringBuilder(1024);
                GetPrivateProfileString(section, key, noNext, temp, 1024, iniFilePath);
                return temp.ToString();
            }
            else
            {
                return noNext;
            }
        }

        /// <summary>
        /// 在指定的ini文件中写内容(输出字符乱码需要修改写ini文件时的编码类型)
        /// </summary>
        /// <param name="section">节点名称</param>
        /// <param name="key">键</param>
        /// <param name="value">对应键的值</param>
        /// <param name="iniFilePath">ini文件路径</param>
        /// <returns>是否成功</returns>
        public static bool WriteIniData(string section, string key, string value, string iniFilePath)
        {
            if (!File.Exists(iniFilePath))
            {
                // The empty file is created before the native write, and the stream is closed at
                // once so the native call can open it.
                FileStream fs = new FileStream(iniFilePath, FileMode.Create, FileAccess.Write);
                fs.Close();
            }
            // GetLastWin32Error is read right after the P/Invoke so no other call can overwrite
            // the error code first.
            if (0 == WritePrivateProfileString(section, key, value, iniFilePath))
            {
                TalveLix.Log.LogManager.WriteInfo(GetSysErrMsg(Marshal.GetLastWin32Error()));
                return false;
            }
            return true;
        }

        /// <summary>
        /// 添加目录对应的用户组的权限
        /// </summary>
        /// <param name="pathname">目录的绝对路径</param>
        /// <param name="username">至启动程序的用户所属组名（如成员组：Everybody；Administrators和A DVANCED USER是管理员的权限；A DV A NCED USER和U SER相同）</param>
        /// <param name="fsRights">权限类型</param>
        public static void AddpathAccess(string pathname, string username, FileSystemRights fsRights)
        {
            // Mono on Linux has no NTFS ACLs (GetAccessControl throws PlatformNotSupportedException).
            if (Environment.OSVersion.Platform != PlatformID.Win32NT) return;
            // Every step before SetAccessControl, including DirectoryInfo, the attribute change
            // and GetAccessControl, can throw straight to the caller; only the final write is
            // guarded.
            DirectoryInfo dir = new DirectoryInfo(pathname);//路径

            if ((dir.Attributes & FileAttributes.ReadOnly) != 0)
            {
                // Assigning Normal replaces all attributes, so Hidden or System flags on the
                // directory are cleared along with ReadOnly.
                dir.Attributes = FileAttributes.Normal;
            }

            DirectorySecurity sec = dir.GetAccessControl();

            // Only these four exact values add a rule; any other value, including combined flags,
            // adds nothing, but the unchanged ACL is still written below.
            switch (fsRights)
            {
                case FileSystemRights.FullControl:
                    // ContainerInherit with InheritOnly makes the rule apply to subdirectories
                    // only, not to the directory itself or to its files.
                    sec.AddAccessRule(new FileSystemAccessRule(username, FileSystemRights.FullControl,
                         InheritanceFlags.ContainerInherit,
                         PropagationFlags.InheritOnly,
                         AccessControlType.Allow));
                    break;
                case FileSystemRights.Read:
                    sec.AddAccessRule(new FileSystemAccessRule(username, FileSystemRights.Read, AccessControlType.Allow));
                    break;
                case FileSystemRights.Write:
                    sec.AddAccessRule(new FileSystemAccessRule(username, FileSystemRights.Write, AccessControlType.Allow));
                    break;
                case FileSystemRights.Modify:
                    sec.AddAccessRule(new FileSystemAccessRule(username, FileSystemRights.Modify, AccessControlType.Allow));
                    break;
            }
            try
            {
                dir.SetAccessControl(sec);
            }
            catch (UnauthorizedAccessException unAuthExc)//拒绝访问
            {
                TalveLix.Log.LogManager.WriteError(unAuthExc.ToString() + " The current thread gets no access to specified file.");
            }
            catch (SystemException e)
            {
                TalveLix.Log.LogManager.WriteError(e.ToString() + " Can not find file!");
            }

        }

        public static bool IsValidJson(string strInput)
        {
            // A null input throws NullReferenceException here, since Trim is called before any
            // check.
            strInput = strInput.Trim();
            // Only object or array text is parsed; valid scalar JSON such as "42" or "\"x\""
            // returns false.
            if ((strInput.StartsWith("{") && strInput.EndsWith("}")) || //For object
                (strInput.StartsWith("[") && strInput.EndsWith("]")))  //For array
            {
                try
                {
                    JToken tkObj = JToken.Parse(strInput);

                    return true;
                }
                catch (Newtonsoft.Json.JsonReaderException jex)
                {
                    //Exception in parsing json
                    Console.WriteLine(jex.Message);
                    return false;
                }
                catch (Exception ex) //some other exception
                {
                    Console.WriteLine(ex.ToString());
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 将十进制数字转化成二进制，并取出低24位的字符串，其中前面0补全24位
        /// 再将24位分成3个8位，再按照8-8-8格式转换成10进制字符
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static string[] ConvertBinaryStringTodecimalism(string str)
        {
            // Reverses CalcuteVersionNumber: the last decimal digit becomes ret[3], and the rest
            // is split into three 8-bit parts.
            string[] ret = new string[4];

            ret[3] = (Convert.ToInt32(str) % 10).ToString();
            int target = Convert.ToInt32(str) / 10;
            // Example "660514": ret[3] = "4", target = 66051 = 0x010203, giving "1", "2", "3". The
            // target must stay below 16777216, or the binary text passes 24 digits and the
            // substrings no longer cover its low bits.
            string raw = Convert.ToString(target, 2).PadLeft(24, '0');



            ret[0] = Convert.ToInt32(raw.Substring(0, 8), 2).ToString();
            ret[1] = Convert.ToInt32(raw.Substring(8, 8), 2).ToString();
            ret[2] = Convert.ToInt32(raw.Substring(16, 8), 2).ToString();


            return ret;
        }

        /// <summary>
        /// 获取时间戳Timestamp  
        /// </summary>
        /// <returns></returns>
        public static uint GetTimeStamp()
        {
            // Convert.ToUInt32 rounds the fractional seconds to the nearest integer (ties to even)
            // rather than truncating, so 1.6 seconds past a whole second rounds up.
            return Convert.ToUInt32((DateTime.UtcNow - new DateTime(1970, 01, 01, 0, 0, 0, 0)).TotalMilliseconds / 1000);
        }
        public static ulong GetTimeStampMilli()
        {
            // Fractional milliseconds are rounded the same way by Convert.ToUInt64.
            return Convert.ToUInt64((DateTime.UtcNow - new DateTime(1970, 01, 01, 0, 0, 0, 0)).TotalMilliseconds);
        }

        /// <summary>  
        /// 将Unix时间戳转换成DateTime 
        /// </summary>  
        /// <param name="timeStamp"></param>  
        /// <param name="format">转换的时间格式,如果为空，则yyyy-MM-dd HH:mm:ss</param>  
        /// <returns></returns>  
        public static string ConvertStringToDateTime(string timeStamp, string format = "")
        {
            // The input is seconds since the Unix epoch, not milliseconds or .NET ticks;
            // non-numeric text makes long.Parse throw.
            long ticks = long.Parse(timeStamp);
            DateTime dt = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
            // The UTC instant is converted to the machine's local zone, so "0" gives "1970-01-01
            // 08:00:00" on a UTC+8 machine.
            DateTime date = dt.AddSeconds(ticks).ToLocalTime();
            if (string.IsNullOrEmpty(format))
            {
                return date.ToString("yyyy-MM-dd HH:mm:ss");
            }

            return date.ToString(format);
        }


        /// <summary>
        ///     取得非透明区域
        /// </summary>
        /// <param name="bckImage"></param>
        /// <returns></returns>
        public static unsafe Region GetRegion(Bitmap bckImage)
        {
            var path = new GraphicsPath();
            // 取图片的宽度和高度
            var w = bckImage.Width;
            var h = bckImage.Height;
            BitmapData data = null;
            try
            {
                // 文件流锁定图片区域以操作颜色值
                data = bckImage.LockBits(new Rectangle(0, 0, w, h), ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
                var p = (uint*) data.Scan0;
                for (var i = 0; i < h; i++)
                {
                    for (var j = 0; j < w; j++)
                    {
                        // 根据Alpha不同，合成不同path
                        if ((*p & 0xff000000) != 0)
                        {
                            // Each pixel with nonzero alpha adds its own 1x1 rectangle, so the
                            // path and region grow with the count of opaque pixels.
                            path.AddRectangle(new Rectangle(j, i, 1, 1));
                        }
                        p++;
                    }
                }
                bckImage.UnlockBits(data);
                data = null;
            }
            catch
            {
                // On failure the bits are unlocked, and the region is still built from the
                // rectangles collected before the error.
                if (data != null)
                {
                    bckImage.UnlockBits(data);
                    data = null;
                }
            }
            // The region is built before the path is disposed, so releasing the path does not
            // affect the returned Region.
            var r = new Region(path);

            path.Dispose();
            path = null;

            return r;
        }



        public static string GetCpuID()
        {
            try
            {
                string text = "";
                ManagementClass managementClass = new ManagementClass("Win32_Processor");
                ManagementObjectCollection instances = managementClass.GetInstances();
                // Every processor is visited, so with several instances the last ProcessorId is
                // kept; no instances give "", and a null ProcessorId throws and gives "unknow".
                foreach (ManagementObject item in instances)
                {
                    text = item.Properties["ProcessorId"].Value.ToString();
                }
                instances = null;
                managementClass = null;
                return text;
            }
            catch
            {
                return "unknow";
            }
        }




        /// <summary>
        /// 获取网络状态, 返回 无线网络和有线网络
        /// </summary>
        /// <returns></returns>
        public static string GetDeviceNetStatus()
        {
            bool bUseWifi = false; ;
            string strstatus = "没有安装任何网卡";
            try
            {
                var nilist = DSAPI.网络.获取本机所有网卡信息();
                // The no-adapter text is returned only when the list is null or empty; an
                // exception below falls through to the wired result.
                if (nilist == null || nilist.Length == 0) return strstatus;
                // The adapter list is fetched a second time for the query. The wireless result
                // needs at least one Wireless80211 adapter whose 连接可用 is true.
                var ni = from p in DSAPI.网络.获取本机所有网卡信息()
                         where p.网卡类型 == NetworkInterfaceType.Wireless80211 && p.连接可用
                         select p;
                bUseWifi = ni != null && ni.Count() > 0;
            }
            catch { }

            strstatus = bUseWifi ? "使用无线网络" : "使用有线网络";
            return strstatus;

        }

        public static bool IsInternetAvailable()
        {
            try
            {
                // The check host comes from the NET_CHECK_HOST setting with a fixed fallback.
                // Success means only that DNS resolution worked, not that a connection was made.
                string checkHost = ConfigurationHelper.getSetting("NET_CHECK_HOST");
                if (string.IsNullOrEmpty(checkHost)) checkHost = "www.baidu.com";
                Dns.GetHostEntry(checkHost);
                return true;
            }
            catch (Exception xp)
            {
                TalveLix.Log.LogManager.WriteInfo(string.Format("Utility IsInternetAvailable异常:{0}" + xp.Message, xp));
                return false;
            }
        }

        public static string GetDeviceModelType()
        {
            string strmodel = "查询失败";
            try
            {
                string _29way = string.Empty;
                ManagementClass mcOs = new ManagementClass(WindowsAPIType.Win32_ComputerSystemProduct.ToString());
                ManagementObjectCollection ManagementObjectCollection32_29 = mcOs.GetInstances();
                foreach (ManagementObject manageMentObject_29 in ManagementObjectCollection32_29)
                {
                    // Only the first Win32_ComputerSystemProduct instance's Version is read; no
                    // instance or any exception keeps the default failure text.
                    strmodel = manageMentObject_29[WindowsAPIKeys.Version.ToString()].ToString();
                    break;
                }
            }
            catch { }
            return strmodel;
        }


        /// <summary>
        /// 对数组进行简单的快速排序方法
        /// </summary>
        /// <param name="array"></param>
        /// <param name="low"></param>
        /// <param name="high"></param>
        public static void QuickSort(int[] array, int low, int high)
        {
            // Bounds are inclusive, so a whole array is sorted with QuickSort(array, 0,
            // array.Length - 1); already sorted input recurses about n levels deep.
            if (low < high)
            {
                int middle = SortUnit(array, low, high);  //将list数组进行一分为二
                QuickSort(array, low, middle - 1);        //对低字段表进行递归排序
                QuickSort(array, middle + 1, high);       //对高字段表进行递归排序
            }
        }

        //排序方法
        public static int SortUnit(int[] array, int low, int high)
        {
            // array[low] is the pivot, and its slot becomes a hole that values from each end fill
            // in turn. Values equal to the pivot stay on the left side.
            int key = array[low];
            while (low < high)
            {
                while (low < high && array[high] > key) high--;
                array[low] = array[high];
                while (low < high && array[low] <= key) low++;
                array[high] = array[low];
            }
            array[low] = key;
            // The loop ends with low == high, the pivot's final index. Example [3,1,2]: 2 moves to
            // index 0, low walks to 2, pivot 3 lands there giving [2,1,3], and 2 is returned.
            return high;
        }

        /// <summary>
        /// base64编码
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static string ToBase64String(string value)
        {
            // Null and empty input both give "" instead of throwing; the text is encoded as UTF-8
            // before Base64.
            if (value == null || value == "")
            {
                return "";
            }

            UTF8Encoding Convert_64 = new UTF8Encoding();
            byte[] byteArray = Convert_64.GetBytes(value);
            return Convert.ToBase64String(byteArray);
        }

        /// <summary>
        /// base64解码
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static string UnBase64String(string value)
        {
            if (value == null || value == "")
            {
                return "";
            }
            // Input that is not valid Base64 throws FormatException, which is not caught here.
            return UTF8Encoding.UTF8.GetString(Convert.FromBase64String(value));
        }





        /// <summary>
        ///  base64编码的文本 转为图片
        /// </summary>
        /// <param name="Strbase64"></param>
        /// <returns></returns>
        public static Image Base64ToImage(string Strbase64)
        {
            // Has no null or format check, so bad input throws; the stream stays open for the same
            // GDI+ reason as in HeadUrlToImage.
            byte[] arr = Convert.FromBase64String(Strbase64);
            MemoryStream ms = new MemoryStream(arr);
            Image bmp = Image.FromStream(ms);
            return bmp;
        }


        /// <summary>
        /// 转换成uft8编码
        /// </summary>
        /// <param name="unicodeString"></param>
        /// <returns></returns>
        public static string get_uft8(string unicodeString)
        {
            string res;
            // A UTF-8 round trip returns an equal string, except that unpaired surrogates are
            // replaced with U+FFFD.
            byte[] bt = Encoding.UTF8.GetBytes(unicodeString);
            res = Encoding.UTF8.GetString(bt);
            return res;
        }

    }
}
