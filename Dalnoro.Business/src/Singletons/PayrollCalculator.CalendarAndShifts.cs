/*
 * Builds in-memory lookup tables keyed by "id,date" strings, where the date is the int from
 * ToShortDateInt, for calendar formats, employee shift codes and MorMam entries, and reads them
 * back. The loader methods fill CalendarCache, NullableShortsByKey and MorMamInfos, and the
 * Get/Find methods rebuild the same key format to read them, so the loaders must run before any
 * lookup. The date windows come either from per-group date info directly or from those dates
 * widened by the configured days before and after.
 */
using System.Collections.Generic;
using System.Linq;
using Dalnoro.Business.Shared.Components;
using Dalnoro.Business.Dalnoro.EntityComponents;
using Dalnoro.Common;
using Dalnoro.Data;
using Dalnoro.ServiceShared.Dto.Dalnoro;
using Dalnoro.ServiceShared.Dto.Shared;
using Dalnoro.ServiceShared.HelperAndUtilities;
using Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using MD.PersianDateTime;

namespace Singletons
{
    internal sealed partial class PayrollCalculator
    {
        /// <summary>
        /// Picks the source table by day type: the two holiday-with-work-contradiction types read
        /// GroupDayInfosById, and every other type reads GroupDayInfos.
        /// </summary>
        private NewCalculationGroupDayRelatedInfo SelectGroupDayInfo(short groupCode, DayTypeEnumeration dayType)
        {
            if (dayType == DayTypeEnumeration.HolidayWithWorkContradiction ||
                dayType == DayTypeEnumeration.PositiveHolidayWorkContradiction)
            {
                return GroupDayInfosById[groupCode];
            }

            return GroupDayInfos[groupCode];
        }

        private void BuildCalendarFormats(NewCalendarComponent calendarComponent)
        {
            // Each value in employeeIds is used here as a calculation group detail id, both to
            // match formats and to build the cache key.
            foreach (var branchCode in employeeIds)
            {
                var currentBranchCode = branchCode;
                var dateInfo = GetDateInfo(currentBranchCode);
                PersianDateTime minDate;
                PersianDateTime maxDate;
                if (Configuration.IsEmployeeDatePeriod)
                {
                    minDate = dateInfo.MinDate;
                    maxDate = dateInfo.MaxDate;
                }
                else
                {
                    var minDateShamsi = dateInfo.MinDateShamsi;
                    // The window start is widened from MinDateShamsi and the end from MaxDate; for
                    // example, with CalculationDaysBefore 3 the first cached day is three days
                    // before MinDateShamsi.
                    minDate = minDateShamsi.AddDays(Configuration.CalculationDaysBefore * -1);

                    var maxDateShamsi = dateInfo.MaxDate;
                    maxDate = maxDateShamsi.AddDays(Configuration.CalculationDaysAfter);
                }
                // Formats are fetched for all of employeeIds on every pass, then filtered below to
                // the current code.
                var calendarFormats = calendarComponent.BuildStandardFormatsByPersianDates(employeeIds, minDate, maxDate);

                var currentDate = minDate;
                // Every day in the inclusive window must have a format; the first missing day
                // throws NotFound naming the code and date, and entries cached before the throw
                // stay in CalendarCache.
                while (currentDate <= maxDate)
                {
                    var calendarFormat = calendarFormats.FirstOrDefault(c =>
                        c.CalculationGroupDetailId == currentBranchCode && c.Date == currentDate);

                    if (calendarFormat == null)
                    {
                        const OperationResultStatus errResult = OperationResultStatus.NotFound;
                        var errDetails = string.Format("BranchCode = {0}, Date = {1}", currentBranchCode, currentDate.ToString());
                        throw new OperationResultException(errResult,
                            string.Format(Messaging.CalendarNotFoundMessage, errDetails));
                    }
                    // The key must match GetCalendarFormat's format exactly; code 12 gives "12,"
                    // followed by the date int, and a repeat overwrites the earlier entry.
                    CalendarCache[string.Format("{0},{1}", currentBranchCode, currentDate.ToShortDateInt())] = calendarFormat;
                    currentDate = currentDate.AddDays(1);
                }
            }
        }

        private NewCalendarStandardFormat GetCalendarFormat(int branchCode, int date)
        {
            return CalendarCache[string.Format("{0},{1}", branchCode, date)];
        }

