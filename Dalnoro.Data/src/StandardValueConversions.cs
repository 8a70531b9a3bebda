using System;
using MD.PersianDateTime;
using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;

namespace Dalnoro.Data
{
    /// <summary>
    /// The conversions behind the entities' *StandardTime and *StandardDatePersian properties,
    /// under the names the entity classes call them by. A stored time or duration is an hhmm
    /// integer (930 is 09:30, 22720 is 227:20; the metadata bounds such as 1..2400 are in it) and
    /// its standard time is the count of minutes (930 gives 570), as ExtensionMethods.ToMinute
    /// reads it. A stored date is a yyyyMMdd Persian date (14020315) and its standard date the
    /// PersianDateTime of that day.
    /// </summary>
    public static class StandardValueConversions
    {
        public static int ConvertToIntTime(this int time) => time.ToMinute();

        public static int TimeToMinutes(this int time) => time.ToMinute();

        public static int ConvertToStandardTime(this int time) => time.ToMinute();

        public static int MinToStandardTimeInt(this int time) => time.ToMinute();

        public static int ToStandardTime(this int time) => time.ToMinute();

        public static int ConvertIntToStandardtime(this int time) => time.ToMinute();

        public static int SecondsToTime(this int time) => time.ToMinute();

        public static int ToTime(this int time) => time.ToMinute();

        public static int? ToTime(this int? time) => time.HasValue ? time.Value.ToMinute() : (int?)null;

        public static int StandardDateTimeToPersianTime(this int time) => time.ToMinute();

        public static int? StandardDateTimeToPersianTime(this int? time) => time.HasValue ? time.Value.ToMinute() : (int?)null;

        /// <summary>
        /// The hhmm time from start to this end (both hhmm), 1030 less 945 giving 45.
        /// </summary>
        public static int Subtract(this int endTime, int startTime)
        {
            var minutes = endTime.ToMinute() - startTime.ToMinute();
            return (minutes / 60) * 100 + minutes % 60;
        }

        public static PersianDateTime StandardDateToPersianDate(this int date) => date.ToPersianDateTime();

        public static PersianDateTime StandardDatePersian(this int date) => date.ToPersianDateTime();

        public static PersianDateTime ConvertToPersianDate(this int date) => date.ToPersianDateTime();

        /// <summary>
        /// The DateTime of a yyyyMMdd Persian date.
        /// </summary>
        public static DateTime ConvertIntToStandardPersianDate(this int date) => date.ToPersianDateTime().ToDateTime();

        public static PersianDateTime ConvertStandardToPersianPersianDate(this DateTime date) => new PersianDateTime(date);

        public static PersianDateTime StandardToPersian(this DateTime date) => new PersianDateTime(date);
    }

    public static class ShiftStandardTimeHelper
    {
        public static int ToStandardTime(int time) => time.ToMinute();
    }

    public static class PersianDateConvertor
    {
        public static DateTime Convert2StandardDate(int date) => date.ConvertIntToStandardPersianDate();
    }

    public static class DateTimeConvertor
    {
        public static PersianDateTime StandardDateToPersianDateTime(int date) => date.ToPersianDateTime();
    }

    public static class EnviromentHelper
    {
        public static int TimeIDReferenceField(int time) => time.ToMinute();
    }

    public sealed class Core
    {
        public static readonly Core Instance = new Core();

        private Core()
        {
        }

        public int ConvertMinToHHMMss(int time) => time.ToMinute();
    }

    /// <summary>
    /// A stored yyyyMMdd Persian date and its standard form.
    /// </summary>
    public sealed class BaseStorageData
    {
        public readonly PersianDateTime standardDate;

        public BaseStorageData(int storedDate)
        {
            standardDate = storedDate.ToPersianDateTime();
        }
    }

    /// <summary>
    /// A stored hhmm time and its standard form in minutes.
    /// </summary>
    public sealed class BaseStorageTime
    {
        public readonly int standardTime;

        public BaseStorageTime(int storedTime)
        {
            standardTime = storedTime.ToMinute();
        }
    }
}
