/*
 * Connects EmployeeExtendedInfo rows to the base business-object workflow, identified by the int
 * Emp_No column rather than an Id. Adds and updates are checked by ValidateEntity; deletes are
 * refused only when the entity is null, with IllegalNull.
 */
using System.Data.Entity;
using JetBrains.Annotations;
using Dalnoro.Data;
using ServiceShared.EntityFrameworkBase;
using Dalnoro.SharedConcepts.DalnoroDefinitions;

namespace Dalnoro.Framework.BusinessBase.Dalnoro.BusinessObject
{
    public class EmployeeExtendedInfoBusinessObject : BaseBusinessObject<EmployeeExtendedInfo, int>
    {
        /// <summary>
        /// Requires the concrete DalnoroEntities context, not just any DbContext.
        /// </summary>
        public EmployeeExtendedInfoBusinessObject(DalnoroEntities context) : base(context)
        {
        }

        protected override string IdentifierColumnName
        {
            get { return "Emp_No"; }
        }

        protected override void BeforeAddOrInsert([NotNull] EmployeeExtendedInfo entity)
        {
            ValidateEntity(this, entity);
        }

        protected override void BeforeUpdateOrSaveChanges([NotNull] EmployeeExtendedInfo entity)
        {
            ValidateEntity(this, entity);
        }

        protected override void BeforeRemoveOrDelete(EmployeeExtendedInfo entity)
        {
            if (entity == null)
                throw EntityArgumentInvalid(OperationResultStatus.IllegalNull);
        }
    }
}
