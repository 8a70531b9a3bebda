/*
 * Maintains the WF_EmpNotAccessCards table and builds the action lists that follow from it; by
 * IsAccess, a row pairing an employee with a card means that employee has no access to that card.
 * Queries are assembled as SQL text and run through BaseDAL's ExecuteScalar, ExecuteDataTable and
 * ExecuteNonQuery. Single-row, bulk and copy-from-another-card methods edit the lists, and
 * GetCommonCards helps choose a card whose list InsertByCommon can copy. The action queries also
 * filter by the current user's branch code.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using Dalnoro.SharedConcepts;
using Dalnoro.SharedConcepts.WorkflowDefinitions;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;

namespace WorkFlows.SqlDal
{
    public class WFEmpNotAccessCards : BaseDAL
    {

        public WFEmpNotAccessCards(WorkFlowsDatabase owner) : base(owner)
        {
        }
        public bool IsAccess(int cardNo, int empNo)
        {
            var sql = $"SELECT COUNT(1) cnt FROM   WF_EmpNotAccessCards wec WHERE  wec.Emp_NO = {empNo} AND wec.Card_No={cardNo}";
            object state = ExecuteScalar(CommandType.Text, sql);
            // Access is granted when no row pairs the employee with the card, and a null scalar
            // counts as no row.
            if (state == null || state.CastInt() == 0)
                return true;
            return false;
        }
        public DataTable GetFreeEmployee(int cardNo)
        {
            // Returns the employees listed against the card, the ones IsAccess reports as without
            // access; GetUnFreeEmployee returns the rest of the view.
            var sql = @"SELECT * FROM WF_GetEmployee_VI wgev WHERE wgev.EMP_NO IN (SELECT era.Emp_No FROM WF_EmpNotAccessCards era WHERE era.Card_No=" + cardNo.ToString() + ")";
            DataTable dt = null;
            dt = ExecuteDataTable(CommandType.Text, sql);
            return dt;
        }
        public DataTable GetUnFreeEmployee(Int16 cardNo)
        {
            var sql = $@"SELECT * FROM WF_GetEmployee_VI wgev WHERE wgev.EMP_NO NOT IN (SELECT era.Emp_No FROM WF_EmpNotAccessCards era WHERE era.Card_No={cardNo})";
            DataTable dt = null;
            dt = ExecuteDataTable(CommandType.Text, sql);
            return dt;
        }
        public int Insert(Int16 cardNo, int empNo)
        {
            // Adds one row, and nothing here checks whether the pair already exists.
            var sql = @"INSERT INTO WF_EmpNotAccessCards(Card_No,Emp_No)VALUES(" + cardNo.ToString() + "," + empNo.ToString() + ")";
            return ExecuteNonQuery(CommandType.Text, sql);
        }
        public int Delete(Int16 cardNo, int empNo)
        {
            var sql = @"DELETE FROM WF_EmpNotAccessCards WHERE Card_No=" + cardNo.ToString() + " AND Emp_No=" + empNo.ToString() + "";
            return ExecuteNonQuery(CommandType.Text, sql);
        }
        public int InsertAll(Int16 cardNo)
        {
            // Adds a row only for view employees not yet listed for the card, so repeating the
            // call adds no duplicates.
            var sql = "INSERT INTO WF_EmpNotAccessCards(Card_No,Emp_No) \n" +
                      "(SELECT " + cardNo.ToString() + ",wgev.EMP_NO " +
                      "  FROM WF_GetEmployee_VI wgev WHERE wgev.EMP_NO NOT IN  \n" +
                      "(SELECT era.Emp_No FROM WF_EmpNotAccessCards era WHERE era.Card_No=" + cardNo.ToString() + "))";
            return ExecuteNonQuery(CommandType.Text, sql);
        }
        public int DeleteAll(Int16 cardNo)
        {
            var sql = @"DELETE FROM WF_EmpNotAccessCards WHERE Card_No=" + cardNo.ToString() + "";
            return ExecuteNonQuery(CommandType.Text, sql);
        }

        public DataTable GetCommonCards(Int16 cardNo)
        {
            // For every other active card of the same WF_CardType, TotalCount is its number of
            // listed employees, and CommonCount is how many of them are also listed for cardNo. If
            // cardNo lists employees 1, 2 and 3 and another card lists 2, 3 and 4, that card gets
            // 3 and 2. FullTitle joins the title with both counts for display.
            var sql = $@"SELECT dt.*, 
       dt.Title + N'  ( تعداد افراد سلب شده:' + LTRIM(RTRIM(STR(dt.TotalCount))) + N' عداد سلب شده مشترک با مجوز جاری:' + LTRIM(RTRIM(STR(dt.CommonCount))) + ')' FullTitle 
FROM   ( 
           SELECT wc.Card_No, 
                  wc.Title, 
                  ( 
                      SELECT COUNT(1) 
                      FROM   WF_EmpNotAccessCards AS wea 
                      WHERE  wea.Card_No = wc.Card_No 
                  )            TotalCount, 
                  ( 
                      SELECT COUNT(1) 
                      FROM   WF_EmpNotAccessCards AS wea 
                      WHERE  wea.Card_No = wc.Card_No 
                             AND wea.Emp_No IN (SELECT wea1.Emp_No 
                                                FROM   WF_EmpNotAccessCards AS wea1 
                                                WHERE  wea1.Card_No = {cardNo}) 
                  )            CommonCount 
           FROM   WF_Cards  AS wc 
           WHERE  wc.WF_CardType IN (SELECT TOP 1 wc.WF_CardType 
                                     FROM   WF_Cards AS wc 
                                     WHERE  wc.Card_No = {cardNo}) 
                  AND wc.Sys_Active = 1 
                  AND wc.Card_No <> {cardNo} 
       )dt";

            return ExecuteDataTable(CommandType.Text, sql);
        }
        public int InsertByCommon(Int16 cardNo, Int16 newCardNo)
        {
            // Replaces newCardNo's list with a copy of cardNo's. The delete runs first in the same
            // batch, so the copy does not mix with the old entries.
            var sql = $"DELETE FROM WF_EmpNotAccessCards WHERE Card_No IN ({newCardNo}) " +
                       "INSERT INTO WF_EmpNotAccessCards " +
                      $"SELECT wenac.Emp_No,{newCardNo}  " +
                       "FROM WF_EmpNotAccessCards AS wenac " +
                      $"WHERE wenac.Card_No = {cardNo}";
            return ExecuteNonQuery(CommandType.Text, sql);
        }

        public DataTable GetRequestActionsByEmpNo(int empNo)
        {
            StringBuilder sb = new StringBuilder();
            // Grouping by action makes an action reached through several cards appear once. The
            // CAST to TINYINT is needed because SQL Server's MAX does not accept bit, and MAX
            // marks the action printable if any of its cards grants print. Cards 13, 305, 306 and
            // 309 are always left out.
            sb.Append("SELECT wc.WF_ActionID ActionId, \n")
             .Append("       MAX(CAST(wct.PrintAccess AS TINYINT)) PrintAccess \n")
             .Append("FROM   WF_Cards AS wc \n")
             .Append(" JOIN WF_CardType  AS wct \n")
             .Append("            ON  wc.WF_CardType = wct.CardTypeCode \n")
             .Append("WHERE  wc.WF_CardType IS NOT NULL \n")
             .Append("        AND wct.IsPermission = 1 \n")
             .Append("       AND wc.Sys_Active = 1      \n")
             .Append("        AND wc.Card_No NOT IN (13,305, 306, 309) \n")
             .Append($"       AND wc.BranchCode = {CurrentUserInfo.BranchCode}      \n ")
             .Append("       AND wc.Card_No NOT IN (SELECT wea.Card_No \n")
             .Append("                              FROM   WF_EmpNotAccessCards AS wea \n")
             .Append($"                              WHERE  wea.Emp_No = {empNo}) \n ")
             .Append("GROUP BY  wc.WF_ActionID");

            return ExecuteDataTable(CommandType.Text, sb.ToString());
        }

        public DataTable GetRequestActionsByEmpNoAndRole(int empNo, RoleEnumeration role)
        {
            StringBuilder sb = new StringBuilder();
            // An action is kept when the employee holds it through a role of the given value, or
            // when its card has no row for the employee, in which case the LEFT JOIN yields NULL.
            // Because WHERE tests wc columns, card types without cards drop out. DISTINCT covers
            // the action and PrintAccess together, so one action can appear twice with different
            // PrintAccess values.
            sb.Append("SELECT DISTINCT wc.WF_ActionID,wct.PrintAccess \n")
             .Append("FROM   WF_CardType               AS wct \n")
             .Append("       LEFT OUTER JOIN WF_Cards  AS wc \n")
             .Append("            ON  wc.WF_CardType = wct.CardTypeCode \n")
             .Append("       LEFT OUTER JOIN WF_EmpNotAccessCards AS wenac \n")
             .Append("            ON  wenac.Card_No = wc.Card_No \n")
             .Append($"            AND wenac.Emp_No = {empNo} \n")
             .Append($"WHERE  wc.BranchCode = {CurrentUserInfo.BranchCode} \n")
             .Append("       AND wc.WF_ActionID IS NOT NULL \n")
             .Append("       AND wc.Sys_Active=1 \n")
             .Append("       AND wc.Card_No NOT IN (13,305, 306, 309)" +
                     "       AND ( \n")
             .Append("               wc.WF_ActionID IN (SELECT DISTINCT wera.ActionId \n")
             .Append("                                  FROM   WF_EmployeeRole AS wer \n")
             .Append("                                         JOIN WF_EmpRoleAction AS wera \n")
             .Append("                                              ON  wer.Id = wera.EmployeeRoleId \n")
             .Append($"                                  WHERE  wer.Emp_No = {empNo} \n")
             .Append($"                                         AND wer.RoleId = {(int)role})\n")
             .Append("                                         OR  \n")
             .Append("                                         wenac.Card_No IS NULL \n")
             .Append("           )       ");

            return ExecuteDataTable(CommandType.Text, sb.ToString());

        }
    }
}
