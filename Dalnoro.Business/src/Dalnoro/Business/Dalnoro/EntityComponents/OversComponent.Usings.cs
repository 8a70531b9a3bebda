using Dalnoro.Common.Predicate;
using Dalnoro.SharedConcepts;
using System.Transactions;
using ServiceShared;
using Dalnoro.Framework.BusinessBase.Dalnoro.BusinessObject;
using Dalnoro.Data;
using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class OversComponent : BaseComponent
    {
    }
}
