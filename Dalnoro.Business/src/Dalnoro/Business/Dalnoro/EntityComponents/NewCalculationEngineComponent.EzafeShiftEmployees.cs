/*
 * Both methods filter employees with the shared paging filter and build one calculation-engine
 * configuration from the application starting parameters. They then run the calculation component
 * once for each employee and read that employee's per-day interval data. GetEmployeeInEzafe keeps
 * employees whose calculated intervals cover a given moment and who are either outside the planned
 * start/end minutes at that moment or on a day with a non-zero work-program status.
 * GetEmployeeInShift counts, per employee, days with a non-empty calendar status, days resolved to
 * the requested shift number, and the summed positive shift duration of those days. An employee
 * whose calculation throws is skipped, and an empty employee list makes either method return null
 * rather than an empty list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dalnoro.SharedConcepts.FilterDefinition;
using Dalnoro.SharedConcepts.GeneralDefinitions;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.ServiceShared.Dto.Dalnoro;
using MD.PersianDateTime;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.ServiceShared.HelperAndUtilities;
using Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto;
using Dalnoro.Business.Shared.Components;

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class NewCalculationEngineComponent : NewBaseComponent
    {


        /// <summary>
        /// Returns employees treated as in overtime at the moment datePersian plus time minutes,
        /// together with the planned start and end minutes of the day that matched. DTOs whose
        /// IsNull() is true are also returned, without any interval check.
        /// </summary>
        public List<DtoNewCalculationEmployeeInEzafe> GetEmployeeInEzafe(
            PagingData<NewEmployeeFilter, NewEmployeeSortEnumeration> searchInfo, PersianDateTime datePersian, int time)
        {     

            List <DtoNewCalculationEmployeeInEzafe> result=new List<DtoNewCalculationEmployeeInEzafe>();
            // The three flags passed to GetAllNewEmployees all come from the same DataStatus value
            // compared by equality, so at most one of them is true.
            searchInfo = NewDalnoroEmployeeComponent.ApplyEmpTypeFilterToPagingAlt(searchInfo);
            var employeesInfo = ProxyComponents.DalnoroEmployeeComponentInstance.GetAllNewEmployees(searchInfo, searchInfo.DataStatus== EntityCurrentDataStatusEnumeration.Stored,
                    searchInfo.DataStatus == EntityCurrentDataStatusEnumeration.Changes, searchInfo.DataStatus == EntityCurrentDataStatusEnumeration.DeleteLater) ;

            var employeeIds = employeesInfo.Select(x => x.Id).ToList();
            // Callers must expect null here, not an empty list; an empty list is only returned
            // when employees exist but none qualify.
            if (!employeeIds.Any())
            {
                return null;
            }


            // Built once and shared by every employee in the loop; integer parameters become flags
            // through != 0, two are cast to their enums, and one argument is passed as null.
            NewCalculationEngineConfiguration newCalculationEngineConfiguration =
                new NewCalculationEngineConfiguration(
                    ApplicationStartingParameters.CalculationMinimumMamouriatBeforeAndAfterShiftMinute,
                    ApplicationStartingParameters.CalculationMinimumOvertimeMinute,
                    ApplicationStartingParameters.CalculationExcepterdInfluencingStatusPublicAffairsLeave != 0,
                    ApplicationStartingParameters.CalculationExcepterdInfluencingStatusNotPublicAffairsLeave != 0,
                    ApplicationStartingParameters.CalculationExcepterdInfluencingStatusLeaveWaitingApproval != 0,
                    ApplicationStartingParameters.CalculationAccountingMistakesCompensatedSameDayNotAllowed != 0,
                    ApplicationStartingParameters.CalculationExtraShiftDutyDayInNormalBehavior != 0,
                    ApplicationStartingParameters.CalculationConsiderMissionRequestsAsLeaveRequests != 0,
                    ApplicationStartingParameters.CalculationMergeLeaveAndIncidentRequests != 0,
                    (CalculationSaveProcessEumeration)ApplicationStartingParameters.CalculationSaveProcess,
                    ApplicationStartingParameters.CalculationSumLeaveAndMissionAndShiftProgramWithLessDetail != 0,
                    ApplicationStartingParameters.CalculationForceNewCalculationResult != 0,
                    ApplicationStartingParameters.CalculationCombineOldAndNewCalculationResult != 0,
                    ApplicationStartingParameters.CalculationReturnOldCalculationResult != 0,
                    ApplicationStartingParameters.CalculationApplyRemovedCalendaMissionMidnightCorrection != 0,
                    ApplicationStartingParameters.CalculationApplyLeaveEndTimeMidnightCorrection != 0,
                    ApplicationStartingParameters.CalculationCalculateSickMissionMostSymmetrically != 0,
                    null,
                    ApplicationStartingParameters.CalculationGroupByShiftNumber != 0,
                    (CalculationLoadTypeEumeration)ApplicationStartingParameters.CalculationLoadingType,
                    ApplicationStartingParameters.SendYearAndMonthAndPeriodInCaseNormalFilter != 0
                );

            // The moment tested against each day's intervals, e.g. time 600 on a datePersian at
            // midnight gives 10:00 of that day.
            var checkingDateTime = datePersian.Add(TimeSpan.FromMinutes(time));
            // The calculation range starts at the first moment of datePersian's day, so earlier
            // intervals of that day are included.
            var startDatePersian =
                        DateTimeExtensions.GetPersianDateWithTime(datePersian, TimesOfDayDefinitions.FirstMomentOfTime);
            var periodDays =  ApplicationStartingParameters.CalculationVariableMonthDay;;
            // The end of the range comes from moving datePersian by zero days and then by
            // CalculationVariableMonthDay days through GetPersianDateAddUpDaysShamsi.
            var startLastPersianDateTimeOfPeriod =
                DateTimeExtensions.GetPersianDateAddUpDaysShamsi(datePersian, 0);
            var endPersianDateTimeOfPeriod =
                                    DateTimeExtensions.GetPersianDateAddUpDaysShamsi(startLastPersianDateTimeOfPeriod, periodDays);

            foreach (var employeeId in employeeIds)
            {
                NewCalculationEmployeeWorkData newCalculationEmployeeWorkData;
                try
                {



                    // One calculation per employee over the whole range; this call dominates the
                    // cost of the method.
                    newCalculationEmployeeWorkData =  ProxyComponents.CalculationComponentInstance.NewCalculate(
                        employeeId,
                        false,
                        startDatePersian,
                        endPersianDateTimeOfPeriod,
                        newCalculationEngineConfiguration);
                }
                catch (Exception e)
                {
                    // A failing calculation drops only this employee, with nothing recorded; the
                    // remaining employees are still processed.
                    continue;
                }

                var newCalculationEmployeeInEzafe = new DtoNewCalculationEmployeeInEzafe();
                // The id came from employeesInfo, so First finds a match; a duplicated id would be
                // processed and added again.
                newCalculationEmployeeInEzafe.FillFromSummary(
                    employeesInfo.First(x => x.Id == employeeId)
                );
                newCalculationEmployeeInEzafe.FillFromNewCalculationEmployeeWorkData(
                    newCalculationEmployeeWorkData
                );

                // A DTO that reports IsNull() after filling is added directly and skips the
                // interval scan below.
                if (newCalculationEmployeeInEzafe.IsNull())
                {
                    result.Add(newCalculationEmployeeInEzafe);

                }
                else
                {
                    // Set once the employee is added, so the loops below stop and the employee
                    // appears at most once in the result.
                    var isWait = false;
                    var indexList = newCalculationEmployeeWorkData.GetAllDayRelatedDataInIntervalRealIndexes();
                    foreach (var index in indexList)
                    {
                        var newCalculationDayRelatedDataInInterval =
                            newCalculationEmployeeWorkData.GetDayRelatedDataInInterval(index);

                        // Days carrying the WillBePreperd flag are ignored.
                        if ((newCalculationDayRelatedDataInInterval.ProcessFlag &
                             CalculationProcessFlags.WillBePreperd) == 0)
                        {
                            var numberOfIndexes = newCalculationDayRelatedDataInInterval.GetNumberOfIndexes();
                            // Steps one day-sized block at a time; with a block size of 4 and 10
                            // indexes, blocks start at 0 and 4, and the block at 8 is dropped by
                            // the guard below.
                            for (
                                var i = 0;
                                i < numberOfIndexes;
                                i += NewCalculationDayRelatedDataInInterval.NumberOfIntervalInDay)
                            {
                                // The second condition makes sure the block's last index exists,
                                // so a trailing partial block is never read.
                                if (i < numberOfIndexes &&
                                    i + NewCalculationDayRelatedDataInInterval.NumberOfIntervalInDayMinuseOne < numberOfIndexes)
                                {
                                    var hozourDataFiles = newCalculationDayRelatedDataInInterval.HozourDataFiles;
                                    // Inclusive test that the checking moment lies between the
                                    // first and last entries of the block.
                                    if (hozourDataFiles[i].IoDateTime <= checkingDateTime &&
                                        checkingDateTime <= hozourDataFiles[i + NewCalculationDayRelatedDataInInterval.NumberOfIntervalInDayMinuseOne].IoDateTime)
                                    {
                                        var dayStatusEmployeeWorkProgramEnumeration =
                                            newCalculationDayRelatedDataInInterval
                                                .DayStatusEmployeeWorkProgramEnumeration;
                                        // Without a work-program status, the employee counts only
                                        // when the checking minute lies outside the planned
                                        // window.
                                        if (dayStatusEmployeeWorkProgramEnumeration == null ||
                                            dayStatusEmployeeWorkProgramEnumeration == 0)
                                        {
                                            // Minute of day of the checking moment, e.g. 17:30
                                            // gives 1050.
                                            var calculationDayEntity =
                                                (int)
                                                    (checkingDateTime.
TimeOfDay.TotalMinutes);
                                            // With a planned window of 480 to 960, minute 1050 is
                                            // outside it and the employee is added; minute 600 is
                                            // inside and nothing is added.
                                            if (calculationDayEntity <
                                                newCalculationDayRelatedDataInInterval.PlanedStartMinute ||
                                                calculationDayEntity >
                                                newCalculationDayRelatedDataInInterval.PlanedEndMinute)
                                            {
                                                // The planned window is copied onto the DTO so the
                                                // caller can see which schedule the overtime lies
                                                // outside.
                                                newCalculationEmployeeInEzafe.OvertimePlanedStartMinute =
                                                    newCalculationDayRelatedDataInInterval.PlanedStartMinute;
                                                newCalculationEmployeeInEzafe.OvertimePlanedEndMinute =
                                                    newCalculationDayRelatedDataInInterval.PlanedEndMinute;
                                                result.Add(newCalculationEmployeeInEzafe);
                                                isWait = true;
                                            }
                                        }
                                        else
                                        {
                                            // A non-zero work-program status adds the employee
                                            // whatever the minute of day.
                                            newCalculationEmployeeInEzafe.OvertimePlanedStartMinute =
                                                    newCalculationDayRelatedDataInInterval.PlanedStartMinute;
                                            newCalculationEmployeeInEzafe.OvertimePlanedEndMinute =
                                                newCalculationDayRelatedDataInInterval.PlanedEndMinute;
                                            result.Add(newCalculationEmployeeInEzafe);
                                            isWait = true;
                                        }
                                        // Leaves the block loop for this day as soon as the
                                        // employee is added.
                                        if (isWait)
                                        {
                                            break;
                                        }
                                    }
                                }
                            }
                            // Also leaves the day loop, so no later day can overwrite the planned
                            // minutes already stored.
                            if (isWait)
                            {
                                break;
                            }
                        }
                    }
                }


            }
            // May be empty when employees were found but none covered the checking moment.
            return result;
        }

        /// <summary>
        /// Returns one DTO per successfully calculated employee, with day counts and shift duration
        /// for the requested shift number over the given range.
        /// </summary>
        public List<DtoNewCalculationEmployeeInShift> GetEmployeeInShift(
            PagingData<NewEmployeeFilter, NewEmployeeSortEnumeration> searchInfo,
            PersianDateTime startDatePersian,
            PersianDateTime endDatePersian,
            short shiftNumber)
        {

            List<DtoNewCalculationEmployeeInShift> result = new List<DtoNewCalculationEmployeeInShift>();
            // Uses the same filter adjustment and status flags as GetEmployeeInEzafe, so both
            // methods see the same employee set for the same search.
            searchInfo = NewDalnoroEmployeeComponent.ApplyEmpTypeFilterToPagingAlt(searchInfo);
            var employeesInfo = ProxyComponents.DalnoroEmployeeComponentInstance.GetAllNewEmployees(searchInfo, searchInfo.DataStatus == EntityCurrentDataStatusEnumeration.Stored,
                    searchInfo.DataStatus == EntityCurrentDataStatusEnumeration.Changes, searchInfo.DataStatus == EntityCurrentDataStatusEnumeration.DeleteLater);

            var employeeIds = employeesInfo.Select(x => x.Id).ToList();
            if (!employeeIds.Any())
            {
                // As in GetEmployeeInEzafe, no employees gives null instead of an empty list.
                return null;
            }


            // Same configuration as GetEmployeeInEzafe, built once for the whole loop.
            NewCalculationEngineConfiguration newCalculationEngineConfiguration =
                new NewCalculationEngineConfiguration(
                    ApplicationStartingParameters.CalculationMinimumMamouriatBeforeAndAfterShiftMinute,
                    ApplicationStartingParameters.CalculationMinimumOvertimeMinute,
                    ApplicationStartingParameters.CalculationExcepterdInfluencingStatusPublicAffairsLeave != 0,
                    ApplicationStartingParameters.CalculationExcepterdInfluencingStatusNotPublicAffairsLeave != 0,
                    ApplicationStartingParameters.CalculationExcepterdInfluencingStatusLeaveWaitingApproval != 0,
                    ApplicationStartingParameters.CalculationAccountingMistakesCompensatedSameDayNotAllowed != 0,
                    ApplicationStartingParameters.CalculationExtraShiftDutyDayInNormalBehavior != 0,
                    ApplicationStartingParameters.CalculationConsiderMissionRequestsAsLeaveRequests != 0,
                    ApplicationStartingParameters.CalculationMergeLeaveAndIncidentRequests != 0,
                    (CalculationSaveProcessEumeration)ApplicationStartingParameters.CalculationSaveProcess,
                    ApplicationStartingParameters.CalculationSumLeaveAndMissionAndShiftProgramWithLessDetail != 0,
                    ApplicationStartingParameters.CalculationForceNewCalculationResult != 0,
                    ApplicationStartingParameters.CalculationCombineOldAndNewCalculationResult != 0,
                    ApplicationStartingParameters.CalculationReturnOldCalculationResult != 0,
                    ApplicationStartingParameters.CalculationApplyRemovedCalendaMissionMidnightCorrection != 0,
                    ApplicationStartingParameters.CalculationApplyLeaveEndTimeMidnightCorrection != 0,
                    ApplicationStartingParameters.CalculationCalculateSickMissionMostSymmetrically != 0,
                    null,
                    ApplicationStartingParameters.CalculationGroupByShiftNumber != 0,
                    (CalculationLoadTypeEumeration)ApplicationStartingParameters.CalculationLoadingType,
                    ApplicationStartingParameters.SendYearAndMonthAndPeriodInCaseNormalFilter != 0
                );


            foreach (var employeeId in employeeIds)
            {
                NewCalculationEmployeeWorkData newCalculationEmployeeWorkData;
                try
                {



                    // The start and end dates are passed unchanged, unlike GetEmployeeInEzafe,
                    // which derives its own range.
                    newCalculationEmployeeWorkData = ProxyComponents.CalculationComponentInstance.NewCalculate(
                        employeeId,
                        false,
                        startDatePersian,
                        endDatePersian,
                        newCalculationEngineConfiguration);
                }
                catch (Exception e)
                {
                    // The employee is skipped and does not appear in the result at all.
                    continue;
                }

                var newCalculationEmployeeInShift = new DtoNewCalculationEmployeeInShift();
                newCalculationEmployeeInShift.FillFromSummary(
                    employeesInfo.First(x => x.Id == employeeId)
                );
                newCalculationEmployeeInShift.FillFromNewCalculationEmployeeWorkData(
                    newCalculationEmployeeWorkData
                );

                // Added before counting; the counters below change this same object, which is
                // already in the list.
                result.Add(newCalculationEmployeeInShift);

                // DTOs reporting IsNull() stay in the result with their counters untouched.
                if (!newCalculationEmployeeInShift.IsNull())
                {
                    var indexList = newCalculationEmployeeWorkData.GetAllDayRelatedDataInIntervalRealIndexes();
                    foreach (var index in indexList)
                    {
                        var newCalculationDayRelatedDataInInterval =
                            newCalculationEmployeeWorkData.GetDayRelatedDataInInterval(index);

                        // Days flagged WillBePreperd add nothing to any counter.
                        if ((newCalculationDayRelatedDataInInterval.ProcessFlag &
                             CalculationProcessFlags.WillBePreperd) == 0)
                        {
                            // Stays at Zero when the day has no work-program status and its shift
                            // number differs from the requested one.
                            var shiftNumberEnumeration = ShiftNumbersEnumeration.Zero;
                            var dayStatusEmployeeWorkProgramEnumeration =
                                newCalculationDayRelatedDataInInterval
                                    .DayStatusEmployeeWorkProgramEnumeration;
                            if (dayStatusEmployeeWorkProgramEnumeration == null ||
                                dayStatusEmployeeWorkProgramEnumeration == 0)
                            {
                                // The day's own shift number is used only when it equals the
                                // requested number.
                                if ((int)newCalculationDayRelatedDataInInterval.ShiftNumberEnumeration == shiftNumber)
                                {
                                    shiftNumberEnumeration = (ShiftNumbersEnumeration)newCalculationDayRelatedDataInInterval.ShiftNumberEnumeration;
                                }
                            }
                            else
                            {
                                // A non-zero work-program status is read as the shift number, so
                                // it decides the match instead of the day's
                                // ShiftNumberEnumeration.
                                shiftNumberEnumeration =
                                    (ShiftNumbersEnumeration)newCalculationDayRelatedDataInInterval
                                        .DayStatusEmployeeWorkProgramEnumeration;
                            }
                            // AllShift counts every processed day with a non-empty calendar
                            // status, whether or not the shift matches.
                            if (newCalculationDayRelatedDataInInterval.DayStatusCalenEnumeration !=
                                DayStatusCalenEnumeration.Empty)
                            {
                                newCalculationEmployeeInShift.AllShift =(short)(newCalculationEmployeeInShift
                                                                            .AllShift + 1);
                            }

                            // Days resolved to the requested shift increase Shift by one.
                            if ((short)shiftNumberEnumeration == shiftNumber)
                            {
                                newCalculationEmployeeInShift.Shift =(short) (newCalculationEmployeeInShift.Shift +
                                                                     1);
                                // Only positive durations are summed, e.g. three matching days of
                                // 480, 0 and 420 minutes give Shift 3 and TotalShiftDur 900.
                                if (newCalculationDayRelatedDataInInterval
                                        .ShiftTrueDurInMin >
                                    0)
                                {
                                    newCalculationEmployeeInShift.TotalShiftDur = newCalculationEmployeeInShift
                                                                                      .TotalShiftDur +
                                                                                  newCalculationDayRelatedDataInInterval
                                                                                      .ShiftTrueDurInMin;
                                }
                            }
                        }
                    }
                }

            }
            // Employees with no matching days still appear, with zero Shift and TotalShiftDur.
            return result;
        }
    }
}
