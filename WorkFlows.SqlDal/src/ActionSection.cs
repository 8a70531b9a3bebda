/*
 * Maintains the ActionSection link table between sections and actions. The two queries split the
 * SECTIONS table into sections not yet linked to an action and sections already linked. The insert
 * and delete methods add or remove one link or all links for an action. Every statement is built
 * as SQL text with the ids written in as numbers, and each duration string goes through
 * ToSqlNumber first.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Microsoft.ApplicationBlocks.Data;

namespace WorkFlows.SqlDal
{
    public class ActionSection : BaseDAL
    {
        public ActionSection(WorkFlowsDatabase owner) : base(owner) { }

        public DataTable GetFreeEmployee(int actionId)
        {
            // Returns each SECTIONS row whose SEC_NO has no ActionSection row for this action.
            return this.ExecuteDataTable(CommandType.Text, "SELECT * FROM SECTIONS s WHERE s.SEC_NO NOT IN(SELECT era.SecNo  FROM ActionSection era WHERE era.ActionNo=" + actionId.ToString() + ")");
        }
        public DataTable GetUnFreeEmployee(int actionId)
        {
            // Returns the complement of GetFreeEmployee: only sections already linked to the
            // action.
            return this.ExecuteDataTable(CommandType.Text, "SELECT * FROM SECTIONS s WHERE s.SEC_NO IN(SELECT era.SecNo  FROM ActionSection era WHERE era.ActionNo=" + actionId.ToString() + ")");
        }
        public int Insert(int secNo, int actionId,string duration)
        {
            // A duration that is not an integer is stored as NULL rather than failing.
            return this.ExecuteNonQuery(CommandType.Text, "INSERT INTO ActionSection(SecNo,ActionNo,Duration)VALUES(" + secNo.ToString() + "," + actionId.ToString() + "," + ToSqlNumber(duration) + ")");
        }
        public int Delete(int secNo, int actionId)
        {
            return this.ExecuteNonQuery(CommandType.Text, "DELETE FROM ActionSection WHERE SecNo=" + secNo.ToString() + " AND ActionNo=" + actionId.ToString());
        }
        public int InsertAll(int actionId,string duration)
        {
            // The NOT IN subquery skips sections already linked, so running this again for the
            // same action adds no duplicate rows.
            string sql =
"INSERT INTO ActionSection(SecNo,ActionNo,Duration) " + Environment.NewLine +
"(SELECT s.SEC_NO," + actionId.ToString() + "," + ToSqlNumber(duration) + "   FROM SECTIONS s WHERE s.SEC_NO NOT IN " + Environment.NewLine +
"(SELECT as1.SecNo FROM ActionSection as1 WHERE as1.ActionNo=" + actionId.ToString() + ")) ";
            return this.ExecuteNonQuery(CommandType.Text, sql);
        }
        public int DeleteAll(int actionId)
        {
            return this.ExecuteNonQuery(CommandType.Text, "DELETE FROM ActionSection WHERE ActionNo=" + actionId.ToString());
        }

        private static string ToSqlNumber(string value)
        {
            int number;
            // For example, "15" becomes 15, while "1.5", "" or null become NULL.
            return int.TryParse(value, out number) ? number.ToString() : "NULL";
        }
    }
}
