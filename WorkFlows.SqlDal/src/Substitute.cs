/*
 * Stores and queries manager substitutions in WF_Substitute. Stored procedures handle the
 * substitute check, the substitute list and the insert, while inline SQL handles the listing by
 * manager, the overlap check and the IsActive switches. The boolean methods reduce a count or row
 * count to true or false.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using WorkFlows.Model;

namespace WorkFlows.SqlDal
{
    public class Substitute : BaseDAL
    {
        #region Constructor
        public Substitute(WorkFlowsDatabase owner)
            : base(owner)
        {
        }
        #endregion



        public bool IsSubstitute(double sEmpNo)
        {
            // A null scalar converts to 0 and so gives false.
            return Convert.ToInt32(ExecuteScalar("WF_EMPLOYEE_IsSubstitute", sEmpNo)) > 0;
        }

        public DataTable GetSubstitute(double sEmpNo)
        {
            return ExecuteDataTable("WF_EMPLOYEE_GetSubstitute", sEmpNo);
        }

        public DataTable GetAllByManager(double managerEmpNo)
        {
            // Lists only the active rows of this manager, earliest StartDate first. FActive and
            // OFActive use the same two labels with the cases swapped. OFIsInsertByAdmin shows
            // Admin, '---' for NULL, or otherwise the manager's name.
            string sql = @"SELECT s.*, 
       dbo.ShamsyDate(s.StartDate) FStartDate, 
       dbo.ShamsyDate(s.EndDate) FEndDate, 
       e.[NAME], 
       e.FAMILY, 
       CASE  
            WHEN s.IsActive = 1 THEN N'فعال' 
            ELSE N'غيرفعال' 
       END FActive, 
       CASE  
            WHEN s.IsActive = 0 THEN N'فعال' 
            ELSE N'غيرفعال' 
       END OFActive, 
       CASE  
            WHEN s.InsertByAdmin = 1 THEN N'Admin' 
            WHEN s.InsertByAdmin IS NULL THEN '---' 
            ELSE (SELECT top 1 e2.Name+' '+e2.Family FROM Employee AS e2 WHERE e2.Emp_No=s.ManagerEmp_No) 
       END OFIsInsertByAdmin 
FROM   WF_Substitute s 
       JOIN EMPLOYEE e 
            ON  e.EMP_NO = s.SubstituteEmp_No 
WHERE   s.IsActive = 1 AND s.ManagerEmp_No = " + managerEmpNo +
             @" 
ORDER BY 
       s.StartDate";
            return ExecuteDataTable(CommandType.Text, sql);
        }

        public bool IsExistActiveSubstitute(double managerEmpNo, DateTime startDate, DateTime endDate)
        {
            // A row matches when dbo.MinDate of its EndDate and endDate, minus dbo.MaxDate of
            // startDate and its StartDate, both cast to FLOAT, is zero or more. A gap of exactly
            // zero still counts as a hit, and any matching row makes the method return true.
            string sql = @"SELECT * FROM WF_Substitute s WHERE IsActive=1 AND 
" + string.Format(@"s.ManagerEmp_No={0} AND 
", managerEmpNo) +
                " CAST(dbo.MinDate(s.EndDate,'" + endDate.ToString("yyyy-MM-dd", ENUSCulture) +
                "') AS FLOAT) -  CAST(dbo.MaxDate('"
                + startDate.ToString("yyyy-MM-dd", ENUSCulture) + "',s.StartDate) AS FLOAT) >= 0";
            var result = ExecuteDataTable(CommandType.Text, sql);
            return ((result != null) && (result.Rows.Count > 0));
        }

        public bool Insert(double managerEmpNo, double substituteEmpNo, DateTime startDate, DateTime endDate, bool isActive, bool isInsertByAdmin)
        {
            // The end date is moved to 23:59:59 of its day so that the last day is covered;
            // startDate keeps its own time.
            return ExecuteNonQuery("WF_SubstituteInsert", managerEmpNo, substituteEmpNo, startDate, new DateTime(endDate.Year, endDate.Month, endDate.Day, 23, 59, 59), isActive, isInsertByAdmin) > 0;
        }

        public bool UpdateIsActiveById(int substituteId, bool isActive)
        {
            // Convert.ToInt32 writes true as 1 and false as 0, and the method returns true when at
            // least one row changed.
            string sql = "UPDATE WF_Substitute SET IsActive =" + Convert.ToInt32(isActive) +
                         "  WHERE SubstituteID=" + substituteId;
            return ExecuteNonQuery(CommandType.Text, sql) > 0;
        }

        public bool UpdateIsActiveByManagerEmp_No(int managerEmpNo, bool isActive)
        {
            // Switches every substitution row of the manager at once, not only the current one.
            string sql = "UPDATE WF_Substitute SET IsActive =" + Convert.ToInt32(isActive) +
                         "  WHERE ManagerEmp_No=" + managerEmpNo;
            return ExecuteNonQuery(CommandType.Text, sql) > 0;
        }
    }
}
