using Dalnoro.Business.Shared.Cache;
using Dalnoro.Data.Shared;
using Dalnoro.Framework.BusinessBase.Shared;
using ServiceShared;

namespace Dalnoro.Service
{
    /// <summary>
    /// Another version's way of building the caller's parameters (a SharedParameters over a new
    /// shared repository factory, SharedContextPool and SharedDataCachingService); the class takes
    /// them from the current call (WorkFlowService.CallContext.cs), so this piece stays out.
    /// </summary>
    public partial class WorkFlowService
    {
        #region Create a shared parameter instance


        /// <summary>
        /// A new context pool and caching service are created per call; whatever caching
        /// SharedDataCachingService does is not held by this service instance.
        /// </summary>
        private static ISharedRepositoryFactory CreateRepositoryFactory()
        {
            return new SharedRepositoryFactory(new SharedContextPool(new SharedDataCachingService()));
        }

        /// <summary>
        /// Each call builds a new SharedParameters over a new repository factory, so no parameter
        /// state is shared between calls or operations.
        /// </summary>
        private SharedParameters CreateSharedParameters()
        {
            return new SharedParameters(CreateRepositoryFactory());
        }

        #endregion
    }
}
