/*
 * Holds the shapes that JSON replies about teachers, teaching resources and servers are read into,
 * plus a static set of Windows client helpers. The helpers query WMI for operating system, CPU,
 * MAC address and model details, read and write INI files through kernel32, download files and
 * images over HTTP, protect strings with DPAPI, hash with MD5 and SHA1, and convert timestamps,
 * base64 text and packed colour codes. Some helpers build on others: Get_dinfo joins
 * GetAppVersion, GetOSName and GetMacAddress into one device string, GetDeviceID reuses
 * GetMacAddress, and WriteIniData reports failures through GetSysErrMsg. Utility keeps one static
 * field, the DPAPI entropy, which must not change or Decrypt can no longer read what Encrypt wrote
 * earlier; ServerList caches its resolved address per instance.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Management;
using System.Security.AccessControl;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Web.Security;
using sellaVio.UtilityHelper;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Net;
using DSAPI;
using TalveLix.Log;
using YxFudao_PC;
using YxFudao_PC.UtilityHelper;

namespace sellaVio
{
    /// <summary>
    /// Reply to a single teacher lookup; the teacher details sit in the nested TeacherInfo, and
    /// field names must match the JSON keys for deserialization to fill them.
    /// </summary>
    public class GetTeaInfoRes
    {
        public Int32 rinfores;
        public Int32 res;
        public String usertpye;
        public Int32 viewpm;
        public TeacherInfo teacher;
        public String hint;
    }

    /// <summary>
    /// Result of a teacher search by keyword, with the match count and the matching teachers.
    /// </summary>
    public class SearchTeaRes
    {
        public String teachersearchres;
        public String kw;
        public Int32 count;
        public List<TeacherInfo> teachers;
    }

    /// <summary>
    /// Same layout as SearchTeaRes except that teachersearchres is an unsigned number here instead
    /// of a string, so it fits replies that send that field as a number.
    /// </summary>
    public class Teachers
    {
        public UInt32 teachersearchres;
        public String kw;
        public Int32 count;
        public List<TeacherInfo> teachers;
    }

    /// <summary>
    /// One teacher's profile as the server sends it. Flags, ids and ranks are all kept as strings,
    /// so callers must parse them before comparing numbers.
    /// </summary>
    public class TeacherInfo
    {
        public String username;
        public String familyname;
        public String realname;
        public String status;
        public String face;
        public String middleface;
        public String school;
        public String grade;
        public String isok;
        public String vip_flag;
        public String self_status;
        public String oauth_source;
        public String relation_type;
        public String gid;
        public String member;
        public String intro;
        public String rank;
        public String pay;
        /// <summary>
        /// The subjects and grades the teacher can teach; each entry repeats the owning username
        /// next to its own id and display name.
        /// </summary>
        public List<AbleSubject> able_Subject;
        public List<AbleGrade> able_Grade;
        public String skilled_subject;
        public String skilled_subject_name;
        public Summary summary;
    }

    public class AbleSubject
    {
        public String username;
        public String sid;
        public String name;
    }

    public class AbleGrade
    {
        public String username;
        public String gid;
        public String name;
    }

    /// <summary>
    /// Teacher statistics. Every count, rating and time is a string, so arithmetic needs parsing
    /// first.
    /// </summary>
    public class Summary
    {
        public String username;
        public String session_count;
        public String question_count;
        public String class_count;
        public String class_course_count;
        public String rating_total;
        public String rating_count;
        public String rating_avg;
        public String update_time;
        public String session_pay_count;
        public String student_count;
        public String student_pay_count;
        public String time_total;
    }

    /// <summary>
    /// A teaching resource record. Most fields mirror the server JSON; localSaveFullPath and
    /// showMode below are client-side values set after download.
    /// </summary>
    public class Resource
    {
        public String subject;
        public String grade;
        public String id;
        public String username;
        public String file_id;
        public String grade_id;
        public String subject_id;
        public String title;
        public String status;
        public String info;
        public String create_time;
        public String encoded_bytes;
        public String share_status;
        public String share_group;
        public String share_key;
        public String group_id;
        public String mark;
        public String owntype;
        public String source;
        public String f_ext;
        public String chapter_id;
        public String copyright_risk;
        public String trstatus;
        public String trgs;
        public String trttag;
        public String trftag;
        public String trptag1;
        public String trptag2;
        public String trptag3;
        public String trprice;
        public String r_status;
        public String share_flag;

        public String file_type;
        public String url;
        public String enc_type;
        public string page_num;
        public string file_ext;
        public string snap_url;

        /// <summary>
        /// Full local path of the downloaded copy of this resource.
        /// </summary>
        public string localSaveFullPath;

        // 是对話框显示还是 webview 显示
        public ResShowMode showMode;
    }

    /// <summary>
    /// Server list reply: server_count as reported and the array of endpoints.
    /// </summary>
    public class GetFPServerRes
    {
        public int server_count;
        public ServerList[] server_list;
    }

    /// <summary>
    /// One server endpoint. ip and domain start as empty strings, so the checks in FudaoIP never
    /// meet null unless JSON sets them to null.
    /// </summary>
    public class ServerList
    {
        public int port;
        public int aPort;
        public string ip = "";
        public string domain = "";

        /// <summary>
        /// Cache behind FudaoIP; stays empty until the first successful read.
        /// </summary>
        private string _domainIp = "";

        /// <summary>
        /// 解析出来domain 再转为ip
        /// </summary>
        public string FudaoIP
        {
            // On first use, takes the DNS result for domain if a domain is given, otherwise ip. If
            // the lookup gives an empty string, falls back to ip. The result is cached, so later
            // reads skip DNS; when both ip and resolution are empty, nothing is cached and each
            // read tries again.
            get
            {
                if (string.IsNullOrEmpty(this._domainIp))
                {
                    this._domainIp = this.ip;
                    if (!string.IsNullOrEmpty(this.domain))
                    {
                        this._domainIp = NetWorkHelper.GetIpFromHost(this.domain);
                    }
                }
                if (string.IsNullOrEmpty(this._domainIp))
                {
                    this._domainIp = this.ip;
                }
                return this._domainIp;
            }
        }
    }

    public static class Utility
    {
        /// <summary>
        /// Member names are passed through ToString() as WMI property names (for example Version in
        /// GetDeviceModelType), so renaming a member changes the property queried.
        /// </summary>
        public enum WindowsAPIKeys
        {
            Name,
            VideoProcessor,
            AdapterRAM,
            ScreenWidth,
            ScreenHeight,
            Version,
            Size,
            Capacity,
            NumberOfCores
        }

        /// <summary>
        /// Member names are used via ToString() as WMI class names, so their spelling must match
        /// the classes exactly.
        /// </summary>
        public enum WindowsAPIType
        {
            Win32_PhysicalMemory,
            Win32_Processor,
            win32_DiskDrive,
            Win32_ComputerSystemProduct,
            Win32_DesktopMonitor,
            Win32_VideoController,
            Win32_OperatingSystem
        }


        /// <summary>
        /// Returns zero on failure; SetLastError lets WriteIniData read the error code with
        /// Marshal.GetLastWin32Error.
        /// </summary>
        [DllImport("kernel32", SetLastError = true)]
        public static extern Int64 WritePrivateProfileString(string section, string key, string val, string filePath);

        /// <summary>
        /// Copies the value, or def when the key is absent, into retVal, writing at most size
        /// characters.
        /// </summary>
        [DllImport("kernel32", SetLastError = true)]
        public static extern int GetPrivateProfileString(string section, string key, string def, StringBuilder retVal, int size, string filePath);

        /// <summary>
        /// 取得所有错误描述，信息参见 Win32 API FormatMessage 函数的说明
        /// </summary>
        /// <param name="flag"></param>
        /// <param name="source"></param>
        /// <param name="msgid"></param>
        /// <param name="langid"></param>
        /// <param name="buf"></param>
        /// <param name="size"></param>
        /// <param name="args"></param>
        /// <returns></returns>
        [DllImport("Kernel32.dll", EntryPoint = "FormatMessage")]
        public static extern int FormatMessage(int flag, ref IntPtr source, int msgid, int langid, ref string buf, int size, ref IntPtr args);

        /// <summary>
        /// Asks the system for the text of a Win32 error code and returns it, or null if
        /// FormatMessage leaves msg unset.
        /// </summary>
        public static String GetSysErrMsg(int errCode)
        {
            IntPtr tempptr = IntPtr.Zero;
            String msg = null;
            Utility.FormatMessage(0x1300, ref tempptr, errCode, 0, ref msg, 255, ref tempptr);
            return msg;
        }

        /// <summary>
        /// Builds a bracketed device string: platform, app version, OS caption, a fixed network
        /// tag, a literal null field and the MAC address. The OS field is empty when WMI fails, and
        /// the MAC field can be empty or unknow.
        /// </summary>
        public static string Get_dinfo()
        {
            return "[pc]" + "[Windows" + "][" + GetAppVersion().ToString() + "][" + Utility.GetOSName() + "][" + "Network" + "][" + "null" + "][" + Utility.GetMacAddress() + "]" + "[NOMAC]";
        }

        /// <summary>
        /// Logs only when onlyForDebug is false; with the default argument the call does nothing.
        /// </summary>
        public static void PrintInfo(String info, bool onlyForDebug = true)
        {
            if (!onlyForDebug)
            {
                LogManager.WriteInfo(info);
            }
        }

        /// <summary>
        /// Key state from user32; the high-order bit of the result is set while the key is down.
        /// </summary>
        [DllImport("user32.dll", ExactSpelling = true, CharSet = CharSet.Auto)]
        public static extern short GetKeyState(int keyCode);

        /// <summary>
        /// Downloads a URL fully into memory and returns a stream at position 0. Returns null for
        /// an empty URL and on any error after logging it. The default timeout is 300000 ms, five
        /// minutes.
        /// </summary>
        public static MemoryStream DownLoadFileToMemoryStream(String url, int timeout = 300000)
        {
            try
            {
                if (String.IsNullOrEmpty(url))
                {
                    return null;
                }
                var request = HttpWebRequest.Create(url) as HttpWebRequest;
                request.Timeout = timeout;
                request.KeepAlive = false;

                using (var webResponse = request.GetResponse())
                {
                    using (Stream stream = webResponse.GetResponseStream())
                    {
                        // ContentLength is -1 when the server sends no length (for example chunked
                        // replies), so the body is copied until the stream ends instead of into a
                        // presized buffer.
                        if (webResponse.ContentLength < 0)
                        {
                            MemoryStream copy = new MemoryStream();
                            stream.CopyTo(copy);
                            copy.Position = 0;
                            return copy;
                        }

                        // With a known length the buffer is allocated once; reads repeat until
                        // Read returns 0, which also happens once the buffer is full because the
                        // remaining count is then 0.
                        byte[] buffer = new byte[webResponse.ContentLength];
                        int offset = 0, actuallyRead = 0;

                        do
                        {
                            actuallyRead = stream.Read(buffer, offset, buffer.Length - offset);
                            offset += actuallyRead;
                        } while (actuallyRead > 0);

                        MemoryStream ms = new MemoryStream(buffer);
                        return ms;
                    }
                }
            }
            catch (WebException webEx)
            {
                // For a WebException the inner exception, when present, holds the socket or TLS
                // cause, so that is logged in preference to the wrapper.
                if (webEx.InnerException != null)
                {
                    LogManager.WriteError(webEx.InnerException.ToString(), webEx.InnerException);
                }
                else
                {
                    LogManager.WriteError(webEx.ToString(), webEx);
                }
                return null;
            }
            catch (Exception ex)
            {
                LogManager.WriteError(ex.ToString(), ex);
                return null;
            }
        }

        /// <summary>
        /// Downloads an image such as an avatar and decodes it. The memory stream stays open
        /// because GDI+ needs it for the image's lifetime; any failure returns null.
        /// </summary>
        public static Image HeadUrlToImage(string url)
        {
            try
            {
                System.Net.WebClient client = new System.Net.WebClient();
                byte[] bytes = client.DownloadData(url);
                MemoryStream ms = new MemoryStream(bytes);
                var img = Image.FromStream(ms);

                return img;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Encodes s with the given encoding and joins the bytes as lowercase hex. Bytes are not
        /// zero-padded: byte 10 becomes a, not 0a, so output length varies and cannot be split back
        /// into bytes.
        /// </summary>
        public static string StringToHexString(String s, Encoding encode)
        {
            byte[] b = encode.GetBytes(s);
            String result = string.Empty;

            for (int i = 0; i < b.Length; i++)
            {
                result += Convert.ToString(b[i], 16);
            }
            return result;
        }

        /// <summary>
        /// Additional entropy for DPAPI in Encrypt and Decrypt; changing it makes earlier protected
        /// values undecryptable.
        /// </summary>
        private static String encryptKey = "XXXX";

        // Protected for the current user (DPAPI): only this user's account can decrypt; the key is
        // the additional entropy.
        public static string Encrypt(string str)
        {
            byte[] key = Encoding.Unicode.GetBytes(encryptKey);
            byte[] data = Encoding.Unicode.GetBytes(str);

            return Convert.ToBase64String(ProtectedData.Protect(data, key, DataProtectionScope.CurrentUser));
        }

        /// <summary>
        /// Reverses Encrypt: base64 decode, DPAPI unprotect with the same entropy, then UTF-16
        /// decode. Throws FormatException for bad base64 and CryptographicException for data from
        /// another user or other entropy.
        /// </summary>
        public static string Decrypt(string str)
        {
            byte[] key = Encoding.Unicode.GetBytes(encryptKey);
            byte[] data = Convert.FromBase64String(str);

            return Encoding.Unicode.GetString(ProtectedData.Unprotect(data, key, DataProtectionScope.CurrentUser));
        }

        /// <summary>
        /// MD5 of the ASCII bytes as 32 uppercase hex digits. ASCII encoding turns each non-ASCII
        /// character into ?, so different non-ASCII inputs of equal length can give the same hash.
        /// </summary>
        public static string MD5Encrypt(string strToEncrypt)
        {
            MD5CryptoServiceProvider Md5 = new MD5CryptoServiceProvider();
            //将字符编码为一个字节序列
            byte[] strBuffer = Encoding.ASCII.GetBytes(strToEncrypt);
            byte[] b = Md5.ComputeHash(strBuffer);
            string str = "";
            for (int i = 0; i < b.Length; i++)
            {
                str += b[i].ToString("X2");
            }
            return str;
        }

        /// <summary>
        /// Returns the computer's name from Environment.MachineName, not the logged-on user.
        /// </summary>
        public static string GetSystemUserName()
        {
            return Environment.MachineName;
        }

        /// <summary>
        /// Caption of the first Win32_OperatingSystem instance; any failure, including no instance,
        /// gives an empty string.
        /// </summary>
        public static string GetOSName()
        {
            string str = "";
            try
            {
                string Str2 = "SELECT * FROM Win32_OperatingSystem";
                ManagementObjectSearcher MOS = new ManagementObjectSearcher(Str2);
                ManagementObject Mo = MOS.Get().Cast<ManagementObject>().FirstOrDefault();
                string OSVersion = Mo.Properties["Caption"].Value.ToString();
                str = OSVersion;
            }
            catch
            {
                str = "";
            }

            return str;
        }

        /// <summary>
        /// Version of the first Win32_OperatingSystem instance. Unlike GetOSName there is no try,
        /// so WMI errors or a missing instance throw to the caller.
        /// </summary>
        public static string GetOSVersion()
        {
            string str2 = "SELECT * FROM Win32_OperatingSystem";
            ManagementObjectSearcher MOS = new ManagementObjectSearcher(str2);
            ManagementObject Mo = MOS.Get().Cast<ManagementObject>().FirstOrDefault();
            string OSVersion = Mo.Properties["Version"].Value.ToString();
            return OSVersion;
        }

        /// <summary>
        /// Returns the MAC address from GetMacAddress, which can be empty or unknow, and uses the
        /// fixed id only when the result is null.
        /// </summary>
        public static string GetDeviceID()
        {
            var machinecode = GetMacAddress();
            if (machinecode != null)
            {
                return machinecode;
            }
            else
            {
                if (machinecode == null)
                {
                    machinecode = "AFDUSERUNIQUEDEVICEID";
                }
                return machinecode;
            }
        }

        /// <summary>
        /// Joins ClientID and MachineCode, passes the result and Secret to DES.Encrypt, then
        /// returns the SHA1 of that output as 40 lowercase hex digits.
        /// </summary>
        public static string BuildSignature(String ClientID, String Secret, String MachineCode)
        {
            String key = DES.Encrypt(ClientID + MachineCode, Secret);
            return FormsAuthentication.HashPasswordForStoringInConfigFile(key, "SHA1").ToLower();
        }

        /// <summary>
        /// 取本机的Mac地址（仅返回第一个Mac地址）
        /// </summary>        
        public static string GetMacAddress()
        {
            try
            {
                string macAddress = "";

                ManagementClass mcMgr = new ManagementClass("Win32_NetworkAdapterConfiguration");
                ManagementObjectCollection moc = mcMgr.GetInstances();
                // Takes the first adapter in WMI order with IPEnabled true; returns an empty
                // string when none is enabled.
                foreach (ManagementObject mo in moc)
                {
                    if ((bool)mo["IPEnabled"] == true)
                    {
                        macAddress = mo["MacAddress"].ToString();
                        break;
                    }
                }
                moc = null;
                mcMgr = null;
                return macAddress;
            }
            catch
            {
                // Any WMI failure gives the literal unknow, which Get_dinfo and GetDeviceID pass
                // on as-is.
                return "unknow";
            }
        }

        /// <summary>
        /// Prefers the file version of valvador.dll under the running root path, falling back to
        /// the executing assembly's version. new Version throws if FileVersion is missing or not
        /// dotted numbers.
        /// </summary>
        public static Version GetAppVersion()
        {
            var dllPath = Path.Combine(SysSettingBll.g_PelrozoRunningRootPath, "valvador.dll");
            if (File.Exists(dllPath))
            {
                FileVersionInfo version = FileVersionInfo.GetVersionInfo(dllPath);
                return new Version(version.FileVersion);
            }

            return new Version(System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString());
        }

        //计算当前客户端版本号/生成更新map.json文件的版本号计算
        public static long CalcuteVersionNumber(string strVersion)
        {
            long nUpdateVersion = 0;
            try
            {
                string[] versionItems = strVersion.Split(new char[] { '.' });
                // Parts overlap once b or c passes 255, or d passes 9, so ordering is reliable
                // only inside those ranges.
                nUpdateVersion = ((Convert.ToInt32(versionItems[0]) * (long)Math.Pow(2, 16)) + ((Convert.ToInt32(versionItems[1])) * (long)Math.Pow(2, 8)) + ((Convert.ToInt32(versionItems[2])) * (long)Math.Pow(2, 0))) * 10 + Convert.ToInt32(versionItems[3]);
                Console.WriteLine("current version = " + nUpdateVersion);
            }
            catch
            {
                nUpdateVersion = 0;
            }
            return nUpdateVersion;
        }

        /// <summary>
        /// Reads one INI value; a missing file or key returns noNext, the default.
        /// </summary>
        public static string ReadIniData(string section, string key, string noNext, string iniFilePath)
        {
            if (File.Exists(iniFilePath))
            {
                // The 1024-character buffer caps the value read; longer values come back cut
                // short.
                StringBuilder buffer = new StringBuilder(1024);
                Utility.GetPrivateProfileString(section, key, noNext, buffer, 1024, iniFilePath);
                return buffer.ToString();
            }
            else
            {
                return noNext;
            }
        }

        /// <summary>
        /// 写INI文件
        /// </summary>
        /// <param name="section">组名称</param>
        /// <param name="key">条目名称</param>
        /// <param name="value">欲写入的数据</param>
        /// <param name="iniFilePath">INI文件的完全路径,包括文件名</param>
        /// <returns>成功返回true，失败返回false</returns>
        public static bool WriteIniData(string section, string key, string value, string iniFilePath)
        {
            // Creates an empty file first when the path does not exist, then writes the key.
            if (!File.Exists(iniFilePath))
            {
                FileStream iniFileStream = new FileStream(iniFilePath, FileMode.Create, FileAccess.Write);
                iniFileStream.Close();
            }
            // A zero return means failure; the system text for the last Win32 error is logged and
            // false returned.
            if (Utility.WritePrivateProfileString(section, key, value, iniFilePath) == 0)
            {
                LogManager.WriteInfo(Utility.GetSysErrMsg(Marshal.GetLastWin32Error()));
                return false;
            }
            return true;
        }

        /// <summary>
        /// Adds one allow rule for username on a directory. Exceptions from building the
        /// DirectoryInfo or reading its ACL are not caught; only applying the rule is.
        /// </summary>
        public static void AddpathAccess(String pathname, string username, FileSystemRights fsRights)
        {
            // Create a new DirectoryInfo object.
            DirectoryInfo dInfo = new DirectoryInfo(pathname);
            // Setting Normal replaces every attribute, not just ReadOnly, so hidden or system
            // flags are cleared too.
            if ((dInfo.Attributes & FileAttributes.ReadOnly) != 0)
            {
                dInfo.Attributes = FileAttributes.Normal;
            }

            // Get a DirectorySecurity object that represents the 
            // current security settings.
            DirectorySecurity dSecurity = dInfo.GetAccessControl();

            // FullControl inherits to subfolders and files; Read, Write and Modify apply to the
            // directory itself only. Any other value adds no rule, yet the unchanged ACL is still
            // written back.
            switch (fsRights)
            {
                case FileSystemRights.FullControl:
                    dSecurity.AddAccessRule(new FileSystemAccessRule(username,
                                                            FileSystemRights.FullControl,
                                                            InheritanceFlags.ContainerInherit | InheritanceFlags.ObjectInherit,
                                                            PropagationFlags.None,
                                                            AccessControlType.Allow));
                    break;
                case FileSystemRights.Read:
                    dSecurity.AddAccessRule(new FileSystemAccessRule(username, FileSystemRights.Read, AccessControlType.Allow));
                    break;
                case FileSystemRights.Write:
                    dSecurity.AddAccessRule(new FileSystemAccessRule(username, FileSystemRights.Write, AccessControlType.Allow));
                    break;
                case FileSystemRights.Modify:
                    dSecurity.AddAccessRule(new FileSystemAccessRule(username, FileSystemRights.Modify, AccessControlType.Allow));
                    break;
            }

            // UnauthorizedAccessException is caught first; every other SystemException falls to
            // the second handler, logged as a missing file whatever the cause.
            try
            {
                // Set the new access settings.
                dInfo.SetAccessControl(dSecurity);
            }
            catch (UnauthorizedAccessException UAEx)
            {
                LogManager.WriteError(UAEx.ToString() + " The current thread gets no access to specified file.");
            }
            catch (SystemException SyEx)
            {
                LogManager.WriteError(SyEx.ToString() + " Can not find file!");
            }
        }

        //用PictureBox作为载体，显示圆形控件
        public static void DrawCircularControl(PictureBox pb)
        {
            // Clips the PictureBox to the ellipse filling its current bounds; the region does not
            // follow later resizes, so call again after a size change.
            GraphicsPath gp = new GraphicsPath();
            gp.AddEllipse(0, 0, pb.Width, pb.Height);

            Region r = new Region(gp);
            pb.Region = r;
        }

        /// <summary>  
        /// 测试字符串是否是一个Json  
        /// </summary>  
        /// <param name="strInput"></param>  
        /// <returns></returns>  
        public static bool IsValidJson(string strInput)
        {
            // Trim runs outside the try, so null input throws NullReferenceException. Only text
            // wrapped in {} or [] is parsed; anything else, such as a bare number or quoted
            // string, returns false without parsing.
            strInput = strInput.Trim();
            if ((strInput.StartsWith("{") && strInput.EndsWith("}")) || //For object  
                (strInput.StartsWith("[") && strInput.EndsWith("]"))) //For array  
            {
                try
                {
                    var obj = JToken.Parse(strInput);
                    return true;
                }
                catch (JsonReaderException jex)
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
        /// 计算二进制数组，前八位为RGB中的R，后八位为RGB中的G，字符后八位为B，第4组数值为性别的值
        /// </summary>
        /// <param name="str">十进制数字字符串</param>
        /// <returns>十进制数组</returns>
        public static string[] ConvertBinaryStringTodecimalism(string str)
        {
            // Decodes a packed decimal: last digit is the fourth value, the rest is a 24-bit RGB.
            // For 2551: fourth value 1, rest 255, bits 16 zeros plus 8 ones, so R 0, G 0, B 255.
            // Non-numeric input throws.
            string[] RGB = new string[4];
            // 根据系统的获取属性值的原理来计算
            RGB[3] = (Convert.ToInt32(str) % 10).ToString();
            int temp = Convert.ToInt32(str) / 10;

            // 将10进制的int型转换成2进制的二进制的字符串  000  000 000count= 24；
            string strColor = Convert.ToString(temp, 2).PadLeft(24, '0');

            // 分别截取字符串
            RGB[0] = Convert.ToInt32(strColor.Substring(0, 8), 2).ToString();
            // PadLeft only pads; values over 24 bits keep their longer binary string, and these
            // slices then take its leading bits.
            RGB[1] = Convert.ToInt32(strColor.Substring(8, 8), 2).ToString();
            RGB[2] = Convert.ToInt32(strColor.Substring(16, 8), 2).ToString();
            return RGB;
        }
        /// <summary>
        /// 获取时间戳
        /// </summary>
        /// <returns></returns>
        public static uint GetTimeStamp()
        {
            // Seconds since the Unix epoch in UTC. Convert.ToUInt32 rounds to nearest instead of
            // truncating, so 1.6 s becomes 2.
            TimeSpan cha = (DateTime.UtcNow - new DateTime(1970, 1, 1, 0, 0, 0, 0));// 注意这里有时区问题，用now就要减掉8个小时(北京时间)  
            uint t = Convert.ToUInt32(cha.TotalMilliseconds / 1000);//精确到秒  
            return t;
        }

        public static ulong GetTimeStampMilli()
        {
            // Same epoch difference in whole milliseconds, also rounded to nearest.
            TimeSpan cha = (DateTime.UtcNow - new DateTime(1970, 1, 1, 0, 0, 0, 0));// 注意这里有时区问题，用now就要减掉8个小时(北京时间)  
            ulong t = Convert.ToUInt64(cha.TotalMilliseconds);//精确到毫秒  
            return t;
        }

        /// <summary>
        /// 转换时间戳
        /// </summary>
        /// <returns></returns>
        public static string ConvertStringToDateTime(string timeStamp, string format = "")
        {
            // Treats the input as Unix seconds, converts to local time and formats it, by default
            // as yyyy-MM-dd HH:mm:ss. long.Parse throws on non-numeric text.
            long timestampLong = long.Parse(timeStamp);
            DateTime dt = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
            DateTime dd = dt.AddSeconds(timestampLong).ToLocalTime();
            if (String.IsNullOrEmpty(format))
            {
                return dd.ToString("yyyy-MM-dd HH:mm:ss");
            }
            else
            {
                return dd.ToString(format);
            }
        }

        /// <summary>
        /// 由图片生成正确区域的算法
        /// </summary>
        /// <param name="bckImage"></param>
        /// <returns></returns>
        public static Region GetRegion(Bitmap bckImage)
        {
            // Builds a region from every pixel whose alpha is not zero, so a window or control
            // shaped by it shows only the opaque parts of the image.
            GraphicsPath path = new GraphicsPath();
            int width, height;
            width = bckImage.Width;
            height = bckImage.Height;
            BitmapData bmpData = null;
            unsafe
            {
                try
                {
                    // Locking as 32bpp ARGB makes each pixel one uint with alpha in the top byte,
                    // which the 0xff000000 mask tests; rows are walked by advancing the pointer
                    // one uint per pixel.
                    bmpData = bckImage.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
                    uint* pixel = (uint*)(void*)bmpData.Scan0;
                    //将图片映射到到内存块，便于指针操作
                    for (int j = 0; j < height; j++)
                        for (int i = 0; i < width; i++)
                        {
                            {
                                //Alpha 不为 0 时，即为图片的实像素
                                if ((*pixel & 0xff000000) != 0)
                                {
                                    // One 1x1 rectangle per opaque pixel; large images give paths
                                    // with many rectangles.
                                    path.AddRectangle(new Rectangle(i, j, 1, 1));
                                }
                            }
                            pixel++;
                        }
                    bckImage.UnlockBits(bmpData);
                    bmpData = null;
                }
                catch
                {
                    // On an exception the bits are unlocked so the bitmap stays usable; the region
                    // is still built from whatever pixels were added before the failure.
                    if (bmpData != null)
                    {
                        bckImage.UnlockBits(bmpData);
                        bmpData = null;
                    }
                }
            }
            Region region = new Region(path);
            path.Dispose();
            path = null;
            return region;
        }

        /// <summary>
        /// 得到消息主目录
        /// </summary>
        /// <returns></returns>
        public static string getMsgDic()
        {
            // Per-user message folder under roaming AppData, keyed by Global.g_userName; created
            // if missing, so callers can write into it at once.
            string ApplicationDataPath = Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData);
            string noticeMsgDirectory = ApplicationDataPath + "\\" + "pelrozo" + "\\" + "message" + "\\" + Global.g_userName;

            if (!Directory.Exists(noticeMsgDirectory))
            {
                Directory.CreateDirectory(noticeMsgDirectory);
            }

            return noticeMsgDirectory;
        }

        /// <summary>
        /// 取CPU编号(替代本机序列号) 
        /// </summary>
        /// <returns>CPU编号</returns>        
        public static string GetCpuID()
        {
            try
            {
                // Loops through every processor without breaking, so with several CPUs the last
                // one's ProcessorId is returned; any failure gives unknow.
                string cpuInfo = "";
                ManagementClass mc = new ManagementClass("Win32_Processor");
                ManagementObjectCollection moc = mc.GetInstances();
                foreach (ManagementObject mo in moc)
                {
                    cpuInfo = mo.Properties["ProcessorId"].Value.ToString();
                }
                moc = null;
                mc = null;
                return cpuInfo;
            }
            catch
            {
                return "unknow";
            }
        }

        /// <summary>
        /// 查询当前设备的网络连接类型
        /// </summary>
        /// <returns></returns>
        public static string GetDeviceNetStatus()
        {
            //确认是否是以管理员身份运行
            bool flag = 系统信息.当前程序是否以管理员身份运行();

            // Returns Chinese status text: the no-adapter text when none are found, the wireless
            // text if any wireless adapter has a usable connection, otherwise the wired text.
            bool isWifiFlag = false;
            string content = "没有安装任何网卡";
            网络.网卡信息[] nicInfos = 网络.获取本机所有网卡信息();
            if (nicInfos == null || nicInfos.Length == 0)
            {
                return content;
            }
            // An adapter counts as Wi-Fi only when its type is Wireless80211 and its connection is
            // usable; the wired text is returned even when no adapter is connected.
            foreach (网络.网卡信息 nicinfo in 网络.获取本机所有网卡信息())
            {
                if (nicinfo.网卡类型 == System.Net.NetworkInformation.NetworkInterfaceType.Wireless80211 && nicinfo.连接可用)
                {
                    isWifiFlag = true;
                    break;
                }
            }
            content = isWifiFlag ? "使用无线网络" : "使用有线网络";
            return content;
        }

        /// <summary>
        /// 通过解析某个网站的域名，判断程序是否建立网络连接
        /// </summary>
        /// <returns>true/false</returns>
        public static bool IsInternetAvailable()
        {
            try
            {
                // The host to resolve comes from the NET_CHECK_HOST setting, with a fixed public
                // host used when it is empty.
                string checkHost = ConfigurationHelper.getSetting("NET_CHECK_HOST");
                if (string.IsNullOrEmpty(checkHost))
                {
                    checkHost = "www.baidu.com";
                }
                // Success means only that DNS resolved the name; any exception, including a failed
                // lookup, returns false.
                System.Net.Dns.GetHostEntry(checkHost);
                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        public static string GetDeviceModelType()
        {
            // Returns the Version property of the first Win32_ComputerSystemProduct; on any
            // failure the Chinese query-failed text is returned.
            string strType = "查询失败";
            try
            {
                string brand = string.Empty;
                ManagementClass managementClass = new ManagementClass(WindowsAPIType.Win32_ComputerSystemProduct.ToString());
                ManagementObjectCollection managementObject = managementClass.GetInstances();

                foreach (ManagementObject m in managementObject)
                {
                    strType = (m[WindowsAPIKeys.Version.ToString()]).ToString();
                    break;
                }
            }
            catch
            {

            }

            return strType;
        }



        #region 排序
        /// <summary>
        /// Sorts array in place between low and high, both inclusive. Call with 0 and Length - 1;
        /// low &gt;= high returns at once, so empty and one-element ranges are no-ops.
        /// </summary>
        public static void QuickSort(int[] array, int low, int high)
        {
            if (low >= high)
            {
                return;
            }
            int val = SortUnit(array, low, high);

            QuickSort(array, low, val - 1);
            QuickSort(array, val + 1, high);
        }

        /// <summary>
        /// Partitions around array[low] by moving elements into the hole left by the pivot, then
        /// returns its final index. Elements greater than the pivot end up after it, others before.
        /// </summary>
        public static int SortUnit(int[] array, int low, int high)
        {
            int val = array[low];
            while (low < high)
            {
                while (low < high && array[high] > val)
                {
                    high--;
                }
                array[low] = array[high];
                while (low < high && array[low] <= val)
                {
                    low++;
                }
                array[high] = array[low];
            }
            // Here low equals high. Trace [3,1,2], 0..2: pivot 3, 2 moves to index 0, low walks to
            // 2, 3 is stored there, 2 is returned, giving [2,1,3].
            array[low] = val;
            return high;
        }
        #endregion


        /// <summary>
        /// 转化为base64处理，标准方案
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static string ToBase64String(string value)
        {
            // Null or empty input gives an empty string; otherwise UTF-8 bytes are base64 encoded,
            // so UnBase64String reverses it.
            if (value == null || value == "")
            {
                return "";
            }
            byte[] bytes = Encoding.UTF8.GetBytes(value);
            return Convert.ToBase64String(bytes);
        }

        /// <summary>
        /// 转为为base64处理
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static string UnBase64String(string value)
        {
            if (value == null || value == "")
            {
                return "";
            }
            // Invalid base64 throws FormatException; decoded bytes are read as UTF-8.
            byte[] bytes = Convert.FromBase64String(value);
            return Encoding.UTF8.GetString(bytes);
        }

        /// <summary>
        /// 将Base64字符串转化为图片
        /// </summary>
        /// <param name="Strbase64"></param>
        /// <returns></returns>
        public static Image Base64ToImage(String Strbase64)
        {
            // The memory stream stays open because GDI+ needs it for the image's lifetime. Invalid
            // base64 throws FormatException and non-image bytes throw ArgumentException.
            byte[] bytes = Convert.FromBase64String(Strbase64);
            MemoryStream memStream = new MemoryStream(bytes);
            Image image = Image.FromStream(memStream);
            return image;
        }
    }
}
