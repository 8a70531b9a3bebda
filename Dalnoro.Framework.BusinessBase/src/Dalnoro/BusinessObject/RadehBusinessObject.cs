/*
 * Wires Radeh entities, identified by the int Id column, into the base business-object flow.
 * Inserts and updates go through ValidateEntity; removal only checks that the entity is not null.
 */
using System.Data.Entity;
using JetBrains.Annotations;
using Dalnoro.Data;
using ServiceShared.EntityFrameworkBase;
using Dalnoro.SharedConcepts.DalnoroDefinitions;

namespace Dalnoro.Framework.BusinessBase.Dalnoro.BusinessObject
{
    public class RadehBusinessObject : BaseBusinessObject<Radeh, int>
    {
        public RadehBusinessObject(DbContext context) : base(context)
        {
        }

        protected override string IdentifierColumnName
        {
            get { return "Id"; }
        }

        protected override void BeforeAddOrInsert([NotNull] Radeh entity)
        {
            ValidateEntity(this, entity);
        }

        protected override void BeforeUpdateOrSaveChanges([NotNull] Radeh entity)
        {
            ValidateEntity(this, entity);
        }

        /// <summary>
        /// ValidateEntity is not called here, so validation rules never block a delete.
        /// </summary>
        protected override void BeforeRemoveOrDelete(Radeh entity)
        {
            if (entity == null)
                throw EntityArgumentInvalid(OperationResultStatus.IllegalNull);
        }
    }
}
