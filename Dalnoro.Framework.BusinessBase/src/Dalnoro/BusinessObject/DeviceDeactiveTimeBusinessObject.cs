/*
 * Binds the base business-object plumbing to DeviceDeactiveTime rows keyed by an int "Id" column.
 * Inserts and updates pass through ValidateEntity before the base class goes on, while deletes
 * only reject a null entity with IllegalNull.
 */
using System.Data.Entity;
using JetBrains.Annotations;
using Dalnoro.Data;
using ServiceShared.EntityFrameworkBase;
using Dalnoro.SharedConcepts.DalnoroDefinitions;

namespace Dalnoro.Framework.BusinessBase.Dalnoro.BusinessObject
{
    public class DeviceDeactiveTimeBusinessObject : BaseBusinessObject<DeviceDeactiveTime, int>
    {
        public DeviceDeactiveTimeBusinessObject(DbContext context) : base(context)
        {
        }

        protected override string IdentifierColumnName
        {
            get { return "Id"; }
        }

        protected override void BeforeAddOrInsert([NotNull] DeviceDeactiveTime entity)
        {
            ValidateEntity(this, entity);
        }

        protected override void BeforeUpdateOrSaveChanges([NotNull] DeviceDeactiveTime entity)
        {
            ValidateEntity(this, entity);
        }

        protected override void BeforeRemoveOrDelete(DeviceDeactiveTime entity)
        {
            // Removal skips ValidateEntity, so a row that would fail validation can still be
            // deleted.
            if (entity == null)
                throw EntityArgumentInvalid(OperationResultStatus.IllegalNull);
        }
    }
}
