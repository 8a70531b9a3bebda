using System;
using log4net;

namespace ZENMEFEN.WebSetup
{
    /// <summary>
    /// Writes the setup's log through log4net. The title names the step or check that logged,
    /// the message carries the detail.
    /// </summary>
    public static class MyLogger
    {
        private static readonly ILog Log = LogManager.GetLogger(typeof(MyLogger));

        public static void LogError(string message, string title = null)
        {
            Log.Error(Format(message, title));
        }

        public static void LogError(Exception exception, string title)
        {
            Log.Error(title, exception);
        }

        public static void LogInfo(string message, string title = null)
        {
            Log.Info(Format(message, title));
        }

        public static void LogSuccess(string message, string title = null)
        {
            Log.Info(Format(message, title));
        }

        private static string Format(string message, string title) =>
            string.IsNullOrEmpty(title) ? message : title + " : " + message;
    }
}
