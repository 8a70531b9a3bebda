/*
 * Plugs PayStructure rows, keyed by int Id, into the base business object. ValidateEntity runs on
 * each add and update, while deletes only guard against a null entity by throwing with
 * IllegalNull.
 */
using System.Data.Entity;
using JetBrains.Annotations;
using Dalnoro.Data;
using ServiceShared.EntityFrameworkBase;
using Dalnoro.SharedConcepts.DalnoroDefinitions;

namespace Dalnoro.Framework.BusinessBase.Dalnoro.BusinessObject
{
    /// <summary>
    ///     ساختار حقوق
    /// </summary>
    public class PayStructureBusinessObject : BaseBusinessObject<PayStructure, int>
    {
        /// <summary>
        /// Takes a general DbContext, so callers are not tied to DalnoroEntities.
        /// </summary>
        public PayStructureBusinessObject(DbContext context) : base(context)
        {
        }

        protected override string IdentifierColumnName
        {
            get { return "Id"; }
        }

        protected override void BeforeAddOrInsert([NotNull] PayStructure entity)
        {
            ValidateEntity(this, entity);
        }

        protected override void BeforeUpdateOrSaveChanges([NotNull] PayStructure entity)
        {
            ValidateEntity(this, entity);
        }

        protected override void BeforeRemoveOrDelete(PayStructure entity)
        {
            if (entity == null)
                throw EntityArgumentInvalid(OperationResultStatus.IllegalNull);
        }
    }
}
