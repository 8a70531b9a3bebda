/*
 * Adds to OversComponent a helper that copies field values between two OverTime records, excluding
 * a fixed set of fields, and a Dispose override guarded by a flag.
 */
using System.Linq;
using Dalnoro.ServiceShared.Dto.Dalnoro;
using Dalnoro.Business.Shared.Cache;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.Data;
using Dalnoro.SharedConcepts;
using Dalnoro.Business.Dalnoro.Dto;
using Dalnoro.Common;
using MD.PersianDateTime;
using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;
using Dalnoro.Framework.BusinessBase.Dalnoro.Dto;


namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class OversComponent : BaseComponent
    {
        private bool disposed = false;

        private static void CopyOverTimeFields(OverTime standardOverTime, OverTime overTimeToBeStandard)
        {
            // The same list goes to both calls below as their exception list, so these identity,
            // date and branch fields are handled apart from the rest.
            var writableExceptionList = Enumerable.ToList(new string[] { "AddedDay", "Emp_No", "Id", "OverDate", "OverDateStandard", "IssueDate", "BranchCode" });

            DalnoroDateAndTimeMethods.WriteStandardDateTimeToOriginalFieldsWithException(overTimeToBeStandard, writableExceptionList);

            DalnoroReflectionHelper.OverWriteValuesWithExceptionList(overTimeToBeStandard, standardOverTime, writableExceptionList);

        }

        protected override void Dispose(bool disposing)
        {
            if (disposed)
                return;

            // The flag is set before calling the base, so a repeated Dispose returns at once and
            // never reaches the base again.
            disposed = true;

            base.Dispose(disposing);
        }
    }
}
