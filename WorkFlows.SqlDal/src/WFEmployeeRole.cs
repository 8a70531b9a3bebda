/*
 * Manages WF_EmployeeRole, where each row grants one role to one employee number, optionally with
 * a date window, access domain and permission flags. The row's Id is the key the action, employee
 * and section link tables refer to. Inserts are guarded by IF NOT EXISTS so that each Emp_No and
 * RoleId pair is written once, and the dated and manager variants update the existing row instead.
 * Delete first checks whether other tables still grant the role, removes the link rows through
 * WorkFlowsDatabase.Instance, and then deletes the role row itself.
 */
using Dalnoro.SharedConcepts.DalnoroDefinitions.WF;
using Dalnoro.SharedConcepts.WorkflowDefinitions;
using System;
using System.Collections.Generic;
using System.Data;
using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;
using WorkFlows.Model;

namespace WorkFlows.SqlDal
{
    public class WFEmployeeRole : BaseDAL
    {
        public WFEmployeeRole(WorkFlowsDatabase owner) : base(owner)
        {

        }
        /// <summary>
        /// Lists employees from the view who do not hold the role; the WFEmployeeRoleId column is
        /// always NULL in this result.
        /// </summary>
        public DataTable GetFree(int role)
        {
            string sql = "SELECT wgev.*,wr.Id WFEmployeeRoleId \n"
                        + "FROM   WF_GetEmployee_VI wgev \n"
                        + "       LEFT OUTER JOIN WF_EmployeeRole wr \n"
                        + "            ON  wr.Emp_No = wgev.Emp_No \n"
                        + $"            AND wr.RoleId = {role} \n"
                        + "WHERE  wr.Id IS NULL";
            return ExecuteDataTable(CommandType.Text, sql);
        }
        /// <summary>
        /// Same join as GetFree, but it keeps the employees who hold the role, with
        /// WFEmployeeRoleId set to their role row Id.
        /// </summary>
        public DataTable GetUnFree(int role)
        {
            string sql = "SELECT wgev.*,wr.Id WFEmployeeRoleId \n"
                        + "FROM   WF_GetEmployee_VI wgev \n"
                        + "       LEFT OUTER JOIN WF_EmployeeRole wr \n"
                        + "            ON  wr.Emp_No = wgev.Emp_No \n"
                        + $"            AND wr.RoleId = {role} \n"
                        + "WHERE  wr.Id IS NOT NULL";
            return ExecuteDataTable(CommandType.Text, sql);
        }
        /// <summary>
        /// Access needs both the employee holding the role and that role row being linked to the
        /// action; a missing link gives a count of 0.
        /// </summary>
        public bool IsAccess(int empNo, RoleEnumeration role, ActionEnum action)
        {
            string sql = "SELECT COUNT(1) cnt FROM WF_EmpRoleAction wera JOIN WF_EmployeeRole wer ON wera.EmployeeRoleId=wer.Id "
                        + $"WHERE wer.Emp_No={empNo} AND "
                        + $"      wer.RoleId={(int)role} AND "
                        + $"      wera.ActionId={(int)action}";
            object res = ExecuteScalar(CommandType.Text, sql);
            // The null check guards the conversion should the scalar come back null.
            return res != null && Convert.ToInt32(res) > 0;
        }
        /// <summary>
        /// درج شماره پرسنلی در نقش های انتخابی
        /// </summary>
        public bool Insert(int empNo, RoleEnumeration roleId, DataTable dtCardType = null)
        {
            // When the pair already exists nothing is inserted and res is false, but the card type
            // loop below still runs.
            var sql = $"IF NOT EXISTS(SELECT * FROM WF_EmployeeRole WHERE Emp_No={empNo} AND RoleId={(int)roleId}) "
                    + $" INSERT INTO WF_EmployeeRole(Emp_No,RoleId) VALUES({empNo},{(int)roleId})";
            var res = ExecuteNonQuery(CommandType.Text, sql) > 0;
            if (dtCardType != null && dtCardType.Rows.Count > 0)
            {
                // Each row makes one LimitedManager.Insert call with -1, the card type, the
                // section number chosen below, 999 and the employee number; every row must carry a
                // CardTypeCode column.
                foreach (DataRow dr in dtCardType.Rows)
                {
                    int cardType = ((DataRow)dr)["CardTypeCode"].CastInt();
                    // Card types the switch does not list keep 999; the listed ones map to 2359 or
                    // 1.
                    int sectionNo = 999;
                    switch ((WFCardTypeEnum)cardType)
                    {
                        case WFCardTypeEnum.NextPosition:
                        case WFCardTypeEnum.NextPositionWith:
                        case WFCardTypeEnum.Offer:
                        case WFCardTypeEnum.CompImmediate:
                        case WFCardTypeEnum.DeleteOpinion:
                        case WFCardTypeEnum.OneReviewer:
                        case WFCardTypeEnum.Seen:
                            sectionNo = 2359;
                            break;
                        case WFCardTypeEnum.Manager:
                        case WFCardTypeEnum.OpinionRemove:
                            sectionNo = 1;
                            break;
                    }
                    WorkFlowsDatabase.Instance.LimitedManager.Insert(-1,
                                                                     cardType,
                                                                     sectionNo,//sec_no
                                                                     999,
                                                                     empNo);
                }
            }
            return res;
        }
        /// <summary>
        /// Rows read into typed WFEmployeeRoleRow objects are filtered in memory by their date
        /// window, comparing dates only.
        /// </summary>
        public List<WFEmployeeRoleRow> Get(int empNo)
        {
            List<WFEmployeeRoleRow> result = new List<WFEmployeeRoleRow>();
            using (var dr = ExecuteReader(CommandType.Text, $"SELECT * FROM WF_EmployeeRole wr where wr.Emp_No={empNo}"))
            {
                // With no rows, the method returns an empty list, not null.
                if (dr.HasRows)
                {
                    while (dr.Read())
                    {
                        var row = new WFEmployeeRoleRow(dr);
                        // Manager rows are kept whatever their dates are; other roles are skipped
                        // outside their window.
                        if (row.RoleId != (int)RoleEnumeration.Manager)
                        {
                            // A row whose StartDate is tomorrow is skipped, and one whose EndDate
                            // is today is kept, because only a later day fails the check.
                            if (row.StartDate.HasValue)
                                if (DateTime.Now.Date < row.StartDate.Value.Date)
                                    continue;
                            if (row.EndDate.HasValue)
                                if (DateTime.Now.Date > row.EndDate.Value.Date)
                                    continue;
                        }
                        result.Add(row);
                    }
                }
                return result;
            }
        }
        /// <summary>
        /// Returns holders of the role who have IsCut=0, with FullName built as number, " - ", name
        /// and family; a given empNo is excluded from the result, not selected.
        /// </summary>
        public DataTable Get(RoleEnumeration role, int? empNo = null)
        {
            var sql = "SELECT wr.*, \n"
                    + "       e.EMP_NO, \n"
                    + "       e.[NAME], \n"
                    + "       e.FAMILY, \n"
                    + "       LTRIM(STR(e.EMP_NO)) + ' - ' + e.[NAME] + ' ' + e.FAMILY FullName, \n"
                    + "       e.SEC_NO \n"
                    + "FROM   WF_EmployeeRole wr \n"
                    + "       JOIN Employee e \n"
                    + "            ON  e.Emp_No = wr.Emp_No \n"
                    + $" WHERE  e.IsCut=0 AND wr.RoleId={((short)role)}";
            // Passing empNo leaves that employee out, e.g. to list the other holders of the same
            // role.
            if (empNo != null)
                sql += $" AND wr.Emp_No!={empNo}";
            return ExecuteDataTable(CommandType.Text, sql);
        }
        public bool Delete(int empNo, RoleEnumeration roleId)
        {
            // When another table still grants the role, nothing is deleted and the method returns
            // true.
            if (NotExistRoleForEmpNo(empNo, roleId))
            {
                var sql = $"DELETE FROM WF_EmployeeRole WHERE Emp_No={empNo} AND RoleId={(int)roleId}";
                // For LimitedManager, the same batch also removes the employee's WF_ManagerLimit
                // rows with Sec_No -1.
                if (roleId == RoleEnumeration.LimitedManager)
                {
                    sql += $"\n DELETE FROM WF_ManagerLimit WHERE ManagerEmp_No={empNo} and Sec_No=-1";
                }
                // The link rows go first, each in its own command, because their subqueries find
                // the role record by Emp_No and RoleId, which must still exist; the return value
                // reflects only the final batch.
                WorkFlowsDatabase.Instance.WFEmpRoleEmployee.Delete(empNo , roleId);
                WorkFlowsDatabase.Instance.WFEmpRoleAction.Delete(empNo , roleId);
                WorkFlowsDatabase.Instance.WFEmpRoleSection.Delete( empNo , roleId);
                return ExecuteNonQuery(CommandType.Text, sql) > 0;
            }
            return true;
        }
        /// <summary>
        /// Returns true when no live source grants the role: an undeleted conferment covering now
        /// for Substitute, a managed section for Manager, an active substitute row covering now for
        /// Proxy, or a parallel-approve row starting now or later. Any other role returns true at
        /// once.
        /// </summary>
        private bool NotExistRoleForEmpNo(int empNo, RoleEnumeration roleId)
        {
            string sql;
            switch (roleId)
            {
                case RoleEnumeration.Substitute:
                    sql = $"SELECT COUNT(1) cnt FROM WF_Conferment wc WHERE wc.Emp_No={empNo} AND wc.[Deleted]=0 AND GETDATE() BETWEEN wc.StartDate AND wc.EndDate";
                    break;
                case RoleEnumeration.Manager:
                    sql = $"SELECT COUNT(1) FROM Sections s WHERE s.ManagerEmp_No={empNo}";
                    break;
                case RoleEnumeration.Proxy:
                    sql = $"SELECT COUNT(1) FROM WF_Substitute ws WHERE ws.SubstituteEmp_No={empNo} AND ws.IsActive=1 AND GETDATE() BETWEEN ws.StartDate AND ws.EndDate";
                    break;
                case RoleEnumeration.ParallelApprove:
                    sql = $"SELECT COUNT(1) FROM WF_ParallelApprove wpa WHERE wpa.Emp_No={empNo} AND wpa.StartDate>=GETDATE()";
                    break;
                default:
                    return true;
            }
            object res = ExecuteScalar(CommandType.Text, sql);
            // A null or zero count means nothing else holds the role, so it can be removed.
            return res == null || Convert.ToInt32(res) <= 0;
        }
        /// <summary>
        /// دریافت اطلاعات نقش مورد نظر
        /// </summary>
        public DataRow Get(int empNo, RoleEnumeration role)
        {
            // If duplicates exist, only one row comes back, with no ORDER BY deciding which.
            var sql = $"SELECT top 1 * FROM WF_EmployeeRole wer WHERE wer.Emp_No={empNo} AND wer.RoleId={(short)role}";
            return ExecuteDataRow(CommandType.Text, sql);
        }
        /// <summary>
        /// درج شماره پرسنلی در نقش های انتخابی
        /// </summary>
        public bool Insert(int empNo, RoleEnumeration roleId, DateTime startDate, DateTime endDate)
        {
            // Upsert keyed on employee and role. The format uses HH, a 24-hour clock.
            var sql = $"IF NOT EXISTS(SELECT * FROM WF_EmployeeRole WHERE Emp_No={empNo} AND RoleId={(int)roleId}) \n"
                    + $"  INSERT INTO WF_EmployeeRole(Emp_No,RoleId,StartDate,EndDate) VALUES({empNo},{(int)roleId},'{startDate.ToString("yyyy/MM/dd HH:mm", System.Globalization.CultureInfo.InvariantCulture)}','{endDate.ToString("yyyy/MM/dd HH:mm", System.Globalization.CultureInfo.InvariantCulture)}')"
                    + "else "
                    + $"  UPDATE WF_EmployeeRole SET  StartDate = '{startDate.ToString("yyyy/MM/dd HH:mm", System.Globalization.CultureInfo.InvariantCulture)}',EndDate = '{endDate.ToString("yyyy/MM/dd HH:mm", System.Globalization.CultureInfo.InvariantCulture)}'  WHERE Emp_No={empNo} AND RoleId={(int)roleId}";
            // True when either the insert or the update changed a row.
            return ExecuteNonQuery(CommandType.Text, sql) > 0;
        }
        /// <summary>
        /// درج شماره پرسنلی در نقش های انتخابی
        /// </summary>
        public bool InsertManager(int empNo, bool setNiabati = false, bool setConferment = false, bool setSubstitute = false, bool printAccess = false)
        {
            // Creates or refreshes the Manager role row with four permission flags; each bool is
            // written as the string 'True' or 'False', which SQL Server converts when the column
            // is bit.
            var sql = $"IF NOT EXISTS(SELECT * FROM WF_EmployeeRole WHERE Emp_No={empNo} AND RoleId={(int)RoleEnumeration.Manager}) \n"
                    + $"  INSERT INTO WF_EmployeeRole(Emp_No,RoleId,SetNiabati,SetConferment,SetSubstitute,PrintAccess) VALUES({empNo},{(int)RoleEnumeration.Manager},'{setNiabati}','{setConferment}','{setSubstitute}','{printAccess}')"
                    + "else "
                    + $"  UPDATE WF_EmployeeRole SET  SetNiabati = '{setNiabati}',SetConferment = '{setConferment}',SetSubstitute = '{setSubstitute}',PrintAccess='{printAccess}'  WHERE Emp_No={empNo} AND RoleId={(int)RoleEnumeration.Manager}";
            return ExecuteNonQuery(CommandType.Text, sql) > 0;
        }

