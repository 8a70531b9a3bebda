using System;
using Dalnoro.ServiceShared.HelperAndUtilities.SharedDto;
using Dalnoro.SharedConcepts.DalnoroDefinitions;

namespace Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto
{
    // Members written against another version of the code (MorMamTimeData/AbsentTimeData members, day
    // DateInfo Pre/PostMinutes, MidNightFreeIntervalMinutes stand nowhere); kept
    // out of the build (see README).
    public partial class NewCalculationHourlyEmployeeWorkData
    {
        //Day Related Data Extracted
        //Mor Mam
        public MorMamTimeData ExtractMorMamData(NewCalculationHourlyDayRelatedDataInInterval dayWorkData)
        {
            // A day with a program error stops the whole extraction. The first status and the
            // day's date go into the exception message.
            if (dayWorkData.IsProgramError())
            {
                var currentError = dayWorkData.OperationResultStatus.First();
                var dateOfError = dayWorkData.DateInfo.DayPersianDateTime;
                throw new Exception(currentError + ", Date: " + dateOfError);
            }

            if (dayWorkData.IsProcessFlagSet(CalculationProcessFlags.Holiday))
            {
                // Holidays return only the ExitData marker with no times, so callers must check
                // ExitData first.
                return new MorMamTimeData() { ExitData = true };
            }
            var retVal = new MorMamTimeData();
            // MainTime and Count are both the span from PreMinutes to PostMinutes. With 480 and
            // 960 that gives 480. Time always starts at 0.
            retVal.MainTime = dayWorkData.DateInfo.PostMinutes - dayWorkData.DateInfo.PreMinutes;
            retVal.Time = 0;
            retVal.Count = dayWorkData.DateInfo.PostMinutes - dayWorkData.DateInfo.PreMinutes;
            return retVal;
        }

        public MorMamTimeData ExtractMorMamDataBaseOnInIntervalIndex(int dayIndex)
        {
            return ExtractMorMamData(GetInIntervalData(dayIndex));
        }

        public MorMamTimeData ExtractMorMamDataBaseOnCalculationIndex(int dayIndex)
        {
            return ExtractMorMamData(GetInIntervalDataBaseOnCalculationIntervalIndex(dayIndex));
        }

        public MorMamTimeData ExtractMorMamDataForCurrentDay()
        {
            return ExtractMorMamData(CurrentDayWorkData);
        }

        //Gh
        public AbsentTimeData ExtractGhData(NewCalculationHourlyDayRelatedDataInInterval dayWorkData)
        {
            if (dayWorkData.IsProgramError())
            {
                var currentError = dayWorkData.OperationResultStatus.First();
                var dateOfError = dayWorkData.DateInfo.DayPersianDateTime;
                throw new Exception(currentError + ", Date: " + dateOfError);
            }

            if (dayWorkData.IsProcessFlagSet(CalculationProcessFlags.Holiday))
            {
                return new AbsentTimeData() { ExitData = true };
            }
            // The same error and holiday checks run again inside ExtractMorMamData. They cannot
            // fire here, because both were already handled above.
            var mamData = ExtractMorMamData(dayWorkData);
            AbsentTimeData retValue = new AbsentTimeData();
            // MainTimeExisted is false only when PostMinutes equals PreMinutes.
            retValue.MainTimeExisted = mamData.MainTime != 0;
            retValue.TotalDayStatus = DayStatusEmployeeWorkProgramEnumeration.NotAllowed;
            retValue.WithConfirm = false;
            return retValue;
        }

        public AbsentTimeData ExtractGhDataBaseOnInIntervalIndex(int dayIndex)
        {
            return ExtractGhData(GetInIntervalData(dayIndex));
        }

        public AbsentTimeData ExtractGhDataBaseOnCalculationIndex(int dayIndex)
        {
            return ExtractGhData(GetInIntervalDataBaseOnCalculationIntervalIndex(dayIndex));
        }

        public AbsentTimeData ExtractGhDataForCurrentDay()
        {
            return ExtractGhData(CurrentDayWorkData);
        }

        //Employee Related Cash Data 2nd Part
        public int CMinShabkari
        {
            get
            {
                // On partial days both the minimum and the maximum are the afternoon closing.
                // Otherwise the minimum sits MidNightFreeIntervalMinutes before the midnight
                // closing. This needs a current day position to be set, because CurrentDayWorkData
                // is null without one.
                if (CurrentDayWorkData.IsProcessFlagSet(CalculationProcessFlags.StartPartially) ||
                    CurrentDayWorkData.IsProcessFlagSet(CalculationProcessFlags.EndPartially))
                {
                    return CurrentStates.ClossingAfternoon;
                }
                return CurrentStates.ClosingMidNight120900 - MonthlyWorkParameter.MidNightFreeIntervalMinutes;
            }
        }

        public int CMaxShabkari
        {
            get
            {
                if (CurrentDayWorkData.IsProcessFlagSet(CalculationProcessFlags.StartPartially) ||
                    CurrentDayWorkData.IsProcessFlagSet(CalculationProcessFlags.EndPartially))
                {
                    return CurrentStates.ClossingAfternoon;
                }
                return CurrentStates.ClosingMidNight120900;
            }
        }
    }
}
