using System;
using System.Data;
using System.Data.SqlTypes;
using Dalnoro.SharedConcepts.WorkflowDefinitions;

namespace WorkFlows.SqlDal
{
    public class Action : BaseDAL
    {
        public Action(WorkFlowsDatabase owner) : base(owner) { }

        public DataTable GetAction()
        {
            string stQuery =
                "SELECT * " +
                "FROM WF_Action wa " +
                "WHERE wa.IsShow=1 AND  \n" +
                "( \n" +
                "    SELECT SUM(CAST(wct.IsPermission AS TINYINT)) \n" +
                "    FROM   WF_CardType AS wct \n" +
                "    WHERE  wct.CardTypeCode IN (SELECT DISTINCT wc.WF_CardType \n" +
                "                                FROM   WF_Cards AS wc \n" +
                "                                WHERE  wc.WF_ActionID = wa.ActionId \n" +
                "                                       AND wc.Sys_Active = 1) \n" +
                ") > 0 ";
            return ExecuteDataTable(CommandType.Text, stQuery);
        }

        public DataTable GetActiveAction(Nullable<long> empNo = null, Nullable<RoleEnumeration> role = null)
        {
            string addWhere = "";
            if (empNo.HasValue && role.HasValue)
            {
                addWhere = "  AND wa.ActionId IN (SELECT wera.ActionId FROM WF_EmpRoleAction AS wera WHERE wera.EmployeeRoleId IN " +
                    string.Format("(SELECT wer.Id FROM WF_EmployeeRole AS wer WHERE wer.Emp_No={0} AND wer.RoleId={1})) \n", empNo.Value, (int)role.Value);
            }
            else if (empNo.HasValue)
            {
                addWhere = "  AND wa.ActionId IN (SELECT wera.ActionId FROM WF_EmpRoleAction AS wera WHERE wera.EmployeeRoleId IN " +
                    string.Format("(SELECT wer.Id FROM WF_EmployeeRole AS wer WHERE wer.Emp_No={0})) \n", empNo.Value);
            }
            else if (role.HasValue)
            {
                addWhere = "  AND wa.ActionId IN (SELECT wera.ActionId FROM WF_EmpRoleAction AS wera WHERE wera.EmployeeRoleId IN " +
                    string.Format("(SELECT wer.Id FROM WF_EmployeeRole AS wer WHERE wer.RoleId={0})) \n", (int)role.Value);
            }
            string stQuery =
                "SELECT wa.ActionID, \n" +
                "       wa.Fdesc \n" +
                "FROM   WF_Cards                     AS wc \n" +
                "       LEFT OUTER JOIN WF_CardType  AS wct \n" +
                "            ON  wc.WF_CardType = wct.CardTypeCode \n" +
                "       LEFT OUTER JOIN WF_Action    AS wa \n" +
                "            ON  wc.WF_ActionID = wa.ActionId \n" +
                "WHERE  wc.Sys_Active = 1 \n" +
                "       AND wc.WF_CardType IS NOT NULL \n" +
                "       AND wc.Card_No <> 305 \n" +
                "       AND wct.IsPermission = 1 \n" +
                "       AND wa.ActionId <> 13 \n" +
                "       AND wa.IsPermission = 1 \n" +
                "       AND wa.IsShow = 1 \n" +
                addWhere +
                "GROUP BY \n" +
                "       wa.ActionID, \n" +
                "       wa.Fdesc \n" +
                "HAVING SUM(CAST(wc.Sys_Active AS TINYINT)) > 0";
            return ExecuteDataTable(CommandType.Text, stQuery);
        }
    }
}
