/*
 * Business object for BranchConfigTable rows, looked up by the BranchCode column. Inserts and
 * updates both pass the entity through InsertCommonColumns before it is stored, and removing a
 * null entity throws an OperationResultFailureException carrying ErrorFound.
 */
namespace Dalnoro.Framework.BusinessBase.Dalnoro.BusinessObject
{
    using System.Data.Entity;
    using global::ServiceShared.EntityFrameworkBase;
    using global::Dalnoro.Data;
    using global::Dalnoro.SharedConcepts.DalnoroDefinitions;

    public class BranchConfigTableBusinessObject : BaseBusinessObject<BranchConfigTable, int>
    {
        public BranchConfigTableBusinessObject(DalnoroEntities context)
            : base(context)
        {
        }

        protected override string IdentifierColumnName
        {
            get { return "BranchCode"; }
        }

        protected override void BeforeAddOrInsert(BranchConfigTable entity)
        {
            InsertCommonColumns(entity);
        }

        protected override void BeforeUpdateOrSaveChanges(BranchConfigTable entity)
        {
            InsertCommonColumns(entity);
        }

        protected override void BeforeRemoveOrDelete(BranchConfigTable entity)
        {
            // Only null is checked here, so any non-null entity goes on to removal with no further
            // rule.
            if (entity == null) throw new OperationResultFailureException(OperationResultStatus.ErrorFound);
        }
    }
}
