/*
 * Holds one set of shared parameters and two repository factories in read-only fields. It exposes
 * the parameters publicly and the factories only to subclasses, through getter-only properties.
 */
using Dalnoro.Data.Repositories;
using Dalnoro.Data.Shared;
using ServiceShared;
using Dalnoro.Framework.BusinessBase;
using Dalnoro.Common;

namespace Dalnoro.Business.Shared.Components
{
    /// <summary>
    /// Base component for being used in new architecutre
    /// </summary>
    public partial class NewBaseComponent
    {
        /// <summary>
        /// Because these fields are readonly, they can be assigned only during construction and
        /// then stay fixed for the component's lifetime.
        /// </summary>
        private readonly SharedParameters _Parameter;
        private readonly IDalnoroRepositoryFactory _DalnoroRepoFactory;
        private readonly ISharedRepositoryFactory _SharedRepoFactory;
        public SharedParameters SharedParameter
        {
            get
            {
                return _Parameter;
            }
        }
        protected IDalnoroRepositoryFactory DalnoroRepoFactory
        {
            get
            {
                return _DalnoroRepoFactory;
            }
        }
        protected ISharedRepositoryFactory SharedRepoFactory
        {
            get
            {
                return _SharedRepoFactory;
            }
        }
    }
}
