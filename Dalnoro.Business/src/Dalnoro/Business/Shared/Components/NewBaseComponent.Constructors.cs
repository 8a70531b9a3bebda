using Dalnoro.Data.Repositories;
using Dalnoro.Data.Shared;
using ServiceShared;

namespace Dalnoro.Business.Shared.Components
{
    public partial class NewBaseComponent
    {
        /// <summary>
        /// Keeps the call's repository factories and shared parameters; the New* components of
        /// EntityComponents hand them on as base(dalnoroRepositoryFactory, sharedRepositoryFactory,
        /// currentCallSharedParameter).
        /// </summary>
        public NewBaseComponent(IDalnoroRepositoryFactory dalnoroRepositoryFactory, ISharedRepositoryFactory sharedRepositoryFactory,
            SharedParameters currentCallSharedParameter)
        {
            _DalnoroRepoFactory = dalnoroRepositoryFactory;
            _SharedRepoFactory = sharedRepositoryFactory;
            _Parameter = currentCallSharedParameter;
        }

        /// <summary>
        /// The shared repository factory and parameters alone, as the components of Shared/Components
        /// hand them on: base(repositoryFactory, currentCallSharedParameter).
        /// </summary>
        public NewBaseComponent(ISharedRepositoryFactory repositoryFactory, SharedParameters currentCallSharedParameter)
            : this(null, repositoryFactory, currentCallSharedParameter)
        {
        }

        /// <summary>
        /// The parameterless constructor that the pieces in the library rely on (their classes' constructors
        /// stay out with the rest of those classes).
        /// </summary>
        protected NewBaseComponent()
        {
        }
    }
}
