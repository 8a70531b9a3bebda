using Dalnoro.Common;
using log4net;
using log4net.Config;

namespace Dalnoro.ServiceInstaller
{
    /// <summary>
    /// The service's log: system events go to the info log and debug notes to the debug log of
    /// LoggingSystem, configured from the log4net section of the service's config file.
    /// </summary>
    internal static class DalnoroLogger
    {
        static DalnoroLogger()
        {
            XmlConfigurator.Configure();
        }

        public static void SystemLogger(string message, string title)
        {
            LoggingSystem.LogInfo(message, title);
        }

        public static void DebugLogger(string message)
        {
            LoggingSystem.Debug(message, string.Empty);
        }

        /// <summary>True when the config file set up log4net, so there is somewhere to write.</summary>
        public static bool CheckLoggingConfiguration()
        {
            return LogManager.GetRepository().Configured;
        }
    }
}
