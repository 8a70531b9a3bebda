/*
 * Derives the per-day overtime, night-work, delay, hurry and holiday-mission limits, plus two
 * boolean indicators, for one employee's daily calculation. Every member is a read-only property
 * that is recomputed from EmployeeStatus, ProcessFlags, TodayData and EmployeeWorkProgram on each
 * read, so nothing is cached. Most properties first return 0 when certain CalculationProcessFlags
 * are set. Many then branch on the employee's day status, either None or anything else. Where the
 * shift-type code is 3, values come from EmployeeStatus.ShabData instead of TodayData.
 */
#region

using System;
using System.Collections.Generic;
using System.Linq;
using Dalnoro.SharedConcepts.DalnoroDefinitions;

#endregion

namespace Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto
{
    public partial class NewCalculationEmployeeWorkData
    {
        /// <summary>
        /// Returns OverTimeLimits.AfterMax only when neither AfterOverTime flag is set and the day
        /// status is None. Every other case yields 0.
        /// </summary>
        public int CMaxAfterOver
        {
            get
            {
                if (EmployeeStatus.HasFlag(CalculationProcessFlags.AfterOverTimeHoliday) ||
                    EmployeeStatus.HasFlag(CalculationProcessFlags.AfterOverTimeDay))
                    return 0;

                // GetEmployeeDayStatus returns a nullable value, and GetValueOrDefault compares a
                // null status as the enum's default value.
                var status = GetEmployeeDayStatus(EmployeeStatus);
                if (status.GetValueOrDefault() == DayStatusEmployeeWorkProgramEnumeration.None)
                    return EmployeeStatus.OverTimeLimits.AfterMax;

                return 0;
            }
        }

        /// <summary>
        /// Applies only on days whose status is not None, the opposite of CMaxAfterOver, and is
        /// blocked by the Only...OverTime flags. It caps the configured minimum by
        /// GetOverTimeStatus. For example, a CMin of 120 and an overtime status of 90 give 90.
        /// </summary>
        public int CMinHolidOver
        {
            get
            {
                if (EmployeeStatus.HasFlag(CalculationProcessFlags.OnlyDayOverTime) ||
                EmployeeStatus.HasFlag(CalculationProcessFlags.OnlyHolidayOverTime))
                    return 0;

                var status = GetEmployeeDayStatus(EmployeeStatus);
                if (status.GetValueOrDefault() != DayStatusEmployeeWorkProgramEnumeration.None)
                {
                    // Shift-type code 3 takes the minimum from EmployeeStatus.ShabData rather than
                    // TodayData. CMaxHolidOver, CBainGh, CAfterGh and CHolidayMissionOverTime use
                    // the same switch.
                    if ((int)EmployeeWorkProgram.GetShiftType() == 3)
                        return Math.Min(EmployeeStatus.ShabData.CMin, GetOverTimeStatus(EmployeeWorkProgram));

                    return Math.Min(TodayData.CMin, GetOverTimeStatus(EmployeeWorkProgram));
                }

                return 0;
            }
        }

        /// <summary>
        /// Takes the larger value, so CSumTodayHoliday acts as a floor for the configured maximum.
        /// For example, a CSumTodayHoliday of 300 and a TodayData.CMax of 240 give 300.
        /// </summary>
        public int CMaxHolidOver
        {
            get
            {
                if (EmployeeStatus.HasFlag(CalculationProcessFlags.OnlyDayOverTime) ||
                    EmployeeStatus.HasFlag(CalculationProcessFlags.OnlyHolidayOverTime))
                    return 0;

                var status = GetEmployeeDayStatus(EmployeeStatus);
                if (status.GetValueOrDefault() != DayStatusEmployeeWorkProgramEnumeration.None)
                {
                    if ((int)EmployeeWorkProgram.GetShiftType() == 3)
                        return Math.Max(EmployeeWorkProgram.CSumTodayHoliday, EmployeeStatus.ShabData.CMax);

                    return Math.Max(EmployeeWorkProgram.CSumTodayHoliday, TodayData.CMax);
                }

                return 0;
            }
        }

