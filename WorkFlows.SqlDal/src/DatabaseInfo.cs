/*
 * Lists the databases on a server whose names start with a fixed prefix, using a caller-supplied
 * connection string rather than the owner's connection.
 */
using Microsoft.ApplicationBlocks.Data;
using System.Data;

namespace WorkFlows.SqlDal
{
    public class DatabaseInfo : BaseDAL
    {
        public DatabaseInfo(WorkFlowsDatabase owner) : base(owner) { }

        public DataTable GetDatabases(string masterConStr)
        {
            // Any exception, or a dataset with no tables, yields null rather than throwing.
            try
            {
                var ds = SqlHelper.ExecuteDataset(masterConStr, CommandType.Text, "SELECT name, database_id FROM sys.databases WHERE [name] LIKE 'zaltavel%' ORDER BY [name]");

                if (ds != null && ds.Tables.Count > 0)
                    return ds.Tables[0];
                return null;
            }
            catch
            {
                return null;
            }

        }
    }
}
