/*
 * Adds guard hooks for HpShift rows over the shared base business object, with the Id column as
 * the key. Inserts and updates first run ValidateEntity, and a null entity passed for deletion
 * throws an exception built from CanNotDeleteIsnullObject.
 */
using Dalnoro.Common;
using Dalnoro.Data;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using ServiceShared.EntityFrameworkBase;

namespace Dalnoro.Framework.BusinessBase.Dalnoro.BusinessObject
{
    public class HpShiftBusinessObject : BaseBusinessObject<HpShift, int>
    {
        public HpShiftBusinessObject(DalnoroEntities context) : base(context)
        {
        }

        protected override string IdentifierColumnName => "Id";

        protected override void BeforeAddOrInsert(HpShift entity)
        {
            ValidateEntity(this, entity);
        }

        protected override void BeforeUpdateOrSaveChanges(HpShift entity)
        {
            ValidateEntity(this, entity);
        }

        protected override void BeforeRemoveOrDelete(HpShift entity)
        {
            if (entity == null)
                throw Exceptionator.Create(OperationResultStatus.CanNotDeleteIsnullObject);
        }
    }
}
