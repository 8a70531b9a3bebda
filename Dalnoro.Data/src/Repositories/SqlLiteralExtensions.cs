using System;
using System.Globalization;
using System.Linq;

namespace Dalnoro.Data
{
    /// <summary>
    /// A value written as T-SQL literal text, for the commands that splice values into batched
    /// statements instead of binding them. Declared in Dalnoro.Data so the repository namespaces
    /// below it see it without a using.
    /// </summary>
    public static class SqlLiteralExtensions
    {
        /// <summary>
        /// NULL for null; 1 or 0 for a bool; N'...' with quotes doubled for a string; a date as
        /// 'yyyy-MM-ddTHH:mm:ss.fff' and a Guid quoted; 0x... for bytes; any other value in invariant culture, so 1.5 never becomes 1,5.
        /// </summary>
        public static string ToSqlValue(this object value)
        {
            if (value == null)
                return "NULL";

            if (value is bool)
                return (bool)value ? "1" : "0";

            var text = value as string;
            if (text != null)
                return "N'" + text.Replace("'", "''") + "'";

            if (value is DateTime)
                return "'" + ((DateTime)value).ToString("yyyy-MM-ddTHH:mm:ss.fff", CultureInfo.InvariantCulture) + "'";

            if (value is Guid)
                return "'" + value + "'";

            var bytes = value as byte[];
            if (bytes != null)
                return "0x" + BitConverter.ToString(bytes).Replace("-", string.Empty);

            return Convert.ToString(value, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Each value as its literal, for a template's argument list.
        /// </summary>
        public static object[] ToSqlValues(params object[] values)
        {
            return values.Select(value => (object)value.ToSqlValue()).ToArray();
        }
    }
}
