/*
 * Stores which employees fall under a given employee-role record, as one WF_EmpRoleEmployee row
 * per EmployeeRoleId and Emp_No pair. GetFree and GetUnFree split the employee view
 * WF_GetEmployee_VI into employees not yet linked and employees already linked to the record. Both
 * use the same LEFT JOIN and differ only in the IS NULL or IS NOT NULL filter. Deletes can target
 * one pair, every row of a role record, or the rows of an employee's records for a role.
 */
using System.Data;
using Dalnoro.SharedConcepts.WorkflowDefinitions;

namespace WorkFlows.SqlDal
{
    public class WFEmpRoleEmployee : BaseDAL
    {
        public WFEmpRoleEmployee(WorkFlowsDatabase owner) : base(owner)
        {
        }
        public DataTable Get(int employeeRoleId)
        {
            return ExecuteDataTable(CommandType.Text, "SELECT * FROM WF_EmpRoleEmployee wre WHERE wre.EmployeeRoleId=" + employeeRoleId);
        }
        public bool Insert(int empNo, int employeeRoleId)
        {
            var sql = $"INSERT INTO WF_EmpRoleEmployee(Emp_No , EmployeeRoleId)VALUES({empNo},{employeeRoleId})";
            return ExecuteNonQuery(CommandType.Text, sql) > 0;
        }
        /// <summary>
        /// The subquery matches the role record's owner (wr.Emp_No), not the linked Emp_No column,
        /// so it clears everything that owner's role records cover.
        /// </summary>
        public bool Delete(int empNo, RoleEnumeration role)
        {
            var sql = $"DELETE FROM WF_EmpRoleEmployee WHERE EmployeeRoleId IN (SELECT wr.Id FROM WF_EmployeeRole wr WHERE wr.Emp_No={empNo} AND wr.RoleId={(int)role})";
            return ExecuteNonQuery(CommandType.Text, sql) > 0;
        }
        public bool Delete(int employeeRoleId)
        {
            var sql = $"DELETE FROM WF_EmpRoleEmployee WHERE EmployeeRoleId={employeeRoleId}";
            return ExecuteNonQuery(CommandType.Text, sql) > 0;
        }
        public bool Delete(int employeeRoleId, int empNo)
        {
            var sql = $"DELETE FROM WF_EmpRoleEmployee WHERE EmployeeRoleId={employeeRoleId} AND Emp_No={empNo}";
            return ExecuteNonQuery(CommandType.Text, sql) > 0;
        }
        /// <summary>
        /// For LimitedManager, the query also drops employees already linked under any record with
        /// RoleId 2 and AccessDomain 1, whichever record that is.
        /// </summary>
        public DataTable GetFree(int employeeRoleId, RoleEnumeration role)
        {
            string sql = "SELECT wgev .* ,wre.EmployeeRoleId \n"
                        + "FROM   WF_GetEmployee_VI wgev \n"
                        + "       LEFT OUTER JOIN WF_EmpRoleEmployee wre \n"
                        + "            ON  wre.Emp_No = wgev.Emp_No \n"
                        + $"            AND wre.EmployeeRoleId = {employeeRoleId} \n"
                        + "WHERE  wre.EmployeeRoleId IS NULL";
            if (role == RoleEnumeration.LimitedManager)
                sql += " AND wgev.Emp_No NOT IN (SELECT were1.Emp_No FROM WF_EmployeeRole AS wer JOIN WF_EmpRoleEmployee AS were1 ON wer.Id = were1.EmployeeRoleId WHERE wer.RoleId = 2 AND wer.AccessDomain = 1)";
            return ExecuteDataTable(CommandType.Text, sql);
        }
        /// <summary>
        /// The joined EmployeeRoleId column is never null here and always equals the argument.
        /// </summary>
        public DataTable GetUnFree(int employeeRoleId)
        {
            string sql = "SELECT wgev .* ,wre.EmployeeRoleId \n"
                        + "FROM   WF_GetEmployee_VI wgev \n"
                        + "       LEFT OUTER JOIN WF_EmpRoleEmployee wre \n"
                        + "            ON  wre.Emp_No = wgev.Emp_No \n"
                        + $"            AND wre.EmployeeRoleId = {employeeRoleId} \n"
                        + "WHERE  wre.EmployeeRoleId IS NOT NULL";
            return ExecuteDataTable(CommandType.Text, sql);
        }
    }
}