        /// <summary>
        /// Non-zero only when the day status is None and neither Only...OverTime flag is set.
        /// </summary>
        public int CMaxDayOver
        {
            get
            {
                if (EmployeeStatus.HasFlag(CalculationProcessFlags.OnlyDayOverTime) ||
                    EmployeeStatus.HasFlag(CalculationProcessFlags.OnlyHolidayOverTime))
                    return 0;

                var status = GetEmployeeDayStatus(EmployeeStatus);
                if (status.GetValueOrDefault() == DayStatusEmployeeWorkProgramEnumeration.None)
                {
                    // Status is looked up a second time. When that lookup does not return None,
                    // the program's day overtime is returned without the BeforeMax bound.
                    status = GetEmployeeDayStatus(EmployeeStatus);
                    if (status.GetValueOrDefault() != DayStatusEmployeeWorkProgramEnumeration.None)
                        return GetDayOverTime(EmployeeWorkProgram);

                    // The larger of program overtime and the configured limit wins. For example, a
                    // GetDayOverTime of 60 and a BeforeMax of 120 give 120.
                    return Math.Max(GetDayOverTime(EmployeeWorkProgram),
                                    EmployeeStatus.OverTimeLimits.BeforeMax);
                }

                return 0;
            }
        }

        /// <summary>
        /// The lower bound for day overtime on None-status days comes straight from
        /// TodayData.CBeforeMin.
        /// </summary>
        public int CMinDayOver
        {
            get
            {
                if (EmployeeStatus.HasFlag(CalculationProcessFlags.OnlyDayOverTime) ||
                    EmployeeStatus.HasFlag(CalculationProcessFlags.OnlyHolidayOverTime))
                    return 0;

                var status = GetEmployeeDayStatus(EmployeeStatus);
                if (status.GetValueOrDefault() == DayStatusEmployeeWorkProgramEnumeration.None)
                    return TodayData.CBeforeMin;

                return 0;
            }
        }

        /// <summary>
        /// Unlike the holiday and day properties, there is no day-status check here. The program's
        /// CShabkari caps CNightMin, so 45 and 60 give 45.
        /// </summary>
        public int CMinShabkari
        {
            get
            {
                if (EmployeeStatus.HasFlag(CalculationProcessFlags.OnlyDayOverTime) ||
                    EmployeeStatus.HasFlag(CalculationProcessFlags.OnlyHolidayOverTime))
                    return 0;

                return Math.Min(EmployeeWorkProgram.CShabkari, TodayData.CNightMin);
            }
        }

        /// <summary>
        /// The night upper bound is TodayData.CNightMax unless an Only...OverTime flag zeroes it.
        /// </summary>
        public int CMaxShabkari
        {
            get
            {
                if (EmployeeStatus.HasFlag(CalculationProcessFlags.OnlyDayOverTime) ||
                    EmployeeStatus.HasFlag(CalculationProcessFlags.OnlyHolidayOverTime))
                    return 0;

                return TodayData.CNightMax;
            }
        }

        /// <summary>
        /// Checks ProcessFlags, not EmployeeStatus. Either finalize flag bypasses the work program
        /// and reports true only for a positive TodayData.CBain.
        /// </summary>
        public bool CBainGh
        {
            get
            {
                if (ProcessFlags.HasFlag(CalculationProcessFlags.FinalizeHolidayShiftMission) ||
                    ProcessFlags.HasFlag(CalculationProcessFlags.FinalizeHolidayCommitmentAndMissionPlusControl))
                    return TodayData.CBain > 0;

                if ((int)EmployeeWorkProgram.GetShiftType() == 3)
                    return GetMealStatus(EmployeeWorkProgram);

                return GetBainCh(EmployeeWorkProgram);
            }
        }

