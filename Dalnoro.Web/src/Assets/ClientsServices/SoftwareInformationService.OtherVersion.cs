using Dalnoro.SharedConcepts.DalnoroDefinitions;

namespace Dalnoro.Web.Assets.ClientsServices
{
    // Stays out of the build: ApplicationEnum holds no AutoCollectSystem application, and its bit is
    // set by the licence, so no value can be given to it here. Nothing calls this member.
    public partial class SoftwareInformationService
    {
        public bool HasAutoCollectSystem() => GetSoftwareInformation().ValidApplications.HasFlag(ApplicationEnum.AutoCollectSystem);
    }
}
