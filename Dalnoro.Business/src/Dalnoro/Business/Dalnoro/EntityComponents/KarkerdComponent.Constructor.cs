using Dalnoro.Data;
using ServiceShared;

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    /// <summary>
    /// The constructor of KarkerdComponent, on its own so the pieces of the class that build can
    /// come in without the ones that do not.
    /// </summary>
    public partial class KarkerdComponent : BaseComponent
    {
        public KarkerdComponent(DalnoroEntities database, SharedParameters sharedParameter)
            : base(database, sharedParameter)
        {
        }
    }
}
