using System;
using System.Globalization;

namespace Dalnoro.Data.CustomValidation
{
    /// <summary>
    /// Durations are packed as two-digit pairs: 830 is 8 hours 30 minutes (or 8 minutes 30
    /// seconds), 9959 is 99:59. A split keeps the sign of the value in both parts.
    /// </summary>
    public static class TimeSpanMethods
    {
        public const int MINUTE_VALUE_INDEX = 0;
        public const int HOUR_VALUE_INDEX = 1;
        public const int SECOND_VALUE_INDEX = 1;

        public static int[] SplitInMinuteAndHour(int hourMinute)
        {
            var parts = new int[2];
            parts[HOUR_VALUE_INDEX] = hourMinute / 100;
            parts[MINUTE_VALUE_INDEX] = hourMinute % 100;
            return parts;
        }

        public static int[] SplitInMinuteAndSecond(int minuteSecond)
        {
            var parts = new int[2];
            parts[MINUTE_VALUE_INDEX] = minuteSecond / 100;
            parts[SECOND_VALUE_INDEX] = minuteSecond % 100;
            return parts;
        }

        /// <summary>
        /// 830 gives "08:30" and -830 gives "-08:30".
        /// </summary>
        public static string TimeSpanTimestampToString(int packedDuration)
        {
            var value = Math.Abs(packedDuration);
            return string.Format(CultureInfo.InvariantCulture, packedDuration < 0 ? "-{0:00}:{1:00}" : "{0:00}:{1:00}", value / 100, value % 100);
        }
    }

    public static class DalnoroMethods
    {
        /// <summary>
        /// Both bounds are inclusive.
        /// </summary>
        public static bool IsInRange(int value, int minValue, int maxValue)
        {
            return value >= minValue && value <= maxValue;
        }
    }

    public static class NumericMethods
    {
        /// <summary>
        /// Null and DBNull give null; any other value is converted to T (an int property read as
        /// long, for instance).
        /// </summary>
        public static T? ToNullable<T>(object value) where T : struct
        {
            if (value == null || value is DBNull)
                return null;
            return (T)Convert.ChangeType(value, typeof(T), CultureInfo.InvariantCulture);
        }
    }

    public static class ErrorMessages
    {
        public const string minSaatValue = "A bound with a positive minute (or second) part cannot have a negative hour (or minute) part.";
    }

    public static class CustomValidators
    {
        public static CultureInfo GetValidationLoggerCulture
        {
            get { return CultureInfo.CurrentUICulture; }
        }

        /// <summary>
        /// The key is the message pattern; the parameters fill its slots ({0} property, {1} value).
        /// </summary>
        public static string GetValidationLogMessage(CultureInfo culture, string key, object[] parameters)
        {
            return string.Format(culture, key, parameters);
        }
    }
}
