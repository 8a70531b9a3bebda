/*
 * Business object for EmpNot rows keyed by Id. Inserts and updates both pass the entity through
 * InsertCommonColumns before saving, and no removal hook is overridden here, so deletions get no
 * null check of their own.
 */
namespace Dalnoro.Framework.BusinessBase.Dalnoro.BusinessObject
{
    using System.Data.Entity;
    using global::ServiceShared.EntityFrameworkBase;
    using global::Dalnoro.Data;

    public class EmpNotBusinessObject : BaseBusinessObject<EmpNot, int>
    {
        public EmpNotBusinessObject(DalnoroEntities context)
            : base(context)
        {
        }

        protected override string IdentifierColumnName
        {
            get { return "Id"; }
        }

        protected override void BeforeAddOrInsert(EmpNot entity)
        {
            InsertCommonColumns(entity);
        }

        protected override void BeforeUpdateOrSaveChanges(EmpNot entity)
        {
            InsertCommonColumns(entity);
        }
    }
}
