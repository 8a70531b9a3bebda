using System;
using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;

namespace SelleZo.Devices.Driver
{
    /// <summary>Conversions of the clocks' time stamps to the stored date and time.</summary>
    public static class DeviceExtentions
    {
        private static readonly DateTime UnixEpoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

        /// <summary>The local time of a Unix time stamp in seconds.</summary>
        public static DateTime ConvertFromUnixTimestamp(double seconds)
        {
            return UnixEpoch.AddSeconds(seconds).ToLocalTime();
        }

        /// <summary>The stored date: the Persian date as yyyyMMdd.</summary>
        public static int ToDalnoroDate(this DateTime dateTime)
        {
            return dateTime.ToPersianDateInt();
        }

        /// <summary>The stored time: hhmm.</summary>
        public static int ToDalnoroTime(this DateTime dateTime)
        {
            return dateTime.Hour * 100 + dateTime.Minute;
        }
    }
}
