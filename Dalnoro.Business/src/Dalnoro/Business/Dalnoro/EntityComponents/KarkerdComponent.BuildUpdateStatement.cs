using Dalnoro.Framework.BusinessBase;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.ServiceModel;

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class KarkerdComponent : BaseComponent
    {
        private static string BuildUpdateStatement(List<DayEntry> paramList, int empNo, int year, int month)
        {
            // Each entry becomes "[SourceColumn] = ParameterName", so SourceColumn "Day1" and
            // ParameterName "@D1" give "[Day1] = @D1". Entries
            // are comma-joined in list order, and an empty list yields an empty field list.
            string updateFields = string.Join(",", paramList.Select(p => $"[{p.SourceColumn}] = {p.ParameterName}").ToArray());
            // The arguments fill UpdateKarkerdFieldsSql as {0} fields, {1} employee number, {2}
            // year and {3} month, so the template's placeholders must follow that order.
            string query = string.Format(UpdateKarkerdFieldsSql, updateFields, empNo, year, month);
            return query;
        }
    }
}
