/*
 * Gives SelfSection entities keyed by int the generic data access of BaseBusinessObject, bound to
 * the supplied DbContext.
 */
namespace Dalnoro.Framework.BusinessBase.Self.BusinessObject
{
    using global::Dalnoro.Data;
    using System.Data.Entity;
    using global::ServiceShared.EntityFrameworkBase;

    public class SelfSectionBusinessObject : BaseBusinessObject<SelfSection, int>
    {
        public SelfSectionBusinessObject(DbContext context) : base(context)
        {
        }
    }
}
