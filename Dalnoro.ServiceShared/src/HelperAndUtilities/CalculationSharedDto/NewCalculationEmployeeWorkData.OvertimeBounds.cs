/*
 * Derives one employee's per-day work parameters and bounded overtime-style values, reading this
 * instance's NewCalculationData, NewCalculationHourlyWorkData and shift info through static
 * helpers on NewCalculationEmployeeWorkProgram. ExtractWorkParameterData copies codes and hourly
 * values into a new WorkParameterData, putting fixed codes in place of missing shift or group
 * info. The properties after it mostly share one gate: when either the enough-information flag or
 * the holiday-formula flag is set, they skip their status logic. Past that gate, the BNOver, Min
 * and Max values apply shift bounds only on days whose DayStatus is Absence. On other days the
 * BNOver values fall back to the raw hourly value, and the Min and Max values fall back to
 * GlobalConstant.ZeroInt or GlobalConstant.Zero.
 */
using Dalnoro.ServiceShared.HelperAndUtilities.SharedDto;
using Dalnoro.SharedConcepts.DalnoroDefinitions;

namespace Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto
{
    public partial class NewCalculationEmployeeWorkData
    {
        /// <summary>
        /// Each field has one source. The work status and CBain come from dayWorkData, while
        /// CWorkStatus, CPresence and CLunch come from this instance's
        /// NewCalculationHourlyWorkData, not from dayWorkData. The setters are independent of each
        /// other; order matters only because the conversion block at the end overwrites some values
        /// already set.
        /// </summary>
        public WorkParameterData ExtractWorkParameterData(NewCalculationDayRelatedDataInInterval dayWorkData , bool convertToTimeDuratio )
        {
            var output = new WorkParameterData ();
            output.SetWorkStatus(dayWorkData.GetValueOrDefault(CalculationProcessFlags.WorkStatus));
            output.SetCBain(dayWorkData.GetCBain());
            output.SetCWorkStatus(NewCalculationEmployeeWorkProgram.GetCWorkStatus( NewCalculationHourlyWorkData));
            output.SetCPresence(NewCalculationEmployeeWorkProgram.GetCPresence( NewCalculationHourlyWorkData));
            output.SetCLunch(NewCalculationEmployeeWorkProgram.GetCLunch( NewCalculationHourlyWorkData));
            var dayWorkInfo = dayWorkData.GetNewCalculationShiftDayRelatedInfo() ;
            // A day with no shift info gets ShiftCode_99 in place of a shift code.
            output.SetCShift(dayWorkInfo == null ? ProgrammaticallyHardCodedDefinitions.ShiftCode_99 : dayWorkInfo.ShiftCode);
            var paramInfo = dayWorkData.GetNewCalculationGroupDayRelatedInfo() ;
            // The group code falls back to GroupParameterFileCode_999 when the day has no group
            // info, and the monthly group code below uses the same fallback.
            output.SetCWGrp(paramInfo == null ? ProgrammaticallyHardCodedDefinitions.GroupParameterFileCode_999 : paramInfo.GroupParameter.GroupParameters.GroupParametersCode);
            // Monthly group info is looked up from this instance alone, so it depends on this
            // object's state and not on dayWorkData.
            var monthGroupParameterInfo = NewCalculationEmployeeWorkProgram.GetMonthlyGroupParameterInfo(this) ;
            output.SetCSetGrp(monthGroupParameterInfo == null ? ProgrammaticallyHardCodedDefinitions.GroupParameterFileCode_999 : monthGroupParameterInfo.GroupParameter.GroupParameters.GroupParametersCode );
            // True whenever DayStatus holds any value, whichever status that is.
            output.SetNonIndivOwghExist_DayOff(dayWorkData.DayStatus.HasValue);
            // Only CPresence, CLunch, CShift, CWGrp and CSetGrp go through ConvertToTimeDuration,
            // each replacing the value set above. The work status, CWorkStatus, CBain and the
            // day-off flag keep their raw values. Fallback codes substituted above are converted
            // as well.
            if (convertToTimeDuratio)
            {
                output.SetCPresence(TimeCalculation.ConvertToTimeDuration(output.CPresence));
                output.SetCLunch(TimeCalculation.ConvertToTimeDuration(output.CLunch));
                output.SetCShift(TimeCalculation.ConvertToTimeDuration(output.CShift));
                output.SetCWGrp(TimeCalculation.ConvertToTimeDuration(output.CWGrp));
                output.SetCSetGrp(TimeCalculation.ConvertToTimeDuration(output.CSetGrp));
            }
            return output;
        }
        /// <summary>
        /// فرض فرمول کاری
        /// </summary>
        public bool CFard_Absnt
        {
            get
            {
                // Either flag returns false at once, before any work status, day status or shift
                // interval is read.
                if (NewCalculationData.GetValueOrDefault(CalculationProcessFlags.NewCalcCalculationHasEnoughInformation) || NewCalculationData.GetValueOrDefault(CalculationProcessFlags.HolidayFormulaIndicator))
                    return false ;
                    // CWorkStatus is read here from NewCalculationData, not from
                    // NewCalculationHourlyWorkData as in ExtractWorkParameterData. For any status
                    // other than Fard, the result depends only on whether the day status is
                    // Formula3; the shift interval is not consulted.
                    if (NewCalculationEmployeeWorkProgram.GetCWorkStatus(NewCalculationData) != (int)DayStatusEmployeeWorkProgramEnumeration.Fard)
                        return NewCalculationEmployeeWorkProgram.GetDayStatus(NewCalculationData) == (int)MachineDayWorkProgramEnumeration.Formula3;
                    var dayStatus = NewCalculationEmployeeWorkProgram.GetDayStatus(NewCalculationData);
                    // For Fard, the result is whatever CheckDayIsOff reports for the day status,
                    // measured against the longest shift work interval the shift info gives for
                    // that work status.
                    return dayStatus.CheckDayIsOff(NewCalculationShiftDayRelatedInfo.GetMaxEmployeeShiftWorkInterval(NewCalculationEmployeeWorkProgram.GetCWorkStatus(NewCalculationData)));
            }
        }/// <summary>
        /// فرض فرمول کاری
        /// </summary>
        public bool CFard_Abs_T
        {
            get
            {
                // Differs from CFard_Absnt only in testing Formula4 rather than Formula3 in the
                // non-Fard case; the Fard branch is the same.
                if (NewCalculationData.GetValueOrDefault(CalculationProcessFlags.NewCalcCalculationHasEnoughInformation) || NewCalculationData.GetValueOrDefault(CalculationProcessFlags.HolidayFormulaIndicator))
                    return false ;
                if (NewCalculationEmployeeWorkProgram.GetCWorkStatus(NewCalculationData) != (int)DayStatusEmployeeWorkProgramEnumeration.Fard)
                    return NewCalculationEmployeeWorkProgram.GetDayStatus(NewCalculationData) == (int)MachineDayWorkProgramEnumeration.Formula4 ;
                var dayStatus = NewCalculationEmployeeWorkProgram.GetDayStatus(NewCalculationData);
                return dayStatus.CheckDayIsOff(NewCalculationShiftDayRelatedInfo.GetMaxEmployeeShiftWorkInterval(NewCalculationEmployeeWorkProgram.GetCWorkStatus(NewCalculationData)));
            }
        }
        /// <summary>
        /// تعطیل B_N0
        /// </summary>
        public int CHoliday_BNOver { get { return NewCalculationEmployeeWorkProgram.GetCHoliday(NewCalculationHourlyWorkData);}}
        /// <summary>
        /// 4-مرخصی M_N0
        /// </summary>
        public int CPrev_BNOver
        {
            get
            {
                // Unlike the Min and Max properties, which return 0 when a flag is set, this
                // returns the unbounded CPrev value in that case.
                if (NewCalculationData.GetValueOrDefault(CalculationProcessFlags.NewCalcCalculationHasEnoughInformation) || NewCalculationData.GetValueOrDefault(CalculationProcessFlags.HolidayFormulaIndicator))
                    return NewCalculationEmployeeWorkProgram.GetCPrev(NewCalculationHourlyWorkData);
                // DayStatus is nullable, so with GetValueOrDefault a missing status is compared as
                // the enum's default value.
                var workStatus = NewCalculationData.DayStatus;
                // On Absence days the raw CPrev goes through GetOverValue with the shift's
                // MaxPrevBNOver. The shift info is dereferenced without a null check, so it must
                // be present on such days. Any other status returns the raw CPrev unchanged.
                return workStatus.GetValueOrDefault() == DayStatusEmployeeWorkProgramEnumeration.Absence ? NewCalculationEmployeeWorkProgram.GetOverValue(NewCalculationEmployeeWorkProgram.GetCPrev(NewCalculationHourlyWorkData), NewCalculationData.GetNewCalculationShiftDayRelatedInfo().MaxPrevBNOver) : NewCalculationEmployeeWorkProgram.GetCPrev( NewCalculationHourlyWorkData);
            }
        }

