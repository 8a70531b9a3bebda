/*
 * Holds shared parameters and a shared repository factory in read-only fields, exposing the
 * parameters publicly and the factory only to subclasses.
 */
using Dalnoro.Data.Shared;
using ServiceShared;

namespace Dalnoro.Business.Shared.Components
{
    public class NewSharedBaseComponent
    {
        private readonly SharedParameters _parameters;
        private readonly ISharedRepositoryFactory _sharedRepoFactory;

        public SharedParameters SharedParameter
        {
            get { return _parameters; }
        }

        protected ISharedRepositoryFactory SharedRepoFactory
        {
            get { return _sharedRepoFactory; }
        }
    }
}
