/*
 * Starts the desktop client. It loads log4net settings from the application configuration and
 * prepares Windows Forms rendering. It then allows only one running copy by trying, without
 * waiting, to take a named mutex. The copy that gets the mutex, or inherits an abandoned one, logs
 * its start and version and runs FrmLogin as the main form; any other copy shows a notice and
 * exits. GetExceptionMsg turns an exception into the multi-line text shown in error dialogs and
 * written to logs.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using TalveLix.Log;
using System.Reflection;
using System.IO;
using System.Diagnostics;
using System.Threading;
using System.Text;
using TalveLix;
using log4net.Config;
using YxFudao_PC.UtilityHelper;

namespace YxFudao_PC
{
    static class Program
    {

        /// <summary>
        /// Held in a static field so the mutex handle stays open for the whole run, keeping other
        /// copies locked out until the process ends.
        /// </summary>
        public static Mutex mutex = null;
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main()
        {
            try
            {
                // A failure to set up logging only shows a dialog; start-up still goes on.
                XmlConfigurator.Configure();
            }
            catch (Exception ex)
            {
                string errorMsg = GetExceptionMsg(ex, string.Empty);
                MessageBox.Show(errorMsg, "System Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            // Both calls must come before any form is created; SetCompatibleTextRenderingDefault
            // throws InvalidOperationException once a window exists.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            mutex = new System.Threading.Mutex(false, "pelrozo");

            bool ret = false;
            try
            {
                // A timeout of 0 tests the mutex and returns at once: true when this process now
                // owns it, false when another copy holds it.
                ret = mutex.WaitOne(0, false);
            }
            catch (ObjectDisposedException ex)
            {
                LogManager.WriteError(ex.ToString());
                //自动更新可能需要再次运行交发升级时间
                Process pros = new Process()
                {
                    StartInfo =
                    {
                        FileName = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location),
                    }
                };
                pros.Start();
            }
            catch (AbandonedMutexException ex)
            {
                // The previous owner ended without releasing the mutex; this process now owns it
                // and starts normally.
                ret = true;
                // The message is shown, but ret stays true and the login form still opens.
                MessageBox.Show("程序异常退出!" + ex.ToString(), "System Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            if (ret)
            {
                Utility.PrintInfo("Application start at:" + DateTime.Now + " with version:" + Utility.GetAppVersion(), true);
                FrmLogin frmLogin = new FrmLogin();
                // Application.Run blocks until FrmLogin closes; Main ends after that.
                Application.Run(frmLogin);
            }
            else
            {
                MessageBox.Show("程序已运行！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                // Ends the second copy with exit code 0 before any form is shown.
                Environment.Exit(0);
            }
        }


        private static void Application_ThreadException(object sender, System.Threading.ThreadExceptionEventArgs e)
        {
            string errorMsg = GetExceptionMsg(e.Exception, e.ToString());
            LogManager.WriteError(errorMsg);
        }

        /// <summary>
        /// Builds one line each for the current time, the type name, the message and the stack
        /// trace, for example "[Exception type]:IOException"; with a null ex only the time and
        /// backStr are written.
        /// </summary>
        private static string GetExceptionMsg(Exception ex, string backStr)
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("[Occur time]:" + DateTime.Now.ToString());
            if (ex != null)
            {
                sb.AppendLine("[Exception type]:" + ex.GetType().Name);
                sb.AppendLine("[Exception info]:" + ex.Message);
                sb.AppendLine("[Stack call]:" + ex.StackTrace);

            }
            else
            {
                sb.AppendLine("[Unhandled exception]:" + backStr);
            }
            return sb.ToString();
        }


        private static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            string errorMsg = GetExceptionMsg(e.ExceptionObject as Exception, e.ToString());
            LogManager.WriteError(errorMsg);
        }


    }
}
