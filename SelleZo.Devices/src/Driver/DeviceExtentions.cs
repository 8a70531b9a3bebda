using System;
using System.Linq;

namespace SelleZo.Devices.Driver
{
    /// <summary>
    /// Conversions the clock drivers and the collect program share: clocks that count time in
    /// seconds since 1970 (UTC), and text read back from a clock.
    /// </summary>
    public static class DeviceExtentions
    {
        private static readonly DateTime UnixEpoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

        /// <summary>
        /// Local time of a count of seconds since 1970 (UTC).
        /// </summary>
        public static DateTime ConvertFromUnixTimestamp(double seconds)
        {
            return UnixEpoch.AddSeconds(seconds).ToLocalTime();
        }

        public static DateTime SecondsToDateTime(this long seconds)
        {
            return ConvertFromUnixTimestamp(seconds);
        }

        /// <summary>
        /// Whole seconds since 1970 (UTC); an Unspecified time counts as local time.
        /// </summary>
        public static long ToUnixTimeStamp(this DateTime dateTime)
        {
            return (long)(dateTime.ToUniversalTime() - UnixEpoch).TotalSeconds;
        }

        /// <summary>
        /// True when the text is one or more digits.
        /// </summary>
        public static bool IsNumeric(string value)
        {
            return !string.IsNullOrEmpty(value) && value.All(char.IsDigit);
        }
    }
}
