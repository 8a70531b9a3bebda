/*
 * Business object for Branch entities keyed by an int. Before an add or an update it runs the base
 * class's full business-logic check on the entity, and before a removal it rejects a null entity.
 */
using Dalnoro.Data;
using ServiceShared.EntityFrameworkBase;
using ServiceShared.ServiceLayerShared;
using Dalnoro.SharedConcepts.DalnoroDefinitions;

namespace Dalnoro.Framework.BusinessBase.Dalnoro.BusinessObject
{
    public class BranchBusinessObject : BaseBusinessObject<Branch, int>
    {
        #region Constructor
        public BranchBusinessObject(DalnoroEntities context) : base(context)
        {
        }
        #endregion
        #region Abstract Members Implementations
        /// <summary>
        /// Overrides the base class's abstract identifier member, so "BranchCode" is the column
        /// name this object reports for Branch.
        /// </summary>
        protected override string IdentifierColumnName
        {
            get { return "BranchCode"; }
        }
        #endregion
        #region Events Implementation

        protected override void BeforeAddOrInsert(Branch entity)
        {
            CheckBusinessLogicFully(entity);
        }

        protected override void BeforeUpdateOrSaveChanges(Branch entity)
        {
            CheckBusinessLogicFully(entity);
        }

        protected override void BeforeRemoveOrDelete(Branch entity)
        {
            // A null entity is read as "nothing matched the given arguments", so removal stops
            // with a not-found status.
            if (entity == null)
            {
                throw new ServiceLayerException(OperationResultStatus.EntityWithSpecifiedArgumentsCannotBeFound);
            }
        }

        #endregion
    }
}
