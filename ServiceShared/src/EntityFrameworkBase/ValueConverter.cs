namespace ServiceShared.EntityFrameworkBase
{
    using System;
    using System.Globalization;

    /// <summary>
    /// Writes values into the SQL command templates of the business objects
    /// </summary>
    public static class ValueConverter
    {
        /// <summary>
        /// The value as a T-SQL literal: NULL, a quoted Unicode string with its quotes doubled, 1 or 0,
        /// a quoted ISO date and time, a quoted Guid, or a number in invariant culture.
        /// </summary>
        public static string ConvertValueToCommandValue(object value)
        {
            if (value == null || value is DBNull)
                return "NULL";
            if (value is bool)
                return (bool)value ? "1" : "0";
            if (value is DateTime)
                return "'" + ((DateTime)value).ToString("yyyy-MM-ddTHH:mm:ss.fff", CultureInfo.InvariantCulture) + "'";
            if (value is Guid)
                return "'" + value + "'";
            if (value is Enum)
                return Convert.ToInt64(value, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);
            if (value is IConvertible && !(value is string) && !(value is char))
                return Convert.ToString(value, CultureInfo.InvariantCulture);
            return "N'" + value.ToString().Replace("'", "''") + "'";
        }
    }
}
