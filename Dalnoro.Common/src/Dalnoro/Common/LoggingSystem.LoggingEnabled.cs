namespace Dalnoro.Common
{
    public static partial class LoggingSystem
    {
        /// <summary>
        /// Whether detail logging (the debug logger) is on; callers log records and device replies
        /// only then (DriverTrustOneUniUbi, TrustOneUniUbiServer).
        /// </summary>
        public static bool LoggingEnabled => DebugLogger.IsDebugEnabled;
    }
}
