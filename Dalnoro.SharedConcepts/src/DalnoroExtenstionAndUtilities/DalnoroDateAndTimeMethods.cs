/*
 * Converts, formats and compares three kinds of int values: times packed as hour * 1000 + minute,
 * plain minute counts, and Persian calendar dates read as year * 10000 + month * 100 + day. It
 * uses MD.PersianDateTime alongside System.DateTime. Most time arithmetic runs through minutes: a
 * value is unpacked with ConvertTimeDurationToMinutes, worked on, and packed again with
 * ConvertMinutesToTimeDuration. The overlap helpers count inclusive minutes of day, where a range
 * whose start exceeds its end wraps past midnight. Their end-ignoring variants shift exclusive
 * ends onto that inclusive core. The class has no fields, so only the methods that read the
 * current clock depend on anything but their arguments.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Dalnoro.Common;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.SharedConcepts.DalnoroDefinitions.WF;
using MD.PersianDateTime;

namespace Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities
{
    public static class DalnoroDateAndTimeMethods
    {
        #region Validate

        // Checks if the part below a thousand is a valid second (0-59)
        private static bool IsSecondPartValid(int timeDuration)
        {
            // Math.Abs lets a negative value pass on its magnitude: -8030 leaves a part of 30,
            // which is accepted.
            var second = Math.Abs(timeDuration % 1000);
            return (second > 59 ? 1 : 0) == 0;
        }

        // Checks if the part below a thousand is a valid minute (0-59)
        private static bool IsMinutePartValid(int timeDuration)
        {
            // IsTimeDurationValidFormat and ConvertTimeDurationToMinutes both rely on this check,
            // so a value such as 8075 is rejected by both.
            var minute = Math.Abs(timeDuration % 1000);
            return (minute > 59 ? 1 : 0) == 0;
        }

        // Checks if time is valid (0-23999)
        public static bool IsTimeValid(int time)
        {
            // Both parts are read with truncating division, so 23059 is the highest value that
            // passes. 8075 fails on its minute part and 24000 fails on its hour part.
            if (time%1000 > 59) return false;
            if (time/1000 >= 24) return false;
            return true;
        }

        /// <summary>
        /// Only the part below a thousand is limited: 5030 passes and 5060 fails, while the part
        /// above the thousands may be any size.
        /// </summary>
        public static bool IsSecondValid(int timeDuration)
        {
            return IsSecondPartValid(timeDuration);
        }

        /// <summary>
        /// Only the minute part is checked and the hour part may be any size, so 125030 is a valid
        /// duration here though IsTimeValid rejects it.
        /// </summary>
        public static bool IsTimeDurationValidFormat(int timeDuration)
        {
            return IsMinutePartValid(timeDuration);
        }
        #endregion

        #region ConvertFunctions

        /// <summary>
        /// Null stays null; any other value goes through the int overload and can throw the same
        /// ArgumentException.
        /// </summary>
        public static int? ConvertTimeDurationToMinutes(this int? timeDuration)
        {
            return timeDuration == null ? (int?)null : ConvertTimeDurationToMinutes(timeDuration.Value);
        }

        /// <summary>
        /// Splits the value with truncating division: 8030 gives 8 * 60 + 30 = 510. A negative
        /// value keeps both parts negative, so -8030 gives -510. A minute part above 59 throws
        /// ArgumentException instead of carrying into the hours.
        /// </summary>
        public static int ConvertTimeDurationToMinutes(this int timeDuration)
        {
            if (IsMinutePartValid(timeDuration))
                return (timeDuration/1000)*60 + (timeDuration%1000);

            throw new ArgumentException("Time duration does not have valid format", "timeDuration");
        }

        /// <summary>
        /// The shorter branch reads index 1, so the array needs at least two elements. With three
        /// or more, only the first three are used, and only the last of those is reduced modulo
        /// 1000.
        /// </summary>
        public static int ConvertTimeDurationToMinutes(int[] timeDuration)
        {
            return timeDuration.Length >= 3
                ? (timeDuration[0]*60*60000) + (timeDuration[1]*1000) + (timeDuration[2]%1000)
                : timeDuration[0]*60000 + timeDuration[1]%1000;
        }

        /// <summary>
        /// The nullable is cast to int only after the null test, so null returns null without
        /// throwing.
        /// </summary>
        public static int? ConvertMinutesToTimeDuration(this int? minutes)
        {
            return minutes == null ? (int?)null : ConvertMinutesToTimeDuration((int)minutes);
        }

        /// <summary>
        /// Inverse of ConvertTimeDurationToMinutes: 510 gives 8 * 1000 + 30 = 8030. Hours are not
        /// wrapped at 24, so 1500 gives 25000. Division truncates toward zero, so -90 gives -1030.
        /// </summary>
        public static int ConvertMinutesToTimeDuration(this int minutes)
        {
            return ((minutes / 60) * 1000) + (minutes % 60);
        }

        /// <summary>
        /// Same arithmetic as ConvertMinutesToTimeDuration: 125 gives 2005.
        /// </summary>
        public static int ConvertMinutesToHour(this int minutes)
        {
            return ((minutes / 60) * 1000) + (minutes % 60);
        }

        /// <summary>
        /// Both parts come from truncating division, so for negative input both are negative.
        /// Without calculateForNegative, any negative total yields an empty string. With it, the
        /// parts are negated and a trailing minus is written, so -90 gives "01:30- " and 510 gives
        /// "08:30".
        /// </summary>
        public static string ConvertMinutesToTime(this int minutes, bool calculateForNegative = false)
        {
            var hour = minutes / 60;
            var minute = minutes % 60;
            return calculateForNegative
                ? (minutes > -1
                    ? string.Format("{0:D2}:{1:D2}", hour, minute)
                    : string.Format("{0:D2}:{1:D2}- ", -hour, -minute))
                : (minutes < 0 ? string.Empty : string.Format("{0:D2}:{1:D2}", hour, minute));
        }

        /// <summary>
        /// Splits with truncating division: 8030 gives [8, 30] and -1030 gives [-1, -30], so both
        /// parts carry the sign. Several formatters below apply Math.Abs to each part for that
        /// reason.
        /// </summary>
        public static int[] ExtractHourAndMinute(this int timeDuration)
        {
            var places = new int[2];
            places[0] = timeDuration / 1000; //Hour
            places[1] = timeDuration % 1000; //Minute

            return places;
        }

        /// <summary>
        /// "HH:MM" as [hour, minute], as the int overload gives them and as every caller reads
        /// them; a part that is not a number reads 0.
        /// </summary>
        public static int[] ExtractHourAndMinute(this string timeDuration)
        {
            // Everything before the first colon is the hour text. A string without a colon makes
            // IndexOf return -1, and Substring(0, -1) then throws ArgumentOutOfRangeException.
            var hourString = timeDuration.Substring(0, timeDuration.IndexOf(":", StringComparison.Ordinal));
            int hour;
            var hourResult = hourString.TryParse(out hour);

            // Everything after the first colon is the minute text, so in a value with two colons
            // the minute text still contains the second colon.
            var minuteString = timeDuration.Substring(timeDuration.IndexOf(":", StringComparison.Ordinal) + 1);
            int minute;
            var minuteResult = minuteString.TryParse(out minute);

            var places = new int[2];
            places[0] = hour;
            places[1] = minute;

            return places;
        }

        /// <summary>
        /// Goes through the packed form: 510 becomes 8030 and then [8, 30]. 1500 gives [25, 0],
        /// since hours are not wrapped.
        /// </summary>
        public static int[] ExtractHourAndMinuteFromMinutes(int minutes)
        {
            return ExtractHourAndMinute(ConvertMinutesToTimeDuration(minutes));
        }

        /// <summary>
        /// Uses the same thousands split, so the first element is the part above a thousand and the
        /// second is the part below it.
        /// </summary>
        public static int[] ExtractMinuteAndSecond(int timeDuration)
        {
            return ExtractHourAndMinute(timeDuration);
        }

        /// <summary>
        /// Signs are stripped from both parts, and a single leading minus is written when the whole
        /// value is negative. 8030 gives "008:30" and -1030 gives "-001:30"; hours wider than three
        /// digits are printed in full.
        /// </summary>
        public static string ConvertTimeDurationToString(this int timeDuration)
        {
            var places = ExtractHourAndMinute(timeDuration);
            return string.Format(timeDuration < 0 ? "-{0:000}:{1:00}" : "{0:000}:{1:00}", Math.Abs(places[0]), Math.Abs(places[1]));
        }

        /// <summary>
        /// Same as ConvertTimeDurationToString but with an unpadded hour: 8030 gives "8:30" and
        /// -1030 gives "-1:30".
        /// </summary>
        public static string ConvertTimeDurationToString2(int timeDuration)
        {
            var places = ExtractHourAndMinute(timeDuration);
            return string.Format(timeDuration < 0 ? "-{0}:{1:00}" : "{0}:{1:00}", Math.Abs(places[0]), Math.Abs(places[1]));
        }

        /// <summary>
        /// PadLeft sets only a minimum width, so 8030 with a count of 2 gives "08:30", while 125000
        /// gives "125:00".
        /// </summary>
        public static string ConvertTimeDurationToString(int timeDuration, int hourPaddingCount)
        {
            var places = ExtractHourAndMinute(timeDuration);
            return string.Concat(places[0].ToString().PadLeft(hourPaddingCount, '0'), ":", places[1].ToString().PadLeft(2, '0'));
        }

        public static TimeSpan ConvertTimeDurationToTimeSpan(int timeDuration)
        {
            return new TimeSpan(timeDuration);
        }

        /// <summary>
        /// The minus is added only when the hour part is negative, and both parts are printed as
        /// absolute values: -1030 gives "-01:30" and 8030 gives "08:30".
        /// </summary>
        public static string ConvertTimeToString(int time)
        {
            var places = ExtractHourAndMinute(time);
            return places[0] < 0
                ? string.Format("-{0:00}:{1:00}", Math.Abs(places[0]), Math.Abs(places[1]))
                : string.Format("{0:00}:{1:00}", places[0], places[1]);
        }

        public static bool IsInRangeHourMinute(int timeDurationToEvaluate, int startTimeDuration, int endTimeDuration)
        {
            var isInRange = false;
            #region argument validation

            // After Math.Abs, the part below a thousand of each argument must be 0-59, so the
            // checks below reject only values of 60 or more. The comparison that follows uses the
            // packed ints directly; they order correctly because a valid minute part never reaches
            // the next thousand.
            var timeDurationToEvaluateMinute = Math.Abs(timeDurationToEvaluate%1000);
            var startTimeDurationMinute = Math.Abs(startTimeDuration%1000);
            var endTimeDurationMinute = Math.Abs(endTimeDuration%1000);

            if (timeDurationToEvaluateMinute < 0 || timeDurationToEvaluateMinute >= 60)
                throw new ArgumentException("Time duration does not have valid format", "timeDurationToEvaluate");
            if (startTimeDurationMinute < 0 || startTimeDurationMinute >= 60)
                throw new ArgumentException("Time duration does not have valid format", "timeDurationToEvaluate");
            if (endTimeDurationMinute < 0 || endTimeDurationMinute >= 60)
                throw new ArgumentException("Time duration does not have valid format", "timeDurationToEvaluate");

            #endregion
            // Both ends are inclusive: 8030 lies in 8000..8030, and 9000..9000 holds only 9000.
            if (timeDurationToEvaluate.CompareTo(startTimeDuration) >= 0 && timeDurationToEvaluate.CompareTo(endTimeDuration) <= 0)
            {
                isInRange = true;
            }
            return isInRange;
        }

        /// <summary>
        /// Same checks and inclusive comparison as IsInRangeHourMinute. For example, 5059 lies in
        /// 5000..6000, while 5060 throws ArgumentException.
        /// </summary>
        public static bool IsInRangeMinuteSecond(int value, int minValue, int maxValue)
        {

            var isInRange = false;
            #region argument validation

            var valueMinute = Math.Abs(value % 1000);
            var minValueMinute = Math.Abs(minValue % 1000);
            var maxValueMinute = Math.Abs(maxValue % 1000);

            if (valueMinute < 0 || valueMinute >= 60)
                throw new ArgumentException("Time duration does not have valid format", "value");
            if (minValueMinute < 0 || minValueMinute >= 60)
                throw new ArgumentException("Time duration does not have valid format", "maxValue");
            if (maxValueMinute < 0 || maxValueMinute >= 60)
                throw new ArgumentException("Time duration does not have valid format", "minValue");

            #endregion
            if (value.CompareTo(minValue) >= 0 && value.CompareTo(maxValue) <= 0)
            {
                isInRange = true;
            }
            return isInRange;
        }

        /// <summary>
        /// The minute is not validated, so (8, 75) gives 8075, a value that
        /// ConvertTimeDurationToMinutes rejects.
        /// </summary>
        public static int ConvertHourAndMinuteToTimeDuration(int hour, int minute)
        {
            return (hour * 1000) + minute;
        }

        public static string ConvertHourAndMinuteToTime(int hour, int minute)
        {
            // Zero for both parts yields an empty string rather than "00:00".
            if (hour == 0 && minute == 0) return string.Empty;

            // A minus is written when either part is negative, and both parts are printed as
            // absolute values: (-1, 30) gives "-01:30" and (0, -30) gives "-00:30".
            return string.Format((hour >= 0 && minute >= 0) ? "{0:00}:{1:00}" : "-{0:00}:{1:00}", Math.Abs(hour), Math.Abs(minute));
        }

        /// <summary>
        /// (8, 30) gives 510. Minutes above 59 are simply added, so (8, 75) gives 555.
        /// </summary>
        public static int ConvertHourAndMinuteToMinutes(int hour, int minute)
        {
            return (hour * 60) + minute;
        }

        public static int? ConvertTimeDurationStringToInt(this string timeDuration)
        {
            // Null or empty text returns null.
            if (string.IsNullOrEmpty(timeDuration))
                return null;
            int timeDurationInt;
            // Every colon is removed before parsing, so the digits on both sides are read as one
            // number. The value returned is whatever the TryParse call writes to the out
            // parameter.
            var parseResult = timeDuration.Replace(":", "").TryParse(out timeDurationInt);
            return timeDurationInt;
        }

        /// <summary>
        /// The fraction is converted to minutes and truncated, not rounded: 2.75 gives "002:45" and
        /// 1.999 gives "001:59".
        /// </summary>
        public static string ConvertHourToTimeDurationString(double hours)
        {
            var hour = (int)hours;
            var minute = (int)((hours - hour) * 60);
            return string.Format("{0:D3}:{1:D2}", hour, minute);
        }

        /// <summary>
        /// Absolute values are taken before dividing, and one leading minus is written, so -90
        /// gives "-001:30" and 510 gives "008:30".
        /// </summary>
        public static string ConvertMinutesToHourMinuteString(this int minutes)
        {
            var hour = Math.Abs(minutes) / 60;
            var minute = Math.Abs(minutes) % 60;
            return minutes < 0
                ? string.Format("-{0:D3}:{1:D2}", hour, minute)
                : string.Format("{0:D3}:{1:D2}", hour, minute);
        }

        /// <summary>
        /// Same as ConvertMinutesToHourMinuteString but with an unpadded hour: 510 gives "8:30" and
        /// -5 gives "-0:05".
        /// </summary>
        public static string ConvertMinutesToTimeString(this int minutes)
        {
            var hour = Math.Abs(minutes) / 60;
            var minute = Math.Abs(minutes) % 60;
            return minutes < 0
                ? string.Format("-{0}:{1:D2}", hour, minute)
                : string.Format("{0}:{1:D2}", hour, minute);
        }

        /// <summary>
        /// Seconds and smaller units are dropped: 14:05:59 packs to 14005.
        /// </summary>
        public static int ToTimeDuration(this PersianDateTime inputParameter)
        {
            return inputParameter.Hour * 1000 + inputParameter.Minute;
        }

        /// <summary>
        /// Same packing for a System.DateTime; the date part is ignored.
        /// </summary>
        public static int ToTimeDuration(this System.DateTime inputParameter)
        {
            return inputParameter.Hour * 1000 + inputParameter.Minute;
        }
        /// <summary>
        /// With addedDay of zero or less, returns the plain difference, which may be negative. When
        /// the end is earlier in the day than the start, it counts the rest of the start day, the
        /// whole days between and the end minutes, plus one: 1380 to 60 with one added day gives 0
        /// + 60 + 60 + 1 = 121. Otherwise it adds whole days to the difference: 60 to 120 with one
        /// added day gives 1440 + 60 = 1500.
        /// </summary>
        public static int GetMinutesOfIntervalBetweenTwoTimes(int startTimeMinutes, int endTimeMinutes, int addedDay)
        {
            if (addedDay <= 0)
                return endTimeMinutes - startTimeMinutes;
            return endTimeMinutes < startTimeMinutes
                ? (addedDay - 1)*1440 + (1440 - startTimeMinutes) + (endTimeMinutes - 0) + 1
                : addedDay*1440 + (endTimeMinutes - startTimeMinutes);
        }

        /// <summary>
        /// Turns two end-exclusive ranges into the inclusive form that the WithBothEdges overload
        /// counts. An end of 0 on the time range means midnight at the close of the day and becomes
        /// 1439; any other end steps back one minute. The duration end is stepped back by one as it
        /// is passed on.
        /// </summary>
        public static List<int> GetMinutesOfOverlapBetweenTwoTimeDurationAndTwoTimeListIgnoreBothEndEdge(int startTimeDurationMinutes, int endTimeDurationMinutes, int startTimeMinutes, int endTimeMinutes)
        {
            if (endTimeMinutes == 0)
            {
                endTimeMinutes = 1439;
            }
            else
            {
                endTimeMinutes -= 1;
            }
            // Example: duration 480..540 against time 500..600 is passed as 480..539 and 500..599,
            // giving 539 - 500 + 1 = 40 minutes, the length of 500..540.
            return GetMinutesOfOverlapBetweenTwoTimeDurationAndTwoTimeListWithBothEdges(startTimeDurationMinutes, endTimeDurationMinutes - 1, startTimeMinutes, endTimeMinutes);
        }

        /// <summary>
        /// Applies the same end adjustment to both ranges, so a range ending at 0 runs to 1439. For
        /// example, 1320..0 and 1380..60 become 1320..1439 and 1380..59. The second range wraps,
        /// and the core counts 1439 - 1380 + 1 = 60 minutes, the hour before midnight.
        /// </summary>
        public static int GetMinutesOfOverlapBetweenTwoTimesIgnoreBothEndEdge(int startTime1Minutes, int endTime1Minutes, int startTime2Minutes, int endTime2Minutes)
        {
            if (endTime1Minutes == 0)
            {
                endTime1Minutes = 1439;
            }
            else
            {
                endTime1Minutes -= 1;
            }

            if (endTime2Minutes == 0)
            {
                endTime2Minutes = 1439;
            }
            else
            {
                endTime2Minutes -= 1;
            }
            return GetMinutesOfOverlapBetweenTwoTimesWithBothEdges(startTime1Minutes, endTime1Minutes, startTime2Minutes, endTime2Minutes);
        }

        public static int GetMinutesOfOverlapBetweenTwoTimeDurationsIgnoreBothEndEdges(int startTimeDuration1, int endTimeDuration1, int startTimeDuration2, int endTimeDuration2)
        {
            // The linear core has no wrap, so both ends are simply stepped back by one: 100..200
            // and 150..300 are counted as 100..199 and 150..299, giving 50.
            return GetMinutesOfOverlapBetweenTwoTimeDurationsWithBothEdges(startTimeDuration1, endTimeDuration1 - 1, startTimeDuration2, endTimeDuration2 - 1);
        }

        /// <summary>
        /// Only the time range's end is made exclusive, with 0 read as the end of the day; the
        /// duration range keeps its inclusive end.
        /// </summary>
        public static List<int> GetMinutesOfOverlapBetweenTwoTimeDurationAndTwoTimeListIgnoreTimeEndEdge(int startTimeDurationMinutes, int endTimeDurationMinutes, int startTimeMinutes, int endTimeMinutes)
        {
            if (endTimeMinutes == 0)
            {
                endTimeMinutes = 1439;
            }
            else
            {
                endTimeMinutes -= 1;
            }
            return GetMinutesOfOverlapBetweenTwoTimeDurationAndTwoTimeListWithBothEdges(startTimeDurationMinutes, endTimeDurationMinutes, startTimeMinutes, endTimeMinutes);
        }

        public static List<int> GetMinutesOfOverlapBetweenTwoTimeDurationAndTwoTimeListIgnoreTimeDurationEndEdge(int startTimeDurationMinutes, int endTimeDurationMinutes, int startTimeMinutes, int endTimeMinutes)
        {
            // Only the duration end is made exclusive. The time range is passed on unchanged, so a
            // time range that wraps past midnight is still handled by the core.
            return GetMinutesOfOverlapBetweenTwoTimeDurationAndTwoTimeListWithBothEdges(startTimeDurationMinutes, endTimeDurationMinutes - 1, startTimeMinutes, endTimeMinutes);
        }

        /// <summary>
        /// Only the first range's end is made exclusive, with 0 becoming 1439; the second range
        /// stays inclusive.
        /// </summary>
        public static int GetMinutesOfOverlapBetweenTwoTimesIgnoreFirstEndEdge(int startTime1Minutes, int endTime1Minutes, int startTime2Minutes, int endTime2Minutes)
        {
            if (endTime1Minutes == 0)
            {
                endTime1Minutes = 1439;
            }
            else
            {
                endTime1Minutes -= 1;
            }
            return GetMinutesOfOverlapBetweenTwoTimesWithBothEdges(startTime1Minutes, endTime1Minutes, startTime2Minutes, endTime2Minutes);
        }

        public static int GetMinutesOfOverlapBetweenTwoTimeDurationsIgnoreFirstEndEdge(int startTimeDuration1, int endTimeDuration1, int startTimeDuration2, int endTimeDuration2)
        {
            // Only the first end steps back: 100..200 against 200..300 is counted as 100..199 and
            // 200..300, which share no minute, so the result is 0.
            return GetMinutesOfOverlapBetweenTwoTimeDurationsWithBothEdges(startTimeDuration1, endTimeDuration1 - 1, startTimeDuration2, endTimeDuration2);
        }

        public static List<int> GetMinutesOfOverlapBetweenTwoTimeDurationAndTwoTimeListWithBothEdges(int startTimeDurationMinutes, int endTimeDurationMinutes, int startTimeMinutes, int endTimeMinutes)
        {
            // A start after the end returns an empty list.
            if (startTimeDurationMinutes > endTimeDurationMinutes)
                return new List<int>();
            {
                var result = new List<int>();
                var startTimeDurationMinute = startTimeDurationMinutes.AbsoluteValue();
                var endTimeDurationMinute = endTimeDurationMinutes.AbsoluteValue();
                var startTimeDurationDays = 0;
                // Whole days are counted with truncating division only from 1440 upward, so values
                // 0..1439 belong to day 0.
                if (startTimeDurationMinutes > 1439)
                {
                    startTimeDurationDays = startTimeDurationMinutes/1440;
                }
                var endTimeDurationDays = 0;
                if (endTimeDurationMinutes > 1439)
                {
                    endTimeDurationDays = endTimeDurationMinutes/1440;
                }
                // The difference in day numbers decides the split. Zero means the range lies
                // within one day and is compared once. Otherwise the first day runs from the start
                // to 1440, each day between runs 0..1440, and the last day runs from 0 to the end.
                var addedDayCount = endTimeDurationDays - startTimeDurationDays;

                if (addedDayCount == 0)
                {
                    var time = GetMinutesOfOverlapBetweenTwoTimesWithBothEdges(startTimeDurationMinute, endTimeDurationMinute, startTimeMinutes, endTimeMinutes);
                    // Only positive overlaps are added, so a day with no shared minute leaves no
                    // entry, and list positions do not match day numbers.
                    if (time > 0)
                        result.Add(time);
                }
                else
                {
                    var time = GetMinutesOfOverlapBetweenTwoTimesWithBothEdges(startTimeDurationMinute, 1440, startTimeMinutes, endTimeMinutes);
                    if (time > 0)
                        result.Add(time);
                    // Runs addedDayCount - 1 times, once per whole day between the first and last;
                    // with a count of 1 it does not run.
                    for (var i = 1; i < addedDayCount; i += 1)
                    {
                        time = GetMinutesOfOverlapBetweenTwoTimesWithBothEdges(0, 1440, startTimeMinutes, endTimeMinutes);
                        if (time > 0)
                            result.Add(time);
                    }
                    time = GetMinutesOfOverlapBetweenTwoTimesWithBothEdges(0, endTimeDurationMinute, startTimeMinutes, endTimeMinutes);
                    if (time > 0)
                    {
                        result.Add(time);
                    }
                }

                return result;
            }
        }

        /// <summary>
        /// Counts the shared minutes of two minute-of-day ranges with both ends inclusive; a range
        /// whose start exceeds its end wraps past midnight. There are four cases: both wrap, only
        /// the first wraps, only the second wraps, or neither does. In each case, a piece of length
        /// end - start counts end - start + 1 minutes, and a negative length counts 0.
        /// </summary>
        public static int GetMinutesOfOverlapBetweenTwoTimesWithBothEdges(int startTime1Minutes, int endTime1Minutes, int startTime2Minutes, int endOTime2Minutes)
        {
            int result;
            // Both ranges wrap, so both contain midnight. The evening piece runs from the later
            // start to 1440 and the morning piece from 0 to the earlier end: 1380..60 against
            // 1320..30 gives (1440 - 1380 + 1) + (30 + 1) = 92.
            if (startTime1Minutes > endTime1Minutes && startTime2Minutes > endOTime2Minutes)
            {
                var timeDuration1Minutes = 1440 - Math.Max(startTime1Minutes, startTime2Minutes);
                timeDuration1Minutes = timeDuration1Minutes >= 0 ? (timeDuration1Minutes + 1) : 0;
                var timeDuration2Minutes = Math.Min(endTime1Minutes, endOTime2Minutes) - 0;
                timeDuration2Minutes = timeDuration2Minutes >= 0 ? (timeDuration2Minutes + 1) : 0;
                result = timeDuration1Minutes + timeDuration2Minutes;
            }
            else if (startTime1Minutes > endTime1Minutes)
            {
                // Only the first range wraps. One piece is the second range from the first's start
                // onward; the other is the second range up to the first's end. For example,
                // 1380..60 against 0..120 gives 0 for the first piece and 60 - 0 + 1 = 61 for the
                // second.
                var timeDuration1Minutes = endOTime2Minutes - Math.Max(startTime1Minutes, startTime2Minutes);
                timeDuration1Minutes = timeDuration1Minutes >= 0 ? (timeDuration1Minutes + 1) : 0;
                var timeDuration2Minutes = Math.Min(endTime1Minutes, endOTime2Minutes) - startTime2Minutes;
                timeDuration2Minutes = timeDuration2Minutes >= 0 ? (timeDuration2Minutes + 1) : 0;
                result = timeDuration1Minutes + timeDuration2Minutes;
            }
            else if (startTime2Minutes > endOTime2Minutes)
            {
                // Mirror of the previous case, with the second range wrapping and the first one
                // plain.
                var timeDuration1Minutes = endTime1Minutes - Math.Max(startTime1Minutes, startTime2Minutes);
                timeDuration1Minutes = timeDuration1Minutes >= 0 ? (timeDuration1Minutes + 1) : 0;
                var timeDuration2Minutes = Math.Min(endTime1Minutes, endOTime2Minutes) - startTime1Minutes;
                timeDuration2Minutes = timeDuration2Minutes >= 0 ? (timeDuration2Minutes + 1) : 0;
                result = timeDuration1Minutes + timeDuration2Minutes;
            }
            else
            {
                // Neither range wraps, so this is the plain intersection: 480..540 and 500..600
                // give 540 - 500 + 1 = 41.
                result = Math.Min(endTime1Minutes, endOTime2Minutes) - Math.Max(startTime1Minutes, startTime2Minutes);
                result = result >= 0 ? (result + 1) : 0;
            }
            return result;
        }

        public static int GetMinutesOfOverlapBetweenTwoTimeDurationsWithBothEdges(int startTimeDuration1, int endTimeDuration1, int startTimeDuration2, int endTimeDuration2)
        {
            // A reversed range is treated as empty and yields 0, since these values do not wrap.
            if (startTimeDuration1 > endTimeDuration1) return 0;
            if (startTimeDuration2 > endTimeDuration2) return 0;

            // Both ends are inclusive, so ranges that share a single point still count: 10..20 and
            // 20..30 give 1.
            var timeDuration1Minutes = Math.Min(endTimeDuration1, endTimeDuration2) - Math.Max(startTimeDuration1, startTimeDuration2);
            return timeDuration1Minutes >= 0 ? (timeDuration1Minutes + 1) : 0;
        }

        /// <summary>
        /// Both texts are read as "HH:MM", and the added days go onto the end only; the difference
        /// is split into TimeSpan's days, hours and minutes. "22:00" to "02:30" with one added day
        /// gives 26:30 - 22:00, so [0, 4, 30]. An earlier end with no added day gives a negative
        /// span, and all three parts come out negative.
        /// </summary>
        public static int[] GetTimeSpanOfTwoTimes(string startTimeDuration, string endTimeDuration, int addedDay)
        {
            var startTimeArrayInt = ExtractHourAndMinute(startTimeDuration);
            var startTimeSpan = new TimeSpan(0, startTimeArrayInt[0], startTimeArrayInt[1], 0);

            var endTimeArrayInt = ExtractHourAndMinute(endTimeDuration);
            var endTimeSpan = new TimeSpan(0, endTimeArrayInt[0], endTimeArrayInt[1], 0);
            endTimeSpan = endTimeSpan.Add(new TimeSpan(addedDay, 0, 0, 0));

            var timeSpan = endTimeSpan.Subtract(startTimeSpan);
            var timeArray = new int[3];
            timeArray[0] = timeSpan.Days;
            timeArray[1] = timeSpan.Hours;
            timeArray[2] = timeSpan.Minutes;
            return timeArray;
        }

        /// <summary>
        /// Same as the string overload but reads packed values. The hour part may exceed 23, since
        /// the TimeSpan constructor carries surplus hours into days.
        /// </summary>
        public static int[] GetTimeSpanOfTwoTimes(int startTimeDuration, int endTimeDuration, int addedDay)
        {
            var startTimeArrayInt = ExtractHourAndMinute(startTimeDuration);
            var startTimeSpan = new TimeSpan(0, startTimeArrayInt[0], startTimeArrayInt[1], 0);

            var endTimeArrayInt = ExtractHourAndMinute(endTimeDuration);
            var endTimeSpan = new TimeSpan(0, endTimeArrayInt[0], endTimeArrayInt[1], 0);
            endTimeSpan = endTimeSpan.Add(new TimeSpan(addedDay, 0, 0, 0));

            var timeSpan = endTimeSpan.Subtract(startTimeSpan);
            var timeArray = new int[3];
            timeArray[0] = timeSpan.Days;
            timeArray[1] = timeSpan.Hours;
            timeArray[2] = timeSpan.Minutes;
            return timeArray;
        }

        public static string GetTimeSpanStringOfTwoTimes(this int startTime, int endTime, int addedDay)
        {
            var timeSpan = GetTimeSpanOfTwoTimes(startTime, endTime, addedDay);
            var startTimeSpan = new TimeSpan(timeSpan[0], timeSpan[1], timeSpan[2], 0);
            // Rebuilds the span from its parts and prints the whole total hours, so spans over a
            // day keep counting hours: 8000 to 9000 with one added day gives 25 hours, printed as
            // "025:00".
            return string.Format("{0:000}:{1:00}", Math.Floor(startTimeSpan.TotalHours), startTimeSpan.Minutes);
        }

        public static string GetTimeSpanStringOfTwoTimes(this string startTime, string endTime, int addedDay = 0)
        {
            var timeSpan = GetTimeSpanOfTwoTimes(startTime, endTime, addedDay);
            var startTimeSpan = new TimeSpan(timeSpan[0], timeSpan[1], timeSpan[2], 0);
            // The floored hours are cast to int because the D3 format applies only to integer
            // types.
            return string.Format("{0:D3}:{1:D2}", (int)Math.Floor(startTimeSpan.TotalHours), startTimeSpan.Minutes);
        }

        public static int GetMinutesOfRemainingTimeUntilMidnight(int timeDuration)
        {
            // Uses 1440 as the day length, so the argument is read as a minute count, and the sign
            // is dropped before the remainder is taken. 1380 gives 60, 1500 gives 1380, and any
            // whole number of days gives 0.
            var remainder = Math.Abs(timeDuration) % 1440;
            return remainder == 0 ? 0 : 1440 - remainder;
        }

        public static int GetTimeDurationMidnight(int timeDuration)
        {
            // Rounds a non-negative minute count up to the next multiple of 1440: 1500 gives 2880,
            // and 1440 stays 1440.
            return timeDuration + GetMinutesOfRemainingTimeUntilMidnight(timeDuration);
        }

        /// <summary>
        /// Brings any minute count into 0..1439: -60 becomes 1380 and 1500 becomes 60.
        /// </summary>
        public static int MapTimeDurationToTime(int timeDuration)
        {
            while (timeDuration < 0) timeDuration += 1440;
            return (timeDuration%1440) == 0 ? 0 : (timeDuration%1440);
        }

        /// <summary>
        /// The day length arrives packed and is unpacked to minutes first, so a bad minute part
        /// throws ArgumentException and a length of zero throws DivideByZeroException. For example,
        /// 1000 minutes with a day of 8000 (480 minutes) gives 2 days and 40 minutes, returned as
        /// [2, 0, 40].
        /// </summary>
        public static int[] GetEquivalentInDaysForMinutes(int minutes, int dayLengthTimeDuration)
        {
            var dayLengthMinutes = ConvertTimeDurationToMinutes(dayLengthTimeDuration);
            var days = minutes/dayLengthMinutes;
            var remainMinutes = minutes%dayLengthMinutes;
            var remainTimeDuration = ExtractHourAndMinuteFromMinutes(remainMinutes);
            var result = new int[3];
            result[0] = days;
            result[1] = remainTimeDuration[0];
            result[2] = remainTimeDuration[1];
            return result;
        }

        /// <summary>
        /// Same split as GetEquivalentInDaysForMinutes, but with the day length already in minutes;
        /// the remainder comes back as hours and minutes.
        /// </summary>
        public static int[] GetEquivalentInDays(this int minutes, int dayLengthMiutes)
        {
            var days = minutes/dayLengthMiutes;
            var remainMinutes = minutes%dayLengthMiutes;
            var remainTimeDuration = ExtractHourAndMinuteFromMinutes(remainMinutes);
            var result = new int[3];
            result[0] = days;
            result[1] = remainTimeDuration[0];
            result[2] = remainTimeDuration[1];
            return result;
        }

        /// <summary>
        /// Unpacks the value to minutes, then splits it by the packed day length: 20000 with 8000
        /// is 1200 minutes, which is 2 days of 480 with 240 left, so [2, 4, 0].
        /// </summary>
        public static int[] GetEquivalentInDaysForTimeDuration(this int timeDuration, int dayLengthTimeDuration)
        {
            var minutes = ConvertTimeDurationToMinutes(timeDuration);
            return GetEquivalentInDaysForMinutes(minutes, dayLengthTimeDuration);
        }

        /// <summary>
        /// Multiplies the day count by the unpacked day length and splits the product: 3 days of
        /// 7020 (440 minutes) give 1320 minutes, returned as [22, 0].
        /// </summary>
        public static int[] GetEquivalentInHourMinute(this int daysCount, int dayLengthTimeDuration)
        {
            var dayLengthMinutes = ConvertTimeDurationToMinutes(dayLengthTimeDuration);
            var cardexRemainMinutes = daysCount*dayLengthMinutes;
            return ExtractHourAndMinuteFromMinutes(cardexRemainMinutes);
        }

        public static int RoundTimeDuration(int timeDuration, RoundingTypeEnumeration roundType)
        {
            // Rounds through minutes and packs the result again without wrapping hours: 8038 is
            // 518 minutes, which fifteen-minute rounding lifts to 525 and returns as 8045.
            return ConvertMinutesToTimeDuration(RoundMinutes(ConvertTimeDurationToMinutes(timeDuration), roundType));
        }

        public static int RoundMinutes(int minutes, RoundingTypeEnumeration roundType)
        {
            var resultMinutes = minutes;
            var roundingMinutes = 1;

            switch (roundType)
            {
                case RoundingTypeEnumeration.TenMinute:
                    roundingMinutes = 10;
                    break;
                case RoundingTypeEnumeration.FifteenMinute:
                    roundingMinutes = 15;
                    break;
                case RoundingTypeEnumeration.ThirtyMinute:
                    roundingMinutes = 30;
                    break;
                case RoundingTypeEnumeration.SixtyMinute:
                    roundingMinutes = 60;
                    break;
                case RoundingTypeEnumeration.NotRound:
                    return resultMinutes;
            }
            // Enum values not matched in the switch leave the step at 1, so the minutes come back
            // unchanged.
            if (roundingMinutes == 1) return resultMinutes;
            var quotient = minutes / roundingMinutes;
            var remainder = minutes % roundingMinutes;
            // Rounds up only when the remainder exceeds half the step, so a tie rounds down. With
            // a step of 10, 35 gives 30 and 36 gives 40; with a step of 15, a remainder of 7 goes
            // down and 8 goes up. Negative input has a negative remainder, so it rounds toward
            // zero.
            resultMinutes = remainder > roundingMinutes / 2 ? (quotient + 1) * roundingMinutes : (quotient * roundingMinutes);
            return resultMinutes;
        }

        public static int DifTime(int startTime, int entTime, int addedDay = 0)
        {
            // Works in minutes, adds a whole day of minutes for each added day, then packs again.
            // For example, 22000 to 2030 with one added day is 150 - 1320 + 1440 = 270 minutes,
            // returned as 4030. An earlier end with no added day gives a negative packed value.
            return ConvertMinutesToTimeDuration(ConvertTimeDurationToMinutes(entTime) - ConvertTimeDurationToMinutes(startTime) + (addedDay * 24 * 60));
        }

        public static int AddTime(int startTime, int duration)
        {
            // The sum is not wrapped at midnight: 23000 plus 2000 gives 25000.
            return ConvertMinutesToTimeDuration(ConvertTimeDurationToMinutes(startTime) + ConvertTimeDurationToMinutes(duration));
        }

        public static int AddTime(int startTime, int duration, out int addedDay)
        {
            var durationTotalSecond = ConvertTimeDurationToMinutes(startTime) + ConvertTimeDurationToMinutes(duration);
            // Splits whole days off the minute sum into addedDay and returns what is left: 23000
            // plus 2000 is 1500 minutes, so addedDay is 1 and the result is 1000.
            addedDay = (durationTotalSecond / 1440);
            durationTotalSecond = durationTotalSecond - addedDay * 1440;
            return ConvertMinutesToTimeDuration(durationTotalSecond);
        }

        public static PersianDateTime ToPersianDateTime(this int date)
        {
            // Reads the int as year * 10000 + month * 100 + day; out-of-range parts are left to
            // the PersianDateTime constructor.
            return new PersianDateTime(date / 10000, date / 100 % 100, date % 100);
        }

        #endregion
        
        #region Date

        public static System.DateTime GetMiladiDate(int yearPersian, int monthPersian, int dayPersian)
        {
            // Builds the Persian date and returns it through PersianDateTime's conversion to
            // System.DateTime.
            return new PersianDateTime(yearPersian, monthPersian, dayPersian);
        }

        /// <summary>
        /// Returns the month number of every month from the first of the start month to the first
        /// of the end month, both included; it is a list, not a count. A range across a year end
        /// repeats numbers, such as months 11, 12 and 1, and a start after the end gives an empty
        /// list.
        /// </summary>
        public static List<int> GetMonthCountBetweenToPersianDate(int startYearPersian, int startMonthPersian, int endYearPersian, int endMonthPersian)
        {
            var startDate = new PersianDateTime(startYearPersian, startMonthPersian, 1);
            var endDate = new PersianDateTime(endYearPersian, endMonthPersian, 1);
            var monthDiff = new List<int>();
            for (var dt = startDate; dt <= endDate; dt = dt.AddMonths(1))
                monthDiff.Add(dt.Month);
            return monthDiff;
        }

        public static List<int> GetMonthCountBetweenToDate(System.DateTime startDate, System.DateTime endDate)
        {
            var persianStartDate = new PersianDateTime(startDate);
            var persianEndDate = new PersianDateTime(endDate);
            var persianStartMonth = persianStartDate.Month;
            var persianEndMonth = persianEndDate.Month;
            var monthDiff = new List<int>();
            // Only the Persian month numbers of the two dates are compared, so the years play no
            // part; when the end's month number is below the start's, the list is empty.
            for (var dt = persianStartMonth; dt <= persianEndMonth; dt += 1)
                monthDiff.Add(dt);
            return monthDiff;
        }

        public static string GetCurrentPersianDate()
        {
            var persianDate = PersianDateTime.Now;
            return persianDate.ToShortDateString();
        }

        public static int ConvertToIntPersianDate(this System.DateTime inputParameter)
        {
            var persianDate = new PersianDateTime(inputParameter);
            return persianDate.ToIntPersianDate();
        }

        public static bool IsPersianDate(int inputParameter)
        {
            PersianDateTime persianDate;
            // Reports only whether the library can parse the int; the parsed date is discarded.
            return PersianDateTime.TryParse(inputParameter, out persianDate);
        }

        public static int GetMonthDayCount(int persianYear, int persianMonth)
        {

            // Builds the first day of the month so that the library reports that month's length,
            // which for month 12 depends on the year.
            var sampleDate = new PersianDateTime(persianYear, persianMonth, 1);
            return sampleDate.MonthDayCount;
        }

        public static PersianDateTime[] GetStartAndEndTimeOfMonth(int startDayOfMonth, int persianYear, int persianMonth)
        {
            // The period starts on startDayOfMonth of the given month, and a start day above 1
            // moves it into the next month. The end is the start plus that month's length minus
            // one day. For example, start day 21 in month 3 gives the 21st of month 4 through the
            // 20th of month 5, since month 4 has 31 days.
            var frstDay = new PersianDateTime(persianYear, persianMonth, startDayOfMonth);
            if (startDayOfMonth > 1)
                frstDay = frstDay.AddMonths(1);
            var lastDay = frstDay.AddDays(frstDay.MonthDayCount - 1);
            var result = new PersianDateTime[2];
            result[0] = frstDay;
            result[1] = lastDay;
            return result;
        }

        public static List<PersianDateTime> GetStartAndEndPersianWeek(System.DateTime date)
        {
            var sampleDate = new PersianDateTime(date);
            // Steps back by the numeric day of the week to the day whose value is 0, and the end
            // is six days after it.
            var miladiStartDate = sampleDate.AddDays(-1 * (int)sampleDate.DayOfWeek);
            var start = miladiStartDate;
            var end = miladiStartDate.AddDays(6);
            var startEnd = new List<PersianDateTime>();
            startEnd.Add(start);
            startEnd.Add(end);
            return startEnd;
        }

        /// <summary>
        /// Same period as GetStartAndEndTimeOfMonth, converted to System.DateTime by explicit
        /// casts.
        /// </summary>
        public static System.DateTime[] GetStartAndEndDateOfMonth(int startDayOfMonth, int persianYear, int persianMonth)
        {
            var frstDay = new PersianDateTime(persianYear, persianMonth, startDayOfMonth);
            if (startDayOfMonth > 1)
                frstDay = frstDay.AddMonths(1);
            var lastDay = frstDay.AddDays(frstDay.MonthDayCount - 1);
            var result = new System.DateTime[2];
            result[0] = (System.DateTime)frstDay;
            result[1] = (System.DateTime)lastDay;
            return result;
        }

        public static PersianDateTime GetStartDateOfYear(int persianYear)
        {
            return new PersianDateTime(persianYear, 1, 1);
        }

        public static PersianDateTime GetEndDateOfYear(int persianYear)
        {
            // Takes the length of month 12 from the library, so the result is the 29th or the 30th
            // depending on the year.
            return new PersianDateTime(persianYear, 12, GetMonthDayCount(persianYear, 12));
        }

        public static PersianDateTime GetStartDateOfFinancialYear(int year, int financialMonth, int financialDay, bool isFinancialStartInPreviousYear)
        {
            // A start on month 1, day 1 is the calendar year itself, so the flag is ignored;
            // otherwise the flag moves the start back one year.
            if (financialMonth == 1 && financialDay == 1)
                return new PersianDateTime(year, financialMonth, financialDay);
            return isFinancialStartInPreviousYear
                ? new PersianDateTime(year - 1, financialMonth, financialDay)
                : new PersianDateTime(year, financialMonth, financialDay);
        }

        public static PersianDateTime GetEndDateOfFinancialYear(int year, int financialMonth, int financialDay, bool isFinancialStartInPreviousYear)
        {
            // The end is one year after the start, minus one day, so a year starting on month 4,
            // day 1 ends on month 3, day 31 of the following year.
            var endDatePersian = GetStartDateOfFinancialYear(year, financialMonth, financialDay, isFinancialStartInPreviousYear);
            // Add 1 Year for complete 12 months
            endDatePersian = endDatePersian.AddYears(1);
            // Minus 1 ==> ایام سال مالی تا روز قبل از شروع شنبه است
            return endDatePersian.AddDays(-1);
        }

        public static bool IsValidFinancialYear(int monthNumber, int dayNumber)
        {
            // Traced cases: (13, 1), (1, 31), (7, 30) and (12, 30) are rejected, while (12, 29)
            // passes.
            if (monthNumber > 12 || monthNumber < 1)
                return false;
            if (dayNumber > 31)
                return false;
            if (monthNumber >= 1 && monthNumber <= 6 && dayNumber == 31)
                return false;
            if (monthNumber >= 7 && monthNumber <= 11 && dayNumber == 30)
                return false;
            return (monthNumber != 12 || dayNumber < 30);
        }

        public static int GetDayCountBetweenTwoPersianDates(this PersianDateTime startDatePersian, PersianDateTime endDatePersian)
        {
            // Compares date parts only and counts both ends, in either order: the same day gives 1
            // and two consecutive days give 2.
            var endDateMidnigth = endDatePersian.Date;
            var timeSpan = endDateMidnigth - startDatePersian.Date;
            return Math.Abs((int)timeSpan.TotalDays) + 1;
        }

        public static int GetDayCountBetweenTwoPersianDates(int startDate, int endDate)
        {
            // Same inclusive count for ints read as year * 10000 + month * 100 + day.
            var fromDate = startDate.ToPersianDateTime();
            var toDate = endDate.ToPersianDateTime();
            var toMidnigth = toDate.Date;
            var timeSpan = toMidnigth - fromDate.Date;
            return Math.Abs((int)timeSpan.TotalDays) + 1;
        }

        public static string ConvertIntPersianDateToString(int numericPersianDate)
        {
            // Values with fewer than eight digits, including 0, give an empty string.
            if (numericPersianDate <= 9999999) return string.Empty;
            var persianDatePersian = numericPersianDate.ToPersianDateTime();
            return persianDatePersian.ToShortDateString();
        }

        public static PersianDateTime ConvertHijriToPersianDateTime(int year, int month, int day = 1, int hour = 0, int minute = 0, int second = 0, int millisecond = 0)
        {
            var hijriDate = ConvertHijriToDateTime(year, month, day, hour, minute, second, millisecond);
            return new PersianDateTime(hijriDate);
        }

        public static System.DateTime ConvertHijriToDateTime(int year, int month, int day = 1, int hour = 0, int minute = 0, int second = 0, int millisecond = 0)
        {
            // A non-positive year or a month above 12 returns default(DateTime), which is
            // DateTime.MinValue. Other values outside HijriCalendar's range make ToDateTime throw
            // ArgumentOutOfRangeException.
            if (year <= 0 || month > 12)
                return default(System.DateTime);
            var hijriCalendar = new System.Globalization.HijriCalendar();
            var gregorianDate = hijriCalendar.ToDateTime(
                year,
                month,
                day,
                hour,
                minute,
                second,
                millisecond
                );
            return gregorianDate;
        }

        public static string ConvertNullableIntPersianDateToString(this int? numericPersianDate)
        {
            // Null and short values give an empty string before reaching the int overload, which
            // repeats the length test.
            if ((numericPersianDate == null) || (numericPersianDate <= 9999999)) return string.Empty;
            return ConvertIntPersianDateToString(numericPersianDate.Value);
        }

        public static int? ConvertPersianDateStringToInt(this string persianDate)
        {
            // Null or empty text gives null; other text is parsed by the library with the given
            // separator pattern.
            if (string.IsNullOrEmpty(persianDate)) return null;
            var persianDatePersian = PersianDateTime.Parse(persianDate, "\\/|-");
            return persianDatePersian.ToIntPersianDate();
        }

        #endregion

        public static PersianDateTime ConvertDateIntAndTimeDurationToPersianDateTime(int datePersian, int timeDuration)
        {
            var dateTimePersian = datePersian.ToPersianDateTime();
            // Adds the unpacked minutes to the date built from the int, so a time of 8030 adds 510
            // minutes.
            return dateTimePersian.AddMinutes(ConvertTimeDurationToMinutes(timeDuration));
        }

        public static System.DateTime ToDateTime(this int persianDateInt)
        {
            // Zero is read as no date and returns the current local date and time.
            return persianDateInt == 0 ? System.DateTime.Now : persianDateInt.ToPersianDateTime().ToDateTime();
        }

        public static System.DateTime ToDateTime(this int? persianDateInt)
        {
            // Null and zero both fall back to DateTime.Now.
            return (persianDateInt == null || persianDateInt == 0)
                ? System.DateTime.Now
                : ((int)persianDateInt).ToPersianDateTime().ToDateTime();
        }

        public static bool IsInIntervalAccordingToMonths(PersianDateTime startDatePersian, PersianDateTime endDatePersian, PersianDateTime valueToEvaluate)
        {
            // Days are ignored: only year and month are compared, and both end months are
            // included.
            if (valueToEvaluate.Year < startDatePersian.Year) return false;
            if (valueToEvaluate.Year > endDatePersian.Year) return false;
            if (valueToEvaluate.Year == startDatePersian.Year && valueToEvaluate.Month < startDatePersian.Month) return false;
            if (valueToEvaluate.Year == endDatePersian.Year && valueToEvaluate.Month > endDatePersian.Month) return false;
            return true;
        }

        public static bool HasOverlapForPersianDateInteger(int startDatePersian1, int endDatePersian1, int startDatePersian2, int endDatePersian2)
        {
            // Packed year-month-day ints sort in date order, so they are compared directly. Ranges
            // that touch on one day count as overlapping.
            return (startDatePersian1 > endDatePersian2 || endDatePersian1 < startDatePersian2) ? false : true;
        }

        public static bool HasOverlapForDate(System.DateTime startDate1, System.DateTime endDate1, System.DateTime startDate2, System.DateTime endDate2)
        {
            // Uses the date parts only, so ranges on the same day overlap whatever their times.
            return (startDate1.Date > endDate2.Date || endDate1.Date < startDate2.Date) ? false : true;
        }

        public static bool HasOverlapForDateTime(System.DateTime startDate1, System.DateTime endDate1, System.DateTime startDate2, System.DateTime endDate2)
        {
            // Compares full timestamps with inclusive ends, so a range ending at the instant
            // another starts overlaps it.
            return (startDate1 > endDate2 || endDate1 < startDate2) ? false : true;
        }

        public static bool HasOverlapForPersianDate(PersianDateTime startDatePersian1, PersianDateTime endDatePersian1, PersianDateTime startDatePersian2, PersianDateTime endDatePersian2)
        {
            // Persian dates compared by their date parts only, with inclusive ends.
            return (startDatePersian1.Date > endDatePersian2.Date || endDatePersian1.Date < startDatePersian2.Date) ? false : true;
        }

        public static bool HasOverlapForPersianDateTime(PersianDateTime startDatePersian1, PersianDateTime endDatePersian1, PersianDateTime startDatePersian2, PersianDateTime endDatePersian2)
        {
            return (startDatePersian1 > endDatePersian2 || endDatePersian1 < startDatePersian2) ? false : true;
        }

        /// <summary>
        /// Repeatedly collapses overlapping intervals into their union until a full pass finds
        /// none. The input list is copied and left unchanged, but unmerged items in the result are
        /// the same objects. Touching intervals merge because the overlap test is inclusive.
        /// </summary>
        public static List<DtoDateInterval> MergeDateIntervals(List<DtoDateInterval> intervalsToMerge)
        {

            var outList = new List<DtoDateInterval>();
            if (intervalsToMerge == null || !intervalsToMerge.Any())
                return outList;
            outList.AddRange(intervalsToMerge);

            bool merged;
            do
            {
                merged = false;
                foreach (var day in outList)
                {
                    // The match list always contains the current interval itself, so a count above
                    // one means another interval overlaps it.
                    var overlap = outList.Where(i => HasOverlapForDateTime(i.StartDate, i.EndDate, day.StartDate, day.EndDate)).ToList();
                    if (overlap.Count > 1)
                    {
                        var minStart = overlap.Min(i => i.StartDate);
                        var maxEnd = overlap.Max(i => i.EndDate);
                        outList.RemoveAll(overlap.Contains);
                        // The union is added at the end of the list, so the output order is not
                        // the input order.
                        outList.Add(new DtoDateInterval { StartDate = minStart, EndDate = maxEnd });
                        merged = true;
                        // Leaving the foreach after changing outList is required, because
                        // continuing to enumerate a modified List throws
                        // InvalidOperationException. The do loop then restarts the scan from the
                        // front.
                        break;
                    }
                }
            } while (merged);
            return outList;
        }

        /// <summary>
        /// Takes the later start and the earlier end, truncates the span to whole days and adds one
        /// for an inclusive count: days 1..10 against 5..20 give 5..10, which is 6. When the ends
        /// are apart by a whole day or more in the wrong order, the negative value is returned
        /// without the added one.
        /// </summary>
        public static int GetOverlapDayCountInInterval(PersianDateTime startDatePersian1, PersianDateTime endDatePersian1, PersianDateTime startDatePersian2, PersianDateTime endDatePersian2)
        {
            var localStartDatePersian = startDatePersian1 > startDatePersian2 ? startDatePersian1 : startDatePersian2;
            var localEndDatePersian = endDatePersian1 > endDatePersian2 ? endDatePersian2 : endDatePersian1;
            var retSpan = localEndDatePersian - localStartDatePersian;
            var daysWorked = (int)retSpan.TotalDays;
            if (daysWorked >= 0)
                daysWorked = daysWorked + 1;
            return daysWorked;
        }

        public static PersianDateTime GetDalnoroStartDateOfMonth(int startDay, PersianDateTime date)
        {
            // The period starts on startDay of the date's month, or of the previous month when the
            // date's day is before startDay. With start day 21, day 10 of month 5 belongs to the
            // period from the 21st of month 4, and day 25 belongs to the one from the 21st of
            // month 5.
            var startDate = new PersianDateTime(date.Year, date.Month, startDay);
            if (startDay > date.Day) startDate = startDate.AddMonths(-1);
            return startDate;
        }

        public static PersianDateTime GetDalnoroEndDateOfMonth(int startDay, PersianDateTime date)
        {
            // One month after the period start, minus a day: with start day 21, a period from the
            // 21st of month 4 ends on the 20th of month 5.
            var dt = GetDalnoroStartDateOfMonth(startDay, date);
            dt = dt.AddMonths(1);
            dt = dt.AddDays(-1);
            return dt;
        }

        public static System.DateTime AddPersianMonth(int persianYear, int persianMonth, int persianDay, int addedMonth)
        {
            // Adds the months to the Persian date and returns only its date part, as a
            // System.DateTime.
            var date = new PersianDateTime(persianYear, persianMonth, persianDay);
            date = date.AddMonths(addedMonth);
            return (System.DateTime)date.Date;
        }

        public static System.DateTime[] GetStartAndEndDateOfMonth(int startDay, System.DateTime date)
        {
            var result = new System.DateTime[2];
            // Both ends are computed from the same Persian date, so the pair always describes one
            // period.
            result[0] = GetDalnoroStartDateOfMonth(startDay, new PersianDateTime(date)).ToDateTime();
            result[1] = GetDalnoroEndDateOfMonth(startDay, new PersianDateTime(date)).ToDateTime();
            return result;
        }

        public static PersianDateTime[] GetStartAndEndDateOfMonth(int startDay, PersianDateTime date)
        {
            var result = new PersianDateTime[2];
            result[0] = GetDalnoroStartDateOfMonth(startDay, date);
            result[1] = GetDalnoroEndDateOfMonth(startDay, date);
            return result;
        }

        public static int GetDistanceInMonth(PersianDateTime date1, PersianDateTime date2)
        {
            // Days are ignored and the order of the two dates does not matter: month 2 of one year
            // and month 11 of the year before are 3 months apart.
            return Math.Abs((date1.Year - date2.Year) * 12 + date1.Month - date2.Month);
        }

        public static int CombineYearMonth(int year, int month)
        {
            // Packs year and month as year * 100 + month, the form that
            // AddMonthToCombinedYearMonth unpacks.
            return year * 100 + month;
        }

        public static int AddMonthToCombinedYearMonth(int yearMonth)
        {
            // Month 12 rolls into month 1 of the next year, so a packed yyyy12 becomes (yyyy + 1)
            // * 100 + 1.
            var persianDateTime = new PersianDateTime(yearMonth / 100, yearMonth % 100, 1);
            var validTime = persianDateTime.AddMonths(1);
            return CombineYearMonth(validTime.Year, validTime.Month);
        }

        public static int GetDalnoroTime(this System.DateTime dt)
        {
            // Same hour * 1000 + minute packing as ToTimeDuration; seconds are dropped.
            return dt.Hour * 1000 + dt.Minute;
        }

        public static int GetDalnoroTime(this PersianDateTime dt)
        {
            return dt.Hour * 1000 + dt.Minute;
        }

        /// <summary>
        /// Uses reflection on the static type T, so properties that exist only on a derived runtime
        /// type are not seen. Each property whose name contains "StandardDate",
        /// "StandardDatePersian" or "StandardTime" is a source. Its target is the property whose
        /// name is the source's with that text removed, so a source named StartStandardDate writes
        /// to Start. Targets named in excludedFileds are skipped, matched case-sensitively.
        /// </summary>
        public static void WriteStandardDateTimeToOriginalFieldsWithException<T>(T inputValue, List<string> excludedFileds) where T : class
        {
            if (inputValue == null)
                return;
            if (excludedFileds == null)
                excludedFileds = new List<string>();

            var properties = typeof(T).GetProperties().ToArray();
            var standardDate = properties
                .Where((prop => (prop.Name.Contains("StandardDate")))).ToArray();
            var standardDatePersian = properties
                .Where((prop => (prop.Name.Contains("StandardDatePersian")))).ToArray();
            var standardTime = properties
                .Where((prop => (prop.Name.Contains("StandardTime")))).ToArray();

            for (var index = 0; index < standardDate.Length; index++)
            {
                var nameProperty = standardDate[index];
                // Replace removes every occurrence of the text, and a source without a matching
                // target is skipped.
                var valueProperty = properties.FirstOrDefault(x => x.Name == nameProperty.Name.Replace("StandardDate", ""));
                if (valueProperty == null)
                    continue;
                if (excludedFileds.Contains(valueProperty.Name))
                    continue;
                var nameValue = nameProperty.GetValue(inputValue, null);
                // A null source clears the target instead of leaving its old value.
                if (nameValue == null)
                {
                    valueProperty.SetValue(inputValue, nameValue);
                    continue;
                }
                // The source is unboxed as System.DateTime and stored as the Persian date int.
                valueProperty.SetValue(inputValue, ((System.DateTime)nameValue).ConvertToIntPersianDate());
            }

            for (var index = 0; index < standardDatePersian.Length; index++)
            {
                var nameProperty = standardDatePersian[index];
                var valueProperty = properties.FirstOrDefault(x => x.Name == nameProperty.Name.Replace("StandardDatePersian", ""));
                if (valueProperty == null)
                    continue;
                if (excludedFileds.Contains(valueProperty.Name))
                    continue;
                var nameValue = nameProperty.GetValue(inputValue, null);
                if (nameValue == null)
                {
                    valueProperty.SetValue(inputValue, nameValue);
                    continue;
                }
                // The source is unboxed as PersianDateTime and stored as the Persian date int.
                valueProperty.SetValue(inputValue, ((PersianDateTime)nameValue).ToIntPersianDate());
            }

            for (var index = 0; index < standardTime.Length; index++)
            {
                var nameProperty = standardTime[index];
                var valueProperty = properties.FirstOrDefault(x => x.Name == nameProperty.Name.Replace("StandardTime", ""));
                // Unlike the two loops above, this loop skips a target without a setter.
                if (valueProperty == null || !valueProperty.CanWrite)
                    continue;
                if (excludedFileds.Contains(valueProperty.Name))
                    continue;
                var nameValue = nameProperty.GetValue(inputValue, null);
                if (nameValue == null)
                {
                    valueProperty.SetValue(inputValue, nameValue);
                    continue;
                }
                // The source is read as a minute count and stored packed, so 510 becomes 8030.
                valueProperty.SetValue(inputValue, ConvertMinutesToTimeDuration((int)nameValue));
            }
        }

        /// <summary>
        /// Same copying as WriteStandardDateTimeToOriginalFieldsWithException, but only targets
        /// named in includedFields are written. A null list becomes empty, in which case nothing is
        /// written.
        /// </summary>
        public static void WriteStandardDateTimeToOriginalFieldsWithIncluded<T>(T inputValue, List<string> includedFields) where T : class
        {
            if (inputValue == null)
                return;
            if (includedFields == null)
            {
                includedFields = new List<string>();
            }

            var properties = typeof(T).GetProperties().ToArray();
            var standardDate = properties
                .Where((prop => (prop.Name.Contains("StandardDate")))).ToArray();
            var standardDatePersian = properties
                .Where((prop => (prop.Name.Contains("StandardDatePersian")))).ToArray();
            var standardTime = properties
                .Where((prop => (prop.Name.Contains("StandardTime")))).ToArray();

            for (var index = 0; index < standardDate.Length; index++)
            {
                var nameProperty = standardDate[index];
                var valueProperty = properties.FirstOrDefault(x => x.Name == nameProperty.Name.Replace("StandardDate", ""));
                if (valueProperty == null)
                    continue;
                if (includedFields.Contains(valueProperty.Name) == false)
                    continue;
                var nameValue = nameProperty.GetValue(inputValue, null);
                if (nameValue == null)
                {
                    valueProperty.SetValue(inputValue, nameValue);
                    continue;
                }
                valueProperty.SetValue(inputValue, ((System.DateTime)nameValue).ConvertToIntPersianDate());
            }

            for (var index = 0; index < standardDatePersian.Length; index++)
            {
                var nameProperty = standardDatePersian[index];
                var valueProperty = properties.FirstOrDefault(x => x.Name == nameProperty.Name.Replace("StandardDatePersian", ""));
                if (valueProperty == null)
                    continue;
                if (includedFields.Contains(valueProperty.Name) == false)
                    continue;
                var nameValue = nameProperty.GetValue(inputValue, null);
                if (nameValue == null)
                {
                    valueProperty.SetValue(inputValue, nameValue);
                    continue;
                }
                valueProperty.SetValue(inputValue, ((PersianDateTime)nameValue).ToIntPersianDate());
            }

            for (var index = 0; index < standardTime.Length; index++)
            {
                var nameProperty = standardTime[index];
                var valueProperty = properties.FirstOrDefault(x => x.Name == nameProperty.Name.Replace("StandardTime", ""));
                if (valueProperty == null || !valueProperty.CanWrite)
                    continue;
                if (includedFields.Contains(valueProperty.Name) == false)
                    continue;
                var nameValue = nameProperty.GetValue(inputValue, null);
                if (nameValue == null)
                {
                    valueProperty.SetValue(inputValue, nameValue);
                    continue;
                }
                valueProperty.SetValue(inputValue, ConvertMinutesToTimeDuration((int)nameValue));
            }
        }

        /// <summary>
        /// Splits a signed minute count into days of estehDayTime minutes, then the remainder into
        /// hours and minutes; truncating division gives all three parts the input's sign. For
        /// example, 1000 with 480 gives 2 days and 00:40. For a negative value the parts are
        /// negated and the minus follows the day number, so -1000 gives " 2- " before the label. A
        /// day length of 0 throws DivideByZeroException.
        /// </summary>
        public static string ConvertRemainCardexToString(this int remainCardexValue, int estehDayTime)
        {
            var remainCardex = remainCardexValue % estehDayTime;
            var day = remainCardexValue / estehDayTime;
            var hour = remainCardex / 60;
            var minute = remainCardex % 60;
            var negative = remainCardexValue < 0;
            var timeResult = String.Format("{0} {3} {1:00}:{2:00}", day, hour, minute, Localization.TimeDurationLocalize.CardexDay);
            if (negative)
            {
                timeResult = String.Format(" {0}- {3} {1:00}:{2:00}", -day, -hour, -minute, Localization.TimeDurationLocalize.CardexDay);
            }
            return timeResult;
        }

        public static int[] GetStartAndEndPersianDateInt(PartitionDateEnum partitionDate, int startDay)
        {
            // The current period is computed first from startDay and today's date, and every month
            // case builds on it.
            var result = GetStartAndEndDateOfMonth(startDay, PersianDateTime.Now);
            int startDate;
            int endDate;
            switch (partitionDate)
            {
                case PartitionDateEnum.Today:
                    {
                        var today = PersianDateTime.Now;
                        startDate = today.ToIntPersianDate();
                        endDate = startDate;
                    }
                    break;
                case PartitionDateEnum.CurrentWeek:
                    {
                        var currentDateTime = DateTimeExtension.NowPersian();
                        var currentDayOfWeek = (int)DateTimeExtension.NowPersian().DayOfWeek;
                        // Steps back by the numeric day of the week to the day whose value is 0;
                        // the week runs six days from there.
                        var startOfWeek = currentDateTime.AddDays(-1 * currentDayOfWeek);
                        startDate = startOfWeek.ToIntPersianDate();
                        endDate = startOfWeek.AddDays(6).ToIntPersianDate();
                    }
                    break;
                case PartitionDateEnum.PreviousWeek:
                    {
                        var currentDateTime = DateTimeExtension.NowPersian();
                        var currentDayOfWeek = (int)DateTimeExtension.NowPersian().DayOfWeek;
                        var startOfWeek = currentDateTime.AddDays(-1 * currentDayOfWeek);
                        // The previous week ends the day before this week's start and begins six
                        // days earlier.
                        var endOfLastWeek = startOfWeek.AddDays(-1);
                        endDate = endOfLastWeek.ToIntPersianDate();
                        startDate = endOfLastWeek.AddDays(-6).ToIntPersianDate();
                    }
                    break;
                case PartitionDateEnum.CurrentMonth:
                    {
                        startDate = result[0].ToIntPersianDate();
                        endDate = result[1].ToIntPersianDate();
                    }
                    break;
                case PartitionDateEnum.MonthAgo:
                    // Shifts both ends back one month, giving the single period before the current
                    // one.
                    startDate = result[0].AddMonths(-1).ToIntPersianDate();
                    endDate = result[1].AddMonths(-1).ToIntPersianDate();
                    break;
                case PartitionDateEnum.TowMonthAgo:
                    // From here on only the start moves back, by one month fewer than the number
                    // in the case name, while the end stays at the current period's end. The range
                    // therefore covers that many periods including the current one; ThreeMonthAgo,
                    // for instance, moves back 2 months and spans three periods.
                    startDate = result[0].AddMonths(-1).ToIntPersianDate();
                    endDate = result[1].AddMonths(0).ToIntPersianDate();
                    break;
                case PartitionDateEnum.ThreeMonthAgo:
                    startDate = result[0].AddMonths(-2).ToIntPersianDate();
                    endDate = result[1].AddMonths(0).ToIntPersianDate();
                    break;
                case PartitionDateEnum.FourMonthAgo:
                    startDate = result[0].AddMonths(-3).ToIntPersianDate();
                    endDate = result[1].AddMonths(0).ToIntPersianDate();
                    break;
                case PartitionDateEnum.FiveMonthAgo:
                    startDate = result[0].AddMonths(-4).ToIntPersianDate();
                    endDate = result[1].AddMonths(0).ToIntPersianDate();
                    break;
                case PartitionDateEnum.SixMonthAgo:
                    startDate = result[0].AddMonths(-5).ToIntPersianDate();
                    endDate = result[1].AddMonths(0).ToIntPersianDate();
                    break;
                case PartitionDateEnum.SevenMonthAgo:
                    startDate = result[0].AddMonths(-6).ToIntPersianDate();
                    endDate = result[1].AddMonths(0).ToIntPersianDate();
                    break;
                case PartitionDateEnum.EightMonthAgo:
                    startDate = result[0].AddMonths(-7).ToIntPersianDate();
                    endDate = result[1].AddMonths(0).ToIntPersianDate();
                    break;
                case PartitionDateEnum.NineMonthAgo:
                    startDate = result[0].AddMonths(-8).ToIntPersianDate();
                    endDate = result[1].AddMonths(0).ToIntPersianDate();
                    break;
                case PartitionDateEnum.TenMonthAgo:
                    startDate = result[0].AddMonths(-9).ToIntPersianDate();
                    endDate = result[1].AddMonths(0).ToIntPersianDate();
                    break;
                case PartitionDateEnum.ElevenMonthAgo:
                    startDate = result[0].AddMonths(-10).ToIntPersianDate();
                    endDate = result[1].AddMonths(0).ToIntPersianDate();
                    break;
                case PartitionDateEnum.TwelveMonthAgo:
                    startDate = result[0].AddMonths(-11).ToIntPersianDate();
                    endDate = result[1].AddMonths(0).ToIntPersianDate();
                    break;
                default:
                    // Any other enum value throws, so each new member of the enum needs a case
                    // here.
                    throw new ArgumentOutOfRangeException("partitionDate", partitionDate, null);
            }
            var startEnd = new int[2];
            startEnd[0] = startDate;
            startEnd[1] = endDate;
            return startEnd;
        }

        /// <summary>
        /// Counts from 1 and adds one for every day in the range whose Persian day equals startDay.
        /// With start day 1, a range from the 15th of one month to the 10th two months later passes
        /// two 1sts and gives 3; a range that begins on a 1st counts that day as well.
        /// </summary>
        public static int GetMonthCount(System.DateTime startDate, System.DateTime endDate, int startDay)
        {
            var monthsCount = 1;
            var fromDate = new PersianDateTime(startDate);
            var toDate = new PersianDateTime(endDate);
            var start = fromDate;
            PersianDateTime dt;
            // Steps one day at a time, so the cost grows with the length of the range.
            for (dt = start; dt <= toDate; dt = dt.AddDays(1))
            {
                var date1 = new PersianDateTime((System.DateTime)dt);
                if (date1.Day == startDay) monthsCount++;
            }
            return monthsCount;

        }
    }
}
