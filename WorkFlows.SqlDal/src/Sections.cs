/*
 * Reads section data from SECTIONS joined with EMPLOYEE and Radeh using inline SQL, and reads rows
 * from the table functions dbo.WF_SectionGetParent and dbo.WF_SectionGetChild. It writes the
 * parallel-approval columns directly. Changes to a section's manager, substitute, limits and flags
 * go through WFService.SectionEdit instead of SQL. The two manager lookups return the employee
 * number they were given when no match exists, so callers compare the result with their input. The
 * class keeps no state of its own between calls.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Dalnoro.Common.Predicate;
using Dalnoro.ServiceProxy;
using Dalnoro.SharedConcepts.Dto;
using WorkFlows.Model;

namespace WorkFlows.SqlDal
{ 
	public class Sections : BaseDAL
	{
		#region Constructor
		
		public Sections(WorkFlowsDatabase owner) : base(owner)
		{	
		}
		#endregion
        public DataTable GetData()
        {
            // STR pads the number with leading spaces to a fixed width, so the trims are needed to
            // get a sectionName such as "12 Sales" for Sec_No 12 and Title Sales. The outer joins
            // keep sections that have no Radeh, manager or substitute, and the name columns for
            // those come back NULL under the default null concatenation setting.
            string sql = @"SELECT LTRIM(RTRIM(STR(s.Sec_No)))+' '+s.Title sectionName,s.*,r.Title Rade, 
       e.[NAME] + ' ' + e.FAMILY ManagerName, 
       e1.[NAME] + ' ' + e1.FAMILY Substitute 
FROM   SECTIONS s 
       LEFT OUTER JOIN Radeh AS r ON r.Id = s.RadehId 
       LEFT OUTER JOIN EMPLOYEE e 
            ON  e.EMP_NO = s.ManagerEmp_No 
       LEFT OUTER JOIN EMPLOYEE e1 
            ON  e1.EMP_NO = s.WF_SubstituteEmp_No";
            return ExecuteDataTable(CommandType.Text, sql);
        }

        #region ParallelApprove

        public DataTable GetParallelApprove()
        {
            // The inner join plus the IS NOT NULL filter list only sections that have a parallel
            // approver. Each row carries the approver's name and the start date passed through
            // dbo.ShamsyDate.
            string sql = @"SELECT s.*, 
       e.[Name] + ' ' + e.Family             FullName, 
       dbo.ShamsyDate(s.WF_ParallelApproveStartDate) PersianParallelApproveStartDate 
FROM   Sections s 
       JOIN Employee e 
            ON  e.Emp_No = s.WF_ParallelApproveEmp_No 
WHERE  s.WF_ParallelApproveEmp_No IS NOT     NULL";
            return ExecuteDataTable(CommandType.Text, sql);
        }
        public int UpdateParallelApprove(int? wf_ParallelApproveEmp_No, int secNo, DateTime startDate)
        {
            // A null employee becomes the SQL literal NULL, which clears the approver but still
            // writes startDate. The date is written as yyyy-MM-dd with ENUSCulture, so the literal
            // does not follow the thread's culture. For employee 7 and section 3, the statement
            // sets WF_ParallelApproveEmp_No = 7 with WHERE Sec_No=3.
            string value = wf_ParallelApproveEmp_No.HasValue ? wf_ParallelApproveEmp_No.Value.ToString() : "NULL";
            string sql = "UPDATE Sections SET WF_ParallelApproveEmp_No    =  " + value + ",WF_ParallelApproveStartDate = '" + startDate.ToString("yyyy-MM-dd", ENUSCulture) + "' " + string.Format("WHERE Sec_No={0}", secNo);
            return ExecuteNonQuery(CommandType.Text, sql);
        }
        public int DeleteParallelApprove(int secNo)
        {
            // Clears both the approver and the start date but keeps the section row.
            string sql = "UPDATE Sections SET WF_ParallelApproveEmp_No    =  NULL,WF_ParallelApproveStartDate =  NULL " + string.Format("WHERE Sec_No={0}", secNo);
            return ExecuteNonQuery(CommandType.Text, sql);
        }



        #endregion



        public DataTable GetDataForOrgChart()
        {
            // ISNULL turns a missing TFather into 0, so top-level sections carry 0 as their parent
            // number. The outer join keeps sections without a manager, with a NULL FullName.
            return ExecuteDataTable(CommandType.Text,
                @"SELECT RTRIM(LTRIM(s.TITLE)) AS TITLE, ISNULL(s.TFather,0) TFather, 
       s.SEC_NO, 
       EMPLOYEE.NAME + ' ' + EMPLOYEE.FAMILY AS FullName 
FROM   SECTIONS s 
       LEFT OUTER JOIN EMPLOYEE 
            ON  s.ManagerEmp_No = EMPLOYEE.EMP_NO");
        }

        public int GetManagerOfSection(int empNo, ref int secNo)
        {
            // Takes the first row from dbo.WF_SectionGetParent(secNo) whose manager is set and
            // differs from empNo. On a match, secNo is overwritten with that row's Sec_No and its
            // manager is returned. Otherwise secNo is left untouched and empNo itself comes back,
            // so a result equal to empNo means no other manager was found.
            var row = ExecuteDataRow(CommandType.Text, string.Format("SELECT TOP 1 * FROM dbo.WF_SectionGetParent({0}) wsgp WHERE wsgp.ManagerEmp_No IS NOT NULL AND wsgp.ManagerEmp_No!={1}", secNo, empNo));
            if (row != null && row["ManagerEmp_No"] != null && !(row["ManagerEmp_No"] is DBNull))
            {
                secNo = Convert.ToInt32(row["Sec_No"]);
                return Convert.ToInt32(row["ManagerEmp_No"]);
            }
            return empNo;
        }

        public int GetManagerOfParentSection(int managerEmpNo, ref string secNo)
        {
            // Works like GetManagerOfSection but also skips the row of the starting section. Here
            // secNo is a string placed into the query text as is. With no match, managerEmpNo is
            // returned and secNo stays unchanged.
            var row = ExecuteDataRow(CommandType.Text, string.Format("SELECT TOP 1 * FROM dbo.WF_SectionGetParent({0}) wsgp WHERE wsgp.ManagerEmp_No IS NOT NULL  AND wsgp.Sec_No!={0} AND wsgp.ManagerEmp_No!={1}", secNo, managerEmpNo));
            if (row != null && row["ManagerEmp_No"] != null && !(row["ManagerEmp_No"] is DBNull))
            {
                secNo = row["Sec_No"].ToString();
                return Convert.ToInt32(row["ManagerEmp_No"]);
            }
            return managerEmpNo;
        }

        public DataRow GetByEmpNo(double empNo)
        {
            // Finds the section an employee belongs to through EMPLOYEE.SEC_NO.
            string sql = @"SELECT s.* FROM SECTIONS s JOIN EMPLOYEE e ON e.SEC_NO = s.SEC_NO WHERE e.EMP_NO=" + empNo;
            return ExecuteDataRow(CommandType.Text, sql);
        }

        public DataRow GetBySecNo(int secNo)
        {
            // Uses the same columns and joins as GetData, limited to one SEC_NO so that a single
            // DataRow comes back.
            string sql = @"SELECT LTRIM(RTRIM(STR(s.Sec_No)))+' '+s.Title sectionName,s.*,r.Title Rade, 
       e.[NAME] + ' ' + e.FAMILY ManagerName, 
       e1.[NAME] + ' ' + e1.FAMILY Substitute 
FROM   SECTIONS s 
       LEFT OUTER JOIN Radeh AS r ON r.Id = s.RadehId 
       LEFT OUTER JOIN EMPLOYEE e 
            ON  e.EMP_NO = s.ManagerEmp_No 
       LEFT OUTER JOIN EMPLOYEE e1 
            ON  e1.EMP_NO = s.WF_SubstituteEmp_No  WHERE s.SEC_NO=" + secNo;
            return ExecuteDataRow(CommandType.Text, sql);
        }

        public DataTable GetRadeh()
        {
            // RadeCount is a correlated count of the sections pointing at each Radeh row, so a
            // Radeh with no sections shows 0.
            string sql = @"SELECT *,(SELECT COUNT(1) FROM Sections AS s WHERE s.RadehId=r.Id) RadeCount FROM Radeh AS r";
            return ExecuteDataTable(CommandType.Text, sql);
        }
        public DataTable GetHamRadeh(int secNo)
        {
            // Returns every section that shares the given section's RadehId, the given section
            // included. If that RadehId is NULL, the equality never holds and the table is empty.
            return ExecuteDataTable(CommandType.Text, string.Format(
                "SELECT * FROM Sections AS s WHERE s.RadehId=(SELECT TOP 1 s2.RadehId FROM Sections AS s2 WHERE s2.Sec_No={0})", secNo));
        }
        public int GetRadehCount(int radehId)
        {
            string sql = @"SELECT COUNT(1) FROM Sections AS s WHERE s.RadehId=" + radehId;
            object result = ExecuteScalar(CommandType.Text, sql);
            // COUNT always yields a number, so 0 here means no section uses radehId; a null scalar
            // also gives 0.
            if (result != null)
            {
                return Convert.ToInt32(result);
            }
            return 0;
        }
       
        public int GetLimitOverTimeBySecNo(double secNo)
        {
            // Any failure is swallowed and reported as 0, the same value as a missing section.
            // This includes a NULL WF_LimitOverTime, which comes back as DBNull and makes
            // Convert.ToInt32 throw.
            try
            {
                string sql = "SELECT s.WF_LimitOverTime FROM SECTIONS s WHERE s.SEC_NO=" + secNo;
                object result = ExecuteScalar(CommandType.Text, sql);
                if (result!=null)
                {
                    return Convert.ToInt32(result);
                }
                return 0;
            }
            catch { return 0; }
        }

        public DtoSection Update(int secNo, int? managerEmpNo, bool setManager, bool setConferment, int limitOverTime, int radehId, int? substituteEmpNo, bool setNiabati)
        {
            // Manager or substitute numbers below 1 are sent as null, so 0 or -5 give null while
            // 12 stays 12. A null argument stays null because the lifted comparison is false. The
            // returned DtoSection is the service's answer and is not read again from the database.
            return WFService.SectionEdit(new DtoSection
            {
                Sec_No = secNo,
                ManagerEmp_No = (managerEmpNo < 1 ? null : managerEmpNo), 
                WF_SetConferment = setConferment,
                WF_SetManager = setManager,
                WF_LimitOverTime = limitOverTime,
                RadehId = radehId,
                WF_SubstituteEmp_No = (substituteEmpNo < 1 ? null : substituteEmpNo),
                WF_SetNiabati = setNiabati
            });
        }

        public DataTable GetSectionByManager(double ManagerEmp_No)
        {
            // LTRIM on the numeric SEC_NO converts it to text, giving a SectionInfo such as "12 -
            // Sales".
            return ExecuteDataTable(CommandType.Text, "SELECT *,LTRIM(s.SEC_NO)+' - '+s.TITLE SectionInfo FROM SECTIONS s WHERE s.ManagerEmp_No=" + ManagerEmp_No);
        }

        public DataTable GetManagerBySubstitute(double sEmpNo, int sTDate, int sFDate)
        {
            return ExecuteDataTable("WF_SectionsGetManagerBySubstitute",sEmpNo, sTDate, sFDate);
        }
        public DataTable GetSectionByWarden(WFEmployeeRoleRow warden)
        {
            string sql;
            // The role row decides which sections are listed. No row, or Emp_No 0, lists all
            // sections. AccessDomain 0 lists the sections tied to the role in WF_EmpRoleSection.
            // Any other AccessDomain lists the sections of the employees tied to the role in
            // WF_EmpRoleEmployee, where DISTINCT folds several employees of one section into a
            // single row.
            if (warden == null || warden.Emp_No == 0)
            { sql = "SELECT DISTINCT s.TITLE,s.SEC_NO FROM SECTIONS s"; }
            else if (warden.AccessDomain == 0)   //  دسترسي متفاوت در بخشها 
            { sql = "SELECT DISTINCT s.Title,s.Sec_No FROM WF_EmpRoleSection wers JOIN Sections s ON s.Sec_No = wers.Sec_No WHERE wers.EmployeeRoleId=" + warden.Id; }
            else   // دسترسي متفاوت در افراد
            { sql = "SELECT DISTINCT s.Title,s.Sec_No FROM WF_EmpRoleEmployee were JOIN Employee e ON e.Emp_No = were.Emp_No JOIN Sections s ON s.Sec_No=e.Sec_No WHERE were.EmployeeRoleId=" + warden.Id; }
            return ExecuteDataTable(CommandType.Text, sql);
        }
        public DataTable GetSubsetEmployee(double managerEmpno)
        {
            return ExecuteDataTable("WF_EmployeeGetSubsetPerson", managerEmpno);
        }
        public DataTable GetSubsetSection(int managerEmpno)
        {
             // The inner join with WF_GetEmployee_VI drops child sections whose manager has no row
             // in that view. DISTINCT removes repeated rows from the function, and the result is
             // sorted by manager name.
             string sql = string.Format(@"SELECT DISTINCT s.ManagerEmp_No, s.Sec_No,s.Title, 
       e.FullName AS ManagerName 
FROM   dbo.WF_SectionGetChild({0}) s 
       JOIN WF_GetEmployee_VI e 
            ON  e.Emp_No = s.ManagerEmp_No 
ORDER BY 
       e.FullName", managerEmpno);
            return ExecuteDataTable(CommandType.Text, sql);
        }

	} 
}
