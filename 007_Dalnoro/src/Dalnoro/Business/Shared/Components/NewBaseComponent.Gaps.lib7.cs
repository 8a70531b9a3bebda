using Dalnoro.Data.Shared;
using ServiceShared;

namespace Dalnoro.Business.Shared.Components
{
    public partial class NewBaseComponent
    {
        /// <summary>
        /// Keeps the call's shared repository factory and shared parameters, as the components of
        /// Shared/Components hand them on: base(repositoryFactory, currentCallSharedParameter).
        /// </summary>
        public NewBaseComponent(ISharedRepositoryFactory repositoryFactory, SharedParameters currentCallSharedParameter)
        {
            _SharedRepoFactory = repositoryFactory;
            _Parameter = currentCallSharedParameter;
        }
    }
}