        /// <summary>
        /// 5- ماموریت B_N0
        /// </summary>
        public int CBain_BNOver
        {
            get
            {
                // Follows the same steps as CPrev_BNOver, using CBain and the shift's
                // MaxBainBNOver bound.
                if (NewCalculationData.GetValueOrDefault(CalculationProcessFlags.NewCalcCalculationHasEnoughInformation) || NewCalculationData.GetValueOrDefault(CalculationProcessFlags.HolidayFormulaIndicator))
                    return NewCalculationEmployeeWorkProgram.GetCBain(NewCalculationHourlyWorkData);
                var workStatus = NewCalculationData.DayStatus;
                return workStatus.GetValueOrDefault() == DayStatusEmployeeWorkProgramEnumeration.Absence ? NewCalculationEmployeeWorkProgram.GetOverValue(NewCalculationEmployeeWorkProgram.GetCBain(NewCalculationHourlyWorkData), NewCalculationData.GetNewCalculationShiftDayRelatedInfo().MaxBainBNOver) : NewCalculationEmployeeWorkProgram.GetCBain( NewCalculationHourlyWorkData);
            }
        }
        /// <summary>
        /// 6- اضافه کاری B_N0
        /// </summary>
        public int CAfter_BNOver
        {
            get
            {
                // Follows the same steps as CPrev_BNOver, using CAfter and the shift's
                // MaxAfterBNOver bound.
                if (NewCalculationData.GetValueOrDefault(CalculationProcessFlags.NewCalcCalculationHasEnoughInformation) || NewCalculationData.GetValueOrDefault(CalculationProcessFlags.HolidayFormulaIndicator))
                    return NewCalculationEmployeeWorkProgram.GetCAfter(NewCalculationHourlyWorkData);
                var workStatus = NewCalculationData.DayStatus;
                return workStatus.GetValueOrDefault() == DayStatusEmployeeWorkProgramEnumeration.Absence ? NewCalculationEmployeeWorkProgram.GetOverValue(NewCalculationEmployeeWorkProgram.GetCAfter(NewCalculationHourlyWorkData), NewCalculationData.GetNewCalculationShiftDayRelatedInfo().MaxAfterBNOver) : NewCalculationEmployeeWorkProgram.GetCAfter( NewCalculationHourlyWorkData);
            }
        }

