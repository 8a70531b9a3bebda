/*
 * Loads a branch's monthly calendar rows (NewCalen, one per branch, year and month, with day
 * properties D1, D2, …) and expands them into one NewCalendarStandardFormat entry per day. Year
 * and month-range builders turn their inputs into a Persian first and last day, run the date-range
 * search, then clip the first and last months to those days. The current-user search narrows the
 * filter to the user's own branch unless the user is in the central branch and that branch is
 * flagged IsMax. Changing a day's status works out the affected employees and groups first, then
 * updates both inside one transaction scope.
 */
#region

using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Text;
using System.Transactions;
using Dalnoro.Business.Dalnoro.EntityComponents;
using Dalnoro.Business.Shared.Cache;
using Dalnoro.Common;
using Dalnoro.Data.Repositories;
using Dalnoro.Data.Shared;
using Dalnoro.ServiceShared.Dto.Shared;
using Dalnoro.SharedConcepts.FilterDefinition;
using Dalnoro.SharedConcepts.GeneralDefinitions;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using MD.PersianDateTime;
using ServiceShared;

#endregion

namespace Dalnoro.Business.Shared.Components
{
    public partial class NewCalendarComponent : NewBaseComponent
    {
        /// <summary>
        /// Built once in the constructor on its own shared unit of work; every search in this
        /// component goes through it.
        /// </summary>
        private readonly ICalenRepository _newCalendarRepository;

        public NewCalendarComponent(ISharedRepositoryFactory repositoryFactory, SharedParameters currentCallSharedParameter)
            : base(repositoryFactory, currentCallSharedParameter)
        {
            _newCalendarRepository = CreateICalendarRepository(CreateSharedRepositoryUnitOfWork());
        }

        /// <summary>
        /// A null searchInfo is allowed: a new paging object with a default filter is built, and
        /// the branch restriction is applied before the repository is queried.
        /// </summary>
        public List<NewCalen> SearchInCurrentUserCalen(PagingData<CalenFilter, CalenSortEnumeration> searchInfo)
        {
            return SearchCalens(SetDefaultValueForSearchInCurrentUserCalen(searchInfo));
        }

        public void ChangeStatusOfSpecificDay(List<long> updateableItems, IDalnoroRepositoryFactory dalnoroRepositoryFactory, PersianDateTime datePersian, DayStatusEmployeeWorkProgramEnumeration dayStatus, UpdateCalenTypeEnumeration updateType)
        {
            // Enum.IsDefined rejects integers cast to the enum that match no named value.
            // Undefined and AllEmployeeInDefaultBranch are refused as well, so only a concrete day
            // status can be written.
            if (!Enum.IsDefined(typeof (DayStatusEmployeeWorkProgramEnumeration), dayStatus) || dayStatus == DayStatusEmployeeWorkProgramEnumeration.Undefined || dayStatus == DayStatusEmployeeWorkProgramEnumeration.AllEmployeeInDefaultBranch)
            {
                throw new DalnoroException(OperationResultStatus.InputParameterIsNotValid);
            }
            var calenGroups = new List<short>();
            var calenEmployees = new List<long>();
            // All fills both lists, Group and Employee fill one each. Any other updateType leaves
            // both empty, so the scope below opens and completes with nothing written.
            switch (updateType)
            {
                case UpdateCalenTypeEnumeration.All:
                    calenGroups.AddRange(GetGroupCodeListFromSelectedCalen(updateableItems, dalnoroRepositoryFactory));
                    calenEmployees.AddRange(GetCalenEmployeeListFromSelectedCalen(updateableItems, dalnoroRepositoryFactory));
                    break;
                case UpdateCalenTypeEnumeration.Group:
                    calenGroups.AddRange(GetGroupCodeListFromSelectedCalen(updateableItems, dalnoroRepositoryFactory));
                    break;
                case UpdateCalenTypeEnumeration.Employee:
                    calenEmployees.AddRange(GetCalenEmployeeListFromSelectedCalen(updateableItems, dalnoroRepositoryFactory));
                    break;
            }

            // Both updates share one ambient transaction. If either component throws, Complete is
            // never reached and disposing the scope rolls back whatever the other one wrote.
            using (var scope = new TransactionScope(NewSharedConfiguration.DefaultTransactionScopeOption))
            {
                if (calenEmployees.Any())
                {
                    new NewEmployeeComponent(dalnoroRepositoryFactory, CreateSharedRepositoryUnitOfWork(), SharedParameters).ChangeWorkProgramDays(calenEmployees, datePersian, dayStatus);
                }
                if (calenGroups.Any())
                {
                    new NewGroupComponent(dalnoroRepositoryFactory, CreateSharedRepositoryUnitOfWork(), SharedParameters).CountWorkProgramDays(calenGroups, datePersian, dayStatus);
                }
                scope.Complete();
            }
        }

