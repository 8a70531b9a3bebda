/*
 * Gives position-based access to per-day calculation data kept in three arrays: days before the
 * interval, days in it and days after it. The find and step methods treat the three arrays as one
 * continuous run of days. GetRealNextDay and GetRealPreviousDay move one day across the range
 * borders. The FindIndexLocation methods turn an index counted from the start of one range into a
 * place and index by calling each other. CurrentDayWorkData and PreviousDayWorkData read the
 * in-interval array through the day indexes held in CurrentStates, and
 * FindInIntervalIndexBaseOnDate turns a date into an in-interval index.
 */
using Dalnoro.Common;
using MD.PersianDateTime;

namespace Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto
{
    public partial class CalculationEmployeeWorkData
    {
        /// <summary>
        /// These properties read and write their backing fields directly, with no checks. An array
        /// assigned through a setter is stored as that same reference, and null is accepted.
        /// </summary>
        public CalculationKardexValue KardexKasrDecreament { get { return kardexKasrDecreamentValue; } set { kardexKasrDecreamentValue = value; } }
        public CalculationKardexValue KardexKasrDecreamentNew { get { return kardexKasrDecreamentNewValue; } set { kardexKasrDecreamentNewValue = value; } }
        public CalculationMonthlyWorkParameter MonthlyWorkParameter { get { return monthlyWorkParameter; } set { monthlyWorkParameter = value; } }
        public CalculationCurrentStateParameters CurrentStates { get { return currentStateParameters; } set { currentStateParameters = value; } }
        public MorMam1To30Status StatusZa1To30 { get { return morMamStatus; } set { morMamStatus = value; } }
        public MorMam1To30Status StatusBim1To30 { get { return morMamStatusNew; } set { morMamStatusNew = value; } }
        public CalculationMorMamInfo[] DailyBim1To30MorMams { get { return dailyBim1To30MorMamsValue; } set { dailyBim1To30MorMamsValue = value; } }
        public CalculationMorMamInfo[] DailyZa1To30MorMams { get { return dailyZa1To30MorMamsValue; } set { dailyZa1To30MorMamsValue = value; } }
        /// <summary>
        /// The counts are bytes, so they hold 0 to 255. Nothing here ties them to the lengths of
        /// the daily arrays above.
        /// </summary>
        public byte CountDailyZa1To30 { get { return countDailyZa1To30Value; } set { countDailyZa1To30Value = value; } }
        public byte CountDailyBim1To30 { get { return countDailyBim1To30Value; } set { countDailyBim1To30Value = value; } }
        public CalculationDateInfo DateInfo { get { return dateInfo; } set { dateInfo = value; } }

        /// <summary>
        /// These setters and getters index the arrays directly. An index outside 0 to Length-1
        /// throws IndexOutOfRangeException, and a null array throws NullReferenceException. The
        /// IsIndexValidFor methods below give the matching range test.
        /// </summary>
        public void SetBeforeIntervalData(CalculationDayRelatedDataBeforeInterval data, int index) { beforeIntervalData[index] = data; }
        public void SetInIntervalData(CalculationDayRelatedDataInInterval data, int index) { dayDataInInterval[index] = data; }
        public void SetAfterIntervalData(CalculationDayRelatedDataAfterInterval data, int index) { afterIntervalData[index] = data; }
        public CalculationDayRelatedDataBeforeInterval GetBeforeIntervalData(int i) { return beforeIntervalData[i]; }
        public CalculationDayRelatedDataInInterval GetInIntervalData(int i) { return dayDataInInterval[i]; }
        public CalculationDayRelatedDataAfterInterval GetAfterIntervalData(int i) { return afterIntervalData[i]; }
        /// <summary>
        /// i is a position in CalculationIndexesInInterval, not a direct index into the
        /// in-interval array. It is mapped through that list first.
        /// </summary>
        public CalculationDayRelatedDataInInterval GetInIntervalDataBaseOnCalculationIntervalIndex(int i)
        {
            // Example: if CalculationIndexesInInterval holds 2, 5 and 9, then i = 1 reads
            // in-interval day 5.
            return GetInIntervalData(CalculationIndexesInInterval[i]);
        }
        /// <summary>
        /// Returns the stored array reference itself, so changing its elements changes the data
        /// that the getters and the step methods see.
        /// </summary>
        public CalculationDayRelatedDataInInterval[] GetAllIntervalData() { return dayDataInInterval; }
        /// <summary>
        /// -1 marks a null array and 0 marks an empty one, so callers can tell an unset range apart
        /// from a range with no days.
        /// </summary>
        public int GetBeforeIntervalDataCount() { return beforeIntervalData?.Length??-1; }
        public int GetInIntervalDataCount() { return dayDataInInterval?.Length ?? -1; }
        public int GetAfterIntervalDataCount() { return afterIntervalData?.Length ?? -1; }
        /// <summary>
        /// Valid indexes run from 0 to Length-1. Unlike the count methods, these read Length
        /// without a null guard, so they throw when their array is null.
        /// </summary>
        public bool IsIndexValidForBeforeInterval(int currentDayIndex)
        {
            return currentDayIndex < beforeIntervalData.Length
                && currentDayIndex >= 0;
        }
        public bool IsIndexValidForInInterval(int currentDayIndex)
        {
            return currentDayIndex < dayDataInInterval.Length
                && currentDayIndex >= 0;
        }
        public bool IsIndexValidForAfterInterval(int currentDayIndex)
        {
            return currentDayIndex < afterIntervalData.Length
                && currentDayIndex >= 0;
        }

