/*
 * Stores delegations in WF_Conferment: a manager gives an employee a permit value for one action
 * in one section over a date range. Rows are never physically removed. The Deleted flag hides them
 * from the read queries, and the delete methods flip that flag. Dates are written as yyyy-MM-dd
 * text in ENUSCulture so the SQL literal does not depend on the current culture.
 */
using System;
using System.Data;

namespace WorkFlows.SqlDal
{
    public class Conferment : BaseDAL
    {
        public Conferment(WorkFlowsDatabase owner)
            : base(owner)
        { }

        /// <summary>
        /// Only undeleted rows of the manager are returned. The LEFT JOIN keeps rows whose section
        /// is gone and shows a fallback title. The inner joins drop rows with no matching employee
        /// or action. Dates are returned through dbo.ShamsyDate.
        /// </summary>
        public DataTable GetConferment(double ManagerEmp_No)
        {
            var query = @"SELECT c.Id,c.ManagerEmp_No, c.EMP_NO, c.SEC_NO, c.ActionID, c.PermitValue,ISNULL(s.TITLE,'حذف شده') TITLE,c.Deleted , 
dbo.ShamsyDate(c.StartDate) StartDate,dbo.ShamsyDate(c.EndDate) EndDate,e.[NAME],e.FAMILY,a.Fdesc  
 FROM WF_Conferment c  
JOIN EMPLOYEE e ON e.EMP_NO = c.EMP_NO  
LEFT OUTER JOIN SECTIONS s ON  s.SEC_NO = c.SEC_NO 
JOIN WF_Action a  ON a.ActionID=c.ActionID  WHERE c.Deleted=0  and c.ManagerEmp_No=" + ManagerEmp_No.ToString();
            return this.ExecuteDataTable(CommandType.Text, query);
        }


        public DataRow GetConferment(double ManagerEmp_No, int actionId, int secNo)
        {
            // Matches an undeleted delegation whose date range contains the current server time.
            var query = "SELECT * FROM WF_Conferment c WHERE GETDATE() BETWEEN c.StartDate AND c.EndDate AND c.ManagerEmp_No=" + ManagerEmp_No.ToString()+ 
                 " AND c.ActionID=" + actionId.ToString() + " AND c.Deleted=0 AND c.SEC_NO="+secNo.ToString() ;
            return this.ExecuteDataRow(CommandType.Text, query);
        }

        public bool Insert(double ManagerEmp_No, int empNo, int secNo, int actionId, int permitValue, DateTime startDate, DateTime endDate)
        {
            // Dates are written without a time part.
            string query = "INSERT INTO WF_Conferment(ManagerEmp_No,EMP_NO,SEC_NO,ActionID,PermitValue,StartDate,EndDate) VALUES(" + ManagerEmp_No.ToString() + "," + empNo.ToString() + "," + secNo.ToString() + "," + actionId.ToString() + ","
               + permitValue.ToString() + ",'" + startDate.ToString("yyyy-MM-dd",ENUSCulture) + "','" + endDate.ToString("yyyy-MM-dd", ENUSCulture) + "')";
            return this.ExecuteNonQuery(CommandType.Text, query) > 0;

        }
        public bool UpdatePermitValue(double ManagerEmp_No, int empNo, int secNo, int actionId, int permitValue, DateTime startDate, DateTime endDate)
        {
            // Updates every row matching these four keys, whether or not it is deleted.
            string query = @"UPDATE WF_Conferment SET PermitValue = " + permitValue.ToString() + @"
WHERE ManagerEmp_No=" + ManagerEmp_No.ToString() + " AND EMP_NO=" + empNo.ToString() + " AND SEC_NO=" + secNo.ToString() + " AND ActionID= " + actionId.ToString();
            return this.ExecuteNonQuery(CommandType.Text, query) > 0;
        }
        public bool Delete(double ManagerEmp_No, int empNo, int secNo, int actionId)
        {
            // Filtering on Deleted=0 means ~Deleted always sets the flag to 1 here, so a second
            // call changes nothing and returns false.
            string query = "UPDATE WF_Conferment SET Deleted = ~Deleted  WHERE Deleted=0 AND \nManagerEmp_No=" + ManagerEmp_No.ToString() + " AND EMP_NO=" + empNo.ToString() + " AND SEC_NO=" + secNo.ToString() + " AND ActionID= " + actionId.ToString();
            return this.ExecuteNonQuery(CommandType.Text, query) > 0;
        }
        public bool Delete(int id)
        {
            // There is no Deleted filter here, so the flag toggles: calling this on a deleted row
            // restores it.
            string query = "UPDATE WF_Conferment SET Deleted = ~Deleted  WHERE id=" + id.ToString();
            return this.ExecuteNonQuery(CommandType.Text, query) > 0;
        }
        public DataRow GetExist(double ManagerEmp_No, int actionId, int secNo, DateTime startDate, DateTime endDate)
        {
            // The end date fills {3} and the start date fills {4}. If dbo.MinDate picks the
            // earlier date and dbo.MaxDate the later, a row matches when the ranges overlap. For
            // example, a stored range of days 1–10 and a new range of 5–20 give 10 − 5 ≥ 0, a
            // match, while 11–20 gives 10 − 11 < 0, no match.
            var query = string.Format("SELECT * FROM WF_Conferment c WHERE c.ManagerEmp_No={0} AND c.Deleted=0 AND c.ActionID={1} AND c.SEC_NO={2} "+
                 " AND cast(dbo.MinDate(c.EndDate,'{3}') AS FLOAT) - CAST(dbo.MaxDate('{4}',c.StartDate) AS FLOAT) >= 0", 
                 ManagerEmp_No, actionId, secNo, endDate.ToString("yyyy-MM-dd", ENUSCulture), startDate.ToString("yyyy-MM-dd", ENUSCulture));
           return this.ExecuteDataRow(CommandType.Text, query);
            
        }

    }
}