        internal List<NewCalendarStandardFormat> BuildStandardFormatsByYear(List<int> searchedBranches, int searchedYear)
        {
            return BuildStandardFormatsByPersianDates(searchedBranches, PersianDateHelper.GetFirstDayOfYear(searchedYear), PersianDateHelper.GetLastDayOfYear(searchedYear));
        }

        internal List<NewCalendarStandardFormat> BuildStandardFormatsByDateRange(List<int> searchedBranches, int fromYear, int fromMonth, int toYear, int toMonth)
        {
            // Compares year first, then month. For example, 1402/5 to 1402/3 is rejected, while
            // 1401/12 to 1402/1 passes because the later year wins.
            if ((toYear < fromYear) || ((toYear == fromYear) && (toMonth < fromMonth)))
            {
                throw new DalnoroException(OperationResultStatus.BadInputRequest);
            }

            var firstDayOfMonth = new PersianDateTime();
            firstDayOfMonth.Set(fromYear, fromMonth, 1);

            var lastDayOfMonth = new PersianDateTime();
            // The last day comes from the month length, so toMonth 7 gives day 30 and the whole
            // last month is covered.
            lastDayOfMonth.Set(toYear, toMonth, PersianDateTime.GetDaysOfMonth(toYear, toMonth));

            return BuildStandardFormatsByPersianDates(searchedBranches, firstDayOfMonth, lastDayOfMonth);
        }

        internal List<NewCalendarStandardFormat> BuildStandardFormatsByPersianDates(List<int> searchedBranches, PersianDateTime firstDayPersian, PersianDateTime lastDayPersian)
        {
            // Search first, then expand. The same first and last days are passed to the expansion
            // so days outside the range in the edge months are dropped.
            return CreateCalendarItemsOfMonth(SearchCalensByDateRange(searchedBranches, firstDayPersian, lastDayPersian), firstDayPersian, lastDayPersian);
        }

        internal List<NewCalen> SearchCalensByYear(List<int> searchedBranches, int searchedYear)
        {
            List<NewCalen> calenList = SearchCalensByDateRange(searchedBranches, PersianDateHelper.GetFirstDayOfYear(searchedYear), PersianDateHelper.GetLastDayOfYear(searchedYear));
            if (calenList != null && calenList.Count > 0)
            {
                // Any non-empty result must hold exactly 12 rows with 12 distinct months, one
                // complete year. Fewer rows, more rows, or a repeated month all throw
                // CalenInfoIsNotValid; an empty result is returned as is.
                if (calenList.Count != 12 || calenList.Select(row => row.Month).Distinct().Count() != 12)
                {
                    throw new DalnoroException(OperationResultStatus.CalenInfoIsNotValid);
                }
            }
            return calenList;
        }

        internal List<NewCalen> SearchCalensByDateRange(List<int> searchedBranches, PersianDateTime firstDayPersian, PersianDateTime lastDayPersian)
        {
            // Returns an empty list without querying, so a null or empty branch list never becomes
            // a search with no branch restriction.
            if (CollectionHelper.IsCollectionNullOrEmpty(searchedBranches))
            {
                return new List<NewCalen>();
            }
            var searchInfo = new PagingData<CalenFilter, CalenSortEnumeration>();
            // searchInfo1 refers to the same object as searchInfo, so the filter set on it is the
            // one SearchCalens receives.
            PagingData<CalenFilter, CalenSortEnumeration> searchInfo1 = searchInfo;
            var filter = new CalenFilter();
            filter.SetBranchCodes(searchedBranches);
            // The Persian bounds are converted to DateTime because the filter stores its range as
            // DateTime.
            filter.SetMinimumDateRange(firstDayPersian.ToDateTime());
            filter.SetMaximumDateRange(lastDayPersian.ToDateTime());
            searchInfo1.FilteringDefinition = filter;
            return SearchCalens(searchInfo);
        }

        internal List<NewCalen> SearchCalens(PagingData<CalenFilter, CalenSortEnumeration> searchInfo)
        {
            return _newCalendarRepository.SearchCalen(searchInfo);
        }

        /// <summary>
        /// Pads the list in place: for each branch and each year already present, every missing
        /// month 1–12 is added as a placeholder whose days are all Undefined. Null or empty input
        /// is left untouched.
        /// </summary>
        private static void CheckCalenInfoItems(List<NewCalen> calenInfo)
        {
            if (calenInfo == null || calenInfo.Count <= 0)
            {
                return;
            }

            List<int> listOfBranches = calenInfo.Select(row => row.BranchCode).Distinct().ToList();
            foreach (int branchCode in listOfBranches)
            {
                List<int> listOfYears = calenInfo.Where(row => row.BranchCode == branchCode).Select(row => row.Year).Distinct().ToList();
                foreach (int year in listOfYears)
                {
                    for (int month = 1; month <= 12; month += 1)
                    {
                        // Any enumerates calenInfo completely before Add runs, and the outer loops
                        // walk precomputed lists, so the list is never changed while it is being
                        // enumerated.
                        if (!calenInfo.Any(row => row.BranchCode == branchCode && row.Year == year && row.Month == month))
                        {
                            calenInfo.Add(CreateNewCalenForValidationMiddelWareInstance(year, month, branchCode));
                        }
                    }
                }

            }
        }

