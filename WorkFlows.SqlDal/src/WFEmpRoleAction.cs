/*
 * Maintains the link rows between an employee-role record (WF_EmployeeRole.Id) and the actions in
 * WF_Action. Links are added one action at a time. They are removed either by the role record id
 * or by an employee number and role pair, which a subquery resolves to role record ids.
 * GetActionInfo lists displayable actions, with a marker showing whether each is already linked to
 * the given role record.
 */
using System.Data;
using Dalnoro.SharedConcepts.WorkflowDefinitions;

namespace WorkFlows.SqlDal
{
    public class WFEmpRoleAction : BaseDAL
    {
        public WFEmpRoleAction(WorkFlowsDatabase owner) : base(owner)
        {
        }
        public DataTable Get(int employeeRoleId)
        {
            return ExecuteDataTable(CommandType.Text, "SELECT * FROM WF_EmpRoleAction wre WHERE wre.EmployeeRoleId=" + employeeRoleId);
        }
        /// <summary>
        /// Returns true when the insert affected at least one row.
        /// </summary>
        public bool Insert(int actionId, int employeeRoleId)
        {
            var sql = $"INSERT INTO WF_EmpRoleAction(ActionId , EmployeeRoleId)VALUES({actionId},{employeeRoleId})";
            return ExecuteNonQuery(CommandType.Text, sql) > 0;
        }
        public bool Delete(int empNo, RoleEnumeration role)
        {
            // The subquery turns the employee and role into the Id of every matching
            // WF_EmployeeRole row, so this must run while those rows still exist.
            var sql = $"DELETE FROM WF_EmpRoleAction WHERE EmployeeRoleId IN (SELECT wr.Id FROM WF_EmployeeRole wr WHERE wr.Emp_No={empNo} AND wr.RoleId={(int)role})";
            return ExecuteNonQuery(CommandType.Text, sql) > 0;
        }
        /// <summary>
        /// The affected count is discarded, so true is returned even when no rows matched.
        /// </summary>
        public bool Delete(int employeeRoleId)
        {
            var sql = $"DELETE FROM WF_EmpRoleAction WHERE EmployeeRoleId={employeeRoleId}";
            ExecuteNonQuery(CommandType.Text, sql);
            return true;
        }
        public DataTable GetActionInfo(int employeeRoleId, bool isShowAll = true)
        {
            // Each row's cardNOVal is "actionId#flag", and the flag is 1 when the LEFT JOIN found
            // a link for this role record, e.g. linked action 12 gives "12#1"; LTRIM strips the
            // padding STR adds. Only actions with IsShow=1 and at least one active card whose type
            // has IsPermission set are kept, because a NULL SUM, from no such cards, fails the > 0
            // test.
            var sql = "SELECT  wa.ActionId,wa.Fdesc, \n"
                    + "       LTRIM(STR(wa.ActionId)) + '#' + CASE  \n"
                    + "                                            WHEN wra.EmployeeRoleId IS NULL THEN  \n"
                    + "                                                 '0' \n"
                    + "                                            ELSE '1' \n"
                    + "                                       END cardNOVal \n"
                    + "FROM   WF_Action wa \n"
                    + "       LEFT OUTER JOIN WF_EmpRoleAction wra \n"
                    + "            ON  wra.ActionId = wa.ActionId \n"
                    + $"            AND wra.EmployeeRoleId = {employeeRoleId} \n"
                    + "WHERE wa.IsShow=1 AND "
                    + " \n( \n"
                    + "    SELECT SUM(CAST(wct.IsPermission AS TINYINT)) \n"
                    + "    FROM   WF_CardType AS wct \n"
                    + "    WHERE  wct.CardTypeCode IN (SELECT DISTINCT wc.WF_CardType \n"
                    + "                                FROM   WF_Cards AS wc \n"
                    + "                                WHERE  wc.WF_ActionID = wa.ActionId \n"
                    + "                                       AND wc.Sys_Active = 1) \n"
                    + ") > 0 ";
            // With isShowAll false, the outer join is narrowed to the linked actions only.
            if (!isShowAll)
                sql += "  AND wra.EmployeeRoleId IS NOT NULL ";
            return ExecuteDataTable(CommandType.Text, sql);
        }
    }
}
