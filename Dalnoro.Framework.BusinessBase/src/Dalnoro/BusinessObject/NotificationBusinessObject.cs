/*
 * Business object for Notification rows keyed by Id. Inserts and updates both run
 * InsertCommonColumns on the entity before it is written, and this class adds no hook for
 * removals.
 */
namespace Dalnoro.Framework.BusinessBase.Dalnoro.BusinessObject
{
    using System.Data.Entity;
    using global::ServiceShared.EntityFrameworkBase;
    using global::Dalnoro.Data;

    public class NotificationBusinessObject : BaseBusinessObject<Notification, int>
    {
        public NotificationBusinessObject(DalnoroEntities context)
            : base(context)
        {
        }

        protected override string IdentifierColumnName
        {
            get { return "Id"; }
        }

        protected override void BeforeAddOrInsert(Notification entity)
        {
            InsertCommonColumns(entity);
        }

        protected override void BeforeUpdateOrSaveChanges(Notification entity)
        {
            InsertCommonColumns(entity);
        }
    }
}
