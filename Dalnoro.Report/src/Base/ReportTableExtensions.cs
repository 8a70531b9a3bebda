using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace Dalnoro.Report
{
    public static class ReportTableExtensions
    {
        /// <summary>
        /// The rows of a report as a table named after the item type: a column for each public
        /// property of T (nullable types by their underlying type), a row for each item, and
        /// DBNull for null values.
        /// </summary>
        public static DataTable ToDataTable<T>(this IEnumerable<T> list)
        {
            var table = new DataTable(typeof(T).Name);
            var properties = typeof(T).GetProperties().Where(p => p.GetIndexParameters().Length == 0).ToList();
            foreach (var property in properties)
                table.Columns.Add(property.Name, Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType);
            foreach (T item in list)
                table.Rows.Add(properties.Select(p => p.GetValue(item, null) ?? DBNull.Value).ToArray());
            return table;
        }
    }
}
