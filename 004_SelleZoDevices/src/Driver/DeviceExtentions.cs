using System;

namespace SelleZo.Devices.Driver
{
    /// <summary>Conversions of the clocks' time stamps.</summary>
    public static class DeviceExtentions
    {
        private static readonly DateTime UnixEpoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

        /// <summary>The local time of a Unix time stamp in seconds.</summary>
        public static DateTime ConvertFromUnixTimestamp(double seconds)
        {
            return UnixEpoch.AddSeconds(seconds).ToLocalTime();
        }
    }
}
