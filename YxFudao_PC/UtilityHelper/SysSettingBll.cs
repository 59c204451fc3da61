/*
 * Holds the app's settings and resolves all of its folder paths. An instance, built on first read
 * of Instance, reads two sound file names from configuration and joins them to the folder that
 * holds the executable. The static path properties form two trees: "pelrozo" under roaming app
 * data for lasting files, and "fd_data" under the user temp folder for working data. Each child
 * getter reads its parent's getter first. Most getters create their folder on first read and grant
 * the current Windows account full control. Some create and grant on every read, and two use a
 * different FileHelper call, so reading any path can touch the disk.
 */
using System;
using System.Security;
using System.IO;
using System.Security.AccessControl;
using System.Security.Principal;
using YxFudao_PC.SynerelApi;
using TalveLix.Log;

namespace YxFudao_PC.UtilityHelper
{
    public class SysSettingBll
    {

        //声音配置
        public string fudaoRingMusicFullPath = "";
        /// <summary>
        /// LoadAllSetting always sets this to false, regardless of configuration.
        /// </summary>
        public bool EnableTQLPen = false;
        public string classTipRingFullPath = "";

        /// <summary>
        /// A missing or empty config entry leaves the matching path as "".
        /// </summary>
        public SysSettingBll()
        {
            LoadAllSetting();
            LoadClassTipRingSetting();
        }

