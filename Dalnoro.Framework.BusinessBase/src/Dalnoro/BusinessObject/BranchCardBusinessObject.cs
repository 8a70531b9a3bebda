/*
 * Business object for BranchCard entities keyed by an int, with "Id" as its identifier column.
 * Adds and updates pass through the base class's full business-logic check, and removing a null
 * entity throws a not-found status.
 */
using Dalnoro.Data;
using ServiceShared.EntityFrameworkBase;
using ServiceShared.ServiceLayerShared;
using Dalnoro.SharedConcepts.DalnoroDefinitions;

namespace Dalnoro.Framework.BusinessBase.Dalnoro.BusinessObject
{
    public class BranchCardBusinessObject : BaseBusinessObject<BranchCard, int>
    {
        #region Constructor
        public BranchCardBusinessObject(DalnoroEntities context) : base(context)
        {
        }
        #endregion
        #region Abstract Members Implementations
        protected override string IdentifierColumnName
        {
            get { return "Id"; }
        }
        #endregion
        #region Events Implementation

        protected override void BeforeAddOrInsert(BranchCard entity)
        {
            CheckBusinessLogicFully(entity);
        }

        protected override void BeforeUpdateOrSaveChanges(BranchCard entity)
        {
            CheckBusinessLogicFully(entity);
        }

        protected override void BeforeRemoveOrDelete(BranchCard entity)
        {
            // A null entity is reported as EntityWithSpecifiedArgumentsCannotBeFound, so the
            // caller sees a lookup miss.
            if (entity == null)
            {
                throw new ServiceLayerException(OperationResultStatus.EntityWithSpecifiedArgumentsCannotBeFound);
            }
        }

        #endregion
    }
}
