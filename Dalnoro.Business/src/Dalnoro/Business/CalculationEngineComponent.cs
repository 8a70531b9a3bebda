/*
 * Finds employees whose calculated attendance over a Persian-calendar date range matches a
 * troubleshooting condition, and returns one row for each match. MonthlyTroubleshooting narrows
 * the employee set with the caller's predicate. It then runs a CalculationWorker over those
 * employee numbers and the date range, and sends each calculated employee down one of three paths.
 * Employees whose calculation reported an error are always reported with their errors and flags.
 * The "DuringSet" load types test each day's finalized value against a minute window and require
 * enough matching days, while the remaining load types test a single monthly figure against the
 * same window. The employee component and the worker both use the component's Configuration and
 * DataContext, and both are disposed when control leaves their using blocks.
 */
using Dalnoro.Common.Predicate;
using Dalnoro.Data;
using Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto;
using Dalnoro.SharedConcepts.Dto;
using System.Collections.Generic;
using System.Linq;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using MD.PersianDateTime;
using Singletons;

namespace Dalnoro.Business
{
    namespace Dalnoro.EntityComponents
    {
        public partial class CalculationEngineComponent : BaseComponent
        {
            #region TrubleshootingBlock
            /// <summary>
            /// Builds the rows in the order the worker yields employees. filterManualWork and
            /// filterCompleteWork drop employees whose CurrentEmployeeWorkProcess is Z_MANUAL or
            /// Z_AUTOMATIC_COMPLETE, but only when those employees had no calculation error.
            /// condition supplies the load type, the MinDuringMinute/MaxDuringMinute window,
            /// MinDayCount and the optional total threshold LoadTypeMinValueSelector. A null
            /// condition, or a predicate that matches no employees, yields an empty list rather
            /// than null.
            /// </summary>
            public List<DtoCalculationMonthlyTrubleshooting> MonthlyTroubleshooting(ServicePredicateBuilder<EmployeeSummaryInformation> predicate, PersianDateTime startDatePersian, PersianDateTime endDatePersian, bool filterManualWork, bool filterCompleteWork, DtoCalculationMonthlyTrubleshootingCondition condition)
            {
                // The list is created before any check, so every early return hands back an empty,
                // non-null list.
                List<DtoCalculationMonthlyTrubleshooting> result = new List<DtoCalculationMonthlyTrubleshooting>();

                // Without a condition there is no load type or window to test, so the method
                // returns before querying employees or running any calculation.
                if (condition == null)
                {
                    return result;
                }

                // The employee component is needed only for the summary query, but its using block
                // encloses the whole calculation. It and the worker are disposed together at the
                // end.
                using (EmployeeComponent employeeComponent = new EmployeeComponent(Configuration, DataContext))
                {
                    var filteredEmployee = employeeComponent.QuerySummaries(predicate);
                    // Only the employee numbers of the predicate's matches are passed on. ToList
                    // gives the worker a concrete List<int> and lets the emptiness check below run
                    // on that list.
                    List<int> empNo = filteredEmployee.Select(row => row.Emp_No).ToList();
                    // Returning here avoids building a worker and running a calculation for an
                    // empty employee set.
                    if (!empNo.Any())
                        return result;

                    // The worker gets the same configuration on every call. Its first two numbers
                    // are zero, every boolean is false, the save process is None, the nullable
                    // argument is null and the load type is Normal. None of these can be changed
                    // through this method's parameters.
                    CalculationEngineConfiguration configurations = new CalculationEngineConfiguration(
                        0,
                        0,
                        false,
                        false,
                        false,
                        false,
                        false,
                        false,
                        false,
                        false,
                        false,
                        CalculationSaveProcessEumeration.None,
                        false,
                        false,
                        false,
                        false,
                        false,
                        false,
                        null,
                        false,
                        CalculationLoadTypeEumeration.Normal,
                        false
                        );
                    // loadDuringSet selects the per-day evaluation instead of the monthly-total
                    // evaluation further down. The load type is the same for every employee, so
                    // this is decided once, before the worker runs.
                    bool loadDuringSet = false;
                    switch (condition.LoadType)
                    {
                        // These ten DuringSet load types each name one field of a day's finalized
                        // work parameter. Any other load type, including the four Always types
                        // handled in the final branch, leaves loadDuringSet false.
                        case MonthlyTrubleshootingFieldEnumeration.AbsenceDuringSet:
                        case MonthlyTrubleshootingFieldEnumeration.NightShiftDuringSet:
                        case MonthlyTrubleshootingFieldEnumeration.OvertimeDuringSet:
                        case MonthlyTrubleshootingFieldEnumeration.BalanceDuringSet:
                        case MonthlyTrubleshootingFieldEnumeration.DelayInEnteringDuringSet:
                        case MonthlyTrubleshootingFieldEnumeration.LeavingEarlyDuringSet:
                        case MonthlyTrubleshootingFieldEnumeration.AcceptedOvertimeDuringSet:
                        case MonthlyTrubleshootingFieldEnumeration.OvertimeChargableDuringSet:
                        case MonthlyTrubleshootingFieldEnumeration.OvertimeNonChargableDuringSet:
                        case MonthlyTrubleshootingFieldEnumeration.NightShiftWorkingMinuteDuringSet:
                            loadDuringSet = true;
                            break;
                    }

                    // The worker receives the filtered employee numbers, the start and end dates
                    // exactly as passed in, and the fixed configuration built above.
                    using (CalculationWorker calculationWorker = new CalculationWorker(Configuration, DataContext, empNo, startDatePersian, endDatePersian, configurations))
                    {
                        // Each yielded item carries one employee's calculated data: the employee
                        // number, the error state, the current work process source, the per-day
                        // information reached through day indexes, and the monthly totals.
                        foreach (CalculationEmployeeWorkData item in calculationWorker.RunCalculation())
                        {
                            // The error check runs before both filters and before the condition.
                            // An employee with an error is therefore reported even if its work
                            // process would have been filtered out, and whether or not its values
                            // meet the condition.
                            if (item.IsContainError)
                            {
                                // Error rows carry only the employee number and the result of
                                // BuildEmployeeErrorsAndFlags. DayCount and TotalMinute are left
                                // unset on these rows.
                                DtoCalculationMonthlyTrubleshooting holder = new DtoCalculationMonthlyTrubleshooting
                                {
                                    EmployeeNumber = item.EmployeeNumber,
                                    ErrorsAndFlags = BuildEmployeeErrorsAndFlags(item)
                                };
                                // After an error row the chain ends, so no condition test runs for
                                // this employee.
                                result.Add(holder);
                            }
                            else if (filterManualWork && item.CurrentEmployeeWorkProcess == (int)CalculationProcessSource.Z_MANUAL)
                            {
                                // continue moves on to the next employee without adding a row.
                                // This applies only to employees whose work process is Z_MANUAL
                                // and only when filterManualWork is set.
                                continue;
                            }
                            else if (filterCompleteWork && item.CurrentEmployeeWorkProcess == (int)CalculationProcessSource.Z_AUTOMATIC_COMPLETE)
                            {
                                // Same skip for Z_AUTOMATIC_COMPLETE when filterCompleteWork is
                                // set. An employee matching neither filter goes on to the
                                // condition tests.
                                continue;
                            }
                            else if (loadDuringSet)
                            {
                                // Either bound may be null. When both are null, none of the three
                                // branches in a case runs, so no day can match and outCount stays
                                // zero.
                                int? minDuringMinute = condition.MinDuringMinute;
                                int? maxDuringMinute = condition.MaxDuringMinute;
                                // LoadTypeMinValueSelector is not a per-day bound. It is the
                                // minimum that the summed values of all matching days must reach.
                                int? minTotalMinute = condition.LoadTypeMinValueSelector;
                                // outCount counts the days whose value falls inside the window,
                                // and totalSelected sums those days' values. Both are declared
                                // inside the employee loop, so they start at zero for each
                                // employee.
                                int outCount = 0;
                                int totalSelected = 0;
                                // This path walks SummaryDayIndexes, while the
                                // NightShiftWorkingMinuteAlways case in the monthly path walks
                                // IntervalDayIndexes instead.
                                int[] dayIndexes = item.SummaryDayIndexes;
                                for (int i = 0; i < dayIndexes.Length; i++)
                                {
                                    var currentDayInformation = item.GetDailyInformationDataWithinInterval(dayIndexes[i]);
                                    // Days flagged ContainError are skipped. They neither count
                                    // toward outCount nor add to totalSelected, even when the
                                    // employee itself had no error.
                                    if (currentDayInformation.HasFlag(CalculationProcessFlags.ContainError))
                                        continue;

                                    // Values are taken from the day's finalized work parameter,
                                    // and every DuringSet case below reads one field of it.
                                    var currentWorkParameter = currentDayInformation.GetDailyWorkParameterFromFinalized();
                                    // dayResult becomes true only when the day's value passes
                                    // every bound that is set. It is reset for each day.
                                    bool dayResult = false;
                                    // Every case applies the same rule to a different field. With
                                    // both bounds the value must lie in [min, max]; with only min
                                    // it must be at least min; with only max it must be at most
                                    // max. A failed check breaks out of the switch and leaves
                                    // dayResult false. Example: with min 30, max 120 and daily
                                    // values 10, 45, 130 and 60, only 45 and 60 match, giving
                                    // outCount 2 and totalSelected 105.
                                    switch (condition.LoadType)
                                    {
                                        // AbsenceDuringSet tests the day's Absence value.
                                        case MonthlyTrubleshootingFieldEnumeration.AbsenceDuringSet:
                                            // A break inside these if statements leaves the
                                            // switch, not the day loop, so a failing day still
                                            // reaches the dayResult check below with false.
                                            if (minDuringMinute.HasValue && maxDuringMinute.HasValue)
                                            {
                                                if (currentWorkParameter.Absence < minDuringMinute.Value || currentWorkParameter.Absence > maxDuringMinute.Value)
                                                    break;
                                                dayResult = true;
                                                totalSelected += currentWorkParameter.Absence;
                                            }
                                            else if (minDuringMinute.HasValue)//greater than min
                                            {
                                                if (currentWorkParameter.Absence < minDuringMinute.Value)
                                                    break;
                                                dayResult = true;
                                                totalSelected += currentWorkParameter.Absence;
                                            }
                                            else if (maxDuringMinute.HasValue)//less than max
                                            {
                                                if (currentWorkParameter.Absence > maxDuringMinute.Value)
                                                    break;
                                                dayResult = true;
                                                totalSelected += currentWorkParameter.Absence;
                                            }
                                            break;
                                        // NightShiftDuringSet tests the day's NightShift value,
                                        // which is a different field from NightShiftworkingMinute
                                        // used by NightShiftWorkingMinuteDuringSet.
                                        case MonthlyTrubleshootingFieldEnumeration.NightShiftDuringSet:
                                            if (minDuringMinute.HasValue && maxDuringMinute.HasValue)
                                            {
                                                if (currentWorkParameter.NightShift < minDuringMinute.Value || currentWorkParameter.NightShift > maxDuringMinute.Value)
                                                    break;
                                                dayResult = true;
                                                totalSelected += currentWorkParameter.NightShift;
                                            }
                                            else if (minDuringMinute.HasValue)//greater than min
                                            {
                                                if (currentWorkParameter.NightShift < minDuringMinute.Value)
                                                    break;
                                                dayResult = true;
                                                totalSelected += currentWorkParameter.NightShift;
                                            }
                                            else if (maxDuringMinute.HasValue)//less than max
                                            {
                                                if (currentWorkParameter.NightShift > maxDuringMinute.Value)
                                                    break;
                                                dayResult = true;
                                                totalSelected += currentWorkParameter.NightShift;
                                            }
                                            break;
                                        // OvertimeDuringSet tests the day's Overtime value, not
                                        // the accepted or chargeable overtime fields used by the
                                        // later cases.
                                        case MonthlyTrubleshootingFieldEnumeration.OvertimeDuringSet:
                                            if (minDuringMinute.HasValue && maxDuringMinute.HasValue)
                                            {
                                                if (currentWorkParameter.Overtime < minDuringMinute.Value || currentWorkParameter.Overtime > maxDuringMinute.Value)
                                                    break;
                                                dayResult = true;
                                                totalSelected += currentWorkParameter.Overtime;
                                            }
                                            else if (minDuringMinute.HasValue)//greater than min
                                            {
                                                if (currentWorkParameter.Overtime < minDuringMinute.Value)
                                                    break;
                                                dayResult = true;
                                                totalSelected += currentWorkParameter.Overtime;
                                            }
                                            else if (maxDuringMinute.HasValue)//less than max
                                            {
                                                if (currentWorkParameter.Overtime > maxDuringMinute.Value)
                                                    break;
                                                dayResult = true;
                                                totalSelected += currentWorkParameter.Overtime;
                                            }
                                            break;
                                        // BalanceDuringSet tests the day's Balance value with the
                                        // same inclusive bounds.
                                        case MonthlyTrubleshootingFieldEnumeration.BalanceDuringSet:
                                            if (minDuringMinute.HasValue && maxDuringMinute.HasValue)
                                            {
                                                if (currentWorkParameter.Balance < minDuringMinute.Value || currentWorkParameter.Balance > maxDuringMinute.Value)
                                                    break;
                                                dayResult = true;
                                                totalSelected += currentWorkParameter.Balance;
                                            }
                                            else if (minDuringMinute.HasValue)//greater than min
                                            {
                                                if (currentWorkParameter.Balance < minDuringMinute.Value)
                                                    break;
                                                dayResult = true;
                                                totalSelected += currentWorkParameter.Balance;
                                            }
                                            else if (maxDuringMinute.HasValue)//less than max
                                            {
                                                if (currentWorkParameter.Balance > maxDuringMinute.Value)
                                                    break;
                                                dayResult = true;
                                                totalSelected += currentWorkParameter.Balance;
                                            }
                                            break;
                                        // DelayInEnteringDuringSet tests the day's DelayEntrance
                                        // value.
                                        case MonthlyTrubleshootingFieldEnumeration.DelayInEnteringDuringSet:
                                            if (minDuringMinute.HasValue && maxDuringMinute.HasValue)
                                            {
                                                if (currentWorkParameter.DelayEntrance < minDuringMinute.Value || currentWorkParameter.DelayEntrance > maxDuringMinute.Value)
                                                    break;
                                                dayResult = true;
                                                totalSelected += currentWorkParameter.DelayEntrance;
                                            }
                                            else if (minDuringMinute.HasValue)//greater than min
                                            {
                                                if (currentWorkParameter.DelayEntrance < minDuringMinute.Value)
                                                    break;
                                                dayResult = true;
                                                totalSelected += currentWorkParameter.DelayEntrance;
                                            }
                                            else if (maxDuringMinute.HasValue)//less than max
                                            {
                                                if (currentWorkParameter.DelayEntrance > maxDuringMinute.Value)
                                                    break;
                                                dayResult = true;
                                                totalSelected += currentWorkParameter.DelayEntrance;
                                            }
                                            break;
                                        // LeavingEarlyDuringSet tests the day's LeavingEarly
                                        // value.
                                        case MonthlyTrubleshootingFieldEnumeration.LeavingEarlyDuringSet:
                                            if (minDuringMinute.HasValue && maxDuringMinute.HasValue)
                                            {
                                                if (currentWorkParameter.LeavingEarly < minDuringMinute.Value || currentWorkParameter.LeavingEarly > maxDuringMinute.Value)
                                                    break;
                                                dayResult = true;
                                                totalSelected += currentWorkParameter.LeavingEarly;
                                            }
                                            else if (minDuringMinute.HasValue)//greater than min
                                            {
                                                if (currentWorkParameter.LeavingEarly < minDuringMinute.Value)
                                                    break;
                                                dayResult = true;
                                                totalSelected += currentWorkParameter.LeavingEarly;
                                            }
                                            else if (maxDuringMinute.HasValue)//less than max
                                            {
                                                if (currentWorkParameter.LeavingEarly > maxDuringMinute.Value)
                                                    break;
                                                dayResult = true;
                                                totalSelected += currentWorkParameter.LeavingEarly;
                                            }
                                            break;
                                        // AcceptedOvertimeDuringSet tests the day's
                                        // AcceptedOvertime value.
                                        case MonthlyTrubleshootingFieldEnumeration.AcceptedOvertimeDuringSet:
                                            if (minDuringMinute.HasValue && maxDuringMinute.HasValue)
                                            {
                                                if (currentWorkParameter.AcceptedOvertime < minDuringMinute.Value || currentWorkParameter.AcceptedOvertime > maxDuringMinute.Value)
                                                    break;
                                                dayResult = true;
                                                totalSelected += currentWorkParameter.AcceptedOvertime;
                                            }
                                            else if (minDuringMinute.HasValue)//greater than min
                                            {
                                                if (currentWorkParameter.AcceptedOvertime < minDuringMinute.Value)
                                                    break;
                                                dayResult = true;
                                                totalSelected += currentWorkParameter.AcceptedOvertime;
                                            }
                                            else if (maxDuringMinute.HasValue)//less than max
                                            {
                                                if (currentWorkParameter.AcceptedOvertime > maxDuringMinute.Value)
                                                    break;
                                                dayResult = true;
                                                totalSelected += currentWorkParameter.AcceptedOvertime;
                                            }
                                            break;
                                        // OvertimeChargableDuringSet tests
                                        // AcceptedOvertimeChargable, so the load type name and the
                                        // field name differ here.
                                        case MonthlyTrubleshootingFieldEnumeration.OvertimeChargableDuringSet:
                                            if (minDuringMinute.HasValue && maxDuringMinute.HasValue)
                                            {
                                                if (currentWorkParameter.AcceptedOvertimeChargable < minDuringMinute.Value || currentWorkParameter.AcceptedOvertimeChargable > maxDuringMinute.Value)
                                                    break;
                                                dayResult = true;
                                                totalSelected += currentWorkParameter.AcceptedOvertimeChargable;
                                            }
                                            else if (minDuringMinute.HasValue)//greater than min
                                            {
                                                if (currentWorkParameter.AcceptedOvertimeChargable < minDuringMinute.Value)
                                                    break;
                                                dayResult = true;
                                                totalSelected += currentWorkParameter.AcceptedOvertimeChargable;
                                            }
                                            else if (maxDuringMinute.HasValue)//less than max
                                            {
                                                if (currentWorkParameter.AcceptedOvertimeChargable > maxDuringMinute.Value)
                                                    break;
                                                dayResult = true;
                                                totalSelected += currentWorkParameter.AcceptedOvertimeChargable;
                                            }
                                            break;
                                        // OvertimeNonChargableDuringSet tests
                                        // AcceptedOvertimeNonChargable.
                                        case MonthlyTrubleshootingFieldEnumeration.OvertimeNonChargableDuringSet:
                                            if (minDuringMinute.HasValue && maxDuringMinute.HasValue)
                                            {
                                                if (currentWorkParameter.AcceptedOvertimeNonChargable < minDuringMinute.Value || currentWorkParameter.AcceptedOvertimeNonChargable > maxDuringMinute.Value)
                                                    break;
                                                dayResult = true;
                                                totalSelected += currentWorkParameter.AcceptedOvertimeNonChargable;
                                            }
                                            else if (minDuringMinute.HasValue)//greater than min
                                            {
                                                if (currentWorkParameter.AcceptedOvertimeNonChargable < minDuringMinute.Value)
                                                    break;
                                                dayResult = true;
                                                totalSelected += currentWorkParameter.AcceptedOvertimeNonChargable;
                                            }
                                            else if (maxDuringMinute.HasValue)//less than max
                                            {
                                                if (currentWorkParameter.AcceptedOvertimeNonChargable > maxDuringMinute.Value)
                                                    break;
                                                dayResult = true;
                                                totalSelected += currentWorkParameter.AcceptedOvertimeNonChargable;
                                            }
                                            break;
                                        // NightShiftWorkingMinuteDuringSet tests
                                        // NightShiftworkingMinute for each day. The Always variant
                                        // of this load type counts night-shift days instead.
                                        case MonthlyTrubleshootingFieldEnumeration.NightShiftWorkingMinuteDuringSet:
                                            if (minDuringMinute.HasValue && maxDuringMinute.HasValue)
                                            {
                                                if (currentWorkParameter.NightShiftworkingMinute < minDuringMinute.Value || currentWorkParameter.NightShiftworkingMinute > maxDuringMinute.Value)
                                                    break;
                                                dayResult = true;
                                                totalSelected += currentWorkParameter.NightShiftworkingMinute;
                                            }
                                            else if (minDuringMinute.HasValue)//greater than min
                                            {
                                                if (currentWorkParameter.NightShiftworkingMinute < minDuringMinute.Value)
                                                    break;
                                                dayResult = true;
                                                totalSelected += currentWorkParameter.NightShiftworkingMinute;
                                            }
                                            else if (maxDuringMinute.HasValue)//less than max
                                            {
                                                if (currentWorkParameter.NightShiftworkingMinute > maxDuringMinute.Value)
                                                    break;
                                                dayResult = true;
                                                totalSelected += currentWorkParameter.NightShiftworkingMinute;
                                            }
                                            break;
                                    }
                                    // Only days that passed the window add to the day count. Their
                                    // values were already added to totalSelected inside the
                                    // matching case.
                                    if (dayResult)
                                        outCount++;
                                }

                                // This decides for the whole employee: there must be enough
                                // matching days, and, when a total threshold is given, enough
                                // summed value as well. Example: with MinDayCount 2 and
                                // LoadTypeMinValueSelector 100, outCount 2 with totalSelected 105
                                // is accepted, while totalSelected 90 is rejected. If MinDayCount
                                // is zero, an employee with no matching days still qualifies and
                                // is reported with DayCount 0.
                                bool defaultCaseResult = false;
                                if (minTotalMinute.HasValue)
                                {
                                    if (outCount >= condition.MinDayCount)
                                    {
                                        // minTotalMinute was checked for a value just above, so
                                        // this comparison only runs with a real threshold.
                                        if (totalSelected >= minTotalMinute)
                                            defaultCaseResult = true;
                                    }
                                }
                                else if (outCount >= condition.MinDayCount)
                                {
                                    defaultCaseResult = true;
                                }
                                // An employee that fails the day count or the total gets no row.
                                // Nothing marks it as rejected.
                                if (defaultCaseResult)
                                {
                                    // In this path DayCount is the number of matching days and
                                    // TotalMinute is the sum of their values.
                                    DtoCalculationMonthlyTrubleshooting holder = new DtoCalculationMonthlyTrubleshooting
                                    {
                                        EmployeeNumber = item.EmployeeNumber,
                                        DayCount = outCount,
                                        TotalMinute = totalSelected
                                    };
                                    result.Add(holder);
                                }
                            }
                            else
                            {
                                // The monthly path tests one figure per employee against the same
                                // inclusive window. The figure comes from the employee's monthly
                                // totals, or is a night-shift day count. Only the four Always load
                                // types below are handled; any other load type that reaches here
                                // produces no row for any employee.
                                CalculationMonthlyWorkParameter monthlyWorkParameter = item.MonthlyWorkParameter;
                                bool defaultCaseResult = false;
                                // defaultCountResult holds the figure that passed the window and
                                // later fills both DayCount and TotalMinute.
                                int defaultCountResult = 0;
                                switch (condition.LoadType)
                                {
                                    // OvertimeAlways tests the monthly TotalOverTime with
                                    // inclusive bounds in whichever of the three bound
                                    // combinations is set.
                                    case MonthlyTrubleshootingFieldEnumeration.OvertimeAlways:
                                        if (condition.MinDuringMinute.HasValue && condition.MaxDuringMinute.HasValue)
                                        {
                                            // Both bounds are inclusive. Example: TotalOverTime
                                            // 600 with min 600 and max 900 passes and is recorded
                                            // as 600.
                                            if (monthlyWorkParameter.TotalOverTime >= condition.MinDuringMinute.Value && monthlyWorkParameter.TotalOverTime <= condition.MaxDuringMinute.Value)
                                            {
                                                defaultCaseResult = true;
                                                defaultCountResult = monthlyWorkParameter.TotalOverTime;
                                            }
                                        }
                                        else if (condition.MinDuringMinute.HasValue)//greater than min
                                        {
                                            if (monthlyWorkParameter.TotalOverTime >= condition.MinDuringMinute.Value)
                                            {
                                                defaultCaseResult = true;
                                                defaultCountResult = monthlyWorkParameter.TotalOverTime;
                                            }

                                        }
                                        else if (condition.MaxDuringMinute.HasValue)//less than max
                                        {
                                            if (monthlyWorkParameter.TotalOverTime <= condition.MaxDuringMinute.Value)
                                            {
                                                defaultCaseResult = true;
                                                defaultCountResult = monthlyWorkParameter.TotalOverTime;
                                            }
                                        }
                                        break;
                                    // AbesenceAlways tests the monthly TotalAbsence using the same
                                    // three bound combinations.
                                    case MonthlyTrubleshootingFieldEnumeration.AbesenceAlways:
                                        if (condition.MinDuringMinute.HasValue && condition.MaxDuringMinute.HasValue)
                                        {
                                            if (monthlyWorkParameter.TotalAbsence >= condition.MinDuringMinute.Value && monthlyWorkParameter.TotalAbsence <= condition.MaxDuringMinute.Value)
                                            {
                                                defaultCaseResult = true;
                                                defaultCountResult = monthlyWorkParameter.TotalAbsence;
                                            }
                                        }
                                        else if (condition.MinDuringMinute.HasValue)//greater than min
                                        {
                                            if (monthlyWorkParameter.TotalAbsence >= condition.MinDuringMinute.Value)
                                            {
                                                defaultCaseResult = true;
                                                defaultCountResult = monthlyWorkParameter.TotalAbsence;
                                            }
                                        }
                                        else if (condition.MaxDuringMinute.HasValue)//less than max
                                        {
                                            if (monthlyWorkParameter.TotalAbsence <= condition.MaxDuringMinute.Value)
                                            {
                                                defaultCaseResult = true;
                                                defaultCountResult = monthlyWorkParameter.TotalAbsence;
                                            }
                                        }
                                        break;
                                    // DelayInEnteringAlways tests TotalDelayCount against the
                                    // MinDuringMinute and MaxDuringMinute bounds, as it stands in
                                    // the code.
                                    case MonthlyTrubleshootingFieldEnumeration.DelayInEnteringAlways:
                                        if (condition.MinDuringMinute.HasValue && condition.MaxDuringMinute.HasValue)
                                        {
                                            if (monthlyWorkParameter.TotalDelayCount >= condition.MinDuringMinute.Value && monthlyWorkParameter.TotalDelayCount <= condition.MaxDuringMinute.Value)
                                            {
                                                defaultCaseResult = true;
                                                defaultCountResult = monthlyWorkParameter.TotalDelayCount;
                                            }
                                        }
                                        else if (condition.MinDuringMinute.HasValue)//greater than min
                                        {
                                            if (monthlyWorkParameter.TotalDelayCount >= condition.MinDuringMinute.Value)
                                            {
                                                defaultCaseResult = true;
                                                defaultCountResult = monthlyWorkParameter.TotalDelayCount;
                                            }

                                        }
                                        else if (condition.MaxDuringMinute.HasValue)//less than max
                                        {
                                            if (monthlyWorkParameter.TotalDelayCount <= condition.MaxDuringMinute.Value)
                                            {
                                                defaultCaseResult = true;
                                                defaultCountResult = monthlyWorkParameter.TotalDelayCount;
                                            }
                                        }
                                        break;
                                    // This case counts days, not minutes. Each day in
                                    // IntervalDayIndexes flagged IsNightShift adds one, and that
                                    // count is tested against MinDuringMinute/MaxDuringMinute.
                                    // Unlike the per-day path, days flagged ContainError are not
                                    // skipped here. Example: four night-shift days with min 3 and
                                    // no max give defaultCountResult 4.
                                    case MonthlyTrubleshootingFieldEnumeration.NightShiftWorkingMinuteAlways:
                                        // The counter is declared inside the case, so it starts at
                                        // zero for each employee.
                                        int nightShiftValue = 0;
                                        int[] dayIndexes = item.IntervalDayIndexes;
                                        for (int i = 0; i < dayIndexes.Length; i++)
                                        {
                                            if (item.GetDailyInformationDataWithinInterval(dayIndexes[i]).HasFlag(CalculationProcessFlags.IsNightShift))
                                                nightShiftValue++;
                                        }
                                        // The same three bound combinations apply to the
                                        // night-shift day count. If neither bound is set, the
                                        // count is computed but never tested.
                                        if (condition.MinDuringMinute.HasValue && condition.MaxDuringMinute.HasValue)
                                        {
                                            if (nightShiftValue >= condition.MinDuringMinute.Value && nightShiftValue <= condition.MaxDuringMinute.Value)
                                            {
                                                defaultCaseResult = true;
                                                defaultCountResult = nightShiftValue;
                                            }
                                        }
                                        else if (condition.MinDuringMinute.HasValue)//greater than min
                                        {
                                            if (nightShiftValue >= condition.MinDuringMinute.Value)
                                            {
                                                defaultCaseResult = true;
                                                defaultCountResult = nightShiftValue;
                                            }
                                        }
                                        else if (condition.MaxDuringMinute.HasValue)//less than max
                                        {
                                            if (nightShiftValue <= condition.MaxDuringMinute.Value)
                                            {
                                                defaultCaseResult = true;
                                                defaultCountResult = nightShiftValue;
                                            }
                                        }
                                        break;
                                }
                                // When neither bound is set, or the figure falls outside the
                                // window, nothing is added. This mirrors the per-day path.
                                if (defaultCaseResult)
                                {
                                    // DayCount and TotalMinute both receive the same tested
                                    // figure. For the total-based cases DayCount therefore holds
                                    // the monthly figure rather than a number of days, and for the
                                    // night-shift case TotalMinute holds a day count.
                                    DtoCalculationMonthlyTrubleshooting holder = new DtoCalculationMonthlyTrubleshooting
                                    {
                                        EmployeeNumber = item.EmployeeNumber,
                                        DayCount = defaultCountResult,
                                        TotalMinute = defaultCountResult
                                    };
                                    result.Add(holder);
                                }
                            }
                        }
                    }
                }
                // The list mixes error rows and matching rows in the order the worker produced
                // them. It is returned after both using blocks have disposed the worker and the
                // employee component.
                return result;
            }
            #endregion
        }
    }
}
