/*
 * Finds the employees active on a given date and builds one snapshot per employee for that date
 * from month-long work data. Both lookups widen the requested date to its whole calendar month,
 * load work data for that interval through an organizer, and then read the day that matches the
 * date. Non-hourly employees go through SelfDataOrganizer2 and hourly ones through
 * HourlyWorkDataOrganizer when selecting ids. Snapshots use SelfDataOrganizer2 only and end with
 * one entry per employee. Two static helpers map numeric codes onto boolean flags of a shift or a
 * self-related configuration.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dalnoro.Business.Self.Dto;
using Dalnoro.Business.Shared.Cache;
using Dalnoro.Business.Shared.Dto;
using Dalnoro.Common;
using Dalnoro.CustomRoutine;
using Dalnoro.Data;
using Dalnoro.Framework.BusinessBase.Self.Dto;
using Dalnoro.ServiceShared.HelperAndUtilities;
using Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using MD.PersianDateTime;
using Singletons;

namespace Dalnoro.Business.Self.EntityComponent
{
    public partial class SelfDataOrganizerComponent : SelfBaseComponent
    {
        /// <summary>
        /// Returns the ids of employees whose work data is valid and active on startDate.
        /// Qualifying non-hourly ids come first, followed by qualifying hourly ids.
        /// </summary>
        private List<int> GetEmployeeIdsForDateRange(List<EmployeeCache> employees, PersianDateTime startDate, bool isMonthlyOrgan)
        {
            var result = new List<int>();
            // The organizers load the full month that holds startDate, so day 17 of month 5 loads
            // day 1 through the last day of month 5. Activity is then checked for startDate alone.
            var normalStartDate = new PersianDateTime(startDate.Year, startDate.Month, 1);
            var normalEndDate = startDate.EndOfMonth();
            var dailyEmployeeIds = employees.Where(emp => !emp.IsHourly).Select(emp => emp.Id).ToList();
            // This takes every employee left out of the daily list, which means exactly those with
            // IsHourly set.
            var hourlyEmployeeIds = employees.Where(emp => !dailyEmployeeIds.Contains(emp.Id)).Select(emp => emp.Id).ToList();
            if (dailyEmployeeIds.IsCollectionNotNullOrEmpty())
            {
                var conf = GetDataOrganizerConfiguration(isMonthlyOrgan);
                using (var organizer = new SelfDataOrganizer2(GetBaseEmployeeWorkProgram(), GetBaseEmployeeComponent(), GetDataContext(), conf, dailyEmployeeIds, normalStartDate, normalEndDate))
                {
                    foreach (var ewd in organizer.GetWorkData())
                    {
                        if (!ewd.IsInvalid && ewd.GetDaysWorkDataAtDateTime(startDate).IsActive)
                            result.Add(ewd.EmployeeId);
                    }
                }
            }
            // With no hourly employees the hourly organizer is never built, and the result holds
            // daily ids only.
            if (CollectionHelper.IsCollectionNullOrEmpty(hourlyEmployeeIds))
            {
                return result;
            }
            var hourlyConf = GetDataOrganizerHourlyConfiguration(isMonthlyOrgan);
            using (var hourlyOrganizer = new HourlyWorkDataOrganizer(GetBaseEmployeeWorkProgram(), GetBaseEmployeeComponent(), GetDataContext(), hourlyConf, hourlyEmployeeIds, normalStartDate, normalEndDate))
            {
                foreach (var hewd in hourlyOrganizer.GetHourlyWorkData())
                {
                    if (!hewd.IsInvalid && hewd.GetDaysWorkDataAtDateTime(startDate).IsActive)
                        result.Add(hewd.EmployeeId);
                }
            }
            return result;
        }
        /// <summary>
        /// Builds one EmployeeAtDateTimeInfo per employee for dateTime. An entry carries either the
        /// day details and shift for the matching day, or the SelfShift placeholder when the
        /// employee has errors or no matching day.
        /// </summary>
        private List<EmployeeAtDateTimeInfo> GetEmployeeAtDateTimeInfos(List<int> employeeIds, PersianDateTime dateTime,bool isMonthlySummaryOrganNeeded, bool loadEmployeesNameCodes, bool loadEmployeesWorkPrograms, bool isTempShiftsOrgan, SelfEmployeeComponent selfEmployeeComponent, int organTypeId = 0)
        {
            var result = new List<EmployeeAtDateTimeInfo>();
            PersianDateTime normalStartDate = new PersianDateTime(dateTime.Year, dateTime.Month, 1);
            PersianDateTime normalEndDate = dateTime.EndOfMonth();
            var dataOrganizationConfig = GetDataOrganizerConfiguration(isMonthlySummaryOrganNeeded, loadWorkProgram: loadEmployeesWorkPrograms);
            // A null or empty id list returns an empty list before any organizer is created.
            if (CollectionHelper.IsCollectionNullOrEmpty(employeeIds)) return result;
            if (loadEmployeesNameCodes)
            {
                var employees = selfEmployeeComponent.GetEmployees(employeeIds);
            }
            using (var manager = new SelfDataOrganizer2(GetBaseEmployeeWorkProgram(), GetBaseEmployeeComponent(), GetDataContext(), dataOrganizationConfig, employeeIds, normalStartDate, normalEndDate))
            {
                var empsData = manager.GetWorkData();
                foreach (var ewd in empsData)
                {
                    var ei = new EmployeeAtDateTimeInfo();
                    ei.EmployeeId = ewd.EmployeeId;
                    ei.ActivationDate = ewd.ActivationDate;
                    ei.InactivationDate = ewd.InactivationDate;
                    // Missing from the normal interval counts as an error status, just like the
                    // calculation-day errors below.
                    if (ewd.IsMissingFromNormalInterval)
                    {
                        (ei.ErrorCalculationDayStatus ?? (ei.ErrorCalculationDayStatus = new List<OperationResultStatus>())).Add(OperationResultStatus.LeftFromNormalIntervalInAssignedShift);
                    }
                    // SelectMany flattens each error info's StatusCode collection, so one day can
                    // add several statuses.
                    if (ewd.CalculationDayErrorInfos.IsCollectionNotNullOrEmpty())
                    {
                        (ei.ErrorCalculationDayStatus ?? (ei.ErrorCalculationDayStatus = new List<OperationResultStatus>())).AddRange(ewd.CalculationDayErrorInfos.SelectMany(dErr => dErr.StatusCode));
                    }
                    // An employee with any error status gets a single placeholder entry with
                    // SelfShift and no Index or DayStatus. The per-day loop is skipped for that
                    // employee.
                    if (ei.ErrorCalculationDayStatus.IsCollectionNotNullOrEmpty())
                    {
                        ei.Shift = SelfShiftHolder.SelfShift;
                        result.Add(ei);
                        continue;
                    }
                    var ewdAtD = ewd.GetDaysWorkDataAtDateTime(dateTime, isTempShiftsOrgan, organTypeId);
                    // runStart marks where this employee's entries begin, so the matching day can
                    // be moved ahead of that employee's other entries.
                    var runStart = result.Count;
                    // When NormalIntervalLength is zero, the loop adds nothing and the employee is
                    // missing from the result.
                    for (int daysCount = ewd.NormalIntervalLength, index = 0; index < daysCount; index++)
                    {
                        var ei2 = new EmployeeAtDateTimeInfo();
                        ei2.EmployeeId = ewd.EmployeeId;
                        ei2.ActivationDate = ewd.ActivationDate;
                        ei2.InactivationDate = ewd.InactivationDate;
                        ei = ei2;
                        var dayInfo = ewd.GetDayRelatedDataInInterval(index);
                        // Every non-matching day, and every day when the matched day is an
                        // exception, adds a SelfShift placeholder. As a result an exception day
                        // always reports SelfShift.
                        if (dayInfo.Index != ewdAtD.Index || ewdAtD.IsException)
                        {
                            ei.Shift = SelfShiftHolder.SelfShift;
                            result.Add(ei);
                        }
                        else
                        {
                            ei.Index = ewdAtD.Index;
                            ei.DayStatus = ewdAtD.DayStatus.GetValueOrDefault();
                            ei.IsWorkingRestDay = ewdAtD.IsWorkingRestDay;
                            ei.IsException = ewdAtD.IsException;
                            ei.Shift = dayInfo.Shift;
                            // Take a 3-day interval with the match at index 1. Index 0 appends P0,
                            // index 1 inserts M at runStart, giving M, P0, and index 2 appends P2.
                            // The run is now M, P0, P2.
                            result.Insert(runStart, ei);
                        }
                    }
                }
            }
            // Result entries are deduplicated by EmployeeId, keeping one entry per employee. The
            // entry from the day that matched the date is placed first in that employee's run, so
            // it survives because DistinctBy keeps the first occurrence.
            return CollectionHelper.DistinctBy(result.FindAll(info => info != null), employeeEmployment => employeeEmployment.EmployeeId).ToList();
        }
        #region "Utilities"
        /// <summary>
        /// Maps a shift event concept constant to the matching flag on the shift. Any unrecognised
        /// term returns false.
        /// </summary>
        public static bool GetShiftTermValue(SelfDataOrganizerShift shift, int term)
        {
            switch (term)
            {
                case DalnoroShiftEventConcepts.Assigned: return shift.IsAssigned;
                case DalnoroShiftEventConcepts.Shortage: return shift.HasShortage;
                case DalnoroShiftEventConcepts.Leaved: return shift.IsLeaved;
                case DalnoroShiftEventConcepts.Ascent: return shift.IsAscent;
                case DalnoroShiftEventConcepts.Absence: return shift.IsAbsence;
                case DalnoroShiftEventConcepts.Delay: return shift.HasDelay;
                case DalnoroShiftEventConcepts.EarlyLeaving: return shift.HasEarlyLeaving;
                case DalnoroShiftEventConcepts.Overtime: return shift.HasOvertime;
                default: return false;
            }
        }
        /// <summary>
        /// Maps keys 0 to 7 to configuration flags. The undo, fixation and repair flags come in
        /// pairs, each a commit-results flag followed by its necessary flag, and keys 6 and 7 are
        /// the suggested-presence flags. Any other key returns false.
        /// </summary>
        private static bool EvaluateSelfRelatedTerm(SelfDataOrganizerEmployeeSelfRelatedInfo dataConfig, int key)
        {
            switch (key)
            {
                case 0: return dataConfig.CommitResultsWithUndoValidSituation;
                case 1: return dataConfig.UndoValidSituationNecessary;
                case 2: return dataConfig.CommitResultsWithFixationValidSituation;
                case 3: return dataConfig.FixationValidSituationNecessary;
                case 4: return dataConfig.CommitResultsWithRepairValidSituation;
                case 5: return dataConfig.RepairValidSituationNecessary;
                case 6: return dataConfig.SuggestedPresenceDatumClarificationEnabled;
                case 7: return dataConfig.SuggestedPresenceDatumOperationsNecessary;
                default: return false;
            }
        }

        #endregion
    }
}
