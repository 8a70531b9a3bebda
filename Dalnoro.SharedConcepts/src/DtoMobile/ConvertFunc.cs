using System;

namespace Dalnoro.SharedConcepts.DtoMobile
{
    /// <summary>
    /// Reads the values of data rows: a database null (DBNull) or null reads as 0 in ToInt and as
    /// null ("not set") in the nullable forms.
    /// </summary>
    public static class ConvertFunc
    {
        public static int ToInt(object value)
        {
            return IsNull(value) ? 0 : Convert.ToInt32(value);
        }

        public static int? ToIntFix(object value)
        {
            return IsNull(value) ? (int?)null : Convert.ToInt32(value);
        }

        public static bool? ToBoolFix(object value)
        {
            return IsNull(value) ? (bool?)null : Convert.ToBoolean(value);
        }

        private static bool IsNull(object value)
        {
            return value == null || value == DBNull.Value;
        }
    }
}