        private static List<NewCalendarStandardFormat> CreateCalendarItemsOfMonth(List<NewCalen> calenList, PersianDateTime firstDayPersian, PersianDateTime lastDayPersian)
        {
            var result = new List<NewCalendarStandardFormat>();

            if (calenList != null && calenList.Count > 0)
            {
                foreach (NewCalen calenRow in calenList)
                {
                    // Each row starts as its whole month and is clipped only when its year and
                    // month match a range edge. For 1402/03/10 to 1402/05/20: month 3 gives days
                    // 10–31, month 4 gives 1–31, month 5 gives 1–20.
                    int firstDayoOfMonth = 1;
                    int lastDayoOfMonth = PersianDateTime.GetDaysOfMonth(calenRow.Year, calenRow.Month);

                    if (calenRow.Year == firstDayPersian.Year)
                    {
                        if (calenRow.Month == firstDayPersian.Month)
                        {
                            firstDayoOfMonth = firstDayPersian.Day;
                        }
                    }
                    if (calenRow.Year == lastDayPersian.Year)
                    {
                        if (calenRow.Month == lastDayPersian.Month)
                        {
                            lastDayoOfMonth = lastDayPersian.Day;
                        }
                    }

                    for (int day = firstDayoOfMonth; day <= lastDayoOfMonth; day += 1)
                    {
                        var calendarItemInfo = new NewCalendarStandardFormat();
                        calendarItemInfo.BranchCode = calenRow.BranchCode;
                        calendarItemInfo.Date = new PersianDateTime(calenRow.Year, calenRow.Month, day).ToDateTime();
                        // Reads the day's status by reflection from the property named "D" plus
                        // the day number, then casts it to the work-program day status enum.
                        calendarItemInfo.StatusOfDay = (DayStatusEmployeeWorkProgramEnumeration) typeof (NewCalen).GetProperty("D" + day).GetValue(calenRow);
                        result.Add(calendarItemInfo);
                    }
                }
            }
            return result;
        }

        private PagingData<CalenFilter, CalenSortEnumeration> SetDefaultValueForSearchInCurrentUserCalen(PagingData<CalenFilter, CalenSortEnumeration> searchInfo)
        {
            if (searchInfo != null)
            {
                // Keeps the caller's paging object and replaces only its filter with the one
                // adjusted for the current user.
                searchInfo.FilteringDefinition = SetDefaultValueForSearchInCurrentUserCalen(searchInfo.FilteringDefinition);
                return searchInfo;
            }
            else
            {
                var result = new PagingData<CalenFilter, CalenSortEnumeration>();
                result.FilteringDefinition = SetDefaultValueForSearchInCurrentUserCalen((CalenFilter) null);
                return result;
            }
        }

        private CalenFilter SetDefaultValueForSearchInCurrentUserCalen(CalenFilter filter)
        {

            if (filter == null)
            {
                filter = new CalenFilter();
            }
            // When not in authenticate mode, no user is known, so the filter is returned without
            // any branch restriction added.
            if (!SharedParameters.IsAuthenticateMode)
            {
                return filter;
            }

            var sharedAccountComponent = new NewSharedAccountComponent(CreateSharedRepositoryUnitOfWork(), SharedParameters);
            var branchComponent = new NewBranchComponent(CreateSharedRepositoryUnitOfWork(), SharedParameters);
            var currentUser = sharedAccountComponent.GetCurrentUserInfo();
            // Looks up the current user's branch in the branch cache; if it is not found,
            // NotExistedRecord is thrown.
            BranchCache selectedBranch = branchComponent.ToBranchCacheList((row) => row.BranchCode == currentUser.BranchCode).FirstOrDefault();

            if (selectedBranch == null)
            {
                throw new DalnoroException(OperationResultStatus.NotExistedRecord);
            }
            // Only a central-branch user whose branch has IsMax keeps the filter as the caller
            // sent it. Every other user gets the branch codes overwritten with their own branch
            // alone, whatever was requested.
            if (currentUser.BranchCode == (int) DalnoroBranches.Centeral)
            {
                if (selectedBranch.IsMax)
                {
                    return filter;
                }
            }
            List<int> result = new List<int>();
            result.Add((int) currentUser.BranchCode);
            filter.SetBranchCodes(result);
            return filter;
        }

