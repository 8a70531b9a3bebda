using System;
using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;

namespace WorkFlows.Model
{
    /// <summary>
    /// Base of the workflow rows that are read field by field from a DataRow (requests, limited
    /// managers): the Cast helpers turn a column value into the property's type, DBNull and empty
    /// text giving the default (or null for the nullable forms), by the shared cast rules.
    /// </summary>
    [Serializable]
    public class BaseCls
    {
        protected static int CastInt(object value) => value.CastInt();
        protected static int? CastIntNullable(object value) => value.CastIntNullable();
        protected static short CastShort(object value) => value.CastShort();
        protected static double CastDouble(object value) => value.CastDouble();
        protected static bool CastBool(object value) => value.CastBoolNullable() ?? false;
        protected static bool? CastBoolNullable(object value) => value.CastBoolNullable();
        protected static DateTime? CastDateTimeNullable(object value) => value.CastDateTimeNullable();
    }
}
