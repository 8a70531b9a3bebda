/*
 * Reactivates an existing employee on a requested start date: it loads the employee and its log
 * history, checks them against the request, then rewrites the employee row and either its log
 * entry or its branch and calculation dates inside one transaction. Validation runs first and
 * throws on any mismatch. Inside the transaction the path depends on whether a non-secondary log
 * entry exists, and on whether the new calculation period differs from that entry by more than 30
 * days. After the commit, the cached employee entry is updated with the new values.
 */
using ServiceShared.ServiceLayerShared;
namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    using Business.Shared.Cache;
    using Common;
    using global::Dalnoro.Data.Repositories;
    using MD.PersianDateTime;
    using global::Dalnoro.SharedConcepts.FilterDefinition;
    using global::Dalnoro.SharedConcepts.GeneralDefinitions;
    using global::Dalnoro.SharedConcepts.DalnoroDefinitions;
    using global::Dalnoro.ServiceShared.Dto.Dalnoro;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Linq.Expressions;
    using System.Transactions;
    using Shared.Components;
    public partial class NewDalnoroEmployeeComponent : NewBaseComponent
    {
        /// <summary>
        /// Returns false only for a null entity. Every other rejection throws
        /// InputParameterValidationException, and true means the transaction committed and the
        /// cache entry was updated.
        /// </summary>
        public bool SaveForReemployment(NewEmployeeReemployment entity)
        {
            bool? recalcOChangeEmpNo = null;
            PersianDateTime empDate = default(PersianDateTime);
            if (entity == null) { return false; }
            CheckEmployeePagingLimit();
            var repEmp = DalnoroRepoFactory.MakeRepository<IDalnoroEmployeeRepository>(GetUnitOfWork());
            var repLogEmp = DalnoroRepoFactory.MakeRepository<IDalnoroLogEmployeeRepository>(GetUnitOfWork());
            var arrearEmpIds = new List<long>();
            arrearEmpIds.Add(entity.ProvinceSecondaryServiceId);

            // Only one id is requested, so FirstOrDefault yields that employee or null, and null
            // is rejected just below.
            var arrearEmpInfo = GetEmployeeForcalculateReemployment(arrearEmpIds, recalcOChangeEmpNo,
                recalcOChangeEmpNo, true).FirstOrDefault();
            if (arrearEmpInfo == null)
            { throw new InputParameterValidationException(OperationResultStatus.Failed, Messages.MsgInvalidProvinceEmployeeNumber + entity.ProvinceSecondaryServiceId); }
            // Captured before anything is changed, so it can later be compared with the EmpDate of
            // the last non-secondary log entry.
            var currentEmpDate = arrearEmpInfo.EmpDate;
            if (!arrearEmpInfo.IsActive)
            { throw new InputParameterValidationException(OperationResultStatus.Failed, Messages.MsgInvalidProvinceEmployeeNumber + entity.ProvinceSecondaryServiceId); }
            // Rejects a missing employment date or one later than the requested start; equal dates
            // pass.
            if (arrearEmpInfo.EmpDate == null || arrearEmpInfo.EmpDate.Value > entity.StartDate)
            { throw new InputParameterValidationException(OperationResultStatus.Failed); }

            PersianDateTime calcDate = new PersianDateTime(entity.StartDate);
            var requestedEmployees = new List<long>();
            requestedEmployees.Add(arrearEmpInfo.Emp_No);

            // Supplies calcYear and calcMonth for the requested start date, which decide later
            // whether the new period matches the last logged period.
            var branchInfo = BuildCalcDateInfos(requestedEmployees, calcDate).FirstOrDefault();

            if (branchInfo == null)
            { throw new InputParameterValidationException(OperationResultStatus.Failed, Messages.MsgInvalidProvinceEmployeeNumber + entity.ProvinceSecondaryServiceId); }

            int calcYear = branchInfo.CalcYear;
            int calcMonth = branchInfo.CalcMonth;

            // These resets exist only in memory until one of the repEmp.Save calls inside the
            // transaction writes them.
            arrearEmpInfo.RelatedEmpNo = null;
            arrearEmpInfo.IsAssumptionInsurance = false;
            arrearEmpInfo.IsSepasas = false;
            arrearEmpInfo.StartDate = entity.StartDate;

            var logEmployeeSearchData = new PagingData<LogEmployeeFilter, LogEmployeeSortEnumeration>();
            var filter = new LogEmployeeFilter();
            var filterRequestedEmployees = new List<long>();
            filterRequestedEmployees.Add(entity.ProvinceSecondaryServiceId);
            filter.RequestedEmpIds = filterRequestedEmployees;
            logEmployeeSearchData.Filter = filter;

            // Sorted by Year and then Month so that LastOrDefault below finds the latest period.
            // LINQ ordering is stable, so entries in the same month keep their returned order.
            var lastEmployee = GetLogEmployees(logEmployeeSearchData)
                        .Select(row => new
                        {
                            row.Year,
                            row.Month,
                            row.EmpDate,
                            row.IsSecondary,
                            row.StartDate,
                            row.Id
                        })
                        .OrderBy(x => x.Year)
                        .ThenBy(row => row.Month).ToList();

            if (!lastEmployee.Any())
            {
                throw new InputParameterValidationException(OperationResultStatus.Failed);
            }

            using (var scope = new TransactionScope(TransactionScopeOption.Required))
            {
                // Yesterday's Persian year and month serve as the log period whenever no earlier
                // log entry supplies one.
                var logDate = PersianDateTime.Now.AddDays(-1);
                var lastActiveLogEmp = lastEmployee.LastOrDefault(x => !x.IsSecondary);
                // With no non-secondary entry, the start date becomes the earliest logged start
                // rather than the requested one; for example, logged starts 7 and 4 give 4.
                if (lastActiveLogEmp == null)
                {
                    var minStartDate = lastEmployee.Min(x => x.StartDate);
                    arrearEmpInfo.StartDate = minStartDate;
                    repEmp.Save(new List<NewDalnoroEmployee> { arrearEmpInfo });
                    repLogEmp.SaveLogResemploye(arrearEmpInfo.Emp_No, minStartDate, arrearEmpInfo.EmpDate, arrearEmpInfo.IsActive, logDate.Year, logDate.Month);
                }
                else
                {
                    // Nothing has been written yet, so throwing here leaves the scope uncompleted
                    // and the database untouched.
                    if (currentEmpDate != lastActiveLogEmp.EmpDate)
                    {
                        throw new InputParameterValidationException(OperationResultStatus.Failed, Messages.MsgInvalidProvinceEmployeeNumber + entity.ProvinceSecondaryServiceId);
                    }
                    // The removal happens before the recalculation decision, so it applies to both
                    // branches below.
                    repLogEmp.RemoveForReemployment(entity.ProvinceSecondaryServiceId, lastActiveLogEmp.Year, lastActiveLogEmp.Month);

                    bool recalc = true;
                    if (calcYear == lastActiveLogEmp.Year && calcMonth == lastActiveLogEmp.Month)
                    { recalc = false; }
                    else
                    {
                        PersianDateTime lastEmployeeDate = new PersianDateTime(lastActiveLogEmp.EmpDate.Value).Date;
                        var timeDiff = calcDate.Date.Subtract(lastEmployeeDate);
                        // Recalculation happens only when the period differs and the rounded gap
                        // from the last EmpDate exceeds 30 days. For example, 30.4 days rounds to
                        // 30 and skips it, while 30.6 rounds to 31 and keeps it.
                        if ((int)Math.Round(timeDiff.TotalDays) <= 30)
                        {
                            recalc = false;
                        }
                    }
                    if (recalc == true)
                    {
                        // Takes the entry that comes last in period order among those with an Id
                        // lower than the active entry's Id, or null if there is none.
                        var previousLogEmp = lastEmployee.LastOrDefault(t => t.Id < lastActiveLogEmp.Id);
                        int logYear;
                        int logMonth;
                        int startDate;
                        if (previousLogEmp != null)
                        {
                            // Uses the earliest start among entries after the previous one, raised
                            // to the requested start if lower; for example, a minimum of 10 and a
                            // request of 12 give 12.
                            startDate = Math.Max(lastEmployee.Where(t => t.Id > previousLogEmp.Id).ToList().Min(x => x.StartDate), entity.StartDate);
                            logYear = previousLogEmp.Year;
                            logMonth = previousLogEmp.Month;
                        }
                        else
                        {
                            // With no earlier entry, the whole history supplies the minimum start,
                            // and yesterday's period becomes the log period.
                            startDate = Math.Max(lastEmployee.Min(x => x.StartDate), entity.StartDate);
                            logYear = logDate.Year;
                            logMonth = logDate.Month;
                        }

                        arrearEmpInfo.StartDate = startDate;
                        arrearEmpInfo.RelatedEmpNo = null;
                        var employees = new List<NewDalnoroEmployee>();
                        employees.Add(arrearEmpInfo);
                        repEmp.Save(employees);
                        repLogEmp.SaveLogResemploye(arrearEmpInfo.Emp_No, arrearEmpInfo.StartDate, arrearEmpInfo.EmpDate, arrearEmpInfo.IsActive, logYear, logMonth);
                    }
                    else
                    {
                        var employees = new List<NewDalnoroEmployee>();
                        employees.Add(arrearEmpInfo);
                        repEmp.Save(employees);
                        // Starts from the first day of the last logged month. If that is before
                        // today, the calculation period's first day is used instead; otherwise the
                        // following month is used.
                        empDate = new PersianDateTime(lastActiveLogEmp.Year, lastActiveLogEmp.Month, 1);
                        if (empDate < PersianDateTime.Now.Date)
                        { empDate = new PersianDateTime(calcYear, calcMonth, 1); }
                        else
                        { empDate = empDate.AddMonths(1); }
                        var requestedEmpIds = new List<long>();
                        requestedEmpIds.Add(arrearEmpInfo.Emp_No);
                        SaveBranchAndCalcDatesForEmployees(requestedEmpIds, empDate);
                    }
                }
                // Without Complete, disposing the scope rolls back every save and the log removal
                // made above.
                scope.Complete();
            }
            // Runs after the commit, so a failure here throws even though the database changes are
            // already kept. First() throws when no cache entry matches.
            try
            {
                Expression<Func<EmployeeCache, bool>> expressionPathForKEmp = row => row.Emp_No == arrearEmpInfo.Emp_No;
                var employeeCacheForKarCache = ListEmployeeCaches(expressionPathForKEmp).First();
                employeeCacheForKarCache.EmpDate = arrearEmpInfo.EmpDate;
                employeeCacheForKarCache.ParentalEmpNo = arrearEmpInfo.RelatedEmpNo;
                employeeCacheForKarCache.IsActive = arrearEmpInfo.IsActive;
                employeeCacheForKarCache.StartDate = arrearEmpInfo.StartDate;
            }
            catch (Exception ex)
            {
                Logger.Error(LogHelper.CreateStackTrace());
                // Logs the stack trace and then rethrows as a validation failure carrying the
                // original exception message.
                throw new InputParameterValidationException(OperationResultStatus.Failed, string.Format(Messages.MsgOperationErrorFormat, "Employee", ex.Message, "Employee number can not detemined"));
            }
            return true;
        }
    }
}
