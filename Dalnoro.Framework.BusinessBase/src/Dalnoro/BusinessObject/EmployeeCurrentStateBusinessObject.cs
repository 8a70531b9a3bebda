/*
 * Exposes ViewEmployee records, keyed by the Emp_No column, through the base business object as a
 * read-only source. Each of the three write hooks throws EntityArgumentInvalid with DoNotSave, so
 * any insert, update or delete routed through them fails.
 */
using System.Data.Entity;
using JetBrains.Annotations;
using Dalnoro.Data;
using ServiceShared.EntityFrameworkBase;
using Dalnoro.SharedConcepts.DalnoroDefinitions;

namespace Dalnoro.Framework.BusinessBase.Dalnoro.BusinessObject
{
    public class EmployeeCurrentStateBusinessObject : BaseBusinessObject<ViewEmployee, int>
    {
        public EmployeeCurrentStateBusinessObject(DalnoroEntities context) : base(context)
        {
        }

        protected override string IdentifierColumnName
        {
            get { return "Emp_No"; }
        }

        protected override void BeforeAddOrInsert([NotNull] ViewEmployee entity)
        {
            // The entity is never inspected, so even a null argument gets DoNotSave rather than
            // IllegalNull.
            throw EntityArgumentInvalid(OperationResultStatus.DoNotSave);
        }

        protected override void BeforeUpdateOrSaveChanges([NotNull] ViewEmployee entity)
        {
            throw EntityArgumentInvalid(OperationResultStatus.DoNotSave);
        }

        protected override void BeforeRemoveOrDelete(ViewEmployee entity)
        {
            throw EntityArgumentInvalid(OperationResultStatus.DoNotSave);
        }
    }
}