        /// <summary>
        /// Zero when either flag is set or the day is not Absence; otherwise the hourly CMinPrev
        /// bounded through GetOverValue.
        /// </summary>
        public int CMinPrevOver
        {
            get
            {
                if (NewCalculationData.GetValueOrDefault(CalculationProcessFlags.NewCalcCalculationHasEnoughInformation) || NewCalculationData.GetValueOrDefault(CalculationProcessFlags.HolidayFormulaIndicator))
                    return 0;
                var workStatus = NewCalculationData.DayStatus;
                // Only this member passes a third bound to GetOverValue, the monthly group's
                // MinPrevOver. When GetMonthlyGroupParameterInfo(this) is null, as
                // ExtractWorkParameterData allows, only the shift's bound is passed.
                var monthGroupParameterInfo = NewCalculationEmployeeWorkProgram.GetMonthlyGroupParameterInfo(this);
                // GetMonthlyGroupParameterInfo is called before the status test, so it runs even
                // on days that end up returning zero.
                return workStatus.GetValueOrDefault() == DayStatusEmployeeWorkProgramEnumeration.Absence ? (monthGroupParameterInfo == null ? NewCalculationEmployeeWorkProgram.GetOverValue(NewCalculationEmployeeWorkProgram.GetCMinPrev(NewCalculationHourlyWorkData), NewCalculationData.GetNewCalculationShiftDayRelatedInfo().MinPrevOver) : NewCalculationEmployeeWorkProgram.GetOverValue(NewCalculationEmployeeWorkProgram.GetCMinPrev(NewCalculationHourlyWorkData), NewCalculationData.GetNewCalculationShiftDayRelatedInfo().MinPrevOver, monthGroupParameterInfo.MinPrevOver)) : GlobalConstant.ZeroInt;
            }
        }

