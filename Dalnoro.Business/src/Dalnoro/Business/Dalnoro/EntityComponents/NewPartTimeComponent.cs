/*
 * Adds, updates, deletes, searches and counts part-time rows for employees the current user may
 * see, and turns monthly hourly-work data into text built from repository-generated insert or
 * update steps. Add, update and delete all validate first, then save the row and write a change
 * log inside one new transaction scope, which completes only after both writes succeed. Searches
 * narrow the filter's EmployeeIds in three passes: the current user's employees, then active
 * hourly-contract employees, then active employees. Each pass intersects with the list it
 * receives, and an empty list ends the search early. Karkard reports take secured employee ids
 * from the employee component, then attach employee names to the part-time rows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Transactions;
using Dalnoro.Business.Shared.Components;
using Dalnoro.Common;
using Dalnoro.Data.Repositories;
using Dalnoro.Data.Shared;
using Dalnoro.ServiceShared.Dto.Dalnoro;
using Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto;
using Dalnoro.SharedConcepts.FilterDefinition;
using Dalnoro.SharedConcepts.GeneralDefinitions;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;
using MD.PersianDateTime;
using ServiceShared;
using ServiceShared.ServiceLayerShared;

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    /// <summary>
    /// Every method that needs employee data builds a fresh NewDalnoroEmployeeComponent from the
    /// base class's factories and SharedParameter, so no employee data is kept on this instance
    /// between calls.
    /// </summary>
    public class NewPartTimeComponent : NewBaseComponent
    {
        /// <summary>
        /// Serves the add, update, delete, count, summary, merge-key lookup and step-generation
        /// calls; SearchPartTimes asks the factory for its own repository instead of using this
        /// field.
        /// </summary>
        private readonly IPartTimeRepository _partTimeRepository;

        /// <summary>
        /// Receives one Insert, Update or Delete log entry per write, inside the same transaction
        /// scope as that write.
        /// </summary>
        private readonly ILogChangeDataRepository _logChangeDataRepository;

        /// <summary>
        /// Both repositories are resolved once here and reused for the lifetime of this component.
        /// </summary>
        public NewPartTimeComponent(IDalnoroRepositoryFactory dalnoroRepositoryFactory, ISharedRepositoryFactory sharedRepositoryFactory, SharedParameters currentCallSharedParameter)
            : base(dalnoroRepositoryFactory, sharedRepositoryFactory, currentCallSharedParameter)
        {
            _partTimeRepository = dalnoroRepositoryFactory.PartTimeRepository();
            _logChangeDataRepository = sharedRepositoryFactory.LogChangeDataRepository();
        }

        /// <summary>
        /// Checks run in a fixed order before any database work, so a failing rule throws before
        /// anything is written. The same instance that was passed in is saved, logged and returned.
        /// </summary>
        public NewPartTime AddNewPartTime(NewPartTime entity)
        {
            #region Write Code Target: First Validation OnAdd

            if (entity == null)
                throw new InputParameterValidationException(OperationResultStatus.InvalidNewPartTimeForAdd);
            #endregion

            #region Write Code Target: Validate Exist Entity

            // The employee method takes a list, so the single EmployeeId is wrapped in one. If the
            // call returns nothing, employee stays null and the contract rule below rejects the
            // add.
            var employeeComponent = new NewDalnoroEmployeeComponent(DalnoroRepoFactory, SharedRepoFactory, SharedParameter);

            var currentUserEmployeeIds = new List<long>();


            currentUserEmployeeIds.Add(entity.EmployeeId);

            var employee = employeeComponent.GetCurrentUserNewDalnoroEmployeeDtoWithDetail(currentUserEmployeeIds, true, true, false)
                .FirstOrDefault();

            #endregion

            #region Write Code Target: implement OnAdd business

            // The date hook has an empty body. Standard date-times are then written with no
            // excluded fields, after which range checks throw all failures together; the contract
            // and once-per-month rules run last because they need the employee and a database
            // search.
            OnAdd_PartTimeReportedDateShouldBeGreaterThanCurrentDate(entity);
            CopyNewPartTimeOnNotEditableFields(entity);
            NewPartTime_OnAdd_CheckNewPartTimeLookups(entity);
            OnAdd_PartTimeShouldHaveCorrectEmployeeContractOrOverTime(entity, employee);

            #endregion

            // RequiresNew starts a transaction of its own even if an ambient one exists. If the
            // save or the log throws, the scope is disposed without Complete and neither write is
            // kept.
            using (var transactionScope = new TransactionScope(TransactionScopeOption.RequiresNew, new TransactionOptions { IsolationLevel = IsolationLevel.ReadUncommitted }))
            {
                #region Write Code Target: Add Entity To Database

                // The repository works on ranges, so the single entity goes in as a one-element
                // list.
                _partTimeRepository.AddEntityRangeAndSaveChange(new List<NewPartTime> { entity });

                #endregion

                #region Write Code Target: Add Log Change

                // Logged after the save and before Complete, so the insert and its log entry
                // commit or roll back together.
                _logChangeDataRepository.InsertNewLog(entity, ChangeTypesForLog.Insert, SharedParameter);
                #endregion

                #region Write Code Target: Commit Transaction

                // Complete only marks the scope for commit; the commit itself happens when the
                // using block disposes the scope.
                transactionScope.Complete();

                #endregion
            }

            return entity;
        }

        /// <summary>
        /// Loads the stored row through SearchInCurrentUserPartTime, so only rows that pass the
        /// user, hourly-contract and active filters can be updated. Validation, the save and the
        /// log all use the stored instance oldBaseEntity, and that instance is returned rather than
        /// the argument.
        /// </summary>
        public NewPartTime UpdateNewPartTime(NewPartTime entity)
        {
            #region Write Code Target: First Validation OnUpdate

            if (entity == null)
                throw new InputParameterValidationException(OperationResultStatus.InvalidNewPartTimeForUpdate);
            #endregion
        
            #region Write Code Target: Update Main Entity

            #region Write Code Target: Validate Exist Main Entity

            // A single-id filter through the current-user search; an unknown id or one outside the
            // user's employees gives null here.
            var oldBaseEntity = SearchInCurrentUserPartTime(new PagingData<PartTimeFilter, PartTimeSortEnumeration>
            {
                Filter = new PartTimeFilter
                {
                    Ids = new List<int> { entity.Id }
                }
            }).FirstOrDefault();

            // The entity's id is passed as the message text so the error names the row that was
            // not found.
            if (oldBaseEntity == null)
                throw new InputParameterValidationException(OperationResultStatus.InvalidBaseOperationOnExistDataForUpdate, entity.Id.ToString());

            #endregion
        
            #region Write Code Target: First Validation OnUpdate For Main Entity

            // Both date hooks have empty bodies, so neither can reject an update at present.
            OnAdd_PartTimeReportedDateShouldBeGreaterThanCurrentDate(entity);
            OnUpdate_PartTimeReportedDateShouldBeGreaterThanCurrentDate(entity);
            #endregion
            #region Write Code Target: Copy Main Entity Base, Not Editable Fields

            if (oldBaseEntity == null)
                throw new InputParameterValidationException(OperationResultStatus.InvalidBaseOperationOnExistDataForUpdate, entity.Id.ToString());
            // The excluded names are left out when values are carried across; everything after
            // this line works on oldBaseEntity, not on entity.
            CopyNewPartTimeBaseOnNotEditableFields(oldBaseEntity, entity);
            // Range checks run on the stored instance after the copy, so they see the values that
            // will actually be saved.
            NewPartTime_OnAdd_CheckNewPartTimeLookups(oldBaseEntity);
            // Empty hook; adds no check after the copy.
            OnUpdate_CheckNewPartTimeAfterCopy(oldBaseEntity);
            #endregion
            #endregion

            #region Write Code Target: Begin Create Transaction

            // Uses the same new, read-uncommitted scope pattern as the add, so the update and its
            // log commit together or not at all.
            using (var transactionScope = new TransactionScope(TransactionScopeOption.RequiresNew, new TransactionOptions { IsolationLevel = IsolationLevel.ReadUncommitted }))
            {
                #endregion

                #region Write Code Target: Update Main Entity To Database

                // Saves the stored instance that received the copied values, wrapped as a
                // one-element range.
                _partTimeRepository.UpdateEntityRangeAndSaveChange(new List<NewPartTime> { oldBaseEntity });

                #endregion


                #region Write Code Target: Add Log Change

                // The log records oldBaseEntity, the same instance that was just saved.
                _logChangeDataRepository.InsertNewLog(oldBaseEntity, ChangeTypesForLog.Update, SharedParameter);
                #endregion

                #region Write Code Target: Commit Transaction

                // Marks the scope for commit; nothing is kept if the save or log threw first.
                transactionScope.Complete();
                #endregion
            }
            
            return oldBaseEntity;
        }

        /// <summary>
        /// Uses the same visibility lookup as the update, so a row the current user cannot reach
        /// through the three filters cannot be deleted. The log records the entity as it was loaded
        /// before deletion.
        /// </summary>
        public void DeleteNewPartTime(int id)
        {
            #region Write Code Target: Validate Exist Entity
            var oldBaseEntity = SearchInCurrentUserPartTime(new PagingData<PartTimeFilter, PartTimeSortEnumeration>
            {
                Filter = new PartTimeFilter
                {
                    Ids = new List<int> { id }
                }
            }).FirstOrDefault();

            // The id text is passed as the message so the error names the missing row.
            if (oldBaseEntity == null)
                throw new InputParameterValidationException(OperationResultStatus.InvalidBaseOperationOnExistDataForDelete, id.ToString());

            #endregion

            #region Write Code Target: Begin Create Transaction

            // The delete and its log entry share one new read-uncommitted scope.
            using (var transactionScope = new TransactionScope(TransactionScopeOption.RequiresNew, new TransactionOptions { IsolationLevel = IsolationLevel.ReadUncommitted }))
            {
                #endregion

                #region Write Code Target: Delete Entity From Database

                // Deletes the loaded entity, not just an id, wrapped as a one-element range.
                _partTimeRepository.DeleteEntityRangeAndSaveChange(new List<NewPartTime> { oldBaseEntity });

                #endregion

                #region Write Code Target: Add Log Change

                // Logged inside the same scope, so a failed log leaves the row in place.
                _logChangeDataRepository.InsertNewLog(oldBaseEntity, ChangeTypesForLog.Delete, SharedParameter);
                #endregion

                #region Write Code Target: Commit Transaction

                transactionScope.Complete();
                #endregion
            }
        }

        /// <summary>
        /// The passed object's Filter is changed in place by each pass, so the caller's searchInfo
        /// ends up narrowed too. Example: EmployeeIds [5, 9] with user employees [5, 7] gives [5];
        /// if the active hourly employees are [7], the next pass gives [] and an empty list returns
        /// without querying part times.
        /// </summary>
        public List<NewPartTime> SearchInCurrentUserPartTime(PagingData<PartTimeFilter, PartTimeSortEnumeration> searchInfo)
        {

            var currentUserSearchInfo = ApplyCurrentUserFilter(searchInfo);

            // With no employee left after the user pass, no part-time row can belong to this user,
            // so the repository is not called.
            if (currentUserSearchInfo.Filter.EmployeeIds.IsCollectionNullOrEmpty())
                return new List<NewPartTime>();

            var hourlySearchInfo = ApplyHourlyContractFilter(currentUserSearchInfo);

            // Same early exit after the hourly-contract pass.
            if (hourlySearchInfo.Filter.EmployeeIds.IsCollectionNullOrEmpty())
                return new List<NewPartTime>();

            // The active-employee pass runs last, and its result goes to the unrestricted search
            // without an emptiness check.
            return SearchPartTimes(ApplyCurrentUserActiveFilter(hourlySearchInfo));
        }


        /// <summary>
        /// Follows the same three passes and early exits as SearchInCurrentUserPartTime, returning
        /// 0 wherever that method returns an empty list.
        /// </summary>
        public int GetCountCurrentUserPartTime(PagingData<PartTimeFilter, PartTimeSortEnumeration> searchInfo)
        {
            var currentUserSearchInfo = ApplyCurrentUserFilter(searchInfo);

            if (currentUserSearchInfo.Filter.EmployeeIds.IsCollectionNullOrEmpty())
                return 0;

            var hourlySearchInfo = ApplyHourlyContractFilter(currentUserSearchInfo);

            if (hourlySearchInfo.Filter.EmployeeIds.IsCollectionNullOrEmpty())
                return 0;

            return _partTimeRepository.GetEntitiesCountGreather3000(ApplyCurrentUserActiveFilter(hourlySearchInfo));
        }

        /// <summary>
        /// The employee-type filter is applied to the paging data first, then the secured employee
        /// ids of the current user are resolved and passed on for the one month given.
        /// </summary>
        public List<NewPartTimeKarkard> GetCurrentUserNewPartTimeKarkard(PagingData<NewEmployeeFilter, NewEmployeeSortEnumeration> searchInfo, int persianYear, int persianMonth)
        {

            searchInfo = NewDalnoroEmployeeComponent.ApplyEmpTypeFilterToPagingAlt(searchInfo);

            var employeeIds =
                new NewDalnoroEmployeeComponent(DalnoroRepoFactory, SharedRepoFactory, SharedParameter)
                    .GetSecuredEmployeesOfCurrentUser(searchInfo, true);

            return GetPartTimeKarkardsForEmployees(employeeIds, persianYear, persianMonth);
        }

        /// <summary>
        /// Resolves secured employee ids the same way as the monthly karkard, then lets the
        /// repository summarise the start-to-end month range, grouped by groupingType.
        /// </summary>
        public List<NewPartTimeKarkardItem> GetNewPartTimeKarkardSummaryInfo(PagingData<NewEmployeeFilter, NewEmployeeSortEnumeration> searchInfo, int startYearPersian, int startMonthPersian, int endYearPersian, int endMonthPersian, PartTimeKarkerdGroupingFieldEnumeration groupingType)
        {
            searchInfo = NewDalnoroEmployeeComponent.ApplyEmpTypeFilterToPagingAlt(searchInfo);

            var employeeIds =
                new NewDalnoroEmployeeComponent(DalnoroRepoFactory, SharedRepoFactory, SharedParameter)
                    .GetSecuredEmployeesOfCurrentUser(searchInfo, true);

            // No secured employees means no summary rows, so the repository is skipped.
            if (employeeIds.IsCollectionNullOrEmpty())
                return new List<NewPartTimeKarkardItem>();

            return _partTimeRepository.GetNewPartTimeKarkardSummaryInfo(employeeIds, startYearPersian,
                startMonthPersian,
                endYearPersian,
                endMonthPersian, groupingType);
        }
        #region NotExposedMethods


        /// <summary>
        /// Searches part times for the given ids and month, converts them to karkard DTOs, fills
        /// EmployeeFullName, drops rows whose employee is not found, and orders the result by the
        /// input id list.
        /// </summary>
        internal List<NewPartTimeKarkard> GetPartTimeKarkardsForEmployees(List<long> currentUserEmployeeIds,
            int persianYear, int persianMonth)
        {
            #region Write Code Target: Get All Part Times In Scope Of API Calls (With Filter and Sort)

            var searchInfo = new PagingData<PartTimeFilter, PartTimeSortEnumeration>();
            var filter = new PartTimeFilter();

            filter.EmployeeIds = currentUserEmployeeIds;

            // Start and end are both set to the first Persian date of the requested month, so the
            // filter names a single month.
            filter.StartDatePersian =
                PersianDateExtensionMethods.GetFirstPersianDateOfYearAndMonth(persianYear, persianMonth);
            filter.EndDatePersian =
                PersianDateExtensionMethods.GetFirstPersianDateOfYearAndMonth(persianYear, persianMonth);

            searchInfo.Filter = filter;

            // SearchPartTimes adds no user filtering; these ids are already the secured set passed
            // in.
            var partTimesDto = SearchPartTimes(searchInfo).ToList();

            #endregion

            #region Write Code Target: Add Employee Info

            // The same id list is used to fetch employee DTOs for the name lookup below.
            var employees = new NewDalnoroEmployeeComponent(DalnoroRepoFactory, SharedRepoFactory, SharedParameter)
                .SearchEmployeeDtos(currentUserEmployeeIds, false);

            #endregion 


            #region Write Code Target: Replace Null Values And Overwrite Employee Info

            // Converts each part-time row into a karkard DTO, with an empty exclusion list.
            var karkardDtos =
                partTimesDto.OverWriteValuesWithExceptionList<List<NewPartTime>, List<NewPartTimeKarkard>>(
                    new List<string>());

            #endregion

            #region Write Code Target: Add Employees

            // Holds rows with no matching employee. They are removed after the loop because
            // removing from karkardDtos while enumerating it would throw
            // InvalidOperationException.
            var employeeKarkardDtos = new List<NewPartTimeKarkard>();


            foreach (var karkardDto in karkardDtos)
            {
                // A linear scan per row, so the cost grows with rows times employees.
                var employee = employees.FirstOrDefault(row => row.Id == karkardDto.EmployeeId);

                if (employee != null)
                {
                    karkardDto.EmployeeFullName = employee.FullName;
                }
                else
                {
                    employeeKarkardDtos.Add(karkardDto);
                }
            }

            #endregion

            #region Write Code Target: Remove Karkards Without Employee

            foreach (var employee in employeeKarkardDtos)
            {
                karkardDtos.Remove(employee);
            }

            #endregion

            #region Write Code Target: Return Employees

            // Join keeps the order of currentUserEmployeeIds, then row order within each id.
            // Example: ids [7, 5] with rows for 5 and 7 give [row 7, row 5]; an id listed twice
            // yields its rows twice, and ids with no row yield nothing.
            return currentUserEmployeeIds.Join(karkardDtos,
                    x => x,
                    y => y.EmployeeId,
                    (x, y) => y)
                .ToList();

            #endregion
        }

        /// <summary>
        /// Runs the repository query exactly as given. Callers must narrow EmployeeIds themselves,
        /// as the current-user search does.
        /// </summary>
        internal List<NewPartTime> SearchPartTimes(PagingData<PartTimeFilter, PartTimeSortEnumeration> searchInfo)
        {
            return DalnoroRepoFactory.PartTimeRepository().GetEntitiesGreather3000(searchInfo);
        }


        /// <summary>
        /// Returns one line per daily item: an update step when the repository already holds that
        /// employee's Persian year and month, and an insert step otherwise. Example: two daily
        /// items for employee 42 in 1402/7, with a stored row for that month, give two update
        /// lines. Null or empty input returns an empty string.
        /// </summary>
        internal string BuildWorkDataKeyString(List<NewCalculationHourlyEmployeeWorkData> employeeDailyReport)
        {
            #region Write Code Target: Current Call Has Not Data

            if (employeeDailyReport.IsCollectionNullOrEmpty())
                return string.Empty;

            #endregion

            #region Write Code Target: Extract Dates From Employee Report

            // Keys of existing rows, filled from the repository result and read per daily item
            // below.
            var employeePartTimesRequest = new Dictionary<string, NewPartTimeKey>();

            var employeePartTimesRequestKeys = new List<NewPartTimeKey>();

            var builder = new StringBuilder();

            foreach (var item in employeeDailyReport)
            {
                // One key is added per daily item, so several days in the same month repeat the
                // same key in the request list.
                employeePartTimesRequestKeys.Add(new NewPartTimeKey
                {
                    EmployeeId = item.EmployeeId,
                    TimeSliceDatePersianYear = item.Date.ToPersianDateTime().Year,
                    TimeSliceDatePersianMonth = item.Date.ToPersianDateTime().Month
                });
            }

            #endregion

            #region Write Code Target: Extract Existing PartTimes

            // Each result is assigned to NewPartTimeKey, so only the employee id, Persian year and
            // Persian month are used to build the lookup key.
            foreach (var keyEmployeeParttimes in _partTimeRepository.GetEntitiesToGenerateMerge(employeePartTimesRequestKeys))
            {
                NewPartTimeKey employeePartTimeKey = keyEmployeeParttimes;

                // The key format is "employeeId%year%month", for example "42%1402%7".
                // If the repository returns the same employee and month twice, the later row
                // replaces the earlier one.
                employeePartTimesRequest[$"{employeePartTimeKey.EmployeeId}%{employeePartTimeKey.TimeSliceDatePersianYear}%{employeePartTimeKey.TimeSliceDatePersianMonth}"] = employeePartTimeKey;
            }

            #endregion

            #region Fill Dead PartTimes

            foreach (var dailyReportItem in employeeDailyReport)
            {
                // Must build the key in exactly the format used when filling the dictionary; if
                // the two drift apart, every item falls to the insert path.
                var isKarkardProsesed =
                    employeePartTimesRequest.ContainsKey(
                        $"{dailyReportItem.EmployeeId}%{dailyReportItem.Date.ToPersianDateTime().Year}%{dailyReportItem.Date.ToPersianDateTime().Month}");

                // AppendLine adds a line break after each generated step.
                builder.AppendLine(isKarkardProsesed
                    ? this.Fill_PartTime_Dtos_IfTheyAare_Exist(dailyReportItem)
                    : this.Fill_PartTime_Dtos_IfTheyAare_DoesNotExist(dailyReportItem));
            }

            #endregion

            return builder.ToString();
        }



        /// <summary>
        /// Builds a NewPartTime from the daily item's date, work summary and monthly parameters,
        /// then returns the repository's update-step text for it. The field list matches the insert
        /// variant field for field, so a field added to one must also be added to the other.
        /// </summary>
        private string Fill_PartTime_Dtos_IfTheyAare_Exist(NewCalculationHourlyEmployeeWorkData dailyReportItem)
        {
            #region Write Code Target: Call Parameters

            // A missing TotalWorkMinute is recorded as 0 processed minutes.
            var totalMonthlyWorkMinute = 0;

            if (dailyReportItem.WorkSummary.TotalWorkMinute.HasValue)
                totalMonthlyWorkMinute = dailyReportItem.WorkSummary.TotalWorkMinute.Value;

            var parameter =
                dailyReportItem.MonthlyWorkParameter;

            // Year and month of the Persian form of the item's date become the row's time slice.
            var currentDate =
                dailyReportItem.Date.ToPersianDateTime();

            #endregion

            #region Write Code Target: Return Stored Procedure Call

            var partTimeDtoDead =
                new NewPartTime
                {
                    EmployeeId = dailyReportItem.EmployeeId,

                    TimeSliceDatePersianYear = currentDate.Year,
                    TimeSliceDatePersianMonth = currentDate.Month,

                    KarkardProsesedMinute = totalMonthlyWorkMinute,
                    KarkardRequiredMinute = dailyReportItem.WorkSummary.RequiredWorkMinute,
                    KarkardProsesedStartDate = parameter.MonthlyStartDate,
                    KarkardProsesedEndDate = parameter.MonthlyEndDate,

                    RequiredKarkardFixedMinute = parameter.RequiredKarkardFixedMinute,
                    RequiredKarkardPercentOfFixedMinute = parameter.RequiredKarkardPercentOfFixedMinute,
                    RequiredKarkardPercentOfTotalMinute = parameter.RequiredKarkardPercentOfTotalMinute,

                    KarkardFixedBuffer = parameter.KarkardFixedBuffer,
                    KarkardPercentOfFixedBuffer = parameter.KarkardPercentOfFixedBuffer,
                    KarkardPercentOfTotalBuffer = parameter.KarkardPercentOfTotalBuffer,

                    MaxKarkardFixedMinute = parameter.MaxKarkardFixedMinute,
                    MaxKarkardPercentOfFixedMinute = parameter.MaxKarkardPercentOfFixedMinute,
                    MaxKarkardPercentOfTotalMinute = parameter.MaxKarkardPercentOfTotalMinute,

                    HourlyWage = parameter.HourlyWage,
                    ContractId = dailyReportItem.ContractId,
                    OverTimePercent = parameter.OverTimePercent,
                };


            // The repository turns the row into update-step text; this method only supplies the
            // values.
            return this._partTimeRepository.Generate_PartTime_Update_Step(partTimeDtoDead);
            #endregion
        }


        /// <summary>
        /// Builds the same row as the update variant, but asks the repository for insert-step text,
        /// for months that have no stored row.
        /// </summary>
        private string Fill_PartTime_Dtos_IfTheyAare_DoesNotExist(NewCalculationHourlyEmployeeWorkData dailyReportItem)
        {
            #region Write Code Target: Call Parameters

            // A missing TotalWorkMinute is recorded as 0 processed minutes, the same as in the
            // update variant.
            var totalMonthlyWorkMinute = 0;

            if (dailyReportItem.WorkSummary.TotalWorkMinute.HasValue)
                totalMonthlyWorkMinute = dailyReportItem.WorkSummary.TotalWorkMinute.Value;

            var parameter =
                dailyReportItem.MonthlyWorkParameter;

            var currentDate =
                dailyReportItem.Date.ToPersianDateTime();

            #endregion

            #region Write Code Target: Return Stored Procedure Call

            var parTimeDtoDead =
                new NewPartTime
                {
                    EmployeeId = dailyReportItem.EmployeeId,

                    TimeSliceDatePersianYear = currentDate.Year,
                    TimeSliceDatePersianMonth = currentDate.Month,

                    KarkardProsesedMinute = totalMonthlyWorkMinute,
                    KarkardRequiredMinute = dailyReportItem.WorkSummary.RequiredWorkMinute,
                    KarkardProsesedStartDate = parameter.MonthlyStartDate,
                    KarkardProsesedEndDate = parameter.MonthlyEndDate,

                    RequiredKarkardFixedMinute = parameter.RequiredKarkardFixedMinute,
                    RequiredKarkardPercentOfFixedMinute = parameter.RequiredKarkardPercentOfFixedMinute,
                    RequiredKarkardPercentOfTotalMinute = parameter.RequiredKarkardPercentOfTotalMinute,

                    KarkardFixedBuffer = parameter.KarkardFixedBuffer,
                    KarkardPercentOfFixedBuffer = parameter.KarkardPercentOfFixedBuffer,
                    KarkardPercentOfTotalBuffer = parameter.KarkardPercentOfTotalBuffer,

                    MaxKarkardFixedMinute = parameter.MaxKarkardFixedMinute,
                    MaxKarkardPercentOfFixedMinute = parameter.MaxKarkardPercentOfFixedMinute,
                    MaxKarkardPercentOfTotalMinute = parameter.MaxKarkardPercentOfTotalMinute,

                    HourlyWage = parameter.HourlyWage,
                    ContractId = dailyReportItem.ContractId,
                    OverTimePercent = parameter.OverTimePercent,
                };


            // The repository turns the row into insert-step text.
            return this._partTimeRepository.Generate_PartTime_Insert_Step(parTimeDtoDead);
            #endregion
        }

        /// <summary>
        /// A null searchInfo gets a new paging object; otherwise the passed object's Filter is
        /// replaced and the same instance is returned.
        /// </summary>
        internal PagingData<PartTimeFilter, PartTimeSortEnumeration> ApplyCurrentUserFilter(PagingData<PartTimeFilter, PartTimeSortEnumeration> searchInfo)
        {
            if (searchInfo != null)
            {
                searchInfo.Filter = ApplyCurrentUserFilter(searchInfo.Filter);

                return searchInfo;
            }

            var result = new PagingData<PartTimeFilter, PartTimeSortEnumeration>();

            result.Filter = ApplyCurrentUserFilter(new PartTimeFilter());

            return result;
        }

        /// <summary>
        /// Lists all of the current user's employees, not only active ones. If the filter already
        /// names ids, the result is their intersection; otherwise the full list is used. Example:
        /// filter [3, 3, 8] with user employees [3, 4] gives [3], because Intersect also removes
        /// duplicates.
        /// </summary>
        internal PartTimeFilter ApplyCurrentUserFilter(PartTimeFilter filter)
        {
            var actionResult = filter ?? new PartTimeFilter();

            var employeeComponent = new NewDalnoroEmployeeComponent(DalnoroRepoFactory, SharedRepoFactory, SharedParameter);

            var employeeIds =
                employeeComponent.ListCurrentUserEmployeeCaches(row => true).Select(row => row.Id).ToList();

            actionResult.EmployeeIds =
                actionResult.EmployeeIds.IsCollectionNotNullOrEmpty()
                    ? actionResult.EmployeeIds.Intersect(employeeIds).ToList()
                    : employeeIds;

            return actionResult;
        }


        /// <summary>
        /// Same null handling and in-place update as the current-user paging overload.
        /// </summary>
        internal PagingData<PartTimeFilter, PartTimeSortEnumeration> ApplyHourlyContractFilter(PagingData<PartTimeFilter, PartTimeSortEnumeration> searchInfo)
        {
            if (searchInfo != null)
            {
                searchInfo.Filter = ApplyHourlyContractFilter(searchInfo.Filter);

                return searchInfo;
            }

            var result = new PagingData<PartTimeFilter, PartTimeSortEnumeration>();

            result.Filter = ApplyHourlyContractFilter(new PartTimeFilter());

            return result;
        }

        /// <summary>
        /// Keeps only active hourly-contract employees of the current user, intersected with any
        /// ids already in the filter, or the full list when the filter has none.
        /// </summary>
        internal PartTimeFilter ApplyHourlyContractFilter(PartTimeFilter filter)
        {
            var actionResult = filter ?? new PartTimeFilter();

            var employeeComponent = new NewDalnoroEmployeeComponent(DalnoroRepoFactory, SharedRepoFactory, SharedParameter);

            var employeeIds =
                employeeComponent.ListCurrentUserActiveEmployeeCaches(row => row.IsHourlyContract).Select(row => row.Id).ToList();

            actionResult.EmployeeIds =
                actionResult.EmployeeIds.IsCollectionNotNullOrEmpty()
                    ? actionResult.EmployeeIds.Intersect(employeeIds).ToList()
                    : employeeIds;

            return actionResult;
        }

        /// <summary>
        /// Same null handling and in-place update as the other paging overloads.
        /// </summary>
        internal PagingData<PartTimeFilter, PartTimeSortEnumeration> ApplyCurrentUserActiveFilter(PagingData<PartTimeFilter, PartTimeSortEnumeration> searchInfo)
        {
            if (searchInfo != null)
            {
                searchInfo.Filter = ApplyCurrentUserActiveFilter(searchInfo.Filter);

                return searchInfo;
            }

            var result = new PagingData<PartTimeFilter, PartTimeSortEnumeration>();

            result.Filter = ApplyCurrentUserActiveFilter(new PartTimeFilter());

            return result;
        }

        /// <summary>
        /// Keeps only the current user's active employees, of any contract type, intersected with
        /// the filter's ids when it has any.
        /// </summary>
        internal PartTimeFilter ApplyCurrentUserActiveFilter(PartTimeFilter filter)
        {
            var actionResult = filter ?? new PartTimeFilter();

            var employeeComponent = new NewDalnoroEmployeeComponent(DalnoroRepoFactory, SharedRepoFactory, SharedParameter);

            var employeeIds =
                employeeComponent.ListCurrentUserActiveEmployeeCaches(row => true).Select(row => row.Id).ToList();

            actionResult.EmployeeIds =
                actionResult.EmployeeIds.IsCollectionNotNullOrEmpty()
                    ? actionResult.EmployeeIds.Intersect(employeeIds).ToList()
                    : employeeIds;

            return actionResult;
        }


        /// <summary>
        /// Collects every failing rule instead of stopping at the first one, then throws a single
        /// exception carrying all statuses. It runs on add for the incoming entity and on update
        /// for the stored instance after the copy.
        /// </summary>
        private static void NewPartTime_OnAdd_CheckNewPartTimeLookups(NewPartTime entity)
        {
            var msg = new StringBuilder();

            // Holds the failed statuses; msg only ever receives the employee id.
            var karkardDataViews = new List<OperationResultStatus>();

            if (entity == null)
                throw new InputParameterValidationException(OperationResultStatus.InvalidNewPartTimeForAdd);

            var persianYear = entity.TimeSliceDatePersianYear;

            // PersianDateTime.Now gives the current date in the Persian calendar, so the year
            // check below compares Persian years.
            var now = PersianDateTime.Now;

            // The year must not be earlier than the current Persian year; the current year itself
            // is accepted.
            if (persianYear < now.Year)
            {
                karkardDataViews.Add(OperationResultStatus.InvalidOnAddPersianYear);
            }

            #region Write Code Target: Check Persian Month

            // The month must lie between 1 and 12, as tested by IsInRange.
            if (!entity.TimeSliceDatePersianMonth.IsInRange(1, 12))
            {
                karkardDataViews.Add(OperationResultStatus.InvalidOnAddPersianMonth);
            }
            #endregion

            #region Write Code Target: Check Required Karkard Percents

            // The percent fields below are each tested against 0 to 100.
            if (!entity.RequiredKarkardPercentOfFixedMinute.IsInRange(0, 100))
            {
                karkardDataViews.Add(OperationResultStatus.InvalidOnAddRequiredKarkardPercentOfFixedMinute);
            }

            if (!entity.RequiredKarkardPercentOfTotalMinute.IsInRange(0, 100))
            {
                karkardDataViews.Add(OperationResultStatus.InvalidOnAddRequiredKarkardPercentOfTotalMinute);
            }
            #endregion

            #region Write Code Target: Check Buffer Percents

            if (!entity.KarkardPercentOfFixedBuffer.IsInRange(0, 100))
            {
                karkardDataViews.Add(OperationResultStatus.InvalidOnAddKarkardPercentOfFixedBuffer);
            }

            if (!entity.KarkardPercentOfTotalBuffer.IsInRange(0, 100))
            {
                karkardDataViews.Add(OperationResultStatus.InvalidOnAddKarkardPercentOfTotalBuffer);
            }
            #endregion

            #region Write Code Target: Check Max Karkard Percents

            if (!entity.MaxKarkardPercentOfFixedMinute.IsInRange(0, 100))
            {
                karkardDataViews.Add(OperationResultStatus.InvalidOnAddMaxKarkardPercentOfFixedMinute);
            }

            if (!entity.MaxKarkardPercentOfTotalMinute.IsInRange(0, 100))
            {
                karkardDataViews.Add(OperationResultStatus.InvalidOnAddMaxKarkardPercentOfTotalMinute);
            }
            #endregion

            #region Write Code Target: Check Over Time Percent

            if (!entity.OverTimePercent.IsInRange(0, 100))
            {
                karkardDataViews.Add(OperationResultStatus.InvalidOnAddOverTimePercent);
            }
            #endregion

            #region Write Code Target: Check Fixed Minutes

            // The minute fields below share one upper bound of 44640.
            if (!entity.RequiredKarkardFixedMinute.IsInRange(0, 44640))
            {
                karkardDataViews.Add(OperationResultStatus.InvalidOnAddRequiredKarkardFixedMinute);
            }

            if (!entity.KarkardFixedBuffer.IsInRange(0, 44640))
            {
                karkardDataViews.Add(OperationResultStatus.InvalidOnAddKarkardFixedBuffer);
            }

            if (!entity.MaxKarkardFixedMinute.IsInRange(0, 44640))
            {
                karkardDataViews.Add(OperationResultStatus.InvalidOnAddMaxKarkardFixedMinute);
            }
            #endregion

            #region Write Code Target: Back With Error

            // With any failure, the exception carries every collected status, and its message is
            // the employee id followed by a line break.
            if (karkardDataViews.Count > 0)
            {
                msg.AppendLine(entity.EmployeeId.ToString());

                throw new InputParameterValidationException(karkardDataViews.ToArray(), msg.ToString());
            }

            #endregion
        }



        /// <summary>
        /// Empty body; called from both add and update, so it never rejects anything.
        /// </summary>
        private static void OnAdd_PartTimeReportedDateShouldBeGreaterThanCurrentDate(NewPartTime entity)
        {
        }

        /// <summary>
        /// Rejects the add when no employee was found or the employee has no periodic contract.
        /// Unless the settings allow several per month, it also rejects a second row for the same
        /// employee and Persian month. Example: with a stored row for employee 42 in 1402/7, adding
        /// another for 1402/7 throws InvalidOnAddPartTimeExistInThisMonth. Only AddNewPartTime
        /// calls this.
        /// </summary>
        private void OnAdd_PartTimeShouldHaveCorrectEmployeeContractOrOverTime(NewPartTime entity, NewDalnoroEmployee employee)
        {
            #region Write Code Target: WebRule---PartTimeShouldHaveCorrectEmployeeContractOrOverTime

            if (employee == null || !employee.IsEmployeeHavePeriodicContract())
            {
                throw new InputParameterValidationException(OperationResultStatus.InvalidOnAddEmployeePartTimeCantHaveStep);
            }

            #endregion

            #region Write Code Target: WebRule---PartTimeShouldBeUniqueInMonth

            // The once-per-month search runs only when AllowMultiplePartTimeInOneMonth is false.
            if (!DalnoroApplicationSettings.AllowMultiplePartTimeInOneMonth)
            {
                var searchInfo = new PagingData<PartTimeFilter, PartTimeSortEnumeration>();
                var filter = new PartTimeFilter();

                filter.EmployeeIds = new List<long> { entity.EmployeeId };

                // As in the karkard search, start and end are both the first Persian date of the
                // entity's month.
                filter.StartDatePersian =
                    PersianDateExtensionMethods.GetFirstPersianDateOfYearAndMonth(entity.TimeSliceDatePersianYear, entity.TimeSliceDatePersianMonth);
                filter.EndDatePersian =
                    PersianDateExtensionMethods.GetFirstPersianDateOfYearAndMonth(entity.TimeSliceDatePersianYear, entity.TimeSliceDatePersianMonth);

                searchInfo.Filter = filter;

                // Uses the unrestricted search, so rows of the employee are found whichever user's
                // filters would hide them.
                if (SearchPartTimes(searchInfo).ToList().Any())
                {
                    throw new InputParameterValidationException(OperationResultStatus.InvalidOnAddPartTimeExistInThisMonth);
                }
            }

            #endregion
        }

        /// <summary>
        /// Empty body; update performs no extra check after copying.
        /// </summary>
        private static void OnUpdate_CheckNewPartTimeAfterCopy(NewPartTime entity)
        {
        }

        /// <summary>
        /// The four named fields are excluded from both the date-time write and the value copy
        /// between the incoming and the stored entity.
        /// </summary>
        private static void CopyNewPartTimeBaseOnNotEditableFields(NewPartTime oldEntity, NewPartTime entity)
        {
            var excludingFields = new List<string>
            {
                "Emp_No",
                "Year",
                "Month",
                "Id",
            };

            entity.WriteStandardDateTimeToOriginalFieldsWithException(excludingFields);

            entity.OverWriteValuesWithExceptionList(oldEntity, excludingFields);
        }

        /// <summary>
        /// Used on add, where there is no stored row, so only the standard date-time write is done,
        /// with no exclusions.
        /// </summary>
        private static void CopyNewPartTimeOnNotEditableFields(NewPartTime entity)
        {
            entity.WriteStandardDateTimeToOriginalFieldsWithException(new List<string>());
        }

        /// <summary>
        /// Empty body; the update-only date rule adds no check.
        /// </summary>
        private static void OnUpdate_PartTimeReportedDateShouldBeGreaterThanCurrentDate(NewPartTime entity)
        {
        }

        #endregion
    }


}