        /// <summary>
        /// Mirrors CBainGh, but with the mission finalize flags and TodayData.CAfter. Code 3 shifts
        /// use GetMealStatus for both properties.
        /// </summary>
        public bool CAfterGh
        {
            get
            {
                if (ProcessFlags.HasFlag(CalculationProcessFlags.FinalizeHolidayMission) ||
                    ProcessFlags.HasFlag(CalculationProcessFlags.FinalizeHolidayMissionControl))
                    return TodayData.CAfter > 0;

                if ((int)EmployeeWorkProgram.GetShiftType() == 3)
                    return GetMealStatus(EmployeeWorkProgram);

                return GetAfterCh(EmployeeWorkProgram);
            }
        }

        /// <summary>
        /// The delay is suppressed, as 0, when EmployeeStatus carries either finalize flag.
        /// Otherwise it comes from the work program.
        /// </summary>
        public int CDelayTime
        {
            get
            {
                if (EmployeeStatus.HasFlag(CalculationProcessFlags.FinalizeHolidayShiftMission) ||
                    EmployeeStatus.HasFlag(CalculationProcessFlags.FinalizeHolidayMission))
                    return 0;

                return GetDelayTime(EmployeeWorkProgram);
            }
        }

        /// <summary>
        /// Uses the same suppression flags as CDelayTime, so both are zero or both come from the
        /// program.
        /// </summary>
        public int CHurryTime
        {
            get
            {
                if (EmployeeStatus.HasFlag(CalculationProcessFlags.FinalizeHolidayShiftMission) ||
                    EmployeeStatus.HasFlag(CalculationProcessFlags.FinalizeHolidayMission))
                    return 0;

                return GetHurryTime(EmployeeWorkProgram);
            }
        }

        /// <summary>
        /// Gated like CMaxAfterOver by the AfterOverTime flags and a None day status. It returns
        /// the larger of the configured AbsMax and TodayData.CMaxofHolMorOver, so 90 and 150 give
        /// 150.
        /// </summary>
        public int CMaxAbsS
        {
            get
            {
                if (EmployeeStatus.HasFlag(CalculationProcessFlags.AfterOverTimeHoliday) ||
                    EmployeeStatus.HasFlag(CalculationProcessFlags.AfterOverTimeDay))
                    return 0;

                var status = GetEmployeeDayStatus(EmployeeStatus);
                if (status.GetValueOrDefault() == DayStatusEmployeeWorkProgramEnumeration.None)
                    return Math.Max(EmployeeStatus.OverTimeLimits.AbsMax,
                                    TodayData.CMaxofHolMorOver);

                return 0;
            }
        }

        /// <summary>
        /// Follows the same gate and max rule as CMaxAbsS, using MorMax and TodayData.CMaxofHolMor.
        /// </summary>
        public int CMaxMorS
        {
            get
            {
                if (EmployeeStatus.HasFlag(CalculationProcessFlags.AfterOverTimeHoliday) ||
                    EmployeeStatus.HasFlag(CalculationProcessFlags.AfterOverTimeDay))
                    return 0;

                var status = GetEmployeeDayStatus(EmployeeStatus);
                if (status.GetValueOrDefault() == DayStatusEmployeeWorkProgramEnumeration.None)
                    return Math.Max(EmployeeStatus.OverTimeLimits.MorMax,
                                    TodayData.CMaxofHolMor);

                return 0;
            }
        }

        /// <summary>
        /// Zero while a holiday-mission finalize flag is set on EmployeeStatus. Otherwise the value
        /// comes from ShabData for shift-type code 3, or from TodayData.
        /// </summary>
        public int CHolidayMissionOverTime
        {
            get
            {
                if (EmployeeStatus.HasFlag(CalculationProcessFlags.FinalizeHolidayMission) ||
                EmployeeStatus.HasFlag(CalculationProcessFlags.FinalizeHolidayMissionControl))
                    return 0;

                if ((int)EmployeeWorkProgram.GetShiftType() == 3)
                    return EmployeeStatus.ShabData.CHolidayMission;

                return TodayData.CHolidayMission;
            }
        }
    }
}
