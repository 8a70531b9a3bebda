/*
 * Adds a block of worked hours to one day's totals and, for positive amounts, counts it as one
 * more entry in the matching bucket. ApplyDailyWork picks one of four hour fields by the
 * DailyWorkField stage and picks the pre-calculation or work-card daily record by the
 * CalculationMode2 value, so the two modes accumulate into separate records of the same interval
 * day. CollectDailyRecords takes one adjustment kind and a number of hours and returns whatever
 * AllocateRemainingMinutes computes for them.
 */
using System;
using System.Collections.Generic;
using Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto;
using Dalnoro.ServiceShared.HelperAndUtilities;

namespace Singletons
{
    internal sealed partial class DailyWorkCalculator2 : IDisposable
    {
        /// <summary>
        /// Updates the day object reached through dayDataInInterval in place and returns nothing. A
        /// stage other than Stage0 to Stage3, or a mode other than PreCalculation or WorkCard,
        /// falls through without changing anything.
        /// </summary>
        private static void ApplyDailyWork(int hourPortion,
            DailyWorkField paramName, CalculationMode2 calcType,
            CalculationDayRelatedDataInInterval dayDataInInterval)
        {
            switch (paramName)
            {
                case DailyWorkField.Stage0:

                    // Each stage repeats the same pattern for both modes, so a change to one
                    // mode's branch usually needs the same change in the other.
                    if (calcType == CalculationMode2.PreCalculation)
                    {
                        var dayData = dayDataInInterval.GetPrecalculationDailyData();
                        dayData.NormalWorkInHour = dayData.NormalWorkInHour + hourPortion;
                        // The count rises only for a positive portion. A zero portion leaves both
                        // hours and count unchanged, and a negative portion lowers the hours but
                        // never lowers the count. For example, Stage0 with hourPortion 3 on a day
                        // holding 5 normal hours and a count of 2 leaves 8 hours and a count of 3.
                        if (hourPortion > 0)
                        {
                            var day = dayDataInInterval.GetPrecalculationDailyData();
                            var normalCount = day.NormalCount;
                            // The sum is computed as an int and cast back to byte, so the count
                            // field cannot hold more than 255.
                            day.NormalCount = (byte)(normalCount + 1);
                        }
                    }
                    else if (calcType == CalculationMode2.WorkCard)
                    {
                        var dayData = dayDataInInterval.GetWorkCardDailyData();
                        dayData.NormalWorkInHour += hourPortion;
                        if (hourPortion > 0)
                        {
                            var day = dayDataInInterval.GetWorkCardDailyData();
                            var normalCount = day.NormalCount;
                            day.NormalCount = (byte)(normalCount + 1);
                        }
                    }

                    break;
                // Stage1 feeds the night-work hours and night count in place of the normal ones.
                case DailyWorkField.Stage1:

                    if (calcType == CalculationMode2.PreCalculation)
                    {
                        var dayData = dayDataInInterval.GetPrecalculationDailyData();
                        dayData.NightWorkInHour = dayData.NightWorkInHour + hourPortion;

                        if (hourPortion > 0)
                        {
                            var day = dayDataInInterval.GetPrecalculationDailyData();
                            var nightCount = day.NightCount;
                            day.NightCount = (byte)(nightCount + 1);
                        }
                    }
                    else if (calcType == CalculationMode2.WorkCard)
                    {
                        var dayData = dayDataInInterval.GetWorkCardDailyData();
                        dayData.NightWorkInHour = dayData.NightWorkInHour + hourPortion;
                        if (hourPortion > 0)
                        {
                            var day = dayDataInInterval.GetWorkCardDailyData();
                            var nightCount = day.NightCount;
                            day.NightCount = (byte)(nightCount + 1);
                        }
                    }

                    break;
                // Stage2 feeds the FriHoli normal hours and their count, following the same
                // positive-only counting rule.
                case DailyWorkField.Stage2:

                    if (calcType == CalculationMode2.PreCalculation)
                    {
                        var dayData = dayDataInInterval.GetPrecalculationDailyData();
                        dayData.FriHoliNormalWorkInHour = dayData.FriHoliNormalWorkInHour + hourPortion;
                        if (hourPortion > 0)
                        {
                            var day = dayDataInInterval.GetPrecalculationDailyData();
                            var friHoliNormalCount = day.FriHoliNormalCount;
                            day.FriHoliNormalCount = (byte)(friHoliNormalCount + 1);
                        }
                    }

                    else if (calcType == CalculationMode2.WorkCard)
                    {
                        var dayData = dayDataInInterval.GetWorkCardDailyData();
                        dayData.FriHoliNormalWorkInHour = dayData.FriHoliNormalWorkInHour + hourPortion;
                        if (hourPortion > 0)
                        {
                            var day = dayDataInInterval.GetWorkCardDailyData();
                            var friHoliNormalCount = day.FriHoliNormalCount;
                            day.FriHoliNormalCount = (byte)(friHoliNormalCount + 1);
                        }
                    }


                    break;
                // Stage3 feeds the FriHoli night hours and their count. For example, a WorkCard
                // call with hourPortion 2 on 4 hours and a count of 1 leaves 6 hours and a count
                // of 2.
                case DailyWorkField.Stage3:

                    if (calcType == CalculationMode2.PreCalculation)
                    {
                        var dayData = dayDataInInterval.GetPrecalculationDailyData();
                        dayData.FriHoliNightWorkInHour = dayData.FriHoliNightWorkInHour + hourPortion;
                        if (hourPortion > 0)
                        {
                            var day = dayDataInInterval.GetPrecalculationDailyData();
                            var friHoliNightCount = day.FriHoliNightCount;
                            day.FriHoliNightCount = (byte)(friHoliNightCount + 1);
                        }
                    }

                    else if (calcType == CalculationMode2.WorkCard)
                    {
                        var dayData = dayDataInInterval.GetWorkCardDailyData();
                        dayData.FriHoliNightWorkInHour = dayData.FriHoliNightWorkInHour + hourPortion;
                        if (hourPortion > 0)
                        {
                            var day = dayDataInInterval.GetWorkCardDailyData();
                            var friHoliNightCount = day.FriHoliNightCount;
                            day.FriHoliNightCount = (byte)(friHoliNightCount + 1);
                        }
                    }
                    break;

            }
        }

        /// <summary>
        /// Runs the allocation for a single kind of work. The kind is wrapped in a one-element
        /// list, and the integer result of AllocateRemainingMinutes for that list, dayMode and
        /// workDayFinalData is returned unchanged.
        /// </summary>
        private static int CollectDailyRecords(int hourPortion, AdjustmentKind workType,
            AdjustmentMode dayMode, CalculationDailyWorkParameterFinal workDayFinalData)
        {

            var remainedHour = hourPortion;
            // The list holds exactly one entry, workType, so only that kind is offered to the
            // allocation.
            var workList = new List<AdjustmentKind>();
            workList.Add(workType);
            return AllocateRemainingMinutes(remainedHour, workList, dayMode, workDayFinalData);
        }
    }
}
