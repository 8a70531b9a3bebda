/*
 * Writes one log row per call to WF_Log, but only when IsLoged is set.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Microsoft.ApplicationBlocks.Data;

namespace WorkFlows.SqlDal
{
    public class Log : BaseDAL
    {
        public Log(WorkFlowsDatabase owner) : base(owner) { }
        public void Insert(string logMsg,string currentPage,int empNo, string fullName)
        {
            if (!IsLoged)
                return;
           // Single quotes are removed from the message and the full name but doubled in the page
           // name, and CRLF pairs are removed. A null logMsg or fullName throws before anything is
           // inserted.
           string query = @"INSERT INTO WF_Log(LogMessage,CurrentPage,EMP_NO,FullName) 
VALUES('" + logMsg.Replace("'", "").Replace("\r\n", string.Empty) + "','" + (currentPage ?? string.Empty).Replace("'", "''") + "'," + empNo.ToString() + ",'" + fullName.Replace("'", "").Replace("\r\n", string.Empty) + "')";
           this.ExecuteNonQuery(CommandType.Text, query);
        }
    }
}
