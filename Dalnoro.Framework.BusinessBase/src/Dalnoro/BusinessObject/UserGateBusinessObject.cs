/*
 * Maps UserGate rows, keyed by int Id, onto the base business object. Adds and updates are
 * validated by ValidateEntity before going on; deletes are only rejected for a null entity, with
 * IllegalNull.
 */
using System.Data.Entity;
using JetBrains.Annotations;
using Dalnoro.Data;
using ServiceShared.EntityFrameworkBase;
using Dalnoro.SharedConcepts.DalnoroDefinitions;

namespace Dalnoro.Framework.BusinessBase.Dalnoro.BusinessObject
{
    public class UserGateBusinessObject : BaseBusinessObject<UserGate, int>
    {
        public UserGateBusinessObject(DalnoroEntities context) : base(context)
        {
        }

        protected override string IdentifierColumnName
        {
            get { return "Id"; }
        }

        protected override void BeforeAddOrInsert([NotNull] UserGate entity)
        {
            ValidateEntity(this, entity);
        }

        protected override void BeforeUpdateOrSaveChanges([NotNull] UserGate entity)
        {
            ValidateEntity(this, entity);
        }

        /// <summary>
        /// Validation is skipped on removal, so an entity that fails ValidateEntity can still be
        /// deleted.
        /// </summary>
        protected override void BeforeRemoveOrDelete(UserGate entity)
        {
            if (entity == null)
                throw EntityArgumentInvalid(OperationResultStatus.IllegalNull);
        }
    }
}
