/*
 * Extension methods that build Persian calendar dates from a packed integer or a string, and
 * measure the whole days between two dates. Both day-difference overloads subtract the second
 * argument from the first and truncate the result toward zero.
 */
using System;
using MD.PersianDateTime;

namespace Dalnoro.Common.ExtentionsAndUtilities
{
    public static class DateTimeMethods
    {
        /// <summary>
        /// Splits a YYYYMMDD-style integer by arithmetic; for example, 12345678 gives year 1234,
        /// 12345678 / 100 % 100 = 56 as the month, and 78 as the day, with no range checks before
        /// the constructor.
        /// </summary>
        public static PersianDateTime ToPersianDateTime(this int date)
        {
            return new PersianDateTime(date / 10000, date / 100 % 100, date % 100);
        }

        /// <summary>
        /// Parses through the Gregorian conversion first, so the string must be in a format that
        /// conversion accepts.
        /// </summary>
        public static PersianDateTime ToPersianDateTime(this string date)
        {
            return PersianDateExtensions.ToPersianDateTime(date.ToGregorianDateTime());
        }

        public static Int32 GetTotalDayDifference(this DateTime date1, DateTime date2)
        {
            TimeSpan duration = date1 - date2;
            // The cast truncates toward zero. A 1.9-day span gives 1 and a -1.9-day span gives -1.
            // The result is negative when date1 is earlier.
            return (Int32)duration.TotalDays;
        }

        public static Int32 GetTotalDayDifference(this PersianDateTime date1, PersianDateTime date2)
        {
            TimeSpan duration = date1 - date2;
            return (Int32)duration.TotalDays;
        }
    }
}
