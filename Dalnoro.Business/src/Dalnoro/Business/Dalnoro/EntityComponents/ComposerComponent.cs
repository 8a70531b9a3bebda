/*
 * Runs multi-step operations by opening the child components each one needs in using blocks,
 * delegating the work to them, and disposing them at the end. Pay structure saving runs inside a
 * transaction scope so composer settings and pay structures commit together. The other methods
 * collect branch or employee numbers and pass them to ChangeKardexStartDateForSpecifiedBranches or
 * the list overload of ProcessMazadMor. Dispose skips base cleanup after the first call.
 */
namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Linq.Expressions;
    using Common.Predicate;
    using Data;
    using global::Dalnoro.Business.Dalnoro.Dto;

    public partial class ComposerComponent : BaseComponent
    {
        private bool isDisposed;

        public ComposerComponent(DalnoroEntities database, global::ServiceShared.SharedParameters sharedParameter)
            : base(database, sharedParameter)
        {
        }

        public void SavePayStructureData(PayStructureRelatedData dataForSave)
        {
            // A null argument or a null Composer saves nothing and returns without error.
            if(dataForSave == null || dataForSave.Composer == null)
            {
                return;
            }

            using (PayrollComponent payrollComponent = this.PayrollComponent())
            using (ParamFileComponent paramComponent = this.ParamFileComponent())
            using (var t = this.GetTransactionScope())
            {
                paramComponent.SaveComposerInformation(dataForSave.Composer, dataForSave.PayId);
                paramComponent.SaveRequestExpirationDay(dataForSave.Composer, (short)dataForSave.ExpirationDay);

                // An ExpirationDay of zero is still stored as the expiration day above, but no pay
                // structures are saved.
                if(dataForSave.ExpirationDay != 0)
                {
                    var payStructures = payrollComponent.SavePayStructures(dataForSave.PayId, dataForSave.ExpirationDay, dataForSave.PayrollTimeComps);
                }

                var tabligh = paramComponent.GetBranchConfig(dataForSave.Composer);
                // Completing the scope commits the saves above; if any earlier call throws, this
                // line is skipped and nothing is committed.
                t.Complete();
            }
        } 

        public void ChangeKardexStartDateForAllBranches(MD.PersianDateTime.PersianDateTime datePersian)
        {
            using (var branchComponent = this.BranchComponent())
            {
                // The always-true predicate selects every cached branch, so every branch number is
                // passed on.
                var allBranch = branchComponent.SearchCachedBranches(row => true);

                var rows = allBranch.Select(p => p.Num).ToList();
                ChangeKardexStartDateForSpecifiedBranches(datePersian, rows);
            }
        }

        public List<PersonelMazadMorInformation> ProcessMazadMor(ServicePredicateBuilder<EmployeeSummaryInformation> predicate, int persianYear, bool applyInDatabase)
        {
            using(var e = this.EmployeeComponent())
            {
                // The predicate is asserted and then narrowed to employees employed on the first
                // day of the requested Persian year, e.g. year 1402 gives the first day of 1402.
                predicate.Assert();
                var calculationDate = (new MD.PersianDateTime.PersianDateTime(persianYear)).GetFirstDayOfYear();
                predicate.AndEmployedAt(calculationDate);

                var employeeResult = e.QuerySummaries(predicate);
                var perNumbers = employeeResult.Select(row => row.Emp_No).ToList();
                return ProcessMazadMor(perNumbers, persianYear, applyInDatabase);
            }
        }

        internal int ResolveEmployeeValue(int deviceNumber, long defaultValue)
        {
            using(var d = this.DeviceComponent())
            using(var e = this.EmployeeComponent())
            using(var branchConfigComponent = this.ParamFileComponent())
            {
                var findDevice = d.SelectDeviceCaches(row => row.DeviceNumber == deviceNumber).FirstOrDefault();

                // The branch config is looked up only when a device was found.
                var BranchConfig = findDevice == null ? null : branchConfigComponent.FindCachedBranchConfig(findDevice.BranchCode);

                // An unknown device, a branch without config or an inactive branch all yield
                // defaultValue unchanged.
                if (findDevice == null ||
                    BranchConfig == null ||
                    BranchConfig.IS_ACTIVE == false)
                {
                    return (int)defaultValue;
                }

                // defaultValue is matched against Pers_No, and a matching employee's PASSWORD is
                // returned instead of it.
                var findEmployee = e.ToCacheList(row => row.Pers_No == defaultValue).FirstOrDefault();

                return (findEmployee == null) ? (int)defaultValue : (findEmployee.PASSWORD);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (isDisposed == true)
            {
                return;
            }

            // The flag is set before base disposal, so later Dispose calls return early.
            isDisposed = true;
            base.Dispose(disposing);
        }
    }
}
