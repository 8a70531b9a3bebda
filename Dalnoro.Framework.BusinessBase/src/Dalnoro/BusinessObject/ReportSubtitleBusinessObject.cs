/*
 * Business object for ReportSubtitle rows, identified by the ReportCode column rather than Id.
 * Before an insert or an update the entity is passed through InsertCommonColumns, and this class
 * does not override removal.
 */
namespace Dalnoro.Framework.BusinessBase.Dalnoro.BusinessObject
{
    using System.Data.Entity;
    using global::ServiceShared.EntityFrameworkBase;
    using global::Dalnoro.Data;

    public partial class ReportSubtitleBusinessObject : BaseBusinessObject<ReportSubtitle, int>
    {
        public ReportSubtitleBusinessObject(DalnoroEntities context)
            : base(context)
        {
        }

        protected override string IdentifierColumnName
        {
            get { return "ReportCode"; }
        }

        protected override void BeforeAddOrInsert(ReportSubtitle entity)
        {
            InsertCommonColumns(entity);
        }

        protected override void BeforeUpdateOrSaveChanges(ReportSubtitle entity)
        {
            InsertCommonColumns(entity);
        }
    }
}
