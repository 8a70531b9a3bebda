/*
 * Lazily builds file paths for templates under the application domain's base directory and caches
 * each in a static field.
 */
using System;
using ZetaLongPaths;

namespace Dalnoro.Web
{
    public static class TemplatePaths
    {
        private static string _applicationPath;
        private static string _trubleshootingNoticeTemplate;

        /// <summary>
        /// The assignment inside the conditional caches the base directory on first read, and an
        /// empty value is refetched.
        /// </summary>
        public static string ApplicationPath => string.IsNullOrEmpty(_applicationPath) ?
            _applicationPath = AppDomain.CurrentDomain.BaseDirectory : _applicationPath;

        /// <summary>
        /// Builds on ApplicationPath, so this reads and caches the base directory first.
        /// </summary>
        public static string TrubleshootingNoticeEmail => string.IsNullOrEmpty(_trubleshootingNoticeTemplate) ?
            _trubleshootingNoticeTemplate = ZlpPathHelper.Combine(ApplicationPath, "Content/Template/TrubleshootingNoticeEmail.html") : _trubleshootingNoticeTemplate;
    }
}
