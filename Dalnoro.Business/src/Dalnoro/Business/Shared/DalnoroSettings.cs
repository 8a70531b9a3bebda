using Dalnoro.Common;

namespace Dalnoro.Business.Shared
{
    /// <summary>
    /// Settings of the shared components, read from the program's appSettings.
    /// </summary>
    internal static class DalnoroSettings
    {
        /// <summary>
        /// Whether disposing a shared component also releases what its subclasses hold
        /// (appSetting "DisposeSharedObjectsEnabled"; unset is false).
        /// </summary>
        public static bool DisposeSharedObjectsEnabled
        {
            get { return ConfigurationHelper.GetApplicationSettingValue<bool>("DisposeSharedObjectsEnabled"); }
        }
    }
}
