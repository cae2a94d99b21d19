/*
 * Stand-in for the LogApp logging library (not available here): a small working replacement with
 * the members the project calls. Writes "time [TYPE] message" lines to FileName in FilePath,
 * rolling at FileSize MB and keeping TotalFiles files, through log4net. It works before Activate,
 * is safe from any thread and never throws into a caller.
 */
using System;
using System.IO;
using log4net.Appender;
using log4net.Core;
using log4net.Layout;
using log4net.Repository.Hierarchy;

namespace LogApp
{
    public enum LogType { All, COMMS, CRITICAL, DEBG, DEBUG, ERROR, EXCEPTION, EXCP, Error, FATAL, FILE, FileOnly,
                          INFO, INFORM, Info, MaxLog, SECURE, SUCCESS, debug, normal }

    public static class Log4Net
    {
        public static bool EnableSECURELOG, EnableGENERALLOG, EnableERRORLOG, EnableDBLOG, EnableCOMMSLOG, EnableTELEPHONYLOG;
        public static string FileName = "Log.txt";
        public static string FilePath = "Logs";
        public static int FileSize = 10;
        public static int TotalFiles = 10;

        private static readonly object sync = new object();
        private static log4net.ILog logger;
        private static string configuredFor;

        /// <summary>Applies the file settings now; the flag asks for a copy of each line on the console.</summary>
        public static void Activate(bool alsoConsole)
        {
            lock (sync) { configuredFor = null; console = alsoConsole; Configure(); }
        }

        private static bool console;

        public static void WriteLog(string message) { WriteLog(message, LogType.ERROR); }

        public static void WriteException(Exception ex) { WriteLog(ex == null ? "" : ex.ToString(), LogType.EXCEPTION); }

        public static void WriteLog(string message, LogType type)
        {
            try
            {
                if (!Enabled(type)) return;
                lock (sync)
                {
                    Configure();
                    logger.Logger.Log(typeof(Log4Net), Level.Info, "[" + type + "] " + message, null);
                    if (console) Console.WriteLine(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff") + " [" + type + "] " + message);
                }
            }
            catch
            {
            }
        }

        private static bool Enabled(LogType type)
        {
            switch (type)
            {
                case LogType.SECURE: return EnableSECURELOG || !AnyEnabled();
                case LogType.COMMS: return EnableCOMMSLOG || !AnyEnabled();
                case LogType.ERROR: case LogType.Error: case LogType.EXCEPTION: case LogType.EXCP:
                case LogType.FATAL: case LogType.CRITICAL: return EnableERRORLOG || !AnyEnabled();
                default: return EnableGENERALLOG || !AnyEnabled();
            }
        }

        // Before the application sets any flag (a library or an early catch block), everything is written.
        private static bool AnyEnabled()
        {
            return EnableSECURELOG || EnableGENERALLOG || EnableERRORLOG || EnableDBLOG || EnableCOMMSLOG || EnableTELEPHONYLOG;
        }

        private static void Configure()
        {
            string folder = (FilePath ?? "Logs").Replace('\\', Path.DirectorySeparatorChar);
            string file = Path.Combine(folder, FileName ?? "Log.txt");
            if (file == configuredFor) return;
            Directory.CreateDirectory(folder);
            var repository = (Hierarchy)log4net.LogManager.CreateRepository("LogApp-" + Guid.NewGuid().ToString("N"));
            var layout = new PatternLayout("%date{yyyy-MM-dd HH:mm:ss.fff} [%thread] %message%newline");
            layout.ActivateOptions();
            var appender = new RollingFileAppender
            {
                File = file,
                AppendToFile = true,
                RollingStyle = RollingFileAppender.RollingMode.Size,
                MaximumFileSize = Math.Max(1, FileSize) + "MB",
                MaxSizeRollBackups = Math.Max(0, TotalFiles - 1),
                StaticLogFileName = true,
                LockingModel = new FileAppender.MinimalLock(),
                Layout = layout,
            };
            appender.ActivateOptions();
            repository.Root.AddAppender(appender);
            repository.Root.Level = Level.All;
            repository.Configured = true;
            logger = log4net.LogManager.GetLogger(repository.Name, "LogApp");
            configuredFor = file;
        }
    }
}

