/*
 * A user control that hosts a WebBrowser and opens an online consulting chat page in it.
 * Construction builds the browser and then, on Windows, writes a per-executable value under the
 * current user's FEATURE_BROWSER_EMULATION registry key, chosen from the browser's reported major
 * version. When the control loads, the page address comes from the ONLINE_CONSULTING_URL setting,
 * with a built-in address used when that setting is empty.
 */
using System;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Diagnostics;
using TalveLix.Log;
using YxFudao_PC.UtilityHelper;

namespace YxFudao_PC.View
{
    /// <summary>
    /// 七陌在线客服自定义控件
    /// </summary>
    public partial class OnlineConsulting : UserControl
    {
        public OnlineConsulting()
        {
            InitializeComponent();
            // Must run after InitializeComponent, because setIEcomp reads onLineWebBrowser.Version
            // and the browser does not exist before then.
            setIEcomp();
        }

        private void OnlieConsulting_Load(object sender, EventArgs e)
        {
            if (sender == null) return;
            // Keeps script errors on the chat page from showing error dialogs.
            onLineWebBrowser.ScriptErrorsSuppressed = true;
            string consultingUrl = ConfigurationHelper.getSetting("ONLINE_CONSULTING_URL");
            // An empty or missing setting falls back to the built-in chat address.
            if (string.IsNullOrEmpty(consultingUrl)) consultingUrl = "https://webchat.7moor.com/wapchat.html?accessId=YOUR_ACCESS_ID&fromUrl=设置您自己的来源";
            onLineWebBrowser.Navigate(consultingUrl);
        }

        /// <summary>
        /// 修改注册表，使WebBrowser控件使用IE10内核
        /// </summary>
        public void setIEcomp()
        {
            // Mono's WebBrowser is not Internet Explorer: there is no IE version to check and no IE emulation key.
            if (Environment.OSVersion.Platform != PlatformID.Win32NT) return;
            // The registry value is named after the running executable, so a process called App
            // writes the value App.exe.
            string fileName = Process.GetCurrentProcess().ProcessName + ".exe";

            // CreateSubKey opens the key, or creates it when it is absent.
            RegistryKey regkey = Registry.CurrentUser.CreateSubKey(@"Software\Microsoft\Internet Explorer\Main\FeatureControl\FEATURE_BROWSER_EMULATION", RegistryKeyPermissionCheck.ReadWriteSubTree);

            int BrowserVer = 9999;
            int BrowserVerOld = 8888;
            int BrowserVerNew = 10000;

            //ver：当前安装的浏览器版本
            Version ver = onLineWebBrowser.Version;
            // If the major version parses as 0, none of the branches below changes this starting
            // value.
            int VerFlag = BrowserVerOld;
            try
            {
                string[] vers = ver.ToString().Split('.');
                int verbig = 0;
                // TryParse leaves verbig at 0 when the first segment is not a number.
                int.TryParse(vers[0], out verbig);

                // A major version below 9 shows a non-modal alert and opens the download page in a
                // separate browser. Execution then continues, so for example version 8 still takes
                // the branch below.
                if (verbig < 9)
                {      
                    FrmAlert AlertForm = new FrmAlert(AlertType.Yes, "温馨提示", "您的IE版本太低，请先下载IE9版本以上的IE浏览器", "", "");
                    AlertForm.BringToFront();
                    AlertForm.Show();
                    System.Diagnostics.Process.Start("IExplore.exe", "https://www.microsoft.com/zh-cn/download/internet-explorer.aspx");
                }

                // Any nonzero major version, such as 11 from 11.0.9600, ends with BrowserVerNew.
                if (verbig != 0)
                {
                    if (verbig == 9)
                    {
                        VerFlag = BrowserVerNew;
                    }
                    else
                    {
                        VerFlag = BrowserVerNew;
                    }
                }
            }
            catch
            {
                //解析ie版本失败  BrowserVer = 9999
                VerFlag = BrowserVer;

            }
            // The value is written as a DWORD. If SetValue throws, the Close call is skipped and
            // the exception message is logged.
            if (regkey != null)
            {
                try
                {
                    regkey.SetValue(fileName, VerFlag, RegistryValueKind.DWord);
                    regkey.Close();
                }
                catch (Exception ex)
                {
                    LogManager.WriteInfo(string.Format("setIEcomp 异常:{0}" + ex.Message, ex));
                }
            }
        }
    }
}
