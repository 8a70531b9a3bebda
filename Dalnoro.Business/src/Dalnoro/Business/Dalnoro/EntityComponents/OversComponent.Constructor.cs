using Dalnoro.Data;
using ServiceShared;

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    /// <summary>
    /// The constructor of OversComponent, on its own so the pieces of the class that build can
    /// come in without the ones that do not.
    /// </summary>
    public partial class OversComponent : BaseComponent
    {
        public OversComponent(DalnoroEntities database, SharedParameters sharedParameter)
            : base(database, sharedParameter)
        {
        }
    }
}