        /// <summary>
        /// Updates one role row by Id. The dates use the same 24-hour HH format as Insert.
        /// </summary>
        public bool Update(AccessDomainEnum accessDomain, DateTime startDate, DateTime endDate, bool showRequest, bool showReview, int limitDays, bool justShift, int id, bool showOvers)
        {
            // Every listed column of the single row with this Id is overwritten, with booleans
            // sent as 'True' or 'False' strings.
            var sql = "UPDATE WF_EmployeeRole SET "
                    + $"      AccessDomain = {(short)accessDomain},"
                    + $"      StartDate = '{startDate.ToString("yyyy/MM/dd HH:mm", System.Globalization.CultureInfo.InvariantCulture)}',"
                    + $"      EndDate = '{endDate.ToString("yyyy/MM/dd HH:mm", System.Globalization.CultureInfo.InvariantCulture)}',"
                    + $"      ShowRequest = '{showRequest}',"
                    + $"      ShowReview ='{showReview}',"
                    + $"      LimitDays = {limitDays},"
                    + $"      JustShift = '{justShift}',"
                    + $"      ShowOvers='{showOvers}' "
                    + $"WHERE Id={id}";
            return ExecuteNonQuery(CommandType.Text, sql) > 0;
        }
        public bool Update(AccessDomainEnum accessDomain, int id)

