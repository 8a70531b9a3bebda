/*
 * Serves EmployeeSummaryInformation records, keyed by Emp_No, as read-only data through the base
 * business object. Every write hook throws EntityArgumentInvalid with DoNotSave without looking at
 * the entity, so adds, updates and removals through these hooks all fail, and a null entity gets
 * DoNotSave rather than IllegalNull.
 */
using System.Data.Entity;
using JetBrains.Annotations;
using Dalnoro.Data;
using ServiceShared.EntityFrameworkBase;
using Dalnoro.SharedConcepts.DalnoroDefinitions;

namespace Dalnoro.Framework.BusinessBase.Dalnoro.BusinessObject
{
    public class EmployeeSummaryInformationBusinessObject : BaseBusinessObject<EmployeeSummaryInformation, int>
    {
        public EmployeeSummaryInformationBusinessObject(DalnoroEntities context) : base(context)
        {
        }

        protected override string IdentifierColumnName
        {
            get { return "Emp_No"; }
        }

        protected override void BeforeAddOrInsert([NotNull] EmployeeSummaryInformation entity)
        {
            throw EntityArgumentInvalid(OperationResultStatus.DoNotSave);
        }

        protected override void BeforeUpdateOrSaveChanges([NotNull] EmployeeSummaryInformation entity)
        {
            throw EntityArgumentInvalid(OperationResultStatus.DoNotSave);
        }

        /// <summary>
        /// Deletion is blocked too, unlike the editable business objects that only refuse null.
        /// </summary>
        protected override void BeforeRemoveOrDelete(EmployeeSummaryInformation entity)
        {
            throw EntityArgumentInvalid(OperationResultStatus.DoNotSave);
        }
    }
}