        private void LoadEmployeeShifts(NewDalnoroEmployeeComponent employeeComponent)
        {
            // With no assignments nothing is loaded, so FindShiftCode returns null for every
            // employee and date.
            if (BranchAssignments.Any())
            {
                foreach (var branchCode in BranchAssignments.Select(c => c.CalculationGroupDetailId).Distinct().ToList())
                {
                    var currentBranchCode = branchCode;
                    var branchEmployeeIds = BranchAssignments
                        .Where(c => c.CalculationGroupDetailId == currentBranchCode).Select(c => c.EmployeeId).ToList();
                    var dateInfo = GetDateInfo(currentBranchCode);
                    PersianDateTime minDate;
                    PersianDateTime maxDate;
                    if (Configuration.IsEmployeeDatePeriod)
                    {
                        minDate = dateInfo.MinDate;
                        maxDate = dateInfo.MaxDate;
                    }
                    else
                    {
                        var minDateShamsi = dateInfo.MinDateShamsi;
                        minDate = minDateShamsi.AddDays(Configuration.CalculationDaysBefore * -1);

                        var maxDateShamsi = dateInfo.MaxDate;
                        maxDate = maxDateShamsi.AddDays(Configuration.CalculationDaysAfter);
                    }
                    var empShiftFormats =
                        employeeComponent.GetStandardFormatsForEmployees(branchEmployeeIds, minDate, maxDate);

                    // Distinct applies only within this branch, so ShiftIds can gain the same id
                    // from several branches.
                    ShiftIds.AddRange(empShiftFormats
                        .Select(c => c.CalculationGroupDetailId).Distinct().ToList());
                    foreach (var item in empShiftFormats)
                    {
                        // The key holds the employee and date but not the branch, so if an
                        // employee appears under two branches, the later branch's shift wins for
                        // that date.
                        NullableShortsByKey[string.Format("{0},{1}", item.EmployeeId, item.PersianDate.ToShortDateInt())] = item.EmployeeShiftId;
                    }
                }
            }
        }

        private short? FindShiftCode(long employeeId, int date)
        {
            short? result;
            // A missing key leaves result at its default, so callers get null rather than an
            // exception.
            NullableShortsByKey.TryGetValue(string.Format("{0},{1}", employeeId, date), out result);
            return result;
        }

        private void LoadMorMamInfos(NewMorMamComponent morMamComponent)
        {
            // MorMams load only when either planning flag is set; FindMorMamInfo checks the same
            // flags.
            if (Configuration.IsEmployeeNoHeaderHasPlaning || Configuration.IsEmployeeHeaderHasPlaning)
            {
                if (EmployeeBranches.Any())
                {
                    var morMams = morMamComponent.GetMorMamsByFilter(
                        EmployeeBranches.Select(c => c.EmployeeId).ToList(),
                        StartDate, EndDate, null).ToList();
                    foreach (var morMam in morMams)
                    {
                        var morMamDate = morMam.Date;
                        // Entries without a start date are skipped entirely.
                        if (morMamDate.HasValue)
                        {
                            var morMamInfo = new NewCalculationMorMamInfo
                            {
                                EmployeeId = morMam.EmployeeId,
                                Date = morMam.Date.Value,
                                EndDate = morMam.EndDate,
                                HourId = morMam.HourId
                            };

                            var firstDate = morMamInfo.Date;
                            // The start is clamped to StartDate so that no days before the
                            // calculation range are keyed.
                            if (morMamInfo.Date < StartDate)
                            {
                                firstDate = StartDate;
                            }

                            // Each day up to the earlier of the entry's EndDate and the overall
                            // EndDate gets the same info object; an entry from day 1 to day 5 with
                            // StartDate day 3 and EndDate day 4 yields keys for days 3 and 4 only,
                            // and an entry ending before StartDate yields none.
                            for (var day = firstDate;
                                day <= morMamInfo.EndDate && day <= EndDate;
                                day = day.AddDays(1))
                            {
                                // Where entries overlap on a day, the one processed later replaces
                                // the earlier one.
                                MorMamInfos[string.Format("{0},{1}", morMamInfo.EmployeeId, day.ToShortDateInt())] = morMamInfo;
                            }
                        }
                    }
                }
            }
        }

        private NewCalculationMorMamInfo FindMorMamInfo(long employeeId, int date)
        {
            NewCalculationMorMamInfo morMamInfo = null;
            // With both flags off this returns null even if MorMamInfos holds entries.
            if (Configuration.IsEmployeeNoHeaderHasPlaning || Configuration.IsEmployeeHeaderHasPlaning)
            {
                MorMamInfos.TryGetValue(string.Format("{0},{1}", employeeId, date), out morMamInfo);
            }
            return morMamInfo;
        }
    }
}
