/*
 * Links employee-role records to sections through WF_EmpRoleSection, using the same pattern as the
 * employee links with Sec_No in place of Emp_No. Reads return three things: the raw link rows of
 * one record, the sections (Sec_No, Title) reachable by an employee across their role records, and
 * the Sections table split into unlinked and linked sets for one record. Deletes match a single
 * pair, a whole record, or an employee's records for a role.
 */
using System.Data;
using Dalnoro.SharedConcepts.WorkflowDefinitions;

namespace WorkFlows.SqlDal
{
    public class WFEmpRoleSection : BaseDAL
    {
        public WFEmpRoleSection(WorkFlowsDatabase owner) : base(owner)
        {
        }
        public DataTable Get(int employeeRoleId)
        {
            return ExecuteDataTable(CommandType.Text, $"SELECT * FROM WF_EmpRoleSection wre WHERE wre.EmployeeRoleId=" + employeeRoleId);
        }

        /// <summary>
        /// Without a role, every role record of the employee counts, and a section linked under two
        /// records comes back twice because there is no DISTINCT.
        /// </summary>
        public DataTable Get(long empNo, RoleEnumeration? role = null)
        {
            string sql = "SELECT s.Sec_No, s.Title  FROM WF_EmpRoleSection AS wers \n"
                       + "JOIN Sections AS s ON s.Sec_No = wers.Sec_No  \n"
                       + "WHERE wers.EmployeeRoleId IN (SELECT wer.Id FROM WF_EmployeeRole AS wer WHERE "
                       + $"wer.Emp_No={empNo} "
                       + (!role.HasValue ? "" : $" AND wer.RoleId={(int)role.Value}")
                       + ")";

            return ExecuteDataTable(CommandType.Text, sql);

        }
        public bool Insert(int secNo, int employeeRoleId)
        {
            var sql = $"INSERT INTO WF_EmpRoleSection(Sec_No , EmployeeRoleId)VALUES({secNo},{employeeRoleId})";
            return ExecuteNonQuery(CommandType.Text, sql) > 0;
        }
        public bool Delete(int empNo, RoleEnumeration role)
        {
            // This must run before the WF_EmployeeRole row is deleted, or the subquery finds
            // nothing to match.
            var sql = $"DELETE FROM WF_EmpRoleSection WHERE EmployeeRoleId IN (SELECT wr.Id FROM WF_EmployeeRole wr WHERE wr.Emp_No={empNo} AND wr.RoleId={(int)role})";
            return ExecuteNonQuery(CommandType.Text, sql) > 0;
        }
        public bool Delete(int employeeRoleId)
        {
            var sql = $"DELETE FROM WF_EmpRoleSection WHERE EmployeeRoleId={employeeRoleId}";
            return ExecuteNonQuery(CommandType.Text, sql) > 0;
        }
        public bool Delete(int employeeRoleId, int secNo)
        {
            var sql = $"DELETE FROM WF_EmpRoleSection WHERE EmployeeRoleId={employeeRoleId} AND Sec_No={secNo}";
            return ExecuteNonQuery(CommandType.Text, sql) > 0;
        }
        /// <summary>
        /// For LimitedManager, sections already linked under any record with RoleId 2 and
        /// AccessDomain 0 are dropped as well; the employee variant filters on AccessDomain 1
        /// instead.
        /// </summary>
        public DataTable GetFree(int employeeRoleId, RoleEnumeration role)
        {
            string sql = "SELECT s.* \n"
                        + "FROM   Sections s \n"
                        + "       LEFT OUTER JOIN WF_EmpRoleSection wrs \n"
                        + "            ON  wrs.Sec_No = s.Sec_No \n"
                        + $"            AND wrs.EmployeeRoleId = {employeeRoleId} \n"
                        + "WHERE  wrs.EmployeeRoleId IS NULL";
            if (role == RoleEnumeration.LimitedManager)
                sql += " AND s.Sec_No NOT IN (SELECT wers.Sec_No FROM WF_EmployeeRole AS wer JOIN WF_EmpRoleSection AS wers ON wer.Id=wers.EmployeeRoleId WHERE wer.RoleId=2 AND wer.AccessDomain=0)";
            return ExecuteDataTable(CommandType.Text, sql);
        }
        /// <summary>
        /// Returns only the Sections columns of linked sections; no wrs columns are selected.
        /// </summary>
        public DataTable GetUnFree(int employeeRoleId)
        {
            string sql = "SELECT s.* \n"
                        + "FROM   Sections s \n"
                        + "       LEFT OUTER JOIN WF_EmpRoleSection wrs \n"
                        + "            ON  wrs.Sec_No = s.Sec_No \n"
                        + $"            AND wrs.EmployeeRoleId = {employeeRoleId} \n"
                        + "WHERE  wrs.EmployeeRoleId IS NOT NULL";
            return ExecuteDataTable(CommandType.Text, sql);
        }
    }
}
