/*
 * Gives SelfEmployeeTemplate entities, keyed by int, the generic data access of
 * BaseBusinessObject, bound to the DbContext passed in.
 */
namespace Dalnoro.Framework.BusinessBase.Self.BusinessObject
{
    using global::Dalnoro.Data;
    using System.Data.Entity;
    using global::ServiceShared.EntityFrameworkBase;

    public class SelfEmployeeTemplateBusinessObject : BaseBusinessObject<SelfEmployeeTemplate, int>
    {
        private const string TemplateKeyFormat = "{0}%{1}%{2}%{3}%{4}";

        public SelfEmployeeTemplateBusinessObject(DbContext context) : base(context)
        {
        }
    }
}
