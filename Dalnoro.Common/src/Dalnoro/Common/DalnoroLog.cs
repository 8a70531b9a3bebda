using System;

namespace Dalnoro.Common
{
    /// <summary>
    /// The business layer's log entries (errors and information of the live module), written
    /// through LoggingSystem's loggers.
    /// </summary>
    public static class DalnoroLog
    {
        public static void DalnoroLogError(Exception exception, string title)
        {
            LoggingSystem.LogError(exception, title);
        }

        public static void DalnoroLogInformation(string message)
        {
            LoggingSystem.LogInfo(message);
        }

        public static void DalnoroLogInformation(string message, string title)
        {
            LoggingSystem.LogInfo(message, title);
        }
    }
}