        private static SysSettingBll _instance;
        /// <summary>
        /// Built on first read and reused afterwards; the constructor's configuration loading runs
        /// once per instance.
        /// </summary>
        public static SysSettingBll Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new SysSettingBll();
                }
                return _instance;
            }
        }

        private static string CurrentUserAccount
        {
            get
            {
                using (var identity = WindowsIdentity.GetCurrent())
                {
                    return identity.Name;
                }
            }
        }

        private  void LoadAllSetting()
        {
            //加载配置信息
            var fname = ConfigurationHelper.getSetting("Fudao_Ring_File_Name");
            if (!string.IsNullOrEmpty(fname))
            {
                // Example: "ring.mp3" with the executable in C:\App gives C:\App\ring.mp3. An
                // absolute fname is returned by Path.Combine unchanged.
                fudaoRingMusicFullPath = Path.Combine(g_PelrozoRunningRootPath, fname);
            }
            EnableTQLPen = false;
        }
        private  void LoadClassTipRingSetting()
        {
            //加载配置信息
            var fname = ConfigurationHelper.getSetting("Fudao_ClassTipRing_File_Name");
            if (!string.IsNullOrEmpty(fname))
            {
                classTipRingFullPath = Path.Combine(g_PelrozoRunningRootPath, fname);
            }
        }

        //我的官网根目录
        public static string g_PelrozoInfoRootPath
        {
            get
            {
                // ApplicationData is the per-user roaming folder, so files here follow the Windows
                // profile.
                string MyDocPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
                var fudaoDir = Path.Combine(MyDocPath, "pelrozo");
                // Access is granted only when the folder is created; an existing folder is
                // returned as it is.
                if (!Directory.Exists(fudaoDir))
                {
                    FileHelper.CreateDir(fudaoDir);
                    Utility.AddpathAccess(fudaoDir, CurrentUserAccount
                        , FileSystemRights.FullControl);
                }
                return fudaoDir;
            }
        }

        //我的官网本地启动根目录
        public static string g_PelrozoRunningRootPath
        {
            get
            {
                // The folder holding the running executable, used as the base for relative sound
                // file names.
                var fudaoDir = Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath);
                return fudaoDir;
            }
        }

        //我的sys临时目录
        public static string g_PelrozoSysTmpFolder
        {
            get
            {
                string MyPath = System.IO.Path.GetTempPath();
                return MyPath;
            }
        }

        //我的官网图标存放目录
        public static string g_PelrozoIconImgPath
        {
            get
            {
                // Reading g_PelrozoInfoRootPath first ensures the parent exists before this child
                // is created.
                string MyStorePath = Path.Combine(g_PelrozoInfoRootPath, "icon");
                if (!Directory.Exists(MyStorePath))
                {
                    FileHelper.CreateDir(MyStorePath);
                    Utility.AddpathAccess(MyStorePath, CurrentUserAccount
                       , FileSystemRights.FullControl);
                }
                return MyStorePath;
            }
        }

        //我的官网资料存放目录
        public static string g_PelrozoDataRootPath
        {
            get
            {
                // The data tree sits in the per-user temp folder, apart from the roaming pelrozo
                // tree.
                string MyStorePath = Path.Combine(g_PelrozoSysTmpFolder, "fd_data");
                if (!Directory.Exists(MyStorePath))
                {
                    FileHelper.CreateDir(MyStorePath);
                    Utility.AddpathAccess(MyStorePath, CurrentUserAccount
                       , FileSystemRights.FullControl);
                }
                return MyStorePath;
            }
        }

        public static string g_PelrozoPublishRootPath
        {
            get
            {
                // Each fd_data child reads g_PelrozoDataRootPath first, so fd_data is created
                // before the child folder.
                string MyStorePath = Path.Combine(g_PelrozoDataRootPath, "publish");
                if (!Directory.Exists(MyStorePath))
                {
                    FileHelper.CreateDir(MyStorePath);
                    Utility.AddpathAccess(MyStorePath, CurrentUserAccount
                       , FileSystemRights.FullControl);
                }
                return MyStorePath;
            }
        }

        public static string g_PelrozoUpdateRootPath
        {
            get
            {
                string MyStorePath = Path.Combine(g_PelrozoDataRootPath, "update");
                if (!Directory.Exists(MyStorePath))
                {
                    FileHelper.CreateDir(MyStorePath);
                    Utility.AddpathAccess(MyStorePath, CurrentUserAccount
                       , FileSystemRights.FullControl);
                }

                return MyStorePath;
            }
        }

        public static string g_PelrozoBoardImgPath
        {
            get
            {
                string MyStorePath = Path.Combine(g_PelrozoDataRootPath, "BoardImg");
                if (!Directory.Exists(MyStorePath))
                {
                    FileHelper.CreateDir(MyStorePath);
                    Utility.AddpathAccess(MyStorePath, CurrentUserAccount
                       , FileSystemRights.FullControl);
                }
                return MyStorePath;
            }
        }

        public static string g_PelrozoCoursewareImgPath
        {
            get
            {
                string MyStorePath = Path.Combine(g_PelrozoDataRootPath, "CoursewareImg");
                if (!Directory.Exists(MyStorePath))
                {
                    FileHelper.CreateDir(MyStorePath);
                    Utility.AddpathAccess(MyStorePath, CurrentUserAccount
                       , FileSystemRights.FullControl);
                }
                return MyStorePath;
            }
        }
        public static string g_PelrozoTeacherVertifyQuestionImgPath
        {
            get
            {
                string MyStorePath = Path.Combine(g_PelrozoDataRootPath, "QuestionImage");
                if (!Directory.Exists(MyStorePath))
                {
                    FileHelper.CreateDir(MyStorePath);
                    Utility.AddpathAccess(MyStorePath, CurrentUserAccount
                       , FileSystemRights.FullControl);
                }
                return MyStorePath;
            }
        }
        public static string g_PelrozoTeacherVertifyQuestionAnalysisImgPath
        {
            get
            {
                string MyStorePath = Path.Combine(g_PelrozoDataRootPath, "AnalysisImage");
                if (!Directory.Exists(MyStorePath))
                {
                    FileHelper.CreateDir(MyStorePath);
                    Utility.AddpathAccess(MyStorePath, CurrentUserAccount
                       , FileSystemRights.FullControl);
                }
                return MyStorePath;
            }
        }

        public static string g_PelrozoCourseDataPath
        {
            get
            {
                string MyStorePath = Path.Combine(g_PelrozoDataRootPath, "Course");
                if (!Directory.Exists(MyStorePath))
                {
                    FileHelper.CreateDir(MyStorePath);
                    Utility.AddpathAccess(MyStorePath, CurrentUserAccount
                       , FileSystemRights.FullControl);
                }
                return MyStorePath;
            }
        }
        //用于重进课堂服务器  重进教室不相关的数据
        public static string g_PelrozoConnectAgainClassRoomDataPath
        {
            get
            {
                string MyStorePath = Path.Combine(g_PelrozoDataRootPath, "ConnectAgainClassRoomData");
                if (!Directory.Exists(MyStorePath))
                {
                    FileHelper.CreateDir(MyStorePath);
                    Utility.AddpathAccess(MyStorePath, CurrentUserAccount
                        , FileSystemRights.FullControl);
                }
                return MyStorePath;
            }
        }

        public static string g_PelrozoTestDataPath
        {
            get
            {
                string MyStorePath = Path.Combine(g_PelrozoDataRootPath, "test");
                if (!Directory.Exists(MyStorePath))
                {
                    FileHelper.CreateDir(MyStorePath);
                    // test and Tmp use FileHelper.AddSecurityControll2Folder instead of
                    // Utility.AddpathAccess, so their permissions come from that helper.
                    FileHelper.AddSecurityControll2Folder(MyStorePath);
                }
                return MyStorePath;
            }
        }
        public static string g_TmpdataRootPath
        {
            get
            {
                string MyStorePath = Path.Combine(g_PelrozoDataRootPath, "Tmp");
                if (!Directory.Exists(MyStorePath))
                {
                    FileHelper.CreateDir(MyStorePath);
                    FileHelper.AddSecurityControll2Folder(MyStorePath);
                }
                return MyStorePath;
            }
        }

        public static string g_PPTdataRootPath
        {
            get
            {
                string MyStorePath = Path.Combine(g_PelrozoDataRootPath, "ppt");
                // ppt, File and MathFont have no existence check, so CreateDir and the access
                // grant run on every read.
                FileHelper.CreateDir(MyStorePath);
                Utility.AddpathAccess(MyStorePath, CurrentUserAccount
                     , FileSystemRights.FullControl);
                return MyStorePath;
            }
        }

        /// <summary>
        /// 课件和附件统一存放这里
        /// </summary>
        public static string g_ResourceFileSavePath
        {
            get
            {
                string MyStorePath = Path.Combine(g_PelrozoDataRootPath, "File");
                FileHelper.CreateDir(MyStorePath);
                Utility.AddpathAccess(MyStorePath, CurrentUserAccount
                     , FileSystemRights.FullControl);
                return MyStorePath;
            }
        }
        //fudao mac 上的 mathfont 字体存放目录 不清空
        public static string g_FudaoMathFontSavePath
        {
            get
            {
                // MathFont lives in the roaming pelrozo tree, not under fd_data in temp.
                string MyStorePath = Path.Combine(g_PelrozoInfoRootPath, "MathFont");
                FileHelper.CreateDir(MyStorePath);
                Utility.AddpathAccess(MyStorePath, CurrentUserAccount
                    , FileSystemRights.FullControl);
                return MyStorePath;
            }
        }
        // fudao mac 上的 mathfont 字体文件存放目录，注意字体文件的名称和来源
        public static string g_FudaoMathFontZipSaveFullPath
        {
            get
            {
                // Example: <app data>\pelrozo\MathFont\fdMathLatex.zip.
                return Path.Combine(g_FudaoMathFontSavePath, g_FudaoMathLatextFontZipFileName);
            }
        }

        public static string g_PublishFileRootKey
        {
            get
            { 
                // Global.IsTestEnv switches between the pro and test prefixes. Both end in "/" so
                // a file name can be appended directly.
                string publishroot = "hfsfd-pc/publish/pro/";
                if(Global.IsTestEnv())
                {
                    publishroot = "hfsfd-pc/publish/test/";
                }
                return publishroot;
            }
        }


        public static string g_FudaoMathLatexFontZipKey
        {
            get
            {
                // This key starts with "/" and has no pro or test segment, giving
                // "/hfsfd-pc/publish/fdMathLatex.zip" in both environments.
                string fontkey = "/hfsfd-pc/publish/"+ g_FudaoMathLatextFontZipFileName;
                return fontkey;
            }
        }

        // fudao mac 上的 mathfont 字体文件  我们的urlkey的文件名也是 fdMathLatex.zip
        public static string g_FudaoMathLatextFontZipFileName
        {
            get
            {
                // The same name feeds both the local zip path and the remote key, so changing it
                // changes both.
                return "fdMathLatex.zip";
            }
        }
    }
}
