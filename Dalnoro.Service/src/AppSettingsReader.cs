using Dalnoro.Common;

namespace Dalnoro.Service
{
    /// <summary>The service host's switches from the appSettings of its config file.</summary>
    public static class AppSettingsReader
    {
        /// <summary>Whether the workflow (self-service) part is in use ("IsWorkflowActive"); missing means off.</summary>
        public static bool IsWorkflowActive
        {
            get { return ConfigurationHelper.GetApplicationSettingValue<bool>("IsWorkflowActive"); }
        }
    }
}
