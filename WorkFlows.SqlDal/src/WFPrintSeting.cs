/*
 * Reads and writes WF_PrintSetting rows; reads join WF_Action so that each row carries the
 * action's Fdesc. The header name and context text are escaped and sent as N'...' literals. The
 * write methods return true whenever the affected count is not negative, so a statement that
 * matched no rows still reports true.
 */
using System.Data;

namespace WorkFlows.SqlDal
{
    public class WFPrintSeting : BaseDAL
    {
        public WFPrintSeting(WorkFlowsDatabase owner) : base(owner)
        {
        }
        /// <summary>
        /// Doubles single quotes so each value fits in one literal; a null value stays null.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value?.Replace("'", "''");
        }
        public DataTable Get()
        {
            return ExecuteDataTable(CommandType.Text, "SELECT ws.*,a.Fdesc FROM WF_PrintSetting ws JOIN WF_Action a ON a.ActionId = ws.ActionId");
        }
        public DataRow Get(int id)
        {
            // The inner join drops a setting whose ActionId has no WF_Action row, so such a
            // setting comes back as no row.
            return ExecuteDataRow(CommandType.Text, "SELECT ws.*,a.Fdesc FROM WF_PrintSetting ws JOIN WF_Action a ON a.ActionId = ws.ActionId Where ws.ID=" + id);
        }
        /// <summary>
        /// Returns every print setting for the action, possibly none.
        /// </summary>
        public DataTable GetByActioId(int actionId)
        {
            return ExecuteDataTable(CommandType.Text, "SELECT ws.*,a.Fdesc FROM WF_PrintSetting ws JOIN WF_Action a ON a.ActionId = ws.ActionId Where ws.ActionId=" + actionId);
        }
        public bool Update(int actionId, string headerName, string context, int id)
        {
            return ExecuteNonQuery(CommandType.Text, $"UPDATE WF_PrintSetting SET ActionId = {actionId},HeaderName = N'{EscapeSql(headerName)}',Context = N'{EscapeSql(context)}' WHERE ID={id}") >= 0;
        }
        public bool Insert(int actionId, string headerName, string context)
        {
            return ExecuteNonQuery(CommandType.Text, $"INSERT INTO WF_PrintSetting(ActionId,HeaderName,Context)VALUES({actionId},N'{EscapeSql(headerName)}',N'{EscapeSql(context)}')") >= 0;
        }
        public bool Delete(int id)
        {
            return ExecuteNonQuery(CommandType.Text, "DELETE FROM WF_PrintSetting WHERE ID=" + id) >= 0;
        }
    }
}
