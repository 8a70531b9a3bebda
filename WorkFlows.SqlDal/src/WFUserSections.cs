/*
 * Maps user ids to sections in WFUserSections and reads Sections through that mapping. GetIn and
 * GetNotIn cover second-level sections only, those whose TMFather is a section with TMFather 0.
 * GetNotIn also leaves out sections assigned to any user at all. Insert records an optional parent
 * section, which Delete uses to drop a section and its children in one statement.
 */
using System.Data;

namespace WorkFlows.SqlDal
{
    public class WFUserSections : BaseDAL
    {
        public WFUserSections(WorkFlowsDatabase owner) : base(owner)
        {
        }
        private static string EscapeSql(string value)
        {
            return value?.Replace("'", "''");
        }
        public DataTable GetIn(string userId)
        {
            string sql = $@"SELECT *  FROM SECTIONS s WHERE 
s.TMFather IN(SELECT s.SEC_NO FROM SECTIONS s WHERE s.TMFather = 0) 
AND s.SEC_NO IN (SELECT ws.Sec_No FROM WFUserSections ws WHERE ws.UserId=N'{EscapeSql(userId)}')";
            return ExecuteDataTable(CommandType.Text, sql);
        }
        /// <summary>
        /// Unlike GetIn, this returns the user's sections at every level.
        /// </summary>
        public DataTable Get(string userId)
        {
            string sql = $@"SELECT *  FROM SECTIONS s WHERE 
s.SEC_NO IN (SELECT ws.Sec_No FROM WFUserSections ws WHERE ws.UserId=N'{EscapeSql(userId)}')";
            return ExecuteDataTable(CommandType.Text, sql);
        }
        public DataTable GetNotIn()
        {
            return ExecuteDataTable(CommandType.Text, @"SELECT * FROM SECTIONS s WHERE 
s.TMFather IN(SELECT s.SEC_NO FROM SECTIONS s WHERE s.TMFather = 0) 
AND s.SEC_NO NOT IN (SELECT ws.Sec_No FROM WFUserSections ws)");
        }
        public int Insert(string userId, int secNo, int? parentSecNo)
        {
            // A null parentSecNo is written as the bare SQL keyword NULL rather than a quoted
            // value.
            string sql = $"INSERT INTO WFUserSections(UserId,Sec_No,ParentSec_No)VALUES(N'{EscapeSql(userId)}',{secNo},{(parentSecNo.HasValue ? parentSecNo.Value.ToString() : "NULL")})";
            return ExecuteNonQuery(CommandType.Text, sql);
        }
        public int Delete(string userId, int secNo)
        {
            // Removes this user's row for secNo and every row of theirs whose ParentSec_No is
            // secNo.
            return ExecuteNonQuery(CommandType.Text, $"DELETE FROM WFUserSections WHERE UserId=N'{EscapeSql(userId)}' AND (Sec_No={secNo} OR ParentSec_No={secNo})");
        }
    }
}
