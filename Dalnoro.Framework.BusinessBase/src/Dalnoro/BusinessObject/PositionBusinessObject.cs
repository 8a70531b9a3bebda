/*
 * Manages Position records keyed by Pos_No through the shared base business object. Every string
 * is trimmed before validation on add and update, and removing a null position is refused with
 * EntityNotFound.
 */
using System.Data.Entity;
using Dapper;
using Dalnoro.ServiceShared.Dto.Shared;
using ServiceShared;
using ServiceShared.EntityFrameworkBase;
using ServiceShared.ServiceLayerShared;
using Dalnoro.Data;
using Dalnoro.SharedConcepts.DalnoroDefinitions;

namespace Dalnoro.Framework.BusinessBase.Dalnoro.BusinessObject
{
    /// <summary>
    /// این کلاس کسب و کار مربوط به مدیریت سمت  می باشد
    /// </summary>
    public partial class PositionBusinessObject : BaseBusinessObject<Position, int>
    {

        public PositionBusinessObject(DbContext context) : base(context)
        {
        }

        protected override string IdentifierColumnName => "Pos_No";

        protected override void BeforeAddOrInsert(Position entity)
        {
            entity.TrimAllStringData();
            ValidateManually(GetValidationErrors(entity));
        }

        protected override void BeforeUpdateOrSaveChanges(Position entity)
        {
            // Trimming first means padded values are validated in their trimmed form.
            entity.TrimAllStringData();
            ValidateManually(GetValidationErrors(entity));
        }

        protected override void BeforeRemoveOrDelete(Position entity)
        {
            // A missing position stops the removal here with an exception.
            if (entity == null)
            {
                throw new InputParameterValidationException(OperationResultStatus.EntityNotFound);
            }
        }
    }
}
