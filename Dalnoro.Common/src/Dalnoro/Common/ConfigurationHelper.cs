using System;
using System.Configuration;
using System.Globalization;

namespace Dalnoro.Common
{
    public static class ConfigurationHelper
    {
        /// <summary>Reads an appSettings value as T; a missing or empty setting gives default(T).</summary>
        public static T GetApplicationSettingValue<T>(string key)
        {
            var value = ConfigurationManager.AppSettings[key];
            if (string.IsNullOrWhiteSpace(value))
                return default(T);
            return (T)Convert.ChangeType(value, typeof(T), CultureInfo.InvariantCulture);
        }
    }
}
