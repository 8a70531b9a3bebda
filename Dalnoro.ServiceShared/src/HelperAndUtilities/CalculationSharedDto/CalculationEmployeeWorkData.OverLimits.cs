/*
 * Works out the per-day limit values that the work calculation reads for one employee, each as a
 * read-only property recomputed on every read with nothing stored. Every property first checks
 * CalcFlags, and if Calc_BazKarOnly or Calc_DontCalcOvertime is set it returns 0 or false. Most
 * then pick a value by the day status from EmployeeDayStatuses.KarInfo_DayWorkStatus(KarInfo):
 * some apply only when that status is Nothing, others only when it is not. The values come from
 * CalcEnvParams.ProgramTime, from KarInfo, or from the larger or smaller of the two.
 */
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto
{
    public partial class CalculationEmployeeWorkData
    {
        public int CMaxBainOver
        {
            get
            {
                if (!CalculationProcessOptions.Calc_BazKarOnly(this.CalcFlags) &&
                    !CalculationProcessOptions.Calc_DontCalcOvertime(this.CalcFlags))
                {
                    // A null status is read through GetValueOrDefault, so it counts as Nothing
                    // only if Nothing is the enum's default value.
                    var dayStatus = EmployeeDayStatuses.KarInfo_DayWorkStatus(KarInfo);
                    if (dayStatus.GetValueOrDefault() ==
                        DayStatusEmployeeWorkProgramEnumeration.Nothing)
                    {

                        // Taken from KarInfo rather than the program time, so the allowance can
                        // differ per day record.
                        return KarInfo.GetAllowdPrepMinBeforeEntry();
                    }
                }
                return 0;
            }
        }

        public int CMaxAfterOver
        {
            get
            {
                if (!CalculationProcessOptions.Calc_BazKarOnly(this.CalcFlags) &&
                    !CalculationProcessOptions.Calc_DontCalcOvertime(this.CalcFlags))
                {
                    var dayStatus = EmployeeDayStatuses.KarInfo_DayWorkStatus(KarInfo);
                    if (dayStatus.GetValueOrDefault() ==
                        DayStatusEmployeeWorkProgramEnumeration.Nothing)
                    {
                        // Mirrors CMaxBainOver but uses the allowance after exit instead of before
                        // entry.
                        return KarInfo.GetAllowdPrepMinAfterExit();
                    }
                }
                return 0;
            }
        }

        public int CMinHolidOver
        {
            get
            {
                if (!CalculationProcessOptions.Calc_BazKarOnly(this.CalcFlags) &&
                    !CalculationProcessOptions.Calc_DontCalcOvertime(this.CalcFlags))
                {
                    var dayStatus = EmployeeDayStatuses.KarInfo_DayWorkStatus(KarInfo);
                    // The test is inverted compared with the properties above, so this limit
                    // applies only on days that have some status other than Nothing.
                    if (dayStatus.GetValueOrDefault() !=
                        DayStatusEmployeeWorkProgramEnumeration.Nothing)
                    {
                        // The weekday of KarInfo.THValue chooses which program-time value
                        // competes, and the smaller one wins. For example, on a Thursday with
                        // DuDey_IgnoreCalcHolidays 30 and CMinKarayeETatili 60, the result is 30;
                        // on another day DuDey_CalcHolidaysInShabKari is compared instead.
                        return Math.Min(Persp.DayOfWeek(KarInfo.THValue) == PerspPersianDayOfWeek.Thurday ? CalcEnvParams.ProgramTime.DuDey_IgnoreCalcHolidays : CalcEnvParams.ProgramTime.DuDey_CalcHolidaysInShabKari,
                            CalcEnvParams.ProgramTime.CMinKarayeETatili);
                    }
                }
                return 0;
            }
        }

        public int CMaxHolidOver
        {
            get
            {
                if (!CalculationProcessOptions.Calc_BazKarOnly(this.CalcFlags) &&
                    !CalculationProcessOptions.Calc_DontCalcOvertime(this.CalcFlags))
                {
                    var dayStatus = EmployeeDayStatuses.KarInfo_DayWorkStatus(KarInfo);
                    if (dayStatus.GetValueOrDefault() !=
                        DayStatusEmployeeWorkProgramEnumeration.Nothing)
                    {
                        // Uses the same Thursday choice as CMinHolidOver but keeps the larger
                        // value. For example, CMaxKarayeETatili 240 against a Thursday value of 30
                        // gives 240.
                        return Math.Max(CalcEnvParams.ProgramTime.CMaxKarayeETatili,
                            Persp.DayOfWeek(KarInfo.THValue) == PerspPersianDayOfWeek.Thurday
                                ? CalcEnvParams.ProgramTime.DuDey_IgnoreCalcHolidays
                                : CalcEnvParams.ProgramTime.DuDey_CalcHolidaysInShabKari);
                    }
                }
                return 0;
            }
        }

        public int CMinDayOver
        {
            get
            {
                if (!CalculationProcessOptions.Calc_BazKarOnly(this.CalcFlags) &&
                    !CalculationProcessOptions.Calc_DontCalcOvertime(this.CalcFlags))
                {
                    var dayStatus = EmployeeDayStatuses.KarInfo_DayWorkStatus(KarInfo);
                    if (dayStatus.GetValueOrDefault() ==
                        DayStatusEmployeeWorkProgramEnumeration.Nothing)
                    {
                        // Unlike the holiday limits, this plain-day minimum applies only when the
                        // status is Nothing and does not depend on the weekday.
                        return CalcEnvParams.ProgramTime.CMinKarayeSadeh;
                    }
                }
                return 0;
            }
        }

        public int CMaxDayOver
        {
            get
            {
                // Written as early returns, but the flag rule is the same one the other properties
                // express as a nested condition.
                if (CalculationProcessOptions.Calc_BazKarOnly(this.CalcFlags) || CalculationProcessOptions.Calc_DontCalcOvertime(this.CalcFlags))
                {
                    return 0;
                }
                var dayStatus = EmployeeDayStatuses.KarInfo_DayWorkStatus(KarInfo);
                if (dayStatus.GetValueOrDefault() !=
                    DayStatusEmployeeWorkProgramEnumeration.Nothing)
                {
                    return 0;
                }
                dayStatus = EmployeeDayStatuses.KarInfo_DayWorkStatus(KarInfo);
                if (dayStatus.GetValueOrDefault() !=
                    DayStatusEmployeeWorkProgramEnumeration.Nothing)
                {
                    return CalcEnvParams.ProgramTime.GetMaximumDayOver();
                }
                // Keeps the larger of the program-time maximum and the day record's own maximum.
                // For example, 120 and 90 give 120, so a day record cannot lower the program's
                // limit.
                return Math.Max(CalcEnvParams.ProgramTime.GetMaximumDayOver(),
                    KarInfo.GetMaximumDayOver());
            }
        }

        public int CMinShabkari
        {
            get
            {
                if (!CalculationProcessOptions.Calc_BazKarOnly(this.CalcFlags) &&
                    !CalculationProcessOptions.Calc_DontCalcOvertime(this.CalcFlags))
                {
                    // Does not consult the day status. The smaller of the two program-time
                    // minimums is used; for example, CMinShabKari 60 and DuDey_MinShabKari 45 give
                    // 45.
                    return Math.Min(CalcEnvParams.ProgramTime.CMinShabKari,
                        CalcEnvParams.ProgramTime.DuDey_MinShabKari);
                }
                return 0;
            }
        }

        public int CMaxShabkari
        {
            get
            {
                if (!CalculationProcessOptions.Calc_BazKarOnly(this.CalcFlags) &&
                    !CalculationProcessOptions.Calc_DontCalcOvertime(this.CalcFlags))
                {
                    // Reuses the same program-time value that CMinHolidOver and CMaxHolidOver pick
                    // on days other than Thursday.
                    return CalcEnvParams.ProgramTime.DuDey_CalcHolidaysInShabKari;
                }
                return 0;
            }
        }
        public bool CBainGh
        {
            get
            {
                if (!CalculationProcessOptions.Calc_BazKarOnly(this.CalcFlags) &&
                    !CalculationProcessOptions.Calc_DontCalcOvertime(this.CalcFlags))
                {
                    // Reads KarInfo.DayWorkStatus directly instead of going through
                    // EmployeeDayStatuses, so a null helper result plays no part here.
                    if (KarInfo.DayWorkStatus != DayStatusEmployeeWorkProgramEnumeration.EmployeeAbsenceBecauseOfLeaveFromProgram)
                    {
                        // Whether the day is a holiday comes from the program time, not from
                        // KarInfo, so every non-leave day of the same program gets the same
                        // answer.
                        return CalcEnvParams.ProgramTime.IsDayHoliday();
                    }
                }
                return false;
            }
        }

        public bool CAfterGh
        {
            get
            {
                if (!CalculationProcessOptions.Calc_BazKarOnly(this.CalcFlags) &&
                    !CalculationProcessOptions.Calc_DontCalcOvertime(this.CalcFlags))
                {
                    if (KarInfo.DayWorkStatus != DayStatusEmployeeWorkProgramEnumeration.EmployeeAbsenceBecauseOfLeaveFromProgram)
                    {
                        // Uses the same condition and source as CBainGh, so both flags always have
                        // the same value.
                        return CalcEnvParams.ProgramTime.IsDayHoliday();
                    }
                }
                return false;
            }
        }

        public int CDelayTime
        {
            get
            {
                if (!CalculationProcessOptions.Calc_BazKarOnly(this.CalcFlags) &&
                    !CalculationProcessOptions.Calc_DontCalcOvertime(this.CalcFlags))
                {
                    // Returns the program-time value as is, with no day-status check, so it
                    // applies on any day status whenever overtime is being calculated.
                    return CalcEnvParams.ProgramTime.CDirstekerd_DercME;
                }
                return 0;
            }
        }

        public int CHurryTime
        {
            get
            {
                if (!CalculationProcessOptions.Calc_BazKarOnly(this.CalcFlags) &&
                    !CalculationProcessOptions.Calc_DontCalcOvertime(this.CalcFlags))
                {
                    // Same shape as CDelayTime but returns the other program-time value.
                    return CalcEnvParams.ProgramTime.CDirstek_TAkhirME;
                }
                return 0;
            }
        }

        public int CMaxAbsS
        {
            get
            {
                if (!CalculationProcessOptions.Calc_BazKarOnly(this.CalcFlags) &&
                    !CalculationProcessOptions.Calc_DontCalcOvertime(this.CalcFlags))
                {
                    var dayStatus = EmployeeDayStatuses.KarInfo_DayWorkStatus(KarInfo);
                    if (dayStatus.GetValueOrDefault() ==
                        DayStatusEmployeeWorkProgramEnumeration.Nothing)
                    {
                        // The larger of the day record's value and the program's CMaxGheybAz is
                        // used. For example, 10 from KarInfo and 15 from the program give 15.
                        return Math.Max(
                            KarInfo.AhW_Padash_IgnoreAbsS,
                            CalcEnvParams.ProgramTime.CMaxGheybAz);
                    }
                }
                return 0;
            }
        }

        public int CMaxMorS
        {
            get
            {
                if (!CalculationProcessOptions.Calc_BazKarOnly(this.CalcFlags) &&
                    !CalculationProcessOptions.Calc_DontCalcOvertime(this.CalcFlags))
                {
                    var dayStatus = EmployeeDayStatuses.KarInfo_DayWorkStatus(KarInfo);
                    if (dayStatus.GetValueOrDefault() ==
                        DayStatusEmployeeWorkProgramEnumeration.Nothing)
                    {
                        // Follows the same max rule as CMaxAbsS, using the MorS pair of values
                        // instead.
                        return Math.Max(KarInfo.AhW_Padash_IgnoreMorS,
                            CalcEnvParams.ProgramTime.CMaxMorS);
                    }
                }
                return 0;
            }
        }
    }
}
