using Dalnoro.ServiceShared;
using Dalnoro.SharedConcepts.DalnoroDefinitions;

namespace ServiceShared.WcfCustomization
{
    public enum ApplicationStatus
    {
        Inactive,
        Active
    }

    /// <summary>
    /// Whether the calling application is one the licence allows: the service's start sets
    /// DalnoroSettingAndConfigurationManager.ValidApplication from the licence data.
    /// </summary>
    public static class ApplicationAccess
    {
        public static ApplicationStatus GetApplicationStatus(ApplicationEnum application)
        {
            return application != 0 && DalnoroSettingAndConfigurationManager.ValidApplication.HasFlag(application)
                ? ApplicationStatus.Active
                : ApplicationStatus.Inactive;
        }
    }
}
