/*
 * Builds the rows of a daily troubleshooting report from a fresh calculation run. It reads the
 * calculation settings into a configuration, runs the calculation worker over the given employees
 * and date span, and turns each employee's outcome into DTOs. An employee whose calculation failed
 * gives one row with only the employee and an error message. For the other employees, each visited
 * in-month day is copied into a DTO and kept only when at least one caller condition matches it.
 * Conditions are tried in list order and the first match adds the row, so a day appears at most
 * once; the two boolean flags can drop whole employees by the load type the worker reports.
 */
using Dalnoro.Data;
using Dalnoro.Framework;
using Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto;
using Dalnoro.SharedConcepts;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using LinqKit;
using MD.PersianDateTime;
using Singletons;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class CalculationEngineComponent : BaseComponent
    {
        /// <summary>
        /// coverting data to dto object to check based on CE log filter class
        /// </summary>
        private List<DtoCalculationDailyTrubleshooting> CalculateDailyTroubleshooting(
            List<int> employeeIds, PersianDateTime fromDate, PersianDateTime toDate, bool hasUndefinedClass, bool hasWorkedBeforeThresholdTime, List<DtoCalculationDailyTrubleshootingCondition> conditions)
        {
            // Collects error rows and matching day rows in one list, in the order they are
            // produced. If the conditions list is empty, no day rows are added and only failed
            // employees appear. If conditions is null, the foreach over it throws as soon as a
            // successful employee reaches an in-month day.
            List<DtoCalculationDailyTrubleshooting> result = new List<DtoCalculationDailyTrubleshooting>();

            // Each setting is read from the system definitions as a number. Most settings become
            // booleans by a test against zero, so any nonzero stored value turns a setting on; for
            // example, 2 acts the same as 1. The first two values are passed as raw numbers, two
            // are cast straight to enum types with no range check, and one argument is passed as
            // null. Many neighbouring parameters are booleans, so the argument order must match
            // the constructor exactly: a swap still compiles and silently changes behaviour.
            CalculationEngineConfiguration config = new CalculationEngineConfiguration(
                GetDalnoroSystemDefinition(DalnoroDefinitionsEnumeration.CalculationSettings_MissMach_BetweenWorkLogs),
                GetDalnoroSystemDefinition(DalnoroDefinitionsEnumeration.CalculationSettings_MissMach_BetweenWorkLogAndShift),
                GetDalnoroSystemDefinition(DalnoroDefinitionsEnumeration.CalculationSettings_MissMach_ServiceBeforeHourAndWorkIsAbsent) != 0,
                GetDalnoroSystemDefinition(DalnoroDefinitionsEnumeration.CalculationSettings_CheckMinimumRequiredWith) != 0,
                GetDalnoroSystemDefinition(DalnoroDefinitionsEnumeration.CalculationSettings_MissMach_UseInMonthShiftOnRecalculation) != 0,
                GetDalnoroSystemDefinition(DalnoroDefinitionsEnumeration.CalculationSettings_MissMach_WorkLogHasToMatchFutureShift) != 0,
                GetDalnoroSystemDefinition(DalnoroDefinitionsEnumeration.CalculationSettings_MissMach_WorkLogHasToMatchPastShift) != 0,
                GetDalnoroSystemDefinition(DalnoroDefinitionsEnumeration.CalculationSettings_MissMach_HasASingleLogAsSourceOfACalculatedEntered) != 0,
                GetDalnoroSystemDefinition(DalnoroDefinitionsEnumeration.CalculationSettings_MissMach_WorkLogHasToBeTimeRightForImportedLeaves) != 0,
                GetDalnoroSystemDefinition(DalnoroDefinitionsEnumeration.CalculationSettings_CountRequiredTimeInAdvance) != 0,
                GetDalnoroSystemDefinition(DalnoroDefinitionsEnumeration.CalculationSettings_DesideginForNoShiftContract) != 0,
                (CalculationSaveProcessEumeration)GetDalnoroSystemDefinition(DalnoroDefinitionsEnumeration.CalculationSettings_CalculationSaveProcess),
                GetDalnoroSystemDefinition(DalnoroDefinitionsEnumeration.CalculationSettings_WorklogShiftWhenOverlaps) != 0,
                GetDalnoroSystemDefinition(DalnoroDefinitionsEnumeration.CalculationSettings_HourlyComparisonUseFullyMatchedLeaves) != 0,
                GetDalnoroSystemDefinition(DalnoroDefinitionsEnumeration.CalculationSettings_ShowAllOfHourlyLeaveIfItHasALogInMonth) != 0,
                GetDalnoroSystemDefinition(DalnoroDefinitionsEnumeration.CalculationSettings_DrawMessageAndAcceptAsNormalWhenAbsentBecauseFingerDeviceProblem) != 0,
                GetDalnoroSystemDefinition(DalnoroDefinitionsEnumeration.CalculationSettings_DrawMessageAndAcceptAsNormalWhenAbsentBecauseFlawOfDeviceSyncWithDalnoro) != 0,
                GetDalnoroSystemDefinition(DalnoroDefinitionsEnumeration.CalculationSettings_CheckDayAbsentStateWithLeave) != 0,
                null,
                GetDalnoroSystemDefinition(DalnoroDefinitionsEnumeration.CalculationSettings_CheckMonthAbsentStateWithLeave) != 0,
                (CalculationLoadTypeEumeration)GetDalnoroSystemDefinition(DalnoroDefinitionsEnumeration.CalculationSettings_LoadType),
                GetDalnoroSystemDefinition(DalnoroDefinitionsEnumeration.CalculationSettings_CalculationSaveValidatieMaximumWorkLogCounts) != 0);

            // The worker gets the database, shared parameters, employee ids, date span and
            // configuration, and it is disposed when the block ends. All of its results are
            // enumerated and copied into DTOs inside the block, before disposal; only the finished
            // result list is returned after it.
            using (CalculationWorker calculationWorker = new CalculationWorker(Database, SharedParameter, employeeIds, fromDate, toDate, config))
            {
                // RunCalculation yields one work-data object per employee. Each is handled on its
                // own: an unsuccessful employee is reported, and the loop moves on to the next.
                foreach (CalculationEmployeeWorkData employeeWork in calculationWorker.RunCalculation())
                {
                    // Failed employees are checked first and are added no matter what the two
                    // load-type flags or the conditions say, so a calculation failure always
                    // reaches the report.
                    if (employeeWork.IsUnsucessful)
                    {
                        // An error row fills only the employee and the message; the record date,
                        // day state, values and data files stay at their DTO defaults.
                        DtoCalculationDailyTrubleshooting novelCalculationDailyTrubleshooting = new DtoCalculationDailyTrubleshooting();
                        novelCalculationDailyTrubleshooting.EmployeeInformation = employeeWork.EmployeeInformation;
                        // The message comes from BuildEmployeeErrorsAndFlags, applied to the whole
                        // employee work record rather than to any single day.
                        novelCalculationDailyTrubleshooting.CalculationMessage = BuildEmployeeErrorsAndFlags(employeeWork);

                        result.Add(novelCalculationDailyTrubleshooting);
                    }
                    else if (!hasUndefinedClass || employeeWork.WorkMonthData.LoadType != CalculationLoadTypeEumeration.LoadUndefinedClassCount)
                    {
                        // This works the same way for hasWorkedBeforeThresholdTime: when true,
                        // employees whose load type is LoadHasLogBeforeThresholdHour are dropped.
                        // Both flags must allow the employee before any of its days are examined.
                        if (!hasWorkedBeforeThresholdTime || employeeWork.WorkMonthData.LoadType != CalculationLoadTypeEumeration.LoadHasLogBeforeThresholdHour)
                        {
                            // The day keys come from the worker's list of days it visited while
                            // calculating; each key is passed to GetCalculationInfo to fetch that
                            // day's bundle.
                            int[] calculatedDays = employeeWork.GetAllDaysWhichHadBeenVisitedToPreformCalculation();
                            // This is an index loop over the day keys. The body has no continue
                            // and no early exit, so i is advanced at the bottom on every path.
                            int i = 0;
                            while (i < calculatedDays.Length)
                            {
                                int calculatedDay = calculatedDays[i];
                                // The per-day bundle carries the record date, process flags and
                                // data files; its DailyWork part holds the computed work values.
                                CalculationDayRelatedDataInInterval calculatedData = employeeWork.GetCalculationInfo(calculatedDay);
                                // The Overtime3 and Overtime4 cases below read their values from
                                // this object directly rather than from the DTO copy; the values
                                // are the same.
                                CalculationDailyWorkParameterFinal calculatedInfo = calculatedData.DailyWork;
                                // Days with the OutOfMonthCalculation flag are skipped before any
                                // DTO is built, so they never appear in the report, whatever the
                                // conditions say.
                                if (!calculatedData.InspectFlag(CalculationProcessFlags.OutOfMonthCalculation))
                                {
                                    // The DTO is filled completely before any condition is
                                    // evaluated and is dropped when no condition matches. The
                                    // condition cases compare against these copied fields.
                                    DtoCalculationDailyTrubleshooting novelCalculationDailyTrubleshooting = new DtoCalculationDailyTrubleshooting();
                                    novelCalculationDailyTrubleshooting.EmployeeInformation = employeeWork.EmployeeInformation;
                                    // isMatched is set to false for each day at the start of the
                                    // condition loop below.
                                    bool isMatched;
                                    PersianDateTime recordDate = calculatedData.RecordDate;
                                    // The date is stored as a short date string, so the row
                                    // carries formatted text rather than a date value.
                                    novelCalculationDailyTrubleshooting.RecordDate = recordDate.ToShortDateString();
                                    // The fields from here on are copied one to one from
                                    // DailyWork, so each condition case sees exactly what the
                                    // calculation produced for this day.
                                    novelCalculationDailyTrubleshooting.DayAbsentState = calculatedInfo.DayAbsentState;
                                    novelCalculationDailyTrubleshooting.Rg1WorkValue = calculatedInfo.Rg1WorkValue;
                                    novelCalculationDailyTrubleshooting.LgWorkValue = calculatedInfo.LgWorkValue;
                                    novelCalculationDailyTrubleshooting.MissionWorkValue = calculatedInfo.MissionWorkValue;
                                    novelCalculationDailyTrubleshooting.NetAbsentValue = calculatedInfo.NetAbsentValue;
                                    novelCalculationDailyTrubleshooting.NetWorkWithoutCorrection = calculatedInfo.NetWorkWithoutCorrection;
                                    novelCalculationDailyTrubleshooting.LeaveWorkValue = calculatedInfo.LeaveWorkValue;
                                    // Unlike its neighbours, this field comes from the day's
                                    // process flags rather than from DailyWork; the
                                    // FixDayAsNormImported condition compares against it.
                                    novelCalculationDailyTrubleshooting.FixDayAsNormImported = calculatedData.InspectFlag(CalculationProcessFlags.FixDayAsNormImported);
                                    novelCalculationDailyTrubleshooting.NightTimeWorkValue = calculatedInfo.NightTimeWorkValue;
                                    novelCalculationDailyTrubleshooting.Overtime1WorkValue = calculatedInfo.Overtime1WorkValue;
                                    novelCalculationDailyTrubleshooting.Overtime2WorkValue = calculatedInfo.Overtime2WorkValue;
                                    novelCalculationDailyTrubleshooting.Overtime3WorkValue = calculatedInfo.Overtime3WorkValue;
                                    novelCalculationDailyTrubleshooting.Overtime4WorkValue = calculatedInfo.Overtime4WorkValue;
                                    // The day's data files are converted into the DTO's array form
                                    // by ToCalculationDataFileArrayFromInfo.
                                    novelCalculationDailyTrubleshooting.DataFiles = ToCalculationDataFileArrayFromInfo(calculatedData.DataFiles);

                                    // Within the condition loop, isMatched can only change from
                                    // false to true, and the loop stops at that moment, so
                                    // conditions combine as OR. For example, with the conditions
                                    // [Rg1WorkValue at least 480, LeaveWorkValue at most 0] and a
                                    // day with Rg1WorkValue 300 and LeaveWorkValue 0, the first
                                    // condition fails, the second matches, and the row is added
                                    // once.
                                    isMatched = false;
                                    // Conditions are evaluated in list order. Placing the most
                                    // likely matches first only saves work; it never changes which
                                    // days are reported.
                                    foreach (DtoCalculationDailyTrubleshootingCondition condition in conditions)
                                    {
                                        // Each case tests one DTO field against the condition's
                                        // limits. A break inside a case leaves only the switch,
                                        // not the foreach. A Field value with no case here leaves
                                        // isMatched false, so that condition never matches.
                                        switch (condition.Field)
                                        {
                                            // CompareIsNull works as a three-state selector here.
                                            // Null ignores the condition. True matches days whose
                                            // DayAbsentState is anything other than None. False
                                            // matches days whose state is None.
                                            case DailyTrubleshootingFieldEnumeration.DayAbsentState:
                                                {
                                                    bool? compareFlag = condition.CompareIsNull;
                                                    // Without a selector value, the condition matches
                                                    // nothing; later conditions still get their turn.
                                                    if (!compareFlag.HasValue)
                                                    {
                                                        break;
                                                    }

                                                    compareFlag = condition.CompareIsNull;
                                                    // This is the true-selector branch. For example, a
                                                    // day with state None and selector true leaves the
                                                    // switch with isMatched still false.
                                                    if (compareFlag.IsTrue())
                                                    {
                                                        if (novelCalculationDailyTrubleshooting.DayAbsentState == CalculationDayAbsentStateEnumeration.None)
                                                        {
                                                            break;
                                                        }

                                                        isMatched = true;
                                                        break;
                                                    }

                                                    // This is the false-selector branch: any state other
                                                    // than None fails, and only None matches.
                                                    if (novelCalculationDailyTrubleshooting.DayAbsentState != CalculationDayAbsentStateEnumeration.None)
                                                    {
                                                        break;
                                                    }

                                                    isMatched = true;
                                                    break;
                                                }
                                            // The numeric cases share one rule with inclusive
                                            // bounds. With both limits set, the value must lie
                                            // between min and max. With only the minimum, the
                                            // value must be at least min. With only the maximum,
                                            // it must be at most max. With neither, there is no
                                            // match. For example, with min 60 and max 120, an
                                            // Rg1WorkValue of 120 matches and 121 fails.
                                            case DailyTrubleshootingFieldEnumeration.Rg1WorkValue:
                                                {
                                                    int? limit = condition.IntergerMinValue;
                                                    // When both limits are present, the range test alone
                                                    // decides. A failure here breaks out of the switch
                                                    // and never falls through to the one-sided checks
                                                    // below.
                                                    if (limit.IsNotNull())
                                                    {
                                                        limit = condition.IntergerMaxValue;
                                                        if (limit.IsNotNull())
                                                        {
                                                            int rangeValue = novelCalculationDailyTrubleshooting.Rg1WorkValue;
                                                            limit = condition.IntergerMinValue;
                                                            // This compares an int with an int?; limit is known
                                                            // to be non-null here, so it acts as a plain integer
                                                            // comparison.
                                                            if (rangeValue < limit)
                                                            {
                                                                break;
                                                            }

                                                            rangeValue = novelCalculationDailyTrubleshooting.Rg1WorkValue;
                                                            limit = condition.IntergerMaxValue;
                                                            if (rangeValue > limit)
                                                            {
                                                                break;
                                                            }

                                                            // The value passed both bounds. For example, with
                                                            // min 60 and max 120, a value of 60 lands here
                                                            // because the lower bound is inclusive.
                                                            isMatched = true;
                                                            break;
                                                        }
                                                    }

                                                    // This point is reached only when at least one limit
                                                    // is missing. The minimum is checked first, so when
                                                    // only a minimum is given, the maximum is never
                                                    // read.
                                                    limit = condition.IntergerMinValue;
                                                    if (limit.IsNotNull())
                                                    {
                                                        int minimumValue = novelCalculationDailyTrubleshooting.Rg1WorkValue;
                                                        limit = condition.IntergerMinValue;
                                                        // For example, with min 30 alone, a value of 29
                                                        // fails and 30 matches.
                                                        if (minimumValue < limit)
                                                        {
                                                            break;
                                                        }

                                                        isMatched = true;
                                                        break;
                                                    }

                                                    // Here the minimum is absent. If the maximum is also
                                                    // absent, the condition is empty and matches
                                                    // nothing.
                                                    limit = condition.IntergerMaxValue;
                                                    if (!limit.IsNotNull())
                                                    {
                                                        break;
                                                    }

                                                    int maximumValue = novelCalculationDailyTrubleshooting.Rg1WorkValue;
                                                    limit = condition.IntergerMaxValue;
                                                    // For example, with max 0 alone, a value of 0
                                                    // matches and 5 fails, which makes max 0 a way to
                                                    // pick days with no value.
                                                    if (maximumValue > limit)
                                                    {
                                                        break;
                                                    }

                                                    isMatched = true;
                                                    break;
                                                }
                                            // This applies the same inclusive min/max rule as the
                                            // Rg1WorkValue case to LgWorkValue. For example, with
                                            // min 10, no max and a value of 15, the one-sided
                                            // minimum check matches.
                                            case DailyTrubleshootingFieldEnumeration.LgWorkValue:
                                                {
                                                    int? limit = condition.IntergerMinValue;
                                                    // When both limits are set, a value outside them
                                                    // ends the case with no match; the lone-minimum path
                                                    // below is not tried.
                                                    if (limit.IsNotNull())
                                                    {
                                                        limit = condition.IntergerMaxValue;
                                                        if (limit.IsNotNull())
                                                        {
                                                            int rangeValue = novelCalculationDailyTrubleshooting.LgWorkValue;
                                                            limit = condition.IntergerMinValue;
                                                            if (rangeValue < limit)
                                                            {
                                                                break;
                                                            }

                                                            rangeValue = novelCalculationDailyTrubleshooting.LgWorkValue;
                                                            limit = condition.IntergerMaxValue;
                                                            if (rangeValue > limit)
                                                            {
                                                                break;
                                                            }

                                                            isMatched = true;
                                                            break;
                                                        }
                                                    }

                                                    // This is the minimum-only path. If the minimum is
                                                    // present here, the maximum must be absent, because
                                                    // the both-limits branch above has already ended the
                                                    // case.
                                                    limit = condition.IntergerMinValue;
                                                    if (limit.IsNotNull())
                                                    {
                                                        int minimumValue = novelCalculationDailyTrubleshooting.LgWorkValue;
                                                        limit = condition.IntergerMinValue;
                                                        if (minimumValue < limit)
                                                        {
                                                            break;
                                                        }

                                                        isMatched = true;
                                                        break;
                                                    }

                                                    // This is the maximum-only path; a missing maximum
                                                    // here means the condition had no limits at all.
                                                    limit = condition.IntergerMaxValue;
                                                    if (!limit.IsNotNull())
                                                    {
                                                        break;
                                                    }

                                                    int maximumValue = novelCalculationDailyTrubleshooting.LgWorkValue;
                                                    limit = condition.IntergerMaxValue;
                                                    if (maximumValue > limit)
                                                    {
                                                        break;
                                                    }

                                                    isMatched = true;
                                                    break;
                                                }
                                            // This applies the same inclusive rule to
                                            // MissionWorkValue. For example, with only max 45, a
                                            // day with 45 matches and a day with 46 does not.
                                            case DailyTrubleshootingFieldEnumeration.MissionWorkValue:
                                                {
                                                    int? limit = condition.IntergerMinValue;
                                                    // With both limits set, min 1 and max 999 picks days
                                                    // with any mission value from 1 upward within that
                                                    // cap; a value of 0 fails.
                                                    if (limit.IsNotNull())
                                                    {
                                                        limit = condition.IntergerMaxValue;
                                                        if (limit.IsNotNull())
                                                        {
                                                            int rangeValue = novelCalculationDailyTrubleshooting.MissionWorkValue;
                                                            limit = condition.IntergerMinValue;
                                                            if (rangeValue < limit)
                                                            {
                                                                break;
                                                            }

                                                            rangeValue = novelCalculationDailyTrubleshooting.MissionWorkValue;
                                                            limit = condition.IntergerMaxValue;
                                                            if (rangeValue > limit)
                                                            {
                                                                break;
                                                            }

                                                            isMatched = true;
                                                            break;
                                                        }
                                                    }

                                                    // With only a minimum, min 1 matches every day that
                                                    // has some mission value and skips days with 0.
                                                    limit = condition.IntergerMinValue;
                                                    if (limit.IsNotNull())
                                                    {
                                                        int minimumValue = novelCalculationDailyTrubleshooting.MissionWorkValue;
                                                        limit = condition.IntergerMinValue;
                                                        if (minimumValue < limit)
                                                        {
                                                            break;
                                                        }

                                                        isMatched = true;
                                                        break;
                                                    }

                                                    // A condition with no limits at all ends here with
                                                    // no match.
                                                    limit = condition.IntergerMaxValue;
                                                    if (!limit.IsNotNull())
                                                    {
                                                        break;
                                                    }

                                                    int maximumValue = novelCalculationDailyTrubleshooting.MissionWorkValue;
                                                    limit = condition.IntergerMaxValue;
                                                    if (maximumValue > limit)
                                                    {
                                                        break;
                                                    }

                                                    isMatched = true;
                                                    break;
                                                }
                                            // This applies the same inclusive rule to
                                            // NetAbsentValue. For example, with min 1 and max 30,
                                            // a value of 0 fails the lower bound and 30 matches.
                                            case DailyTrubleshootingFieldEnumeration.NetAbsentValue:
                                                {
                                                    int? limit = condition.IntergerMinValue;
                                                    // If min is larger than max, for example min 50 and
                                                    // max 10, no value can pass both tests, so the
                                                    // condition never matches.
                                                    if (limit.IsNotNull())
                                                    {
                                                        limit = condition.IntergerMaxValue;
                                                        if (limit.IsNotNull())
                                                        {
                                                            int rangeValue = novelCalculationDailyTrubleshooting.NetAbsentValue;
                                                            limit = condition.IntergerMinValue;
                                                            if (rangeValue < limit)
                                                            {
                                                                break;
                                                            }

                                                            rangeValue = novelCalculationDailyTrubleshooting.NetAbsentValue;
                                                            limit = condition.IntergerMaxValue;
                                                            if (rangeValue > limit)
                                                            {
                                                                break;
                                                            }

                                                            isMatched = true;
                                                            break;
                                                        }
                                                    }

                                                    // This is the minimum-only path. Because the bound
                                                    // is inclusive, min 0 matches every day with a
                                                    // non-negative NetAbsentValue.
                                                    limit = condition.IntergerMinValue;
                                                    if (limit.IsNotNull())
                                                    {
                                                        int minimumValue = novelCalculationDailyTrubleshooting.NetAbsentValue;
                                                        limit = condition.IntergerMinValue;
                                                        if (minimumValue < limit)
                                                        {
                                                            break;
                                                        }

                                                        isMatched = true;
                                                        break;
                                                    }

                                                    // Past this point only a maximum is present.
                                                    limit = condition.IntergerMaxValue;
                                                    if (!limit.IsNotNull())
                                                    {
                                                        break;
                                                    }

                                                    int maximumValue = novelCalculationDailyTrubleshooting.NetAbsentValue;
                                                    limit = condition.IntergerMaxValue;
                                                    if (maximumValue > limit)
                                                    {
                                                        break;
                                                    }

                                                    isMatched = true;
                                                    break;
                                                }
                                            // This applies the same inclusive rule to
                                            // NetWorkWithoutCorrection. For example, with min 0
                                            // and max 0, only days whose value is exactly 0 match.
                                            case DailyTrubleshootingFieldEnumeration.NetWorkWithoutCorrection:
                                                {
                                                    int? limit = condition.IntergerMinValue;
                                                    // Equal limits turn the range test into an equality
                                                    // test on the field.
                                                    if (limit.IsNotNull())
                                                    {
                                                        limit = condition.IntergerMaxValue;
                                                        if (limit.IsNotNull())
                                                        {
                                                            int rangeValue = novelCalculationDailyTrubleshooting.NetWorkWithoutCorrection;
                                                            limit = condition.IntergerMinValue;
                                                            if (rangeValue < limit)
                                                            {
                                                                break;
                                                            }

                                                            rangeValue = novelCalculationDailyTrubleshooting.NetWorkWithoutCorrection;
                                                            limit = condition.IntergerMaxValue;
                                                            if (rangeValue > limit)
                                                            {
                                                                break;
                                                            }

                                                            isMatched = true;
                                                            break;
                                                        }
                                                    }

                                                    // This is the minimum-only path: with min 480, a day
                                                    // with 479 fails and a day with 480 matches.
                                                    limit = condition.IntergerMinValue;
                                                    if (limit.IsNotNull())
                                                    {
                                                        int minimumValue = novelCalculationDailyTrubleshooting.NetWorkWithoutCorrection;
                                                        limit = condition.IntergerMinValue;
                                                        if (minimumValue < limit)
                                                        {
                                                            break;
                                                        }

                                                        isMatched = true;
                                                        break;
                                                    }

                                                    // Here the maximum is tested alone.
                                                    limit = condition.IntergerMaxValue;
                                                    if (!limit.IsNotNull())
                                                    {
                                                        break;
                                                    }

                                                    int maximumValue = novelCalculationDailyTrubleshooting.NetWorkWithoutCorrection;
                                                    limit = condition.IntergerMaxValue;
                                                    if (maximumValue > limit)
                                                    {
                                                        break;
                                                    }

                                                    isMatched = true;
                                                    break;
                                                }
                                            // This applies the same inclusive rule to
                                            // LeaveWorkValue. For example, with only min 1, days
                                            // with any leave value of 1 or more match, and days
                                            // with 0 do not.
                                            case DailyTrubleshootingFieldEnumeration.LeaveWorkValue:
                                                {
                                                    int? limit = condition.IntergerMinValue;
                                                    // When both limits are set, a value must satisfy
                                                    // both; for example, min 60 and max 60 matches only
                                                    // a leave value of exactly 60.
                                                    if (limit.IsNotNull())
                                                    {
                                                        limit = condition.IntergerMaxValue;
                                                        if (limit.IsNotNull())
                                                        {
                                                            int rangeValue = novelCalculationDailyTrubleshooting.LeaveWorkValue;
                                                            limit = condition.IntergerMinValue;
                                                            if (rangeValue < limit)
                                                            {
                                                                break;
                                                            }

                                                            rangeValue = novelCalculationDailyTrubleshooting.LeaveWorkValue;
                                                            limit = condition.IntergerMaxValue;
                                                            if (rangeValue > limit)
                                                            {
                                                                break;
                                                            }

                                                            isMatched = true;
                                                            break;
                                                        }
                                                    }

                                                    // The minimum is tested alone here.
                                                    limit = condition.IntergerMinValue;
                                                    if (limit.IsNotNull())
                                                    {
                                                        int minimumValue = novelCalculationDailyTrubleshooting.LeaveWorkValue;
                                                        limit = condition.IntergerMinValue;
                                                        if (minimumValue < limit)
                                                        {
                                                            break;
                                                        }

                                                        isMatched = true;
                                                        break;
                                                    }

                                                    // Only the maximum can still apply here.
                                                    limit = condition.IntergerMaxValue;
                                                    if (!limit.IsNotNull())
                                                    {
                                                        break;
                                                    }

                                                    int maximumValue = novelCalculationDailyTrubleshooting.LeaveWorkValue;
                                                    limit = condition.IntergerMaxValue;
                                                    if (maximumValue > limit)
                                                    {
                                                        break;
                                                    }

                                                    isMatched = true;
                                                    break;
                                                }
                                            // Here CompareIsNull is the expected flag value,
                                            // unlike in the DayAbsentState case. Null ignores the
                                            // condition; otherwise the day matches when
                                            // FixDayAsNormImported equals it. For example, a
                                            // selector of false with a flag of false matches, and
                                            // a selector of true with a flag of false does not.
                                            case DailyTrubleshootingFieldEnumeration.FixDayAsNormImported:
                                                {
                                                    bool? compareFlag = condition.CompareIsNull;
                                                    if (!compareFlag.HasValue)
                                                    {
                                                        break;
                                                    }

                                                    bool flagValue = novelCalculationDailyTrubleshooting.FixDayAsNormImported;
                                                    compareFlag = condition.CompareIsNull;
                                                    // The null case already left the switch above, so
                                                    // reading Value here cannot throw.
                                                    if (flagValue != compareFlag.Value)
                                                    {
                                                        break;
                                                    }

                                                    isMatched = true;
                                                    break;
                                                }
                                            // This applies the same inclusive rule to
                                            // NightTimeWorkValue. For example, with min 1 and max
                                            // 120, a value of 0 fails and 120 matches.
                                            case DailyTrubleshootingFieldEnumeration.NightTimeWorkValue:
                                                {
                                                    int? limit = condition.IntergerMinValue;
                                                    // If both limits are set, the range alone decides.
                                                    if (limit.IsNotNull())
                                                    {
                                                        limit = condition.IntergerMaxValue;
                                                        if (limit.IsNotNull())
                                                        {
                                                            int rangeValue = novelCalculationDailyTrubleshooting.NightTimeWorkValue;
                                                            limit = condition.IntergerMinValue;
                                                            if (rangeValue < limit)
                                                            {
                                                                break;
                                                            }

                                                            rangeValue = novelCalculationDailyTrubleshooting.NightTimeWorkValue;
                                                            limit = condition.IntergerMaxValue;
                                                            if (rangeValue > limit)
                                                            {
                                                                break;
                                                            }

                                                            isMatched = true;
                                                            break;
                                                        }
                                                    }

                                                    // This is the minimum-only path; min 1 picks out
                                                    // every day with some night-time work.
                                                    limit = condition.IntergerMinValue;
                                                    if (limit.IsNotNull())
                                                    {
                                                        int minimumValue = novelCalculationDailyTrubleshooting.NightTimeWorkValue;
                                                        limit = condition.IntergerMinValue;
                                                        if (minimumValue < limit)
                                                        {
                                                            break;
                                                        }

                                                        isMatched = true;
                                                        break;
                                                    }

                                                    // This is the maximum-only path; no limits means no
                                                    // match.
                                                    limit = condition.IntergerMaxValue;
                                                    if (!limit.IsNotNull())
                                                    {
                                                        break;
                                                    }

                                                    int maximumValue = novelCalculationDailyTrubleshooting.NightTimeWorkValue;
                                                    limit = condition.IntergerMaxValue;
                                                    if (maximumValue > limit)
                                                    {
                                                        break;
                                                    }

                                                    isMatched = true;
                                                    break;
                                                }
                                            // This applies the same inclusive rule to
                                            // Overtime1WorkValue. For example, with only max 0,
                                            // days without overtime of this kind match, and a day
                                            // with 15 fails.
                                            case DailyTrubleshootingFieldEnumeration.Overtime1WorkValue:
                                                {
                                                    int? limit = condition.IntergerMinValue;
                                                    // When both limits are set, a value failing either
                                                    // bound ends the case here.
                                                    if (limit.IsNotNull())
                                                    {
                                                        limit = condition.IntergerMaxValue;
                                                        if (limit.IsNotNull())
                                                        {
                                                            int rangeValue = novelCalculationDailyTrubleshooting.Overtime1WorkValue;
                                                            limit = condition.IntergerMinValue;
                                                            if (rangeValue < limit)
                                                            {
                                                                break;
                                                            }

                                                            rangeValue = novelCalculationDailyTrubleshooting.Overtime1WorkValue;
                                                            limit = condition.IntergerMaxValue;
                                                            if (rangeValue > limit)
                                                            {
                                                                break;
                                                            }

                                                            isMatched = true;
                                                            break;
                                                        }
                                                    }

                                                    // The minimum is tested alone here.
                                                    limit = condition.IntergerMinValue;
                                                    if (limit.IsNotNull())
                                                    {
                                                        int minimumValue = novelCalculationDailyTrubleshooting.Overtime1WorkValue;
                                                        limit = condition.IntergerMinValue;
                                                        if (minimumValue < limit)
                                                        {
                                                            break;
                                                        }

                                                        isMatched = true;
                                                        break;
                                                    }

                                                    // The maximum is tested alone here.
                                                    limit = condition.IntergerMaxValue;
                                                    if (!limit.IsNotNull())
                                                    {
                                                        break;
                                                    }

                                                    int maximumValue = novelCalculationDailyTrubleshooting.Overtime1WorkValue;
                                                    limit = condition.IntergerMaxValue;
                                                    if (maximumValue > limit)
                                                    {
                                                        break;
                                                    }

                                                    isMatched = true;
                                                    break;
                                                }
                                            // This applies the same inclusive rule to
                                            // Overtime2WorkValue. For example, with min 30 and max
                                            // 90, values of 30, 60 and 90 match, while 29 and 91
                                            // fail.
                                            case DailyTrubleshootingFieldEnumeration.Overtime2WorkValue:
                                                {
                                                    int? limit = condition.IntergerMinValue;
                                                    // When both limits are present, the range test is
                                                    // final for this condition.
                                                    if (limit.IsNotNull())
                                                    {
                                                        limit = condition.IntergerMaxValue;
                                                        if (limit.IsNotNull())
                                                        {
                                                            int rangeValue = novelCalculationDailyTrubleshooting.Overtime2WorkValue;
                                                            limit = condition.IntergerMinValue;
                                                            if (rangeValue < limit)
                                                            {
                                                                break;
                                                            }

                                                            rangeValue = novelCalculationDailyTrubleshooting.Overtime2WorkValue;
                                                            limit = condition.IntergerMaxValue;
                                                            if (rangeValue > limit)
                                                            {
                                                                break;
                                                            }

                                                            isMatched = true;
                                                            break;
                                                        }
                                                    }

                                                    // This is the minimum-only path.
                                                    limit = condition.IntergerMinValue;
                                                    if (limit.IsNotNull())
                                                    {
                                                        int minimumValue = novelCalculationDailyTrubleshooting.Overtime2WorkValue;
                                                        limit = condition.IntergerMinValue;
                                                        if (minimumValue < limit)
                                                        {
                                                            break;
                                                        }

                                                        isMatched = true;
                                                        break;
                                                    }

                                                    // This is the maximum-only path; a condition with
                                                    // neither limit fails here.
                                                    limit = condition.IntergerMaxValue;
                                                    if (!limit.IsNotNull())
                                                    {
                                                        break;
                                                    }

                                                    int maximumValue = novelCalculationDailyTrubleshooting.Overtime2WorkValue;
                                                    limit = condition.IntergerMaxValue;
                                                    if (maximumValue > limit)
                                                    {
                                                        break;
                                                    }

                                                    isMatched = true;
                                                    break;
                                                }
                                            // This is the same rule again, but the value is read
                                            // from calculatedInfo, which is the source of the DTO
                                            // field. The bounds are written as negated
                                            // comparisons. With a non-null limit, failing value >=
                                            // min is the same as value < min, so the results match
                                            // the other cases.
                                            case DailyTrubleshootingFieldEnumeration.Overtime3WorkValue:
                                                {
                                                    int? limit = condition.IntergerMinValue;
                                                    if (limit.IsNotNull())
                                                    {
                                                        limit = condition.IntergerMaxValue;
                                                        if (limit.IsNotNull())
                                                        {
                                                            int rangeValue = calculatedInfo.Overtime3WorkValue;
                                                            limit = condition.IntergerMinValue;
                                                            // For example, with min 20 and max 40, a value of 19
                                                            // makes value >= min false, so the case ends without
                                                            // a match.
                                                            if (!(rangeValue >= limit))
                                                            {
                                                                break;
                                                            }

                                                            rangeValue = calculatedInfo.Overtime3WorkValue;
                                                            limit = condition.IntergerMaxValue;
                                                            if (!(rangeValue <= limit))
                                                            {
                                                                break;
                                                            }

                                                            isMatched = true;
                                                            break;
                                                        }
                                                    }

                                                    // This is the minimum-only path, with the same
                                                    // negated form and the same inclusive outcome.
                                                    limit = condition.IntergerMinValue;
                                                    if (limit.IsNotNull())
                                                    {
                                                        int minimumValue = calculatedInfo.Overtime3WorkValue;
                                                        limit = condition.IntergerMinValue;
                                                        if (!(minimumValue >= limit))
                                                        {
                                                            break;
                                                        }

                                                        isMatched = true;
                                                        break;
                                                    }

                                                    // If the maximum is absent too, the condition has no
                                                    // limits and ends here.
                                                    limit = condition.IntergerMaxValue;
                                                    if (!limit.IsNotNull())
                                                    {
                                                        break;
                                                    }

                                                    int maximumValue = calculatedInfo.Overtime3WorkValue;
                                                    limit = condition.IntergerMaxValue;
                                                    if (!(maximumValue <= limit))
                                                    {
                                                        break;
                                                    }

                                                    isMatched = true;
                                                    break;
                                                }
                                            // This applies the same rule to Overtime4WorkValue,
                                            // written with if/else instead of early breaks; only a
                                            // passing test sets isMatched. The outcome is
                                            // identical to the other numeric cases.
                                            case DailyTrubleshootingFieldEnumeration.Overtime4WorkValue:
                                                {
                                                    int? limit = condition.IntergerMinValue;
                                                    // When both limits are set, the range branch decides
                                                    // and breaks out of the switch, so the if/else below
                                                    // runs only when a limit is missing.
                                                    if (limit.IsNotNull())
                                                    {
                                                        limit = condition.IntergerMaxValue;
                                                        if (limit.IsNotNull())
                                                        {
                                                            int rangeValue = calculatedInfo.Overtime4WorkValue;
                                                            limit = condition.IntergerMinValue;
                                                            if (!(rangeValue >= limit))
                                                            {
                                                                break;
                                                            }

                                                            rangeValue = calculatedInfo.Overtime4WorkValue;
                                                            limit = condition.IntergerMaxValue;
                                                            if (!(rangeValue <= limit))
                                                            {
                                                                break;
                                                            }

                                                            isMatched = true;
                                                            break;
                                                        }
                                                    }

                                                    // A present minimum decides alone; the maximum is
                                                    // not consulted. For example, with min 10 alone, a
                                                    // value of 10 matches and 9 leaves isMatched false.
                                                    limit = condition.IntergerMinValue;
                                                    if (limit.IsNotNull())
                                                    {
                                                        int minimumValue = calculatedInfo.Overtime4WorkValue;
                                                        limit = condition.IntergerMinValue;
                                                        if (minimumValue >= limit)
                                                        {
                                                            isMatched = true;
                                                        }
                                                    }
                                                    else
                                                    {
                                                        // Reached only without a minimum; a present maximum
                                                        // decides, and with no maximum isMatched stays
                                                        // false.
                                                        limit = condition.IntergerMaxValue;
                                                        if (limit.IsNotNull())
                                                        {
                                                            int maximumValue = calculatedInfo.Overtime4WorkValue;
                                                            limit = condition.IntergerMaxValue;
                                                            if (maximumValue <= limit)
                                                            {
                                                                isMatched = true;
                                                            }
                                                        }
                                                    }

                                                    // Every path in this case reaches this single break.
                                                    break;
                                                }
                                        }

                                        // Checked after each condition. The first match adds the
                                        // row and leaves the condition loop, so the same day is
                                        // never added twice and the remaining conditions are not
                                        // evaluated.
                                        if (isMatched)
                                        {
                                            result.Add(novelCalculationDailyTrubleshooting);
                                            break;
                                        }
                                    }
                                }

                                // This moves to the next visited day; it runs whether the day was
                                // skipped, matched or rejected.
                                i += 1;
                            }
                        }
                    }
                }
            }
            // Rows come in the order RunCalculation yields employees and, for each employee, in
            // the order of the visited day keys. An empty list is returned when no employee failed
            // and no day matched.
            return result;
        }
    }
}
