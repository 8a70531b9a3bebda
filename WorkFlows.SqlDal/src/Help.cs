/*
 * Reads WF_Help, which maps page names to help page names.
 */
using System;
using System.Data;
using Microsoft.ApplicationBlocks.Data;

namespace WorkFlows.SqlDal
{
    public class Help : BaseDAL
    {
        public Help(WorkFlowsDatabase owner) : base(owner) { }

        public DataTable GetHelp()
        {
            return this.ExecuteDataTable(CommandType.Text, "SELECT * FROM WF_Help wh");
        }

        public string GetHelpPageName(string pageName)
        {
            try
            {
                // A null page name is treated as empty, and single quotes are doubled so they stay
                // inside the SQL literal.
                var obj = this.ExecuteScalar(CommandType.Text, "SELECT wh.HelpPageName FROM WF_Help wh WHERE wh.PageName='" + (pageName ?? string.Empty).Replace("'", "''") + "'");
                // When no row matches, an empty string is returned.
                return obj != null ? obj.ToString() : "";
            }
            catch
            {
                // On any database error the page's own name is returned instead.
                return pageName;
            }
        }
    }
}