        {
            // Changes only the access domain and leaves dates and flags as they are.
            var sql = $"UPDATE WF_EmployeeRole SET AccessDomain = {(short)accessDomain} WHERE Id={id}";

            return ExecuteNonQuery(CommandType.Text, sql) > 0;
        }
        /// <summary>
        /// به روز رسانی تاریخ دسترسی شماره پرسنلی در نقش های انتخابی
        /// </summary>
        public bool Update(int empNo, RoleEnumeration roleId, DateTime startDate, DateTime endDate)
        {
            // Only changes an existing row; unlike the dated Insert it never creates one, so a
            // missing pair returns false.
            var sql = "UPDATE WF_EmployeeRole SET "
                    + $"      StartDate = '{startDate.ToString("yyyy/MM/dd HH:mm", System.Globalization.CultureInfo.InvariantCulture)}',"
                    + $"      EndDate = '{endDate.ToString("yyyy/MM/dd HH:mm", System.Globalization.CultureInfo.InvariantCulture)}' "
                    + $"WHERE Emp_No={empNo} "
                    + $"      AND RoleId={(int)roleId}";
            return ExecuteNonQuery(CommandType.Text, sql) > 0;
        }

        public WFEmployeeRoleRow GetOnRow(int employeeRoleId)
        {
            return new WFEmployeeRoleRow(ExecuteDataRow(CommandType.Text, $"SELECT * FROM WF_EmployeeRole wr where wr.Id={employeeRoleId} "));
        }
        /// <summary>
        /// Sets the four manager flags on every WF_EmployeeRole row, of any RoleId, belonging to an
        /// employee who manages a section with this RadehId, and returns the affected row count.
        /// </summary>
        public int UpdateManagerAccessHamRade(int radehId, bool setSubstitute, bool setConferment, bool setNiabati, bool printAccess)
        {
            var sql = "UPDATE WF_EmployeeRole SET "
                    + $"SetNiabati = '{setNiabati}', "
                    + $"SetConferment = '{setConferment}', "
                    + $"SetSubstitute = '{setSubstitute}', "
                    + $"PrintAccess = '{printAccess}' "
                    + $"WHERE Emp_No IN (SELECT s.ManagerEmp_No FROM Sections AS s WHERE s.RadehId={radehId} AND s.ManagerEmp_No IS NOT NULL)";
            return ExecuteNonQuery(CommandType.Text, sql);
        }
    }
}
