/*
 * Static wrapper around log4net. Until Initialize succeeds, messages go to the "ModooPos" logger,
 * and what becomes of them depends on whatever log4net configuration exists. Initialize adds a
 * daily rolling file appender to the root of this assembly's repository and switches to a logger
 * named by appCode. It is meant to be called once, because each call adds another appender and
 * duplicates every line. Uninitialize shuts log4net down at exit.
 */
using System;
using System.IO;
using log4net;
using log4net.Appender;
using log4net.Core;
using log4net.Layout;
using log4net.Repository.Hierarchy;

namespace MELTETIX.ModooPos.App.common
{
    /// <summary>
    /// 프로그램 공용 로그 (log4net)
    /// </summary>
    public static class Log
    {
        private static ILog _log = LogManager.GetLogger("ModooPos");

        /// <summary>
        /// 로그 폴더에 appCode 이름의 일자별 로그 파일을 연다.
        /// </summary>
        public static void Initialize(string appCode)
        {
            try
            {
                string logPath = PathUtils.getLogPath();
                if (!Directory.Exists(logPath))
                {
                    Directory.CreateDirectory(logPath);
                }

                // Each line holds the timestamp, the thread, the level padded to five characters
                // and the message, followed by any exception text.
                PatternLayout layout = new PatternLayout("%date [%thread] %-5level %message%newline%exception");
                layout.ActivateOptions();

                // Writes always go to appCode.log. At a date change that file is renamed with a
                // dot and an eight-digit date suffix. MinimalLock holds the file open only during
                // each write.
                RollingFileAppender appender = new RollingFileAppender
                {
                    File = Path.Combine(logPath, appCode + ".log"),
                    AppendToFile = true,
                    RollingStyle = RollingFileAppender.RollingMode.Date,
                    DatePattern = "'.'yyyyMMdd",
                    StaticLogFileName = true,
                    LockingModel = new FileAppender.MinimalLock(),
                    Layout = layout,
                };
                appender.ActivateOptions();

                // The root level is set to All, so Debug messages are written too, and Configured
                // marks the repository as set up.
                Hierarchy hierarchy = (Hierarchy)LogManager.GetRepository(typeof(Log).Assembly);
                hierarchy.Root.AddAppender(appender);
                hierarchy.Root.Level = Level.All;
                hierarchy.Configured = true;

                // A child logger of the same repository, so it inherits the root appender added
                // above.
                _log = LogManager.GetLogger(typeof(Log).Assembly, appCode);
                _log.Info("log start");
            }
            catch (Exception e)
            {
                // On failure the error goes to stderr, and _log stays the earlier logger.
                Console.Error.WriteLine(e);
            }
        }

        public static void Uninitialize()
        {
            try
            {
                _log.Info("log end");
                // Flushes and closes the appenders; messages logged after this no longer reach the
                // file.
                LogManager.Shutdown();
            }
            catch (Exception e)
            {
                Console.Error.WriteLine(e);
            }
        }

        public static void Debug(object message)
        {
            _log.Debug(message);
        }

        public static void Info(object message)
        {
            _log.Info(message);
        }

        public static void Error(object message)
        {
            _log.Error(message);
        }

        public static void Error(object message, Exception exception)
        {
            _log.Error(message, exception);
        }
    }
}
