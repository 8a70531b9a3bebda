using ServiceShared;

namespace Dalnoro.Service
{
    public partial class SelfService
    {
        /// <summary>
        /// The parameters of the caller whose WCF call is being served (user, application, client
        /// address), which every component of the operation is given.
        /// </summary>
        private SharedParameters GetSharedParameters()
        {
            return Assets.AppCache.GetCurrentCallParameters();
        }
    }
}
