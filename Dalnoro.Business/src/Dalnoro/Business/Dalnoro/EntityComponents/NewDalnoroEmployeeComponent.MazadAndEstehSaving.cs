/*
 * Copies incoming per-employee values onto employee records loaded by employee number, then writes
 * the records and their branch and calculation dates in one transaction. SaveEmployeeMazads copies
 * the Mazad and KasrEsth amounts and dates and validates each record. After the commit, it evicts
 * each employee's cache entry. SaveEstehs copies only EncaseTypeCode, and writes only when the
 * lookup finds employees.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Transactions;
using Dalnoro.Business.Shared.Cache;
using Dalnoro.Business.Shared.Components;
using Dalnoro.Common;
using Dalnoro.ServiceShared.Dto.Dalnoro;
using Dalnoro.ServiceShared.Dto.Shared;
using Dalnoro.SharedConcepts.FilterDefinition;
using Dalnoro.SharedConcepts.GeneralDefinitions;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using MD.PersianDateTime;

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class NewDalnoroEmployeeComponent : NewBaseComponent
    {
        internal bool SaveEmployeeMazads(List<NewEmployeeMazadAndKasrEsth> newEmployeeMazadAndKasrEsths, bool saveEmptyList)
        {
            // Null or empty input writes nothing, and the caller's flag decides whether that
            // counts as success.
            if (CollectionHelper.IsCollectionNullOrEmpty(newEmployeeMazadAndKasrEsths))
                return saveEmptyList;

            // Duplicate employee numbers collapse into one filter list, so each employee is loaded
            // once.
            var empNos = newEmployeeMazadAndKasrEsths.Select(e => e.EmpNo).Distinct().ToList();
            var employeeFilter = new NewEmployeeFilter { EmployeeNoList = empNos };
            var filter = new PagingData<NewEmployeeFilter, NewEmployeeSortEnumeration>(employeeFilter);
            filter = ApplyEmployeeSearchPaging(filter);

            // With saveEmptyList true, the lookup is called with an extra true argument; otherwise
            // the shorter overload is used.
            var newDalnoroEmployees = saveEmptyList ? _newDalnoroEmployeeServices.FindCachedEmployeeProfile(this, filter, true) : _newDalnoroEmployeeServices.FindCachedEmployeeProfile(this, filter);

            foreach (var newDalnoroEmployee in newDalnoroEmployees)
            {
                // First throws if a loaded employee has no input row, and with duplicate numbers
                // the earliest row wins. For example, rows for employee 7 with MonthlyMazad 100
                // and then 200 apply 100.
                var newEmployeeMazadAndKasrEsth = newEmployeeMazadAndKasrEsths.First(e => e.EmpNo == newDalnoroEmployee.Emp_No);
                newDalnoroEmployee.MonthlyMazad = newEmployeeMazadAndKasrEsth.MonthlyMazad;
                newDalnoroEmployee.OneTimeMazad = newEmployeeMazadAndKasrEsth.OneTimeMazad;
                newDalnoroEmployee.MonthlyKasrEsth = newEmployeeMazadAndKasrEsth.MonthlyKasrEsth;
                newDalnoroEmployee.OneTimeKasrEsth = newEmployeeMazadAndKasrEsth.OneTimeKasrEsth;
                newDalnoroEmployee.MonthlyKasrEsthDate = newEmployeeMazadAndKasrEsth.MonthlyKasrEsthDate;
                newDalnoroEmployee.OneTimeKasrEsthDate = newEmployeeMazadAndKasrEsth.OneTimeKasrEsthDate;
                newDalnoroEmployee.OneTimeMazadDate = newEmployeeMazadAndKasrEsth.OneTimeMazadDate;
                newDalnoroEmployee.MonthlyMazadDate = newEmployeeMazadAndKasrEsth.MonthlyMazadDate;

                var result = ValidateEmployeeContactDetails(newDalnoroEmployee, true);
            }

            // The update and the date save commit together; if either throws, Complete is skipped
            // and disposing the scope rolls both back.
            using (var scope = new TransactionScope(TransactionHelper.GetDefaultTransactionScopeOption()))
            {
                _newDalnoroEmployeeServices.Update(GetContext(this), newDalnoroEmployees);
                SaveBranchAndCalcDatesForEmployees(newDalnoroEmployees.Select(e => e.Emp_No).ToList(), PersianDateTime.Now);

                scope.Complete();
            }

            // Eviction only runs after a successful commit, because a failed transaction throws
            // before reaching it.
            try
            {
                foreach (var newDalnoroEmployee in newDalnoroEmployees)
                {
                    // The cache entry is found by employee number, and employees with no cached
                    // entry are simply skipped.
                    var employeeCache = ListEmployeeCaches(row => row.Emp_No == newDalnoroEmployee.Emp_No).FirstOrDefault();
                    if (employeeCache != null)
                        CacheManager.EmployeesCache.Remove(employeeCache);
                }
            }
            catch (Exception exception)
            {
                // Any failure during eviction falls back to clearing every cache before the
                // failure result is thrown.
                CacheManager.ClearAll(false);
                throw this.BuildOperationResult(OperationResultStatus.Fail, "Employee", exception, "Employee number can not detemined");
            }

            return true;
        }

        internal bool SaveEstehs(List<NewEstehSave> newEncases, bool saveEmptyList)
        {
            if (CollectionHelper.IsCollectionNullOrEmpty(newEncases))
                return saveEmptyList;

            var empNos = newEncases.Select(e => e.EmpNo).Distinct().ToList();
            var employeeFilter = new NewEmployeeFilter { EmployeeNoList = empNos };
            var filter = new PagingData<NewEmployeeFilter, NewEmployeeSortEnumeration>(employeeFilter);

            // With saveEmptyList false, employees come from SearchEmployeeDtos instead of the
            // cached profile lookup.
            var newDalnoroEmployees = saveEmptyList ? _newDalnoroEmployeeServices.FindCachedEmployeeProfile(this, filter, null, null, true) : SearchEmployeeDtos(filter, true);
            if (CollectionHelper.IsCollectionNotNullOrEmpty(newDalnoroEmployees))
            {
                foreach (var newDalnoroEmployee in newDalnoroEmployees)
                {
                    // FirstOrDefault leaves employees without a matching row unchanged, but they
                    // are still included in the update below.
                    var newEncase = newEncases.FirstOrDefault(e => e.EmpNo == newDalnoroEmployee.Emp_No);
                    if (newEncase != null)
                        newDalnoroEmployee.EncaseTypeCode = newEncase.EncaseTypeCode;
                }

                using (var scope = new TransactionScope(TransactionHelper.GetDefaultTransactionScopeOption()))
                {
                    _newDalnoroEmployeeServices.Update(GetContext(this), newDalnoroEmployees);
                    SaveBranchAndCalcDatesForEmployees(newDalnoroEmployees.Select(e => e.Emp_No).ToList(), PersianDateTime.Now);

                    scope.Complete();
                }
            }
            // Returns true even when no employees were found and nothing was written.
            return true;
        }
    }
}
