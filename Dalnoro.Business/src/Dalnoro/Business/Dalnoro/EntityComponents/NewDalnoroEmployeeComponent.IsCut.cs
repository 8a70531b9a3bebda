/*
 * Lists, counts and saves employees marked as cut. The list builds summary rows from the filtered
 * employee query, then overlays the position code, cut flag and org unit from a second lookup by
 * employee number. Saving checks authorization, the employee's current state and the position
 * code. Inside one transaction scope it writes either a log row or branch and calc dates for the
 * posting month, then updates the salary record unit. Last, it patches the cached employee entry;
 * a cache failure disposes the cache and raises an error after the scope has already been
 * completed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Transactions;
using Dalnoro.Common;
using Dalnoro.Data;
using Dalnoro.Data.Repositories;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using System.Linq.Expressions;
using Dalnoro.SharedConcepts.FilterDefinition;
using Dalnoro.SharedConcepts.GeneralDefinitions;
using Dalnoro.Business.Shared.Cache;
using Dalnoro.Business.Shared.Components;
using Dalnoro.SharedConcepts.WorkflowDefinitions;
using MD.PersianDateTime;
using Dalnoro.ServiceShared.Dto.Dalnoro;
using Dalnoro.Framework.BusinessBase;

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class NewDalnoroEmployeeComponent : NewBaseComponent
    {
        public List<NewEmployeeIsCut> GetListForIsCut(PagingData<NewEmployeeFilter, NewEmployeeSortEnumeration> searchInfo)
        {
            // The same internal/external and guest flags are passed here and in GetCountForIsCut,
            // so a page and its total count come from the same filter.
            var employeeRawData = GetListInternalOrExternal(searchInfo, null, IsInternalApp(), IncludeGuest());
            // Returning early skips the second employee lookup when there are no employee ids to
            // search for.
            if (!employeeRawData.Any())
            {
                return new List<NewEmployeeIsCut>();
            }
            var isCutList = ConvertSummaryList<NewEmployeeIsCut>(employeeRawData);
            var employeeIds = isCutList
                                .Select(n => n.Emp_No)
                                .ToList();
            var employees = SearchEmployeeDtos(employeeIds, IncludeGuest());
            // Each row scans the whole employee list for its number. Rows with no match keep the
            // values copied by ConvertSummaryList.
            foreach (var isCut in isCutList)
            {
                var employee = employees.FirstOrDefault(n => n.Emp_No == isCut.Emp_No);
                if (employee != null)
                {
                    isCut.Pst_Cd_Pos = employee.Pst_Cd_Pos;
                    isCut.IsCut = employee.IsCut;
                    isCut.PstOrgUnit_Id = employee.PstOrgUnit_Id;
                }
            }
            return isCutList;
        }

        public int GetCountForIsCut(PagingData<NewEmployeeFilter, NewEmployeeSortEnumeration> searchInfo)
        {
            return CountInternalOrExternal(searchInfo, null, IsInternalApp(), IncludeGuest());
        }

        /// <summary>
        /// A null entity counts as nothing to save and reports success. A missing position code is
        /// rejected before any repository work.
        /// </summary>
        public bool SaveForIsCut(NewEmployeeIsCut entity)
        {
            if (entity == null)
            {
                return true;
            }
            if (!entity.Pst_Cd_Pos.HasValue)
            {
                throw OperationHelper.BuildFailureWithOperationData(OperationResultStatus.InvalidEntityId);
            }
            var dalnoroEmployeeRepository = (this.Uow as IDalnoroUnitOfWork).DalnoroEmployeeRepository;
            var dalnoroLogEmployeeRepository = (this.Uow as IDalnoroUnitOfWork).DalnoroLogEmployeeRepository;
            #region Check Authorization General
            // This check runs only when the application flags include NisHumanResource. It blocks
            // the save when the user group returned for this employee is
            // SystemUserFilteredByEmpOrgUnit.
            if (UserContext.Application.HasAllFlags(ApplicationEnum.NisHumanResource))
            {
                var userGroup = dalnoroEmployeeRepository.GetUserGroup(entity.Emp_No);
                if (userGroup == RoleEnumeration.SystemUserFilteredByEmpOrgUnit)
                {
                    throw OperationHelper.BuildFailureWithOperationData(OperationResultStatus.OperationAtThisModeIsNotAllowed);
                }
            }
            #endregion Check Authorization General
            var employeeIds = new List<long>();
            employeeIds.Add(entity.Emp_No);
            var rawData = GetEmployeesByIds(employeeIds, null, null, IncludeGuest()).FirstOrDefault();

            // If the employee lookup returns no row for this number, the save fails with
            // AccessDenied.
            if (rawData == null)
            {
                throw OperationHelper.BuildFailureWithOperationData(OperationResultStatus.AccessDenied, "Save", "IsCut", this.GetPropertyValueForLog(() => entity.Emp_No));
            }

            // An employee who is already cut can't be cut again, so a repeated save fails here
            // instead of writing a second log entry.
            if (rawData.IsCut)
            {
                throw OperationHelper.BuildFailureWithOperationData(OperationResultStatus.OperationAtThisModeIsNotAllowed, "Save", "IsCut", this.GetPropertyValueForLog(() => entity.Emp_No));
            }

            // The new position code, a cleared HasPst flag and a set IsCut flag are applied
            // together. The same three values are written to the cache at the end.
            rawData.Pst_Cd_Pos = entity.Pst_Cd_Pos;
            rawData.HasPst = false;
            rawData.IsCut = true;
            rawData.AARec = entity.AARec.GetFromFarsi();

            // Three checks on the new code: it must pass IsValidPositionCode, must not be
            // negative, and must not be below the row's minimum. For example, with Pst_Cd_Pos_Min
            // 100, a code of 90 fails at the third check.
            if (!EmployeeValidation.IsValidPositionCode(rawData.Pst_Cd_Pos.GetValueOrDefault()))
            {
                throw OperationHelper.BuildFailureWithOperationData(OperationResultStatus.AccessDenied, "Save", "IsCut", this.GetPropertyValueForLog(() => entity.Emp_No));
            }

            if (rawData.Pst_Cd_Pos.GetValueOrDefault() < 0)
            {
                throw OperationHelper.BuildFailureWithOperationData(OperationResultStatus.AccessDenied, "Save", "IsCut", this.GetPropertyValueForLog(() => entity.Emp_No));
            }

            if (rawData.Pst_Cd_Pos_Min > rawData.Pst_Cd_Pos.GetValueOrDefault())
            {
                throw OperationHelper.BuildFailureWithOperationData(OperationResultStatus.AccessDenied, "Save", "IsCut", this.GetPropertyValueForLog(() => entity.Emp_No));
            }

            var organizationBoundIds = new List<long>();
            organizationBoundIds.Add(rawData.Emp_No);
            // Pst_Date.Value throws if the employee has no posting date. The year and month taken
            // from the result bound the log search below.
            var branchAndCalcInfo = BuildCalcDateInfos(organizationBoundIds, rawData.Pst_Date.Value).FirstOrDefault();
            if (branchAndCalcInfo == null)
            {
                throw OperationHelper.BuildFailureWithOperationData(OperationResultStatus.AccessDenied);
            }

            var pst_Year = branchAndCalcInfo.Pst_Year;
            var pst_Mon = branchAndCalcInfo.Pst_Mon;
            var pagingInfoIn = new PagingData<LogEmployeeFilter, LogEmployeeSortEnumeration>();
            var logEmployeeFilter = new LogEmployeeFilter();

            var pstOrgBounds = new List<long>();
            pstOrgBounds.Add(rawData.Emp_No);
            logEmployeeFilter.LogEmpPstOrgBoundIds = pstOrgBounds;
            // Setting from and to to the same year and month limits the log search to that single
            // posting month.
            logEmployeeFilter.ParsToDateTime = PersianDateHelper.ToYearMonth(pst_Year, pst_Mon);
            logEmployeeFilter.ParsFromDateTime = PersianDateHelper.ToYearMonth(pst_Year, pst_Mon);
            pagingInfoIn.KeyValue = logEmployeeFilter;

            var lastLogEmployees = GetLogEmployees(pagingInfoIn);
            var oldLogEmployee = lastLogEmployees.FirstOrDefault();
            using (var scope = new TransactionScope(TransactionHelper.GetTransactionScopeOption()))
            {
                // If a log entry exists for that month, a new log row records the new code and
                // unit and takes the old unit from that entry. Otherwise the branch and calc dates
                // are saved instead.
                if (oldLogEmployee != null)
                {
                    var log_Emp_Note = new NewDalnoroLogEmployee();
                    log_Emp_Note.Log_pspr_PosCode_new = rawData.Pst_Cd_Pos;
                    log_Emp_Note.Log_pspr_PstOrgUnit_Id_new = rawData.PstOrgUnit_Id;
                    log_Emp_Note.Log_EmpCode = rawData.Emp_Code;
                    log_Emp_Note.Log_pspr_PstOrgUnit_Id_old = oldLogEmployee.PstOrgUnit_Id;
                    int ins = dalnoroLogEmployeeRepository.InsertLogEmployeeInHalfRangePst(log_Emp_Note);
                }
                else
                {
                    var currentslots = new List<NewEmployeeBranchAndCalcDateInfo>();
                    currentslots.Add(branchAndCalcInfo);
                    SaveBranchAndCalcDates(currentslots);
                }
                // This update runs in both branches and inside the same scope, so it commits only
                // together with the log or date write.
                dalnoroLogEmployeeRepository.UpdateUnitIdInPrCuSalRec(rawData.Emp_No, pst_Year, pst_Mon);
                scope.Complete();
            }

            try
            {
                // First throws when no cached entry matches the employee number. The catch below
                // turns that into FailInCacheRefresh.
                var employeeQc = ListEmployeeCaches(row => row.Emp_No == rawData.Emp_No).First();
                employeeQc.Pst_Cd_Pos = rawData.Pst_Cd_Pos;
                employeeQc.HasPst = false;
                employeeQc.IsCut = true;
            }
            catch (Exception ex)
            {
                Cache.EmployeeCache.Dispose();
                throw OperationHelper.BuildFailureWithOperationData(OperationResultStatus.FailInCacheRefresh, ActionMode.Edit, "Employee", ex.GetFullMessage(), "Employee number can not detemined");
            }
            return true;
        }
    }
}
