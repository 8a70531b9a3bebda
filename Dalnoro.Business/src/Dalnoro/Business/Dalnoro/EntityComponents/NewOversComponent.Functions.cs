/*
 * Counts, sums, lists and builds over records for the employees the current user is allowed to
 * see. The public queries either narrow an over search to the user's staff and employee scope
 * before counting, or turn an employee search into a list of employee ids and pass it to grouping,
 * counting or date-range helpers elsewhere in the class. BuildOverSaveResults turns an employee
 * set and a date range into one record per employee per day. CreateOverSaveResults then sends that
 * list to one of two save paths, chosen by the data type, with doSave passed through unchanged.
 */
using System.Collections.Generic;
using System.Linq;
using Dalnoro.Business.Shared.Components;
using Dalnoro.SharedConcepts.GeneralDefinitions;
using Dalnoro.ServiceShared.Dto.Dalnoro;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using MD.PersianDateTime;
using Dalnoro.Business.Dalnoro.HelperAndUtilities;
using Dalnoro.CustomRoutine;
using Dalnoro.SharedConcepts.FilterDefinition;

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class NewOversComponent
    {
        #region public
        public int SearchInCurrentUserOverCount(PagingData<OverFilter, OverSortEnumeration> searchInfo)
        {
            // The scope steps run in sequence, each taking the previous result, so
            // EnsurePagingData always sees the search after both staff and employee scoping have
            // been applied.
            searchInfo = ApplyStaffScopeToPaging(searchInfo);
            searchInfo = ApplyEmployeeScopeToPaging(searchInfo);
            searchInfo = EnsurePagingData(searchInfo);
            return oversRepository.GetCount(searchInfo);
        }

        public List<NewSumOfOversWithFiledGroupingResult> CalculateOverSummaryInfoForForCurrentUserAuthorizedEmployees(PagingData<NewEmployeeFilter, NewEmployeeSortEnumeration> searchInfo, PersianDateTime startSatePersian, PersianDateTime endDatePersian, GeoupingFieldForOverSumEnumeration groupingField)
        {
            // The employee search runs first; only the resulting ids and the date range reach the
            // grouping helper, which sums according to groupingField.
            List<long> employeeIdSet = SearchEmployeeIds(searchInfo);
            return GetOverSumsByGrouping(employeeIdSet, startSatePersian, endDatePersian, groupingField);
        }

        public List<KeyValuePair<long, int>> SearchInCurrentUserOverCountOverlapedWithIntervalSepratedByEmployee(PagingData<NewEmployeeFilter, NewEmployeeSortEnumeration> searchInfo, PersianDateTime startDatePersian, PersianDateTime endDatePersian)
        {
            List<long> employeeIdSet = SearchEmployeeIds(searchInfo);
            // The result pairs an employee id with an int count for that employee within the date
            // range.
            return CountOversByEmployee(employeeIdSet, startDatePersian, endDatePersian);
        }

        public List<NewOver> SearchInCurrentUserOverOverlapedWithInterval(PagingData<NewEmployeeFilter, NewEmployeeSortEnumeration> searchInfo, PersianDateTime startSatePersian, PersianDateTime endDatePersian)
        {
            List<long> employeeIdSet = SearchEmployeeIds(searchInfo);
            List<NewOver> overList = GetOversByDateRange(employeeIdSet, startSatePersian, endDatePersian).ToList();


            // The inner join orders records by their employee's position in employeeIdSet and
            // drops any record whose employee is not in the set. An id listed twice returns its
            // records twice.
            return (from employeeId in employeeIdSet
                    join record in overList on employeeId equals record.NewEmployeeID
                    select record).ToList();
        }

        public int GetCountOverOverlapedWithInterval(PagingData<NewEmployeeFilter, NewEmployeeSortEnumeration> searchInfo, PersianDateTime startSatePersian, PersianDateTime endDatePersian)
        {
            List<long> employeeIdSet = SearchEmployeeIds(searchInfo);
            // A fresh paging object is built here, so the staff and employee scoping used by
            // SearchInCurrentUserOverCount is not applied; employeeIdSet is the only employee
            // restriction.
            PagingData<OverFilter, OverSortEnumeration> pagingData = new PagingData<OverFilter, OverSortEnumeration>();
            OverFilter ItemFilter = pagingData.Filter = new OverFilter();

            // The filter asks for records starting at or before the range end and ending at or
            // after the range start, so every record overlapping the interval is counted.
            ItemFilter.LessThanOrEqualTo_StartEffectiveDateTimePersianTotalMinutoes = endDatePersian.TotalMiute;
            ItemFilter.GreaterThanOrEqualTo_EndEffectiveDateTimePersianTotalMinutoes = startSatePersian.TotalMiute;

            // For a range of minutes 100 to 200, a record spanning 150 to 250 passes (150 <= 200
            // and 250 >= 100), but a record ending at 90 fails the second bound and is not
            // counted.
            ItemFilter.EmployeeIdSet = employeeIdSet;
            return oversRepository.GetCount(pagingData);
        }
        #endregion
        #region internal
        internal List<NewOverSaveResult> BuildOverSaveResults(PagingData<NewEmployeeFilter, NewEmployeeSortEnumeration> searchInfo, OverDataTypeEnumeration overDataTypeEnumeration, PersianDateTime startDatePersian, PersianDateTime endDatePersian, int? workGroupID, int? employeeContractID, int? overRoleID, int? payCheckItemsID, int workDayType, bool doSave)
        {
            List<NewOverSaveResult> saveResult = new List<NewOverSaveResult>();

            List<NewOver> overList = new List<NewOver>();

            NewDalnoroEmployeeComponent employeeComponent = new NewDalnoroEmployeeComponent(ManagerOfRepository, ManagerOfComponent, ReUsableOperationResault);

            searchInfo = NewDalnoroEmployeeComponent.ApplyEmpTypeFilterToPagingAlt(searchInfo);
            // The second argument is the inverse of doSave. Every element of the returned list is
            // iterated below, so an id that occurs more than once gets its own run of day records
            // for each occurrence.
            List<long> employeeIdSet = employeeComponent.SearchForCurrentActiveUserAuthorizedEmployees_EachMonthRepetitionOfAnEmployeeIdIsPermitted(searchInfo, doSave == false);

            // The interval check runs only after the employee search has finished; a failing pair
            // is reported through the helper as InvalidTimeInterval.
            if (!PersianDateTime.VerifyIsValidBetveentTwoDate(startDatePersian, endDatePersian))
            {
                ThrowOperationResultStatusException_internal(OperationResultStatus.InvalidTimeInterval);
            }

            switch (overDataTypeEnumeration)
            {
                case OverDataTypeEnumeration.Uncheck:
                    foreach (var currentEmployeeId in employeeIdSet)
                    {
                        // Each loop date becomes one record, with Day taken from the date and
                        // Month taken from its YearMonth; for example, 3 ids and 5 loop days give
                        // 15 records.
                        for (var currentLoopDay = startDatePersian; currentLoopDay.IsBefore(endDatePersian); currentLoopDay = currentLoopDay.AddDays(1))
                        {
                            NewOver newOver = new NewOver();

                            newOver.NewEmployeeID = currentEmployeeId;
                            newOver.Day = currentLoopDay.Date.Day;
                            newOver.Month = currentLoopDay.Date.YearMonth;
                            newOver.NewOverRoleID = overRoleID;
                            newOver.WorkGroupID = workGroupID;
                            newOver.PayCheckItemsID = payCheckItemsID;
                            newOver.EmployeeContractID = employeeContractID;
                            overList.Add(newOver);
                        }
                    }
                    saveResult = CreateOverSaveResults(overList, overDataTypeEnumeration, doSave);
                    break;
                // Records on this path carry only the employee, Day, Month and workDayType. The
                // work group, contract, role and paycheck item arguments are used only by the
                // Uncheck path, which in turn ignores workDayType.
                case OverDataTypeEnumeration.JustSelected:
                    foreach (var currentEmployeeId in employeeIdSet)
                    {
                        for (var currentLoopDay = startDatePersian; currentLoopDay.IsBefore(endDatePersian); currentLoopDay = currentLoopDay.AddDays(1))
                        {
                            NewOver newOver = new NewOver();

                            newOver.NewEmployeeID = currentEmployeeId;
                            newOver.Day = currentLoopDay.Date.Day;
                            newOver.Month = currentLoopDay.Date.YearMonth;
                            newOver.WorkDayType = workDayType;
                            overList.Add(newOver);
                        }
                    }
                    saveResult = CreateOverSaveResults(overList, overDataTypeEnumeration, doSave);
                    break;
                // Any other data type builds nothing and returns the empty list created at the
                // start.
                default:
                    break;
            }
            return saveResult;
        }

        /// <summary>
        /// Routes a prepared list by data type: Uncheck goes to SaveOvers and JustSelected goes to
        /// SaveNewOvers, both with an empty string as the third argument.
        /// </summary>
        internal List<NewOverSaveResult> CreateOverSaveResults(List<NewOver> overList, OverDataTypeEnumeration overDataTypeEnumeration, bool doSave)
        {
            // This empty list is what the method returns for any data type not matched below.
            List<NewOverSaveResult> saveResult = new List<NewOverSaveResult>();
            switch (overDataTypeEnumeration)
            {
                case OverDataTypeEnumeration.Uncheck:
                    saveResult = SaveOvers(overList, doSave, string.Empty);
                    break;
                case OverDataTypeEnumeration.JustSelected:
                    saveResult = SaveNewOvers(overList, doSave, string.Empty);
                    break;
                default:
                    break;
            }
            return saveResult;
        }

        #endregion
    }
}
