/*
 * Serves per-employee data to the calculation from in-memory caches, and converts shift and group
 * cache records into calculation DTOs. The five kardex getters each read their own dictionary
 * keyed by employee, and only when configuration.UsePrecalculation is set. LoadEmployeeYearSpecs
 * fills the shared yearSpecs list, which GetYearSpecsByEmployee then filters, so the load has to
 * run before any lookup. GetShiftDayInfo picks one of four shift-day dictionaries by day type.
 * BuildShiftDayInfos and BuildGroupDayInfos are static, copy fields one-to-one, and return an
 * empty list for null or empty input.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dalnoro.Business.Dalnoro.EntityComponents;
using Dalnoro.Business.Shared.Cache;
using Dalnoro.Business.Shared.Dto;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto;
using Dalnoro.ServiceShared.HelperAndUtilities.SharedDto;
using EmployeeComponent = Dalnoro.Business.Dalnoro.EntityComponents.EmployeeComponent;

namespace Singletons
{
    internal sealed partial class CalculationCache : IDisposable
    {
        /// <summary>
        /// Returns the precalculated kardex value for Employee from kardexValues, or null when
        /// precalculation is off or the key is absent, since TryGetValue leaves the out value at
        /// its default.
        /// </summary>
        private CalculationKardexValue GetPrimaryKardexValue(int Employee)
        {
            var retVal = ((CalculationKardexValue)null);
            // With precalculation off the dictionary is never read, so the result is null even
            // when the dictionary has an entry for this employee.
            if (configuration.UsePrecalculation)
                kardexValues.TryGetValue(Employee, out retVal);
            return retVal;
        }
        /// <summary>
        /// Follows the same pattern as GetPrimaryKardexValue but reads kardexValuesByDate. Each
        /// getter below differs only in the dictionary it reads.
        /// </summary>
        private CalculationKardexValue GetSecondaryKardexValue(int Employee)
        {
            var retVal = ((CalculationKardexValue)null);
            if (configuration.UsePrecalculation)
                kardexValuesByDate.TryGetValue(Employee, out retVal);
            return retVal;
        }
        private CalculationKardexValue GetTertiaryKardexValue(int Employee)
        {
            var retVal = ((CalculationKardexValue)null);
            if (configuration.UsePrecalculation)
                kardexValuesThird.TryGetValue(Employee, out retVal);
            return retVal;
        }
        private CalculationKardexValue GetQuaternaryKardexValue(int Employee)
        {
            var retVal = ((CalculationKardexValue)null);
            if (configuration.UsePrecalculation)
                kardexValuesFourth.TryGetValue(Employee, out retVal);
            return retVal;
        }
        private CalculationKardexValue GetQuinaryKardexValue(int Employee)
        {
            var retVal = ((CalculationKardexValue)null);
            if (configuration.UsePrecalculation)
                kardexValuesByDay.TryGetValue(Employee, out retVal);
            return retVal;
        }
        /// <summary>
        /// Adds standard year specs for every id in employeeIds to yearSpecs without clearing the
        /// list first, so each call appends to what is already there. If configuration is null,
        /// nothing is loaded.
        /// </summary>
        private void LoadEmployeeYearSpecs(EmployeeComponent employeeComponent)
        {
            if (configuration == null)
                return;
            foreach (var item in employeeIds)
            {
                // The date info is fetched per employee, and only its PersianDate is used below.
                var firstCalcDate = GetDateInfo(item);
                // Collects every EmployeeId in employeeBranches2 whose EmployeeCode equals item.
                // For example, rows (code 7, id 12) and (code 7, id 15) give [12, 15]. The same
                // Persian date is passed as both bounds, so the query covers that single date.
                var orLists = (employeeComponent.GetStandardYearSpecs(employeeBranches2.Where(z => z.EmployeeCode == item).Select(z => z.EmployeeId).ToList(), firstCalcDate.PersianDate, firstCalcDate.PersianDate));
                yearSpecs.AddRange(orLists);
            }
        }
        /// <summary>
        /// Scans the whole yearSpecs list and returns a new list. The list is empty when nothing
        /// matches or when LoadEmployeeYearSpecs has not run.
        /// </summary>
        private List<EmpYearSpecStandardFormat> GetYearSpecsByEmployee(int Employee)
        {
            return yearSpecs.Where(i => i.EmployeeId == Employee).ToList();
        }
        /// <summary>
        /// Maps each of the four handled day types to its own dictionary keyed by employee. Any
        /// other DayTypeEnumeration value skips every case and returns null, as does a missing key.
        /// </summary>
        private CalculationShiftDayRelatedInfo GetShiftDayInfo(short Employee, DayTypeEnumeration dayTypeEnumeration)
        {
            var retVal = (CalculationShiftDayRelatedInfo)null;
            switch (dayTypeEnumeration)
            {
                case DayTypeEnumeration.OtherHolidays:
                    firstShiftDayInfos.TryGetValue(Employee, out retVal);
                    break;
                case DayTypeEnumeration.FridayBeforeNoon:
                    secondShiftDayInfos.TryGetValue(Employee, out retVal);
                    break;
                case DayTypeEnumeration.FridayAfterNoon:
                    shiftDayInfosByShift.TryGetValue(Employee, out retVal);
                    break;
                case DayTypeEnumeration.Friday:
                    fourthShiftDayInfos.TryGetValue(Employee, out retVal);
                    break;
            }
            return retVal;
        }
        /// <summary>
        /// Builds one CalculationShiftDayRelatedInfo per shift cache entry, in input order. Holiday
        /// fields are filled only from a matching holiday shift.
        /// </summary>
        private static List<CalculationShiftDayRelatedInfo> BuildShiftDayInfos(List<ShiftCache> allCache, List<HpShiftCache> allHolidayShift)
        {
            var retVal = new List<CalculationShiftDayRelatedInfo>();
            // A null or empty shift list returns an empty list before allHolidayShift is touched.
            if (allCache == null || !allCache.Any()) return retVal;
            foreach (var shiftCache in allCache)
            {
                var tempShiftInfo = new CalculationShiftDayRelatedInfo();
                tempShiftInfo.ShiftId = shiftCache.PrimaryKeyId;
                tempShiftInfo.GroupId = shiftCache.GroupId;
                tempShiftInfo.WorkingClockExtent = shiftCache.DayDuration;
                tempShiftInfo.ExpectedAccomplishmentInMinutes = shiftCache.ExpectedAccomplishmentInMinutes;
                tempShiftInfo.MaxNoonToNoonInOutCount = shiftCache.MaxNoonToNoonInOutCount;
                tempShiftInfo.WorkingClockExtentOfTimeBorderedShift = shiftCache.WorkingClockExtentOfTimeBorderedShift;
                tempShiftInfo.SendWorkingClockToTelorance = shiftCache.SendWorkingClockToTelorance;
                tempShiftInfo.SendWorkingClockToBeforeAccomplishment = shiftCache.SendWorkingClockToBeforeAccomplishment;
                tempShiftInfo.SendWorkingClockToAfterAccomplishment = shiftCache.SendWorkingClockToAfterAccomplishment;
                tempShiftInfo.SendWorkingClockToAfterWork = shiftCache.SendWorkingClockToAfterWork;
                tempShiftInfo.SendWorkingClockToAfterAdjustmentAfterWork = shiftCache.SendWorkingClockToAfterAdjustmentAfterWork;
                tempShiftInfo.SendWorkingClockToBeforeAdjustmentBeforeWork = shiftCache.SendWorkingClockToBeforeAdjustmentBeforeWork;
                tempShiftInfo.SendWorkingClockToBeforeWork = shiftCache.SendWorkingClockToBeforeWork;
                tempShiftInfo.SendWorkingClockToMaxTelemergency = shiftCache.SendWorkingClockToMaxTelemergency;
                tempShiftInfo.SendWorkingClockToOfficialTelemergency = shiftCache.SendWorkingClockToOfficialTelemergency;
                tempShiftInfo.SendWorkingClockToOutOfAccomplishment = shiftCache.SendWorkingClockToOutOfAccomplishment;
                tempShiftInfo.TimeBorderedShiftCategory = shiftCache.TimeBorderedShiftCategory;
                tempShiftInfo.ShiftCategory = shiftCache.ShiftCategory;

                // Holiday values are looked up only for shifts flagged HasHolidayShift. If that
                // flag is set on any shift, allHolidayShift must not be null, because
                // FirstOrDefault throws on a null source.
                if (shiftCache.HasHolidayShift)
                {
                    // Takes the first holiday record whose ShiftId matches. This is a linear scan
                    // per shift, so the cost grows with shifts times holiday records.
                    var currentHolidayShift = allHolidayShift.FirstOrDefault(i => i.ShiftId == shiftCache.PrimaryKeyId);
                    // With no match, WorkingClockOnHoliday and
                    // ExpectedAccomplishmentInMinutesOnHoly keep their default values.
                    if (currentHolidayShift != null)
                    {
                        tempShiftInfo.WorkingClockOnHoliday = currentHolidayShift.DayWorkingClock;
                        tempShiftInfo.ExpectedAccomplishmentInMinutesOnHoly = currentHolidayShift.DayExpectedAccomplishment;
                    }
                }
                retVal.Add(tempShiftInfo);
            }
            return retVal;
        }
        /// <summary>
        /// Builds one CalculationGroupDayRelatedInfo per group cache entry, in input order. A null
        /// or empty input returns an empty list.
        /// </summary>
        private static List<CalculationGroupDayRelatedInfo> BuildGroupDayInfos(List<GroupCache> allGroupCache)
        {
            var retVal = new List<CalculationGroupDayRelatedInfo>();
            if (allGroupCache == null || !allGroupCache.Any()) return retVal;
            foreach (var groupCache in allGroupCache)
            {
                // Some target names differ from their sources: Requested feeds
                // RequestedAtLeastCount, the Coefficient pair swaps word order, and the three
                // OrExtent fields feed the MaximumAllowed fields. Check this mapping when renaming
                // either side.
                retVal.Add(new CalculationGroupDayRelatedInfo()
                {
                    GroupId = groupCache.PrimaryKeyId,
                    RequestedAtLeastCount = groupCache.Requested,
                    RequestedHours = groupCache.RequestedHours,
                    SendNotOrHourDiffToAfterWork = groupCache.SendNotOrHourDiffToAfterWork,
                    SendNotOrHourDiffToBeforeWork = groupCache.SendNotOrHourDiffToBeforeWork,
                    CoefficientAfterWork = groupCache.AfterWorkCoefficient,
                    CoefficientBeforeWork = groupCache.BeforeWorkCoefficient,
                    MaximumAllowedAfterWorkOr = groupCache.AfterWorkOrExtent,
                    MaximumAllowedBeforeWorkOr = groupCache.BeforeWorkOrExtent,
                    MaximumAllowedOtherOr = groupCache.OtherPurpuspesOrExtent,

                    ConvertHourlyAbsenceAfterWorkToNoneOffWork = groupCache.ConvertHourlyAbsenceAfterWorkToNoneOffWork,
                    ConvertHourlyAbsenceAfterWorkToOffWork = groupCache.ConvertHourlyAbsenceAfterWorkToOffWork,
                    ConvertHourlyAbsenceBeforeWorkToNoneOffWork = groupCache.ConvertHourlyAbsenceBeforeWorkToNoneOffWork,
                    ConvertHourlyAbsenceBeforeWorkToOffWork = groupCache.ConvertHourlyAbsenceBeforeWorkToOffWork,
                    DailyRequestLimit = groupCache.DailyRequestLimit,
                    DayAndNightWorkReceivesNightWorkAccordingTo = groupCache.DayAndNightWorkReceivesNightWorkAccordingTo,
                    DeficitInBeforeWorkAbsenceToAbsent = groupCache.DeficitInBeforeWorkAbsenceToAbsent,
                    DeficitInAfterWorkAbsenceToAbsent = groupCache.DeficitInAfterWorkAbsenceToAbsent,
                    OffWorkAsAfterWorkOrPriority = groupCache.OffWorkAsAfterWorkOrPriority,
                    OffWorkAsBeforeWorkOrPriority = groupCache.OffWorkAsBeforeWorkOrPriority,
                    SaturationOrAndMissionDifferenceExistenceDayPriority = groupCache.SaturationOrAndMissionDifferenceExistenceDayPriority,
                    ShiftAlternationOrAndFromDayOffToOffAlternationOrAndDayPriority = groupCache.ShiftAlternationOrAndFromDayOffToOffAlternationOrAndDayPriority,
                    ShiftAlternationOrAndFromDayOffToOffAlternationPriority = groupCache.ShiftAlternationOrAndFromDayOffToOffAlternationPriority,
                    ShiftAlternationOrAndFromDayOffToOffAlternativeOrAndMissionPriority = groupCache.ShiftAlternationOrAndFromDayOffToOffAlternativeOrAndMissionPriority,
                    ShiftAlternationPriority = groupCache.ShiftAlternationPriority,
                    WorkingHourAlternatePriority = groupCache.WorkingHourAlternatePriority,
                    MaximumTelepolicy = groupCache.MaximumTelepolicy,
                    HolidaySpecialAgreements = groupCache.HolidaySpecialAgreements
                });
            }
            // The list is always newly allocated, so callers may modify it without affecting the
            // group caches' list.
            return retVal;
        }
    }
}
