/*
 * Its only added behavior is calling InsertCommonColumns on an entity before it is inserted or
 * updated. Unlike several sibling business objects, it adds no null check before removal.
 */
namespace Dalnoro.Framework.BusinessBase.Dalnoro.BusinessObject
{
    using System.Data.Entity;
    using global::ServiceShared.EntityFrameworkBase;
    using global::Dalnoro.Data;

    /// <summary>
    /// Reasons keyed by Id. The constructor accepts any DbContext, not only DalnoroEntities.
    /// </summary>
    public class EzReasonBusinessObject : BaseBusinessObject<EzReason, int>
    {
        public EzReasonBusinessObject(DbContext context)
            : base(context)
        {
        }

        protected override string IdentifierColumnName
        {
            get { return "Id"; }
        }

        protected override void BeforeAddOrInsert(EzReason entity)
        {
            InsertCommonColumns(entity);
        }

        protected override void BeforeUpdateOrSaveChanges(EzReason entity)
        {
            InsertCommonColumns(entity);
        }
    }
}
