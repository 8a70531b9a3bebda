/*
 * Applies one end date to a set of employees, logs the change and updates the cached employee
 * records. BulkSaveForEndDate reads the End_Date value from the update pairs, checks it, loads the
 * employee summaries matching the search filter, stamps that date on each and passes them to
 * SaveForEndDate. SaveForEndDate reloads the stored employees, requires every requested ID to be
 * found and checks each end date against its start date. It then attaches a copy holding only ID
 * and End_Date for each employee, adds one log row per employee stamped with the start of today,
 * and finally sets End_Date on the matching cache entries.
 */
using Dalnoro.Business.Shared.Components;
using Dalnoro.Business.Shared.Cache;
using Dalnoro.Common;
using Dalnoro.Data;
using Dalnoro.Data.Repositories;
using Dalnoro.ServiceShared.Dto.Dalnoro;
using Dalnoro.SharedConcepts.FilterDefinition;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.SharedConcepts.GeneralDefinitions;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using MD.PersianDateTime;
using LinqKit;

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class NewDalnoroEmployeeComponent : NewBaseComponent
    {
        #region save and search

        public bool BulkSaveForEndDate(PagingData<NewEmployeeFilter, NewEmployeeSortEnumeration> searchInfo, List<KeyValuePair<string, object>> fieldAndValueForUpdate)
        {
            // A list in which every key is null or empty is rejected the same way as an empty
            // list.
            if (CollectionHelper.IsCollectionNullOrEmpty(fieldAndValueForUpdate) || fieldAndValueForUpdate.All(p => string.IsNullOrEmpty(p.Key)))
            {
                throw this.Error(OperationResultStatus.FailDueToOtherUserChange);
            }

            // First throws InvalidOperationException when no pair has the key "End_Date", so that
            // key is required; every other pair is ignored.
            var fieldAndValue = fieldAndValueForUpdate.First(p => p.Key == "End_Date");
            object value = fieldAndValue.Value;
            // The null check must come first, because Convert.ToInt32 of null gives 0 instead of
            // failing. A non-numeric string throws FormatException here, before the date check
            // runs.
            if (value == null || !MD.PersianDateTime.PersianDateTime.IsValidDate(Convert.ToInt32(value)))
            {
                throw this.Error(OperationResultStatus.FailDueToOtherUserChange);
            }
            int endDate = Convert.ToInt32(value);
            // Every employee matched by the search filter gets the same end date.
            List<NewDalnoroEmployeeSummary> entities = GetEmployeesForperiod(searchInfo);

            foreach (NewDalnoroEmployeeSummary entity in entities)
            {
                entity.End_Date = endDate;
            }
            return SaveForEndDate(entities);
        }

        public bool SaveForEndDate(List<NewDalnoroEmployeeSummary> entities)
        {
            if (entities.IsCollectionNullOrEmpty())
            {
                return false;
            }
            CheckEmployeePagingLimit();

            // Duplicate summaries collapse to one ID for loading. The loop below still visits
            // every summary, so for a repeated ID the last summary's date is the one kept.
            List<long> idsInCurrentTransaction = entities.Select(p => p.ID).Distinct().ToList();

            List<NewDalnoroEmployee> dbEntities = GetEmployeesBusiness(idsInCurrentTransaction, true);

            // Throws ConcurrentUsersModificationError when any requested ID is missing from the
            // loaded rows.
            SharedBusinessMethod.CheckValidityOfCurrentListWithValidList(idsInCurrentTransaction, dbEntities.Select(p => p.ID).ToList(), OperationResultStatus.ConcurrentUsersModificationError);


            foreach (NewDalnoroEmployeeSummary entity in entities)
            {
                NewDalnoroEmployee dbEntity = dbEntities.FirstOrDefault(p => p.ID == entity.ID);

                if (dbEntity == null)           //shoud never occur
                {
                    throw this.Error(OperationResultStatus.ConcurrentUsersModificationError, string.Format(DalnoroResources.CanNotFindEmployee, entity.Emp_No));
                }
                dbEntity.End_Date = entity.End_Date;
                // A null end date skips all checks, so clearing the date is accepted.
                if (dbEntity.End_Date.HasValue)
                {
                    if (!MD.PersianDateTime.PersianDateTime.IsValidDate(dbEntity.End_Date.Value))
                    {
                        throw this.Error(OperationResultStatus.FailDueToOtherUserChange, string.Format(DalnoroResources.EmployeeEndDateIsLessThanStartDate, entity.Emp_No));
                    }
                    if (dbEntity.End_Date.Value < 0)
                    {
                        throw this.Error(OperationResultStatus.FailDueToOtherUserChange, string.Format(DalnoroResources.EmployeeEndDateIsLessThanStartDate, entity.Emp_No));
                    }
                    // Equal dates pass: with Start_Date 100 and End_Date 100 the comparison is
                    // false and no error is raised.
                    if (dbEntity.Start_Date > dbEntity.End_Date.Value)
                    {
                        throw this.Error(OperationResultStatus.FailDueToOtherUserChange, string.Format(DalnoroResources.EmployeeEndDateIsLessThanStartDate, entity.Emp_No));
                    }

                }

            }

            IDalnoroEmployeeRepository repoEmployee = this.GetComponentRepository<IDalnoroEmployeeRepository>();
            IDalnoroLogEmployeeRepository repLogEmployee = GetComponentRepository<IDalnoroLogEmployeeRepository>();

            PersianDateTime nowDate = PersianDateTime.Now;
            // The log row gets today's date and a time taken from the start of the day, not the
            // current clock time.
            PersianDateTime date = nowDate.ToStartOfDay();
            foreach (var dbEntity in dbEntities)
            {
                PagingData<LogEmployeeFilter, LogEmployeeSortEnumeration> logFilter = new PagingData<LogEmployeeFilter, LogEmployeeSortEnumeration>();
                logFilter.Filter = new LogEmployeeFilter();
                List<long> ids = new List<long>();
                ids.Add(dbEntity.ID);
                logFilter.Filter.IDs = ids;

                // The filter holds only this employee's ID. The rows are sorted by Emp_No and then
                // Start_Date.
                var hys = GetLogEmployees(logFilter).Select(p =>
                new
                {
                    p.RelatedEmployee.Emp_No,
                    p.Start_Date,
                    p.End_Date,
                    p.History,
                    p.RelatedEmployee.Collective_Number_Insurance
                }
                ).OrderBy(s => s.Emp_No).ThenBy(p => p.Start_Date).ToList();

                // An employee with no log rows at all makes the whole save fail.
                if (!hys.Any())
                {
                    throw this.Error(OperationResultStatus.FailDueToOtherUserChange);
                }

                IDalnoroEmployeeRepository empRep = repoEmployee;
                List<NewDalnoroEmployee> lastEmp = new List<NewDalnoroEmployee>();
                // The attached object carries only ID and End_Date copied from the loaded row; its
                // other fields keep their defaults.
                NewDalnoroEmployee em = new NewDalnoroEmployee();
                em.ID = dbEntity.ID;
                em.End_Date = dbEntity.End_Date;
                lastEmp.Add(em);
                empRep.AttachServiceEntityToContext(lastEmp);
                var lastHistory = hys.LastOrDefault(p => !p.History);
                if (lastHistory == null)
                {
                    repLogEmployee.AddNewDalnoroLogEmployee(dbEntity.ID, dbEntity.Start_Date, dbEntity.End_Date, dbEntity.Emp_No, date.ToShortDateInt(), date.ToTimeInt());
                }
                else
                {
                    repLogEmployee.AddNewDalnoroLogEmployee(dbEntity.ID, dbEntity.Start_Date, dbEntity.End_Date, dbEntity.Emp_No, date.ToShortDateInt(), date.ToTimeInt());
                }
            }
            try
            {
                List<NewDalnoroEmployee> newEntities = dbEntities.ToList();
                foreach (NewDalnoroEmployee newEntity in newEntities)
                {
                    // The cache entry is found by Emp_No. First throws when no entry matches, and
                    // the catch below handles that.
                    Expression<Func<EmployeeCache, bool>> condition = row => row.Emp_No == newEntity.Emp_No;
                    EmployeeCache currentCache = ListEmployeeCaches(condition).First();
                    currentCache.End_Date = newEntity.End_Date;
                }
            }
            catch (Exception ex)
            {
                // Any failure while updating the cache calls ResetData and is rethrown as a
                // concurrency error that carries the original message.
                DalnoroUIHelper.ResetData();
                throw this.Error(OperationResultStatus.ConcurrentUsersModificationError, "Employee", ex.Message, "Employee number can not detemined");
            }

            // true is returned only after every employee has been checked and logged and every
            // cache entry updated.
            return true;
        }
        #endregion
    }
}
