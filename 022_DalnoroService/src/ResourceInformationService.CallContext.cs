using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.SharedConcepts.Resources;
using ServiceShared;

namespace Dalnoro.Service
{
    public partial class ResourceInformationService
    {
        /// <summary>
        /// The parameters of the caller whose WCF call is being served (user, application, client
        /// address), which every component of the operation is given.
        /// </summary>
        private SharedParameters GetSharedParameters()
        {
            return Assets.AppCache.GetCurrentCallParameters();
        }

        /// <summary>The text of an operation status, for the exceptions the operations raise.</summary>
        private static string ActionResultStatus(OperationResultStatus status)
        {
            return ErrorMessageResourcesHelper.GetMessageFromResource(status);
        }
    }
}
