/*
 * Validates a NewMorMam request for one system contractor and employee card against the work-hour
 * limits in the current system's yearly param-file cache, returning the first failing
 * OperationResultStatus or Success. ComputeMorMamStatus picks a path by the request's Persian
 * calendar years and months. A single-month request checks its year and month and returns at once.
 * A multi-month request in one year checks the yearly total and then each month, and a request
 * crossing into the next year checks both years' totals and then each month. Before each sum, any
 * fetched record with the request's Id is swapped for the request itself, so the request is
 * counted exactly once.
 */
using System.Collections.Generic;
using System.Linq;
using Dalnoro.Business.Shared.Cache;
using Dalnoro.ServiceShared.Dto.Dalnoro;
using Dalnoro.Business.Shared.Components;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using MD.PersianDateTime;
namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class NewMorMamComponent : NewBaseComponent
    {
        /// <summary>
        /// Precondition: MorMamToDateTime must have a value, because reading Value on an empty
        /// nullable throws InvalidOperationException. Every limit comes from BuildYearlyCaches for
        /// currentSystemId alone, taking the first cache returned, and a missing cache yields
        /// NotFoundParamFileYearly.
        /// </summary>
        private OperationResultStatus ComputeMorMamStatus(NewMorMam morMam, int currentSystemId)
        {
            PersianDateTime from, to, firstDay, lastDay, monthCursor;
            NewParamFileComponent paramFileComponent = new NewParamFileComponent(this.NewBusinessObjectBaseArgumentsHolder, this.NewExternalResourcesHolder, this.PermissionSpecificationBuilder);
            from = morMam.MorMamFromDateTime;
            to = morMam.MorMamToDateTime.Value;
            // yearStart and yearEnd bound the year the request starts in, and on every path the
            // totals for that year are computed over this window.
            PersianDateTime yearStart = GetFirstDayOfYear(from.Year);
            PersianDateTime yearEnd = GetLastDayOfYear(from.Year);
            int startYear = from.Year;
            int endYear = to.Year;
            if (startYear == endYear)
            {
                int startMonth = from.Month;
                int endMonth = to.Month;
                // Only a request inside one month returns here; one that spans months in the same
                // year is checked against the yearly limit after this block, then skips the
                // year-crossing block and falls through to the per-month loop below.
                if (startMonth == endMonth)
                {
                    PersianDateTime startDate = new PersianDateTime(from.Year, from.Month, 1);
                    PersianDateTime endDate = new PersianDateTime(from.Year, from.Month, GetMonthDays(from.Year, from.Month));
                    List<long> systemContractorIds = new List<long>();
                    systemContractorIds.Add(morMam.SystemContractorId);
                    List<CardNumberEnumeration> cardNumberEnumerations = new List<CardNumberEnumeration>();
                    cardNumberEnumerations.Add(morMam.EmployeeCardId);
                    List<NewMorMam> morMams = GetMorMamsByCardNumbers(systemContractorIds, cardNumberEnumerations, yearStart, yearEnd);
                    // The month set is filtered by start date only, so a stored record that begins
                    // in an earlier month and runs into this one is not in monthMorMams.
                    List<NewMorMam> monthMorMams = morMams.Where(x => x.MorMamFromDateTime >= startDate && x.MorMamFromDateTime <= endDate).ToList();
                    // Removing any fetched copy with the request's Id before adding the request
                    // means an edited record counts once, with its new dates, rather than twice or
                    // with its stored values.
                    monthMorMams.RemoveAll(x => x.Id == morMam.Id);
                    morMams.RemoveAll(x => x.Id == morMam.Id);
                    monthMorMams.Add(morMam);
                    morMams.Add(morMam);

                    // The yearly limit is compared before the monthly one, so when both are
                    // exceeded the yearly status is returned.
                    int comparableTotalScore = CalculateMorMamsValue(morMams, yearStart, yearEnd, null);
                    int monthScore = CalculateMorMamsValue(monthMorMams, startDate, endDate, null);

                    List<int> systemIds = new List<int>();
                    systemIds.Add(currentSystemId);
                    // The cache is looked up after both totals are computed, and a missing cache
                    // is reported ahead of any limit breach.
                    ParamFileYearlyCache paramFileYearlyCache = paramFileComponent.BuildYearlyCaches(systemIds, from.Year, from.Year).FirstOrDefault();
                    if (paramFileYearlyCache == null)
                        return OperationResultStatus.NotFoundParamFileYearly;

                    if (comparableTotalScore > paramFileYearlyCache.YearlyWorkHour)
                        return OperationResultStatus.MorMamValueMoreThanDeternminedInParamFile;

                    if (monthScore > paramFileYearlyCache.MonthlyWorkHour)
                        return OperationResultStatus.MorMamCountMoreThanFileInfoInMonth;

                    return OperationResultStatus.Success;
                }
                // Same year, different months: only the yearly limit is checked here, and the
                // monthly limits are left to the loop after the year-crossing block.
                List<long> yearSystemContractorIds = new List<long>();
                yearSystemContractorIds.Add(morMam.SystemContractorId);
                List<CardNumberEnumeration> yearCardNumberEnumerations = new List<CardNumberEnumeration>();
                yearCardNumberEnumerations.Add(morMam.EmployeeCardId);
                List<NewMorMam> yearMorMams = GetMorMamsByCardNumbers(yearSystemContractorIds, yearCardNumberEnumerations, yearStart, yearEnd);
                yearMorMams.RemoveAll(x => x.Id == morMam.Id);
                yearMorMams.Add(morMam);
                List<int> yearSystemIds = new List<int>();
                yearSystemIds.Add(currentSystemId);
                ParamFileYearlyCache yearParamFileYearlyCache = paramFileComponent.BuildYearlyCaches(yearSystemIds, from.Year, from.Year).FirstOrDefault();
                if (yearParamFileYearlyCache == null)
                    return OperationResultStatus.NotFoundParamFileYearly;
                if (CalculateMorMamsValue(yearMorMams, yearStart, yearEnd, null) > yearParamFileYearlyCache.YearlyWorkHour)
                    return OperationResultStatus.MorMamValueMoreThanDeternminedInParamFile;
            }
            if (startYear != endYear)
            {
                // For example, 1401 to 1403 gives 2 and is rejected, while 1402 to 1403 gives 1
                // and goes on to check both years.
                if (endYear - startYear > 1)
                    return OperationResultStatus.MorMamNotInTheSameYear;
                PersianDateTime nextYearStart = GetFirstDayOfYear(to.Year);
                PersianDateTime nextYearEnd = GetLastDayOfYear(to.Year);
                List<long> nextSystemContractorIds1 = new List<long>();
                nextSystemContractorIds1.Add(morMam.SystemContractorId);
                List<CardNumberEnumeration> nextCardNumberEnumerations1 = new List<CardNumberEnumeration>();
                nextCardNumberEnumerations1.Add(morMam.EmployeeCardId);
                List<NewMorMam> nextMembers = GetMorMamsByCardNumbers(nextSystemContractorIds1, nextCardNumberEnumerations1, nextYearStart, nextYearEnd);

                List<long> systemContractorIds1 = new List<long>();
                systemContractorIds1.Add(morMam.SystemContractorId);
                List<CardNumberEnumeration> cardNumberEnumerations1 = new List<CardNumberEnumeration>();
                cardNumberEnumerations1.Add(morMam.EmployeeCardId);
                List<NewMorMam> members = GetMorMamsByCardNumbers(systemContractorIds1, cardNumberEnumerations1, yearStart, yearEnd);

                List<int> systemIds = new List<int>();
                systemIds.Add(currentSystemId);
                // The first year's limit is read for yearEnd.Year and the second year's limit for
                // to.Year. Both caches must exist before either total is compared.
                ParamFileYearlyCache paramFileYearlyCache = paramFileComponent.BuildYearlyCaches(systemIds, yearEnd.Year, yearEnd.Year).FirstOrDefault();

                if (paramFileYearlyCache == null)
                    return OperationResultStatus.NotFoundParamFileYearly;
                List<int> nextSystemIds = new List<int>();
                nextSystemIds.Add(currentSystemId);
                ParamFileYearlyCache nextParamFileYearlyCache = paramFileComponent.BuildYearlyCaches(nextSystemIds, to.Year, to.Year).FirstOrDefault();

                if (nextParamFileYearlyCache == null)
                    return OperationResultStatus.NotFoundParamFileYearly;
                nextMembers.RemoveAll(x => x.Id == morMam.Id);
                members.RemoveAll(x => x.Id == morMam.Id);
                members.Add(morMam);
                nextMembers.Add(morMam);

                #region comparable
                // Each year's total is summed over that year's window from the list fetched for
                // that year, and both lists include the request. The first year is compared first.
                int comparableTotalScore = CalculateMorMamsValue(members, yearStart, yearEnd, null);
                int nextPresenceTotalScore = CalculateMorMamsValue(nextMembers, nextYearStart, nextYearEnd, null);

                if (comparableTotalScore > paramFileYearlyCache.YearlyWorkHour)
                    return OperationResultStatus.MorMamValueMoreThanDeternminedInParamFile;

                if (nextPresenceTotalScore > nextParamFileYearlyCache.YearlyWorkHour)
                    return OperationResultStatus.MorMamValueMoreThanDeternminedInParamFile;
                #endregion

                // These removals only change the local lists; the month loop below fetches its own
                // records.
                members.Remove(morMam);
                nextMembers.Remove(morMam);
            }
            // firstDay is the first day of the start month and lastDay is the last day of the end
            // month, so the fetch covers whole months at both ends.
            firstDay = new PersianDateTime(from.Year, from.Month, 1);
            lastDay = new PersianDateTime(to.Year, to.Month, GetMonthDays(to.Year, to.Month));

            List<long> rangeSystemContractorIds = new List<long>();
            rangeSystemContractorIds.Add(morMam.SystemContractorId);
            List<CardNumberEnumeration> rangeCardNumberEnumerations = new List<CardNumberEnumeration>();
            rangeCardNumberEnumerations.Add(morMam.EmployeeCardId);

            List<NewMorMam> morMams1 = GetMorMamsByCardNumbers(rangeSystemContractorIds, rangeCardNumberEnumerations, firstDay, lastDay);
            morMams1.RemoveAll(x => x.Id == morMam.Id);
            morMams1.Add(morMam);

            // The cursor starts on the request's start day and moves forward one month at a time
            // while it is not past lastDay, so each month from the start month through the end
            // month is visited once. Example: from 1402/11/15 to 1403/01/10 visits months 11 and
            // 12 of 1402 and month 1 of 1403, then stops when the cursor reaches 1403/02/15.
            for (monthCursor = new PersianDateTime(from.Year, from.Month, from.Day); monthCursor <= lastDay; monthCursor = monthCursor.AddMonths(1))
            {
                PersianDateTime monthStart = new PersianDateTime(monthCursor.Year, monthCursor.Month, 1);
                PersianDateTime monthEnd = new PersianDateTime(monthCursor.Year, monthCursor.Month, GetMonthDays(monthCursor.Year, monthCursor.Month));
                int monthTotalScore = CalculateMorMamsValue(morMams1, monthStart, monthEnd, null);

                List<int> monthSystemIds = new List<int>();
                monthSystemIds.Add(currentSystemId);
                // The cache is looked up by the cursor's year on each pass, so a cross-year
                // request uses each year's own MonthlyWorkHour.
                ParamFileYearlyCache paramFileYearlyCache1 = paramFileComponent.BuildYearlyCaches(monthSystemIds, monthCursor.Year, monthCursor.Year).FirstOrDefault();
                if (paramFileYearlyCache1 == null)
                    return OperationResultStatus.NotFoundParamFileYearly;
                if (monthTotalScore > paramFileYearlyCache1.MonthlyWorkHour)
                    return OperationResultStatus.MorMamCountMoreThanFileInfoInMonth;
            }
            // Reached only when every needed cache was found and no yearly or monthly limit was
            // exceeded.
            return OperationResultStatus.Success;
        }
    }
}
