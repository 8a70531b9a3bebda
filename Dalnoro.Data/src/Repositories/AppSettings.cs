using Dalnoro.Common;

namespace Dalnoro.Data
{
    /// <summary>
    /// The appSettings switches the employee search reads; a missing setting is false, so nothing
    /// is hidden unless the configuration asks for it.
    /// </summary>
    internal static class AppSettings
    {
        /// <summary>Employees of sections marked NonCorp are left out of searches.</summary>
        public static bool HideNonCorpSections
        {
            get { return ConfigurationHelper.GetApplicationSettingValue<bool>("HideNonCorpSections"); }
        }

        /// <summary>Guest employees (Is_Mehman) are left out of searches.</summary>
        public static bool HideGuestEmployees
        {
            get { return ConfigurationHelper.GetApplicationSettingValue<bool>("HideGuestEmployees"); }
        }
    }
}
