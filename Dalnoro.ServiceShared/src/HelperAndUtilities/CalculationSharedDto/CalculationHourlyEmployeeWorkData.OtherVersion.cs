using System;
using System.Collections.Generic;
using System.Linq;
using Dalnoro.ServiceShared.HelperAndUtilities.SharedDto;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;
using MD.PersianDateTime;

namespace Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto
{
    // Members written against another version of the code, as in the New twin's .OtherVersion.cs
    // (MorMamTimeData/AbsentTimeData members, CalculationException, CheckError,
    // BranchConfigInfo.FactorDecreaseTimeShabkariStart stand nowhere); kept out of the build (see
    // README).
    public partial class CalculationHourlyEmployeeWorkData
    {
        public MorMamTimeData ExtractMorMamData(CalculationHourlyDayRelatedDataInInterval dayWorkData)
        {
            // A day with errors stops the calculation with its first error instead of returning
            // data.
            if (dayWorkData.HasError)
            {
                var firstError = dayWorkData.CheckError().First();
                var message = $"Invalid Day In Process Of Mor Mam Calculation {dayWorkData.DatePersian.ToLongDateString()}";
                throw new CalculationException(firstError, message);
            }
            if (dayWorkData.HasFlag(CalculationProcessFlags.DayStatusIsHoliday))
            {
                var morMamDataForHoliday = new MorMamTimeData {WorkInHoliday = false};
                return morMamDataForHoliday;
            }
            var morMamData = new MorMamTimeData();
            // CMaxShabkari and CMinShabkari read the day chosen by CurrentStates, not dayWorkData.
            // The values therefore depend on the current index as well as on the day passed in.
            morMamData.TotalRequiredWorkTime = CMaxShabkari + CMinShabkari;
            morMamData.WorkInAllWorkTime = false;
            morMamData.TotalWorkTime = CMaxShabkari;
            return morMamData;
        }
        public MorMamTimeData ExtractMorMamDataBaseOnInIntervalIndex(int dayIndex)
        {
            return ExtractMorMamData(GetInIntervalData(dayIndex));
        }
        public MorMamTimeData ExtractMorMamDataBaseOnCalculationIndex(int dayIndex)
        {
            return ExtractMorMamData(GetInIntervalData(CalculationIndexesInInterval[dayIndex]));
        }
        public MorMamTimeData ExtractMorMamDataForCurrentDay()
        {
            return ExtractMorMamData(CurrentDayWorkData);
        }

        public AbsentTimeData ExtractGhData(CalculationHourlyDayRelatedDataInInterval dayWorkData)
        {
            if (dayWorkData.HasError)
            {
                var firstError = dayWorkData.CheckError().First();
                var message = $"Invalid Day In Process Of Gh Calculation {dayWorkData.DatePersian.ToLongDateString()}";
                throw new CalculationException(firstError, message);
            }
            // Days flagged to be ignored return before ExtractMorMamData, so they never reach its
            // error check.
            if (dayWorkData.HasFlag(CalculationProcessFlags.CalculationIgnorePresenceDay))
            {
                var absentData = new AbsentTimeData {WorkInIgnoreDay = false};
                return absentData;
            }
            var morMamData = ExtractMorMamData(dayWorkData);
            var defaultStatus = new AbsentTimeData();
            // The absent time is taken from the TotalWorkTime computed by ExtractMorMamData for
            // the same day.
            defaultStatus.AbsentTime = morMamData.TotalWorkTime;
            defaultStatus.HasAbsentTime = false;
            defaultStatus.JobleStatus = DayStatusEmployeeWorkProgramEnumeration.NotRegistered;
            defaultStatus.WorkInIgnoreDay = false;
            return defaultStatus;
        }
        public AbsentTimeData ExtractGhDataBaseOnInIntervalIndex(int dayIndex)
        {
            return ExtractGhData(GetInIntervalData(dayIndex));
        }
        public AbsentTimeData ExtractGhDataBaseOnCalculationIndex(int dayIndex)
        {   
            return ExtractGhData(GetInIntervalData(CalculationIndexesInInterval[dayIndex]));
        }
        public AbsentTimeData ExtractGhDataForCurrentDay()
        {
            return ExtractGhData(CurrentDayWorkData);
        }

        public int CMinShabkari
        {
            get
            {
                // This needs CalculationDayCurrentIndex to be set. Otherwise CurrentDayWorkData is
                // null and the flag check throws. Holidays and days off count as 0 minutes.
                if (CurrentDayWorkData.HasFlag(CalculationProcessFlags.DayStatusIsHoliday) ||
                    CurrentDayWorkData.HasFlag(CalculationProcessFlags.DayStatusDayOff))
                {
                    return 0;
                }
                // This also needs SystemBranchConfig to be set before it is read.
                return CurrentDayWorkData.DatePersian.MinDayCeilMinuteStandard(
                    SystemBranchConfig.FactorDecreaseTimeShabkariStart);
            }
        }

        public int CMaxShabkari
        {
            get
            {
                if (CurrentDayWorkData.HasFlag(CalculationProcessFlags.DayStatusIsHoliday) ||
                    CurrentDayWorkData.HasFlag(CalculationProcessFlags.DayStatusDayOff))
                {
                    return 0;
                }
                return CurrentDayWorkData.DatePersian.MinDayStandard();
            }
        }
    }
}
