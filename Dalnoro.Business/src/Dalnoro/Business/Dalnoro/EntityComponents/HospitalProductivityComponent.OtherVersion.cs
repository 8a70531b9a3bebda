#region

using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Text;
using Dalnoro.Business.Dalnoro.Dto;
using Dalnoro.Business.Shared.Cache;
using Dalnoro.Common.Predicate;
using Dalnoro.Data;
using Dalnoro.Data.CustomValidation;
using Dalnoro.Framework.BusinessBase.Dalnoro.BusinessObject;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using LinqKit;
using ServiceShared.ServiceLayerShared;

#endregion

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    // Another version of this component, moved unchanged: editing, counting and the yearly
    // productivity read an UpdateHospitalProductivities, a builder's SelectAll, the OperationResult
    // exception factory and its message dictionary, MdPersianToday, and columns and calendar and
    // yearly-result members (Title, Code, Months, DayType, ...) that this version does not have.
    public partial class HospitalProductivityComponent
    {
        public HospitalProductivity UpdateHospitalProductivity(HospitalProductivity entity)
        {
            var HospitalProductivitys = new List<HospitalProductivity>();
            HospitalProductivitys.Add(entity);
            return UpdateHospitalProductivities(HospitalProductivitys).FirstOrDefault();
        }

        public int SearchHospitalProductivityCount(ServicePredicateBuilder<HospitalProductivity> predicate)
        {
            var HospitalProductivityBusinessObject = new HospitalProductivityBusinessObject(Database);
            if (predicate == null)
                throw OperationResult(OperationResultStatus.SearchPredicateIsNul);
            // Turned off before counting, so only a count is requested rather than the full rows.
            predicate.SelectAll = false;
            return HospitalProductivityBusinessObject.Count(predicate);
        }

        public List<YearlyHospitalProductivity> CalculateYearHospitalProductivity(int yearPersian, int branchCode)
        {
            var userId = SharedParameter.UserSerial;
            if (!userId.HasValue)
            {
                throw OperationResult(OperationResultStatus.UserIdIsNull);
            }
            // Only years after the current Persian year are accepted; the current year and earlier
            // ones raise CanNotBeCalculateProductivity.
            if (yearPersian <= MdPersianToday().Year)
            {
                throw OperationResult(OperationResultStatus.CanNotBeCalculateProductivity,
                    string.Format(OperationResultDictionary.MessageValue, yearPersian));
            }
            var branche = new BranchComponent(Database, SharedParameter);
            try
            {
                // Returns null when the current user may not access the branch, which is turned
                // into AccessToBranchDeny before any calendar data is read.
                var branchBranchCache = branche.FindCurrentUserCachedBranchByCode(branchCode);
                if (branchBranchCache == null)
                {
                    throw OperationResult(OperationResultStatus.AccessToBranchDeny,
                        string.Format(OperationResultDictionary.MessageValue, branchCode));
                }
                var calendar = new CalendarComponent(Database, SharedParameter);
                try
                {
                    var branchIds = new List<int>();
                    branchIds.Add(branchCode);
                    // Requests the whole year, from month 1 through month 12, for this one branch.
                    var calendars = calendar.GetStandardFormatByDateRange(branchIds, yearPersian, 1, yearPersian, 12);
                    // An always-true filter, so every productivity record is loaded, not only
                    // those linked to the branch.
                    Expression<Func<HospitalProductivity, bool>> expressionForSearch = row => true;
                    var productiveHospitals = QueryHospitalProductivities(expressionForSearch);
                    return CalculateHospitalProductivity(yearPersian, branchCode, calendars, productiveHospitals);
                }
                finally
                {
                    calendar?.Dispose();
                }
            }
            finally
            {
                branche?.Dispose();
            }
        }

        /// <summary>
        /// Same calculation as CalculateYearHospitalProductivity, but across every branch the
        /// current user may access, with one calendar query covering all of them.
        /// </summary>
        public List<YearlyHospitalProductivity> CalculateYearHospitalProductivityForCurrentUser(int yearPersian)
        {
            var result = new List<YearlyHospitalProductivity>();

            var userId = SharedParameter.UserSerial;
            if (!userId.HasValue)
            {
                throw OperationResult(OperationResultStatus.UserIdIsNull);
            }

            if (yearPersian <= MdPersianToday().Year)
            {
                throw OperationResult(OperationResultStatus.CanNotBeCalculateProductivity
                    , string.Format(OperationResultDictionary.MessageValue, yearPersian));
            }

            var calendar = new CalendarComponent(Database, SharedParameter);
            try
            {
                var branch = new BranchComponent(Database, SharedParameter);
                try
                {
                    Expression<Func<HospitalProductivity, bool>> expressionForSearch = row => true;

                    // The records are loaded once and reused for every branch in the loop below.
                    var productiveHospitals = QueryHospitalProductivities(expressionForSearch);
                    Expression<Func<BranchCache, bool>> exp = (row) => true;
                    var userBranches = branch.SearchCurrentUserCachedBranches(exp)
                        .Select(x => x.BRANCH_CODE).ToList();
                    var calendars = calendar.GetStandardFormatByDateRange(userBranches, yearPersian, 1, yearPersian, 12);
                    // One result set per accessible branch, so the total count is branches times
                    // productivity records. A user with no accessible branches gets an empty list.
                    foreach (var branchId in userBranches)
                    {
                        // The calendar rows were fetched for all user branches at once, so they
                        // are split per branch here; without this filter each branch would count
                        // the other branches' days as well.
                        var branchCalendars = calendars.Where(x => x.BranchCode == branchId).ToList();
                        result.AddRange(CalculateHospitalProductivity(yearPersian, branchId, branchCalendars,
                            productiveHospitals));
                    }
                }
                finally
                {
                    branch?.Dispose();
                }
            }
            finally
            {
                calendar?.Dispose();
            }

            return result;
        }

        /// <summary>
        /// Builds one result per productivity record for a single branch, each with 12 month
        /// entries. Every record of the branch gets the same normal-day counts, since the counts
        /// depend only on the calendar rows, not on the record. Empty hpos gives an empty list;
        /// empty calendars gives 0 normal days for every month.
        /// </summary>
        private static List<YearlyHospitalProductivity> CalculateHospitalProductivity(int yearPersian,
            int branchCode, List<CalendarStandardFormat> calendars, IEnumerable<HospitalProductivity> hpos)
        {
            var result = new List<YearlyHospitalProductivity>();

            foreach (var row in hpos)
            {
                var year = new YearlyHospitalProductivity();
                year.BranchCode = branchCode;
                year.HospitalProductivityId = row.Id;
                year.Title = row.Title;
                year.Code = row.Code;
                year.Description = row.Description;
                year.YearProductivity = yearPersian;
                result.Add(year);
            }

            // Months are appended in order 1 to 12, so Months[i] holds month i + 1 for every
            // result, provided Months starts empty.
            for (var month = 1; month <= 12; month++)
            {
                // Counts only calendar rows whose Persian month matches and whose day type is
                // Normal; rows from other branches would be counted too, so callers must pass rows
                // for this branch only. Example: a month with 31 rows, 5 of them non-Normal, gives
                // NormalDays = 26.
                var normalDaysInMonth = calendars.Count(row =>
                    row.DateTime.PersianMonth == month && row.DayType == CalendarDayType.Normal);
                foreach (var year in result)
                {
                    var month1 = new MonthNormalDay();
                    month1.MonthProductivity = month;
                    month1.NormalDays = normalDaysInMonth;
                    year.Months.Add(month1);
                }
            }

            return result;
        }

        /// <summary>
        /// Rejects a null entity or an empty Title first, then gathers every custom validation
        /// error into a single exception whose message ends with the entity Id.
        /// </summary>
        private static void ValidateEntity(HospitalProductivity hospitalProductivity)
        {
            if (hospitalProductivity == null)
            {
                throw OperationResult(OperationResultStatus.NullParameterPassedToMethod);
            }
            if (string.IsNullOrEmpty(hospitalProductivity.Title))
            {
                throw OperationResult(OperationResultStatus.TitleIsNullOrEmpty);
            }
            var errors = new List<OperationResultStatus>();
            var Info = new StringBuilder();

            if (hospitalProductivity == null)
            {
                throw OperationResult(OperationResultStatus.NullParameterPassedToMethod);
            }
            var errs = CustomValidatorChecker.CheckValidity(hospitalProductivity);
            foreach (var err in errs)
            {
                errors.Add((OperationResultStatus) err.Status);
                Info.Append(string.Format(OperationResultDictionary.MessageKeyValue, err.ErrorMessage,
                    err.PropertyName));
            }
            if (errors.Count > 0)
            {
                Info.Append(string.Format(OperationResultDictionary.MessageValue, hospitalProductivity.Id));
                throw OperationResult(errors.ToArray(), Info.ToString());
            }
        }
    }
}
