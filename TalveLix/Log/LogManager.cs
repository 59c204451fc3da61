/*
 * Provides static logging over log4net plus a separate plain-text error file. The error and info
 * loggers are fetched by name when the type is first used. The file appender is the first appender
 * of the default repository, cast to FileAppender. SaveLog writes straight to a daily file under
 * the application base directory and does not go through log4net. Both WriteError overloads also
 * raise a static flag that callers can read later to see whether any error was logged.
 */
using log4net;
using log4net.Appender;
using log4net.Core;
using System;

namespace TalveLix.Log {
    class LogManager {
        //========================
        // 提供日志记录模块
        //========================
        //注册资源锁
        private static object _lockerForError = new object();
        //显示错误
        private static readonly ILog _IlogError = log4net.LogManager.GetLogger("logerror");
        //显示信息
        private static readonly ILog _Iloginfo = log4net.LogManager.GetLogger("loginfo");
        //日志文件
        public static readonly FileAppender _fileappender = (FileAppender)log4net.LogManager.GetRepository().GetAppenders()[0];
        /// <summary>
        /// 是否发生过错误
        /// </summary>
        public static bool b_errorHappened=false;
        /// <summary>
        /// The static loggers and the appender are created when the type is first used, which is
        /// before this body runs. Configure is called only when an instance is constructed, not on
        /// static use alone.
        /// </summary>
        public LogManager() {
            log4net.Config.XmlConfigurator.Configure();//加载配置文件
        }
        /// <summary>
        /// 保存日志到文件
        /// </summary>
        /// <param name="source">来源</param>
        /// <param name="type">写日志类型</param>
        /// <param name="error">错误</param>
        public static void SaveLog(string source,string type,string error) {
            //加锁
            lock(_lockerForError) {
                // Every exception is swallowed, so a failed write never reaches the caller and the
                // entry is simply lost. The lock serializes writers within this process only.
                try{

                    string strBaes = System.AppDomain.CurrentDomain.BaseDirectory.ToString();
                    string src = System.IO.Path.Combine(strBaes, "ErrorLog");
                    // The file name is the current local date in yyyyMMdd form, so each day gets a
                    // new file. The ErrorLog folder is created on first use.
                    string logFile = System.IO.Path.Combine(src, DateTime.Now.ToString("yyyyMMdd") + ".log");
                    if(!System.IO.Directory.Exists(src))
                        System.IO.Directory.CreateDirectory(src);
                    // OpenOrCreate leaves the position at the start of an existing file.
                    System.IO.FileStream fileStream = new System.IO.FileStream(logFile, System.IO.FileMode.OpenOrCreate);
                    System.IO.StreamWriter writer = new System.IO.StreamWriter(fileStream);

                    // Moving to the end before writing appends the entry instead of overwriting
                    // the bytes already in the file.
                    writer.BaseStream.Seek(0, System.IO.SeekOrigin.End);
                    writer.WriteLine("[" + DateTime.Now.ToString() + "]\r\nSource : " + source + "\r\nError : [" + type + "]" + error + "\r\n");
                    writer.Flush();
                    writer.Close();
                    fileStream.Close();
                }catch(System.IO.IOException ) {
                }catch(Exception) {
                }
                
            }  
        }

        public static void WriteError(string strerror)
        {
            // The flag is set before logging and is never reset here, so it stays true after the
            // first error.
            b_errorHappened = true;
            _IlogError.Error(strerror);
        }

        public static void WriteError(string strerror,Exception ex)
        {
            b_errorHappened = true;
            _IlogError.Error(strerror, ex);
        }

        public static void WriteInfo(string strinfo)
        {
            _Iloginfo.Info(strinfo);
        }

        public static void WriteInfo(string strinfo,Exception ex)
        {
            _Iloginfo.Info(strinfo, ex);
        }

        public static void WriteInfoAndPrintConsole(string strinfo)
        {
            _Iloginfo.Info(strinfo);
            // The same text also goes to standard output, whether or not log4net has an appender
            // for the info logger.
            Console.WriteLine(strinfo);
        }
    }
}
