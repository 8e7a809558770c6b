using log4net;
using log4net.Config;
using System;
using System.IO;
using System.Reflection;

namespace BelviFen.Log
{
    /// <summary>
    /// 日志帮助类
    /// </summary>
    public class LogHelper
    {
        /// <summary>
        /// 静态变量
        /// </summary>
        private static ILog _logFile;

        static LogHelper logHelper = null;
        /// <summary>
        /// A relative path, so it resolves against the process's current directory when
        /// XmlConfigurator.Configure runs.
        /// </summary>
        static string configPath = "log4net.config";

        public static ILog GetInstance()
        {
            // Goes through LogFile, so the config is loaded on first use.
            return LogFile;
        }
        private static ILog LogFile
        {
            get
            {
                // Only the first call loads the config; GetInstance also comes through here.
                if (logHelper == null)
                {
                    logHelper = new LogHelper(configPath);
                }
                return _logFile;
            }
        }
        /// <summary>
        /// 输出错误
        /// </summary>
        /// <param name="message">消息</param>
        /// <param name="ex">异常</param>
        public static void Error(object message, Exception ex = null)
        {
            LogFile.Error(message, ex);
        }

        /// <summary>
        /// 私有构造方法
        /// </summary>
        /// <param name="configPath">日志文件设置文件路径</param>
        private LogHelper(string configPath)
        {
            if (!string.IsNullOrEmpty(configPath))
            {
                XmlConfigurator.Configure(new FileInfo(configPath));
                // Both branches ask for the logger named after LogHelper, so they return the same
                // logger.
                _logFile = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
            }
            else
            {
                _logFile = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
            }
        }
    }
}
