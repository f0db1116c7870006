using System;

namespace QMFrameWork.Log
{
    /// <summary>One log entry.</summary>
    public class LogInfo
    {
        public string ClientIP { get; set; }
        public string UserName { get; set; }
        public string Info { get; set; }
        public Exception ErrorInfo { get; set; }

        public override string ToString()
        {
            return string.Format("[{0}] [{1}] {2}", ClientIP, UserName, Info);
        }
    }

    /// <summary>Writes log entries through log4net.</summary>
    public class LogHelper
    {
        private readonly log4net.ILog log;

        public LogHelper(log4net.ILog log) { this.log = log; }

        public void Info(LogInfo info) { log.Info(info.ToString(), info.ErrorInfo); }

        public void Error(LogInfo info) { log.Error(info.ToString(), info.ErrorInfo); }
    }

    /// <summary>Sets up logging: Configure("log4net") reads the log4net section of the app's config.</summary>
    public static class LogManager
    {
        public static LogHelper LogHelper { get; private set; }

        public static void Configure(string provider)
        {
            if (provider != "log4net") throw new NotSupportedException("Unknown log provider: " + provider);
            log4net.Config.XmlConfigurator.Configure();
            LogHelper = new LogHelper(log4net.LogManager.GetLogger("QMFrameWork"));
        }
    }
}
