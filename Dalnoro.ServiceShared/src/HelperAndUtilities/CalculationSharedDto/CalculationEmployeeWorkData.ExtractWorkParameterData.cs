/*
 * Builds the per-day work parameter record and a set of derived properties for an employee's
 * calculation in one interval. ExtractWorkParameterData mixes values from the passed day with
 * instance state (DayCorrectedWorkProgram and ShiftWorkProgramInfoFromMonthlyOrFileInfo), and can
 * pass the numeric fields through a database time conversion. The properties all read
 * CurrentDayWorkData, so it must point at the day being calculated before they are read. Most of
 * them first check the organization and shift-organization process flags and the day's status, and
 * only on an unflagged work day combine the corrected program's stored value with the shift's
 * value.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.ServiceShared.HelperAndUtilities.SharedDto;
namespace Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto
{
    //اطلاعات مربوط به داده های محاسباتی هر کارمند در یک بازه مشخص زمانی
    public partial class CalculationEmployeeWorkData
    {
        /// <summary>
        /// Fills a new WorkParameterData; only the organization flag, day number, shift/group flags
        /// and DayWorkProgramStatus come from dayWorkData, while the corrected status and both
        /// overtime counts come from DayCorrectedWorkProgram on this instance, so both must
        /// describe the same day.
        /// </summary>
        public WorkParameterData ExtractWorkParameterData(CalculationDayRelatedDataInInterval dayWorkData,
            bool convertToTimeDuratio)
        {
            // A fresh object is returned on each call, so callers can keep results for several
            // days side by side.
            WorkParameterData TempRes = new WorkParameterData();
            TempRes.IsOrganizationProcess = dayWorkData.InHasSetProcessFlagNoNew(p_CalculationProcessFlagsOrgnzn);
            TempRes.DayNumber = dayWorkData.DayNumber;
            TempRes.CorrectedDayWorkProgramStatus = DayCorrectedWorkProgram.DayWorkProgramStatus;
            TempRes.HolidayTotalWorksNumberOvertime = DayCorrectedWorkProgram.HolidayTotalWorksNumberOvertime;
            TempRes.DayTotalWorksNumberOvertime = DayCorrectedWorkProgram.DayTotalWorksNumberOvertime;
            // A missing ShiftProcessInfo or GroupProcessInfo is stored as the NotSet flag value
            // cast to int, not as an error.
            TempRes.ShiftProcessFlags =
                (dayWorkData.ShiftProcessInfo == null) ? (int)CalculationProcessFlags.NotSet : dayWorkData.ShiftProcessInfo.ShiftProcessFlags;
            TempRes.GroupProcessFlags =
               (dayWorkData.GroupProcessInfo == null) ? (int)CalculationProcessFlags.NotSet : dayWorkData.GroupProcessInfo.GroupProcessFlags;
            // The shift program info is stored in its Computerize() integer form, or NotSet when
            // there is no shift program info.
            TempRes.ShiftWorkProgramInfoFromMonthlyOrFileInfo =
                (ShiftWorkProgramInfoFromMonthlyOrFileInfo == null) ? (int)CalculationProcessFlags.NotSet : ShiftWorkProgramInfoFromMonthlyOrFileInfo.Computerize();
            // Value throws InvalidOperationException when the day has no status, so
            // dayWorkData.DayWorkProgramStatus must be set before this call.
            TempRes.DayWorkProgramStatus = dayWorkData.DayWorkProgramStatus.Value;
            //------------------------
            if (convertToTimeDuratio == true)
            {
                //---------------Data Mems
                TempRes.HolidayTotalWorksNumberOvertime = WorkParameterData.ConvertParamToDataBseTimeData(TempRes.HolidayTotalWorksNumberOvertime);
                TempRes.DayTotalWorksNumberOvertime = WorkParameterData.ConvertParamToDataBseTimeData(TempRes.DayTotalWorksNumberOvertime);
                // The flag fields go through the same conversion as the overtime counts;
                // IsOrganizationProcess, DayNumber and both statuses are left as they are.
                TempRes.ShiftProcessFlags = WorkParameterData.ConvertParamToDataBseTimeData(TempRes.ShiftProcessFlags);
                TempRes.GroupProcessFlags = WorkParameterData.ConvertParamToDataBseTimeData(TempRes.GroupProcessFlags);
                TempRes.ShiftWorkProgramInfoFromMonthlyOrFileInfo = WorkParameterData.ConvertParamToDataBseTimeData(TempRes.ShiftWorkProgramInfoFromMonthlyOrFileInfo);
            }
            // With convertToTimeDuratio false the raw values are returned.
            return TempRes;
        }
        //--------------------------------------------
        public bool CFard_Absnt
        {
            //Fard_Absnt * Fard_Absnt * Fard_Absnt * Fard_Absnt * Fard_Absnt * Fard_Absnt * Fard_Absnt * Fard_Absnt * Fard_Absnt * Fard_Absnt * Fard_Absnt * Fard_Absnt 
            get
            {
                // A day flagged for organization or shift-organization processing always yields
                // false, before the holiday test and before
                // ShiftWorkProgramInfoFromMonthlyOrFileInfo is touched.
                if (CurrentDayWorkData.InHasSetProcessFlagNoNew(p_CalculationProcessFlagsOrgnzn) == true ||
                    CurrentDayWorkData.InHasSetProcessFlagNoNew(p_CalculationProcessFlagsShfoOrgnzn) == true)
                    return false;
                // Holidays use ShiftCalculate and all other statuses use FcalcgCalculate; both are
                // called on ShiftWorkProgramInfoFromMonthlyOrFileInfo, so it must be non-null for
                // any unflagged day.
                if (DayCorrectedWorkProgram.DayWorkProgramStatus == DayStatusEmployeeWorkProgramEnumeration.Holiday)
                    return ShiftWorkProgramInfoFromMonthlyOrFileInfo.ShiftCalculate(CurrentDayWorkData.ShiftProcessInfo);
                else
                    return ShiftWorkProgramInfoFromMonthlyOrFileInfo.FcalcgCalculate(CurrentDayWorkData.ShiftProcessInfo);
            }
        }
        //--------------------------------------------------------------
        public bool CFard_Abs_T
        {
            // Same guard and holiday split as CFard_Absnt, but holidays call Shabsncq and other
            // days call FcalcqCalculate.
            get
            {
                if (CurrentDayWorkData.InHasSetProcessFlagNoNew(p_CalculationProcessFlagsOrgnzn) == true ||
                  CurrentDayWorkData.InHasSetProcessFlagNoNew(p_CalculationProcessFlagsShfoOrgnzn) == true)
                    return false;
                if (DayCorrectedWorkProgram.DayWorkProgramStatus == DayStatusEmployeeWorkProgramEnumeration.Holiday)
                    return ShiftWorkProgramInfoFromMonthlyOrFileInfo.Shabsncq(CurrentDayWorkData.ShiftProcessInfo);
                else
                    return ShiftWorkProgramInfoFromMonthlyOrFileInfo.FcalcqCalculate(CurrentDayWorkData.ShiftProcessInfo);
            }//Fard_Abs_T * Fard_Abs_T * Fard_Abs_T * Fard_Abs_T * **** * Fard_Abs_T * Fard_Abs_T * Fard_Abs_T * Fard_Abs_T * ***** 
        }
        //--------------------------------------------------------------
        public int CHoliday_BNOver
        {

            // No flag or status check here: the value comes straight from DayCorrectedWorkProgram
            // for every day.
            get
            {
                //Holiday_BNOver ****
                return DayCorrectedWorkProgram.CalculateDayWorkTotalNumberHourInAbsoluteHour();
            }
        }
        //--------------------------------------------------------------
        public int CPrev_BNOver
        {
            // The corrected program's PrevBNOver is the floor; the shift can only raise it, and
            // only on an unflagged work day.
            get
            {
                //Prev_BNOver ****
                if(CurrentDayWorkData.InHasSetProcessFlagNoNew(p_CalculationProcessFlagsOrgnzn) == true ||
                  CurrentDayWorkData.InHasSetProcessFlagNoNew(p_CalculationProcessFlagsShfoOrgnzn) == true)
                        return DayCorrectedWorkProgram.PrevBNOver;
                // GetValueOrDefault turns a null status into the enum's zero value, so a day with
                // no status takes this early return unless WorkDay is that zero value.
                if (CurrentDayWorkData.DayWorkProgramStatus.GetValueOrDefault() != DayStatusEmployeeWorkProgramEnumeration.WorkDay)
                    return DayCorrectedWorkProgram.PrevBNOver;
                // On a work day ShiftProcessInfo must be non-null; for example a stored 30 and a
                // shift range of 45 minutes gives 45.
                return Math.Max(DayCorrectedWorkProgram.PrevBNOver, CurrentDayWorkData.ShiftProcessInfo.CalculatePrevTimeRanegInMinute());
            }
        }
        //--------------------------------------------------------------
        public int CBain_BNOver
        {//Bain_BNOver ****
            get
            {
                // Same pattern as CPrev_BNOver, using BainBNOver and the shift's Bain time range.
                if (CurrentDayWorkData.InHasSetProcessFlagNoNew(p_CalculationProcessFlagsOrgnzn) == true ||
                 CurrentDayWorkData.InHasSetProcessFlagNoNew(p_CalculationProcessFlagsShfoOrgnzn) == true)
                        return DayCorrectedWorkProgram.BainBNOver;
                if (CurrentDayWorkData.DayWorkProgramStatus.GetValueOrDefault() != DayStatusEmployeeWorkProgramEnumeration.WorkDay)
                    return DayCorrectedWorkProgram.BainBNOver;
                return Math.Max(DayCorrectedWorkProgram.BainBNOver, CurrentDayWorkData.ShiftProcessInfo.CalculateBainTimeRanegInMinute());
            }
        }
        //--------------------------------------------------------------
        public int CAfter_BNOver
        {//After_BNOver ****
            get
            {
                // Same pattern as CPrev_BNOver, using AfterBNOver and the shift's After time
                // range.
                if (CurrentDayWorkData.InHasSetProcessFlagNoNew(p_CalculationProcessFlagsOrgnzn) == true ||
                CurrentDayWorkData.InHasSetProcessFlagNoNew(p_CalculationProcessFlagsShfoOrgnzn) == true)
                      return DayCorrectedWorkProgram.AfterBNOver;
                if (CurrentDayWorkData.DayWorkProgramStatus.GetValueOrDefault() != DayStatusEmployeeWorkProgramEnumeration.WorkDay)
                    return DayCorrectedWorkProgram.AfterBNOver;
                return Math.Max(DayCorrectedWorkProgram.AfterBNOver, CurrentDayWorkData.ShiftProcessInfo.CalculateAfterTimeRanegInMinute());
            }
        }
        //--------------------------------------------------------------
        public int CMinPrevOver
        {//MinPrevOver ****
            get
            {
                // Flagged days and non-work days return MaxIntValue instead of a real minimum, so
                // callers comparing against it treat these days as having no reachable minimum.
                if (CurrentDayWorkData.InHasSetProcessFlagNoNew(p_CalculationProcessFlagsOrgnzn) == true ||
                    CurrentDayWorkData.InHasSetProcessFlagNoNew(p_CalculationProcessFlagsShfoOrgnzn) == true)
                    return CalculationShiftDayRelatedInfo.MaxIntValue;
                if (CurrentDayWorkData.DayWorkProgramStatus.GetValueOrDefault() != DayStatusEmployeeWorkProgramEnumeration.WorkDay)
                    return CalculationShiftDayRelatedInfo.MaxIntValue;
                // Unlike the Bain and After minimums this goes through LimitValue, and its third
                // argument is CMaxPrevOver on ShiftWorkProgramInfoFromMonthlyOrFileInfo, not the
                // CMaxPrevOver property of this class.
                return LimitValue(DayCorrectedWorkProgram.MinPrevOver, CurrentDayWorkData.ShiftProcessInfo.MinPrevOver,
                    ShiftWorkProgramInfoFromMonthlyOrFileInfo.CMaxPrevOver);
            }
        }
        //--------------------------------------------------------------
        public int CMinBainOver
        {//MinBainOver ****
            get
            {
                if (CurrentDayWorkData.InHasSetProcessFlagNoNew(p_CalculationProcessFlagsOrgnzn) == true ||
                    CurrentDayWorkData.InHasSetProcessFlagNoNew(p_CalculationProcessFlagsShfoOrgnzn) == true)
                    return CalculationShiftDayRelatedInfo.MaxIntValue;
                if (CurrentDayWorkData.DayWorkProgramStatus.GetValueOrDefault() != DayStatusEmployeeWorkProgramEnumeration.WorkDay)
                    return CalculationShiftDayRelatedInfo.MaxIntValue;
                // The larger of the two minimums wins; for example a corrected 10 and a shift 15
                // gives 15.
                return Math.Max(DayCorrectedWorkProgram.MinBainOver, CurrentDayWorkData.ShiftProcessInfo.MinBainOver);
            }
        }
        //--------------------------------------------------------------
        public int CMinAfterOver
        {//MinAfterOver ****
            get
            {
                if (CurrentDayWorkData.InHasSetProcessFlagNoNew(p_CalculationProcessFlagsOrgnzn) == true ||
                    CurrentDayWorkData.InHasSetProcessFlagNoNew(p_CalculationProcessFlagsShfoOrgnzn) == true)
                    return CalculationShiftDayRelatedInfo.MaxIntValue;
                if (CurrentDayWorkData.DayWorkProgramStatus.GetValueOrDefault() != DayStatusEmployeeWorkProgramEnumeration.WorkDay)
                    return CalculationShiftDayRelatedInfo.MaxIntValue;
                // Takes the larger of the corrected program's and the shift's MinAfterOver, as
                // CMinBainOver does.
                return Math.Max(DayCorrectedWorkProgram.MinAfterOver,
                  CurrentDayWorkData.ShiftProcessInfo.MinAfterOver);
            }
        }
        //--------------------------------------------------------------
        public int CMaxPrevOver
        {//MaxPrevOver ****
            get
            {
                // Flagged days and non-work days get the MaxIntValue sentinel, as the minimum
                // properties above do.
                if (CurrentDayWorkData.InHasSetProcessFlagNoNew(p_CalculationProcessFlagsOrgnzn) == true ||
                    CurrentDayWorkData.InHasSetProcessFlagNoNew(p_CalculationProcessFlagsShfoOrgnzn) == true)
                    return CalculationShiftDayRelatedInfo.MaxIntValue;
                if (CurrentDayWorkData.DayWorkProgramStatus.GetValueOrDefault() != DayStatusEmployeeWorkProgramEnumeration.WorkDay)
                    return CalculationShiftDayRelatedInfo.MaxIntValue;
                // Only the shift's MaxPrevOver is used here; DayCorrectedWorkProgram takes no part
                // in this result.
                return CurrentDayWorkData.ShiftProcessInfo.MaxPrevOver;
            }
        }
    }
}