        /// <summary>
        /// Returns null when the current state has no current day index.
        /// </summary>
        public CalculationDayRelatedDataInInterval CurrentDayWorkData
        {
            get
            {
                // CurrentStates must be set, or this throws. A non-null index is passed on without
                // a range check, so an index outside the in-interval array throws in
                // GetInIntervalData.
                int? currentDayIndex = CurrentStates.CurrentDayIndex;
                if (currentDayIndex == null) return null;
                return this.GetInIntervalData(currentDayIndex.Value);
            }
        }
        /// <summary>
        /// Returns null when the current state has no previous day index.
        /// </summary>
        public CalculationDayRelatedDataInInterval PreviousDayWorkData
        {
            get
            {
                int? previousDayIndex = CurrentStates.PreviousDayIndex;
                if (previousDayIndex == null) return null;
                return this.GetInIntervalData(previousDayIndex.Value);
            }
        }


        /// <summary>
        /// Steps one day forward across the before, in and after ranges. The result keeps the
        /// default place of a new position when the current index is not valid for its own range.
        /// NotFound means there is no following day.
        /// </summary>
        public CalculationDayPositionInfo GetRealNextDay(CalculationDayPositionInfo currentPosition)
        {
            // Starts from a default position. Any path below that assigns nothing returns it as it
            // stands.
            CalculationDayPositionInfo realPos = new CalculationDayPositionInfo();
            var currentDayIndex = currentPosition.DayIndex;
            var nextDayIndex = currentDayIndex + 1;


            var dayPlace = currentPosition.DayPlaceEnumeration;
            // There is no default case, so a NotFound position or any other place value returns
            // the default position unchanged.
            switch (dayPlace)
            {
                case CalculationDayPlaceEnumeration.InBeforeIntervalData:
                    {
                        if (this.IsIndexValidForBeforeInterval(currentDayIndex))
                        {
                            // Example: with 3 before days, index 1 moves to before index 2. Index
                            // 2 gives next index 3, which is not below 3, so the step crosses into
                            // the in-interval range.
                            if (nextDayIndex < beforeIntervalData.Length)
                            {
                                realPos.DayPlaceEnumeration = CalculationDayPlaceEnumeration.InBeforeIntervalData;
                                realPos.DayIndex = nextDayIndex;
                            }
                            else
                            {
                                // This crossing goes to in-interval index 0 without looking at the
                                // in-interval length. The in-to-after step below, by contrast,
                                // does test whether its next range has entries.
                                realPos.DayPlaceEnumeration = CalculationDayPlaceEnumeration.InIntervalData;
                                realPos.DayIndex = 0;
                            }
                        }
                        break;
                    }
                case CalculationDayPlaceEnumeration.InIntervalData:
                    {
                        if (this.IsIndexValidForInInterval(currentDayIndex))
                        {
                            // Example: with 30 in-interval days, index 29 gives next index 30, so
                            // the step leaves the in-interval range. It goes to after index 0 if
                            // the after range has days, and to NotFound if not.
                            if (nextDayIndex < dayDataInInterval.Length)
                            {
                                realPos.DayPlaceEnumeration = CalculationDayPlaceEnumeration.InIntervalData;
                                realPos.DayIndex = nextDayIndex;
                            }
                            else if (afterIntervalData.IsCollectionNotNullOrEmpty())
                            {
                                realPos.DayPlaceEnumeration = CalculationDayPlaceEnumeration.InAfterIntervalData;
                                realPos.DayIndex = 0;
                            }
                            else
                            {
                                realPos.DayPlaceEnumeration = CalculationDayPlaceEnumeration.NotFound;
                            }
                        }
                        break;
                    }
                case CalculationDayPlaceEnumeration.InAfterIntervalData:
                    {
                        if (this.IsIndexValidForAfterInterval(currentDayIndex))
                        {
                            // The after range is the last one, so stepping past its final day
                            // always ends in NotFound.
                            if (nextDayIndex < afterIntervalData.Length)
                            {
                                realPos.DayPlaceEnumeration = CalculationDayPlaceEnumeration.InAfterIntervalData;
                                realPos.DayIndex = nextDayIndex;
                            }
                            else
                            {
                                realPos.DayPlaceEnumeration = CalculationDayPlaceEnumeration.NotFound;
                            }
                        }
                        break;
                    }
            }
            return realPos;
        }
        /// <summary>
        /// Steps one day back, and is the mirror of GetRealNextDay. Before the first
        /// before-interval day it gives NotFound, and if the current index is not valid for its
        /// range it keeps the default place.
        /// </summary>
        public CalculationDayPositionInfo GetRealPreviousDay(CalculationDayPositionInfo currentPosition)
        {
            // As in GetRealNextDay, an invalid current index or an unmatched place returns this
            // default position.
            CalculationDayPositionInfo realPos = new CalculationDayPositionInfo();
            var currentDayIndex = currentPosition.DayIndex;
            var prevDayIndex = currentDayIndex - 1;


            var dayPlace = currentPosition.DayPlaceEnumeration;
            switch (dayPlace)
            {
                case CalculationDayPlaceEnumeration.InBeforeIntervalData:
                    {
                        if (this.IsIndexValidForBeforeInterval(currentDayIndex))
                        {
                            // Before index 0 is the first day of all three ranges, so stepping
                            // back from it gives NotFound.
                            if (prevDayIndex >= 0)
                            {
                                realPos.DayPlaceEnumeration = CalculationDayPlaceEnumeration.InBeforeIntervalData;
                                realPos.DayIndex = prevDayIndex;
                            }
                            else
                            {
                                realPos.DayPlaceEnumeration = CalculationDayPlaceEnumeration.NotFound;
                            }
                        }
                        break;
                    }
                case CalculationDayPlaceEnumeration.InIntervalData:
                    {
                        if (this.IsIndexValidForInInterval(currentDayIndex))
                        {
                            if (prevDayIndex >= 0)
                            {
                                realPos.DayPlaceEnumeration = CalculationDayPlaceEnumeration.InIntervalData;
                                realPos.DayIndex = prevDayIndex;
                            }
                            else if (beforeIntervalData.IsCollectionNotNullOrEmpty())
                            {
                                realPos.DayPlaceEnumeration = CalculationDayPlaceEnumeration.InBeforeIntervalData;
                                // Example: with 5 before days, stepping back from in-interval
                                // index 0 lands on before index 4.
                                realPos.DayIndex = beforeIntervalData.Length - 1;
                            }
                            else
                            {
                                realPos.DayPlaceEnumeration = CalculationDayPlaceEnumeration.NotFound;
                            }
                        }
                        break;
                    }
                case CalculationDayPlaceEnumeration.InAfterIntervalData:
                    {
                        if (this.IsIndexValidForAfterInterval(currentDayIndex))
                        {
                            if (prevDayIndex >= 0)
                            {
                                realPos.DayPlaceEnumeration = CalculationDayPlaceEnumeration.InAfterIntervalData;
                                realPos.DayIndex = prevDayIndex;
                            }
                            else
                            {
                                realPos.DayPlaceEnumeration = CalculationDayPlaceEnumeration.InIntervalData;
                                // Stepping back from after index 0 lands on the last in-interval
                                // day. For example, with 30 in-interval days it lands on index 29.
                                realPos.DayIndex = dayDataInInterval.Length - 1;
                            }
                        }
                        break;
                    }
            }
            return realPos;
        }
        /// <summary>
        /// Maps an index counted from the start of the before-interval range onto whichever range
        /// it falls in. Negative indexes give NotFound.
        /// </summary>
        public CalculationDayPositionInfo FindIndexLocationBaseOnBeforeIntervalIndex(int indexOfDay)
        {
            CalculationDayPositionInfo position = new CalculationDayPositionInfo();
            if (indexOfDay < 0)
            {
                position.DayPlaceEnumeration = CalculationDayPlaceEnumeration.NotFound;
            }
            else if (indexOfDay < this.beforeIntervalData.Length)
            {
                position.DayPlaceEnumeration = CalculationDayPlaceEnumeration.InBeforeIntervalData;
                position.DayIndex = indexOfDay;
            }
            else
            {
                // Indexes past the before range are shifted into in-interval terms. Example: with
                // 5 before days, index 7 becomes in-interval index 2, and that method resolves it
                // further if it runs past the in-interval range too.
                position = FindIndexLocationBaseOnInIntervalIndex(indexOfDay - beforeIntervalData.Length);
            }
            return position;
        }
        /// <summary>
        /// Maps an index counted from the start of the in-interval range. Negative values go into
        /// the before-interval range, values past the end go into the after-interval range, and
        /// anything outside all three gives NotFound.
        /// </summary>
        public CalculationDayPositionInfo FindIndexLocationBaseOnInIntervalIndex(int indexOfDay)
        {
            CalculationDayPositionInfo position = new CalculationDayPositionInfo();
            if (indexOfDay < 0)
            {
                if (beforeIntervalData.IsCollectionNullOrEmpty())
                {
                    position.DayPlaceEnumeration = CalculationDayPlaceEnumeration.NotFound;
                }
                else
                {
                    // A negative in-interval index counts back from the end of the before-interval
                    // range: -1 with 5 before days gives 4, and -6 gives -1, which is NotFound.
                    int index = beforeIntervalData.Length + indexOfDay;

                    if (index < 0)
                    {
                        position.DayPlaceEnumeration = CalculationDayPlaceEnumeration.NotFound;
                    }
                    else
                    {
                        position.DayPlaceEnumeration = CalculationDayPlaceEnumeration.InBeforeIntervalData;
                        position.DayIndex = index;
                    }
                }
            }
            else if (indexOfDay < this.dayDataInInterval.Length)
            {
                position.DayPlaceEnumeration = CalculationDayPlaceEnumeration.InIntervalData;
                position.DayIndex = indexOfDay;
            }
            else
            {
                if (afterIntervalData.IsCollectionNullOrEmpty())
                {
                    position.DayPlaceEnumeration = CalculationDayPlaceEnumeration.NotFound;
                }
                else
                {
                    // Example: with 20 in-interval days and 10 after days, index 25 gives after
                    // index 5. Index 30 gives 10, which is not below 10, so the result is
                    // NotFound.
                    int index = indexOfDay - dayDataInInterval.Length;
                    if ((index) < afterIntervalData.Length)
                    {
                        position.DayPlaceEnumeration = CalculationDayPlaceEnumeration.InAfterIntervalData;
                        position.DayIndex = index;
                    }
                    else
                    {
                        position.DayPlaceEnumeration = CalculationDayPlaceEnumeration.NotFound;
                    }
                }
            }
            return position;
        }
        /// <summary>
        /// Maps an index counted from the start of the after-interval range. Negative values fall
        /// back into the earlier ranges, and values past the end give NotFound.
        /// </summary>
        public CalculationDayPositionInfo FindIndexLocationBaseOnAfterIntervalIndex(int indexOfDay)
        {
            CalculationDayPositionInfo position = new CalculationDayPositionInfo();
            if (indexOfDay < 0)
            {
                // A negative index is shifted into in-interval terms, and that method sends it on
                // into the before range when needed. Example: with 20 in-interval days, -1 gives
                // in-interval index 19. -22 gives -2, which with 5 before days becomes before
                // index 3.
                position = FindIndexLocationBaseOnInIntervalIndex(dayDataInInterval.Length + indexOfDay);
            }
            else if (indexOfDay < this.afterIntervalData.Length)
            {
                position.DayPlaceEnumeration = CalculationDayPlaceEnumeration.InAfterIntervalData;
                position.DayIndex = indexOfDay;
            }
            else
            {
                position.DayPlaceEnumeration = CalculationDayPlaceEnumeration.NotFound;
            }
            return position;
        }
        /// <summary>
        /// Gives the in-interval position of a date, counted in days from the first in-interval
        /// day. A date outside that range gives NotFound.
        /// </summary>
        public CalculationDayPositionInfo FindInIntervalIndexBaseOnDate(PersianDateTime dateTimePersian)
        {
            CalculationDayPositionInfo retPosition = new CalculationDayPositionInfo();
            // NotFound is set first so that it remains the result whenever the range check below
            // fails.
            retPosition.DayPlaceEnumeration = CalculationDayPlaceEnumeration.NotFound;
            // Subtracts the first in-interval day's date, so dayDataInInterval must hold at least
            // one entry; an empty or null array throws here instead of returning NotFound.
            var timeSpan = dateTimePersian - dayDataInInterval[0].DatePersian;
            // The cast truncates toward zero, so the fraction of a day is dropped. For example,
            // 2.7 days gives index 2, and -0.5 days gives 0, which counts as the first in-interval
            // day.
            int indexOfDay = (int)(timeSpan.TotalDays);
            // The index is only range-checked; the date of the matched day is not compared again.
            // The result therefore assumes that in-interval days are stored one per calendar day,
            // in order from index 0.
            if (this.IsIndexValidForInInterval(indexOfDay))
            {
                retPosition.DayIndex = indexOfDay;
                retPosition.DayPlaceEnumeration = CalculationDayPlaceEnumeration.InIntervalData;
            }
            return retPosition;
        }
    }
}
