/*
 * Manages Gate records keyed by the GateId column through the shared base business object: added
 * or updated gates have their strings trimmed and then validated, and removing a null gate raises
 * EntityNotFound.
 */
using System.Data.Entity;
using Dapper;
using ServiceShared;
using ServiceShared.EntityFrameworkBase;
using ServiceShared.ServiceLayerShared;
using Dalnoro.Data;
using Dalnoro.SharedConcepts.DalnoroDefinitions;

namespace Dalnoro.Framework.BusinessBase.Dalnoro.BusinessObject
{
    /// <summary>
    /// این کلاس کسب و کار مربوط به مدیریت زون دسترسی می باشد
    /// </summary>
    public class GateBusinessObject : BaseBusinessObject<Gate, int>
    {

        public GateBusinessObject(DbContext context) : base(context)
        {
        }

        /// <summary>
        /// Key column name handed to the base class for this entity.
        /// </summary>
        protected override string IdentifierColumnName => "GateId";

        protected override void BeforeAddOrInsert(Gate entity)
        {
            entity.TrimAllStringData();
            ValidateManually(GetValidationErrors(entity));
        }

        /// <summary>
        /// Updates repeat the add path, so the same trimmed-then-validated rules hold for both.
        /// </summary>
        protected override void BeforeUpdateOrSaveChanges(Gate entity)
        {
            entity.TrimAllStringData();
            ValidateManually(GetValidationErrors(entity));
        }

        protected override void BeforeRemoveOrDelete(Gate entity)
        {
            if (entity == null)
            {
                throw new InputParameterValidationException(OperationResultStatus.EntityNotFound);
            }
         
        }
    }
}
