/*
 * Reads active rows from the Terms table in the SelfDBName database, ordered by TermCode: either
 * all of them, or only those whose StartTime is at or after a given time.
 */
using System.Data;

namespace WorkFlows.SqlDal.Self
{
    public class Terms : BaseDAL
    {
        public Terms(WorkFlowsDatabase owner) : base(owner) { }
        public DataTable GetActive()
        {
            string query = $@"SELECT * FROM " + SelfDBName + $@"..Terms t WHERE t.IsActive=1 ORDER BY TermCode";
            return ExecuteDataTable(CommandType.Text, query);
        }
        public DataTable GetActiveGreaterThanTime(int time)
        {
            string query =$@"SELECT * FROM " + SelfDBName +$@"..Terms t WHERE t.IsActive=1 AND {time} <= t.StartTime ORDER BY TermCode";
            return ExecuteDataTable(CommandType.Text, query);
        }
        /// <summary>
        /// Returns only the active term with the lowest TermCode whose StartTime is not before
        /// time. For example, time 700 with terms starting at 600 and 800 yields the 800 term.
        /// </summary>
        public DataRow GetNearestTerm(int time)
        {
            string query = $@"SELECT top 1 * FROM " + SelfDBName + $@"..Terms AS t WHERE t.IsActive=1 AND {time} <= t.StartTime ORDER BY TermCode";
            return ExecuteDataRow(CommandType.Text, query);
        }
    }
}