        /// <summary>
        /// Gathers every failed rule before throwing, so a single DalnoroAggregationException
        /// reports them all together; a null item fails straight away instead.
        /// </summary>
        private static void CheckNewCalenInstance(NewCalen newItem)
        {
            var message = new StringBuilder();
            var operationResutStatus = new List<OperationResultStatus>();

            if (newItem == null)
            {
                throw new DalnoroException(OperationResultStatus.ValueParameterIsNull);
            }

            // DaysOfMonth must be 29–31 and also equal the real Persian length of that year and
            // month, so 31 is rejected for month 7, which has 30 days.
            if (!CommonHelper.IsBetween(newItem.DaysOfMonth, 29, 31) || newItem.DaysOfMonth != PersianDateTime.GetDaysOfMonth(newItem.Year, newItem.Month))
            {
                operationResutStatus.Add(OperationResultStatus.DaysOfMonthIsNotValid);
            }
            if (!CommonHelper.IsBetween(newItem.Month, 1, 12))
            {
                operationResutStatus.Add(OperationResultStatus.MonthIsNotValid);
            }
            // Years earlier than the current Persian year are rejected.
            if (newItem.Year < PersianDateTime.Now.Year)
            {
                operationResutStatus.Add(OperationResultStatus.YearIsNotValid);
            }
            if (newItem.BranchCode <= 0)
            {
                operationResutStatus.Add(OperationResultStatus.BranchCodeIsNotValid);
            }

            var propertyInfos = typeof (NewCalen).GetProperties().Where(row => row.Name.StartsWith("D")).ToArray();

            // Checks days 1 to 31 and skips any day with no matching D property. Each null value
            // or value not defined in DayStatusCalenEnumeration adds its property name to the
            // message and one DateIsNotValid status.
            for (int day = 1; day < 32; day += 1)
            {
                var propertyInfo = propertyInfos.FirstOrDefault(row => row.Name == "D" + day);
                if (propertyInfo != null)
                {
                    var value = propertyInfo.GetValue(newItem);
                    if (value == null || !Enum.IsDefined(typeof (DayStatusCalenEnumeration), value))
                    {
                        message.Append("D" + day);
                        operationResutStatus.Add(OperationResultStatus.DateIsNotValid);
                    }
                }
            }

            if (operationResutStatus.Count <= 0)
            {
                return;
            }

            // The employee code is appended as a name/value pair after any invalid day names, then
            // the collected statuses are merged into one result.
            message.Append(new NameValueInfo(NewSharedConfiguration.EmployeeCodeTitle, (object) newItem.EmployeeCode));
            throw new DalnoroAggregationException(GetMergedOperationResultStatus(operationResutStatus), NewSharedConfiguration.SharedMessageInfo(message));
        }

        /// <summary>
        /// Builds a placeholder month with the correct DaysOfMonth. Every D property that exists is
        /// set to Undefined, including D30 and D31 in shorter months.
        /// </summary>
        private static NewCalen CreateNewCalenForValidationMiddelWareInstance(int year, int month, int branchCode)
        {
            NewCalen calen = new NewCalen();
            calen.Year = year;
            calen.Month = month;
            calen.DaysOfMonth = PersianDateTime.GetDaysOfMonth(year, month);
            calen.BranchCode = branchCode;

            var propertyInfos = typeof (NewCalen).GetProperties().Where(row => row.Name.StartsWith("D")).ToArray();

            for (int day = 1; day < 32; day += 1)
            {
                var propertyInfo = propertyInfos.FirstOrDefault(row => row.Name == "D" + day);
                if (propertyInfo != null)
                {
                    propertyInfo.SetValue(calen, (short) DayStatusEmployeeWorkProgramEnumeration.Undefined);
                }
            }

            return calen;
        }

        private List<short> GetGroupCodeListFromSelectedCalen(List<long> calenIds, IDalnoroRepositoryFactory dalnoroRepositoryFactory)
        {
            var newGroupComponent = new NewGroupComponent(dalnoroRepositoryFactory, CreateSharedRepositoryUnitOfWork(), SharedParameters);
            var pagingData = new PagingData<GroupFilter, GroupSortEnumeration>();
            var filter = new GroupFilter();
            // Calendar ids are used directly as group codes, cast from long to short. A null list
            // passes null to SetGroupCodes.
            filter.SetGroupCodes(calenIds == null ? null : calenIds.Select(x => (short) x).ToList());
            pagingData.FilteringDefinition = filter;
            // Only the group codes that the paged group summary actually returns are kept, so ids
            // that match no group are dropped.
            return newGroupComponent.GroupSummaryPaged(pagingData).Select(x => x.GroupCode).ToList();
        }
    }
}