        /// <summary>
        /// Like CMinPrevOver, but with CMinBain and only the shift's MinBainOver bound; no monthly
        /// group value is involved.
        /// </summary>
        public int CMinBainOver
        {
            get
            {
                if (NewCalculationData.GetValueOrDefault(CalculationProcessFlags.NewCalcCalculationHasEnoughInformation) || NewCalculationData.GetValueOrDefault(CalculationProcessFlags.HolidayFormulaIndicator))
                    return 0;
                var workStatus = NewCalculationData.DayStatus;
                return workStatus.GetValueOrDefault() == DayStatusEmployeeWorkProgramEnumeration.Absence ? NewCalculationEmployeeWorkProgram.GetOverValue(NewCalculationEmployeeWorkProgram.GetCMinBain(NewCalculationHourlyWorkData), NewCalculationData.GetNewCalculationShiftDayRelatedInfo().MinBainOver) : GlobalConstant.ZeroInt;
            }
        }

        /// <summary>
        /// Like CMinBainOver, using CMinAfter and the shift's MinAfterOver bound.
        /// </summary>
        public int CMinAfterOver
        {
            get
            {
                if (NewCalculationData.GetValueOrDefault(CalculationProcessFlags.NewCalcCalculationHasEnoughInformation) || NewCalculationData.GetValueOrDefault(CalculationProcessFlags.HolidayFormulaIndicator))
                    return 0;
                var workStatus = NewCalculationData.DayStatus;
                return workStatus.GetValueOrDefault() == DayStatusEmployeeWorkProgramEnumeration.Absence ? NewCalculationEmployeeWorkProgram.GetOverValue(NewCalculationEmployeeWorkProgram.GetCMinAfter(NewCalculationHourlyWorkData), NewCalculationData.GetNewCalculationShiftDayRelatedInfo().MinAfterOver) : GlobalConstant.ZeroInt;
            }
        }

        /// <summary>
        /// No hourly value is read here. On Absence days this returns the shift's MaxPrevOver as it
        /// stands, without GetOverValue, and GlobalConstant.Zero otherwise.
        /// </summary>
        public int CMaxPrevOver
        {
            get
            {
                if (NewCalculationData.GetValueOrDefault(CalculationProcessFlags.NewCalcCalculationHasEnoughInformation) || NewCalculationData.GetValueOrDefault(CalculationProcessFlags.HolidayFormulaIndicator))
                    return 0;
                var workStatus = NewCalculationData.DayStatus;
                return workStatus.GetValueOrDefault() == DayStatusEmployeeWorkProgramEnumeration.Absence ? NewCalculationData.GetNewCalculationShiftDayRelatedInfo().MaxPrevOver : GlobalConstant.Zero;
            }
        }

        /// <summary>
        /// 5- ماموریت B_N0
        /// </summary>
        public int CMaxBainOver
        {
            // Returns the shift's MaxBainOver as it stands on Absence days, with no CBain value
            // read and no GetOverValue call, and GlobalConstant.Zero otherwise.
            get
            {
                if (NewCalculationData.GetValueOrDefault(CalculationProcessFlags.NewCalcCalculationHasEnoughInformation) || NewCalculationData.GetValueOrDefault(CalculationProcessFlags.HolidayFormulaIndicator))
                    return 0;
                var workStatus = NewCalculationData.DayStatus;
                return workStatus.GetValueOrDefault() == DayStatusEmployeeWorkProgramEnumeration.Absence ? NewCalculationData.GetNewCalculationShiftDayRelatedInfo().MaxBainOver : GlobalConstant.Zero;
            }
        }


    }
}
