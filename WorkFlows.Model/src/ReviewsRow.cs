/*
 * Holds one review of a request, filled either from separate values or from a row given as an
 * IOrderedDictionary or a DataRow. Both row constructors map the same columns with the same
 * defaults: a null or DBNull number becomes 0, a missing ReviewDate becomes today's date, and
 * Is_ShowPersonal counts as false unless it holds a true value. ManagerEmpNo and
 * ReviewedByEmployeeId are both read from the ReviewedByEmployeeID column, so after row
 * construction they are always equal.
 */
namespace WorkFlows.Model
{
    using System;
    using System.Collections.Specialized;
    using System.Data;

    public class ReviewsRow
    {
        public ReviewsRow()
        {
        }

        /// <summary>
        /// Copies all ten values as given with no defaults or checks, so only this constructor can
        /// give ManagerEmpNo and ReviewedByEmployeeId different values.
        /// </summary>
        public ReviewsRow(double managerEmpNo, double empNo, int id, int requestId, double reviewedByEmployeeId, string description, short reviewStatus, DateTime reviewDate, string employeeName,
            bool isShowPersonal)
        {
            ManagerEmpNo = managerEmpNo;
            EmpNo = empNo;
            Id = id;
            RequestId = requestId;
            ReviewedByEmployeeId = reviewedByEmployeeId;
            Description = description;
            ReviewStatus = reviewStatus;
            ReviewDate = reviewDate;
            EmployeeName = employeeName;
            IsShowPersonal = isShowPersonal;
        }

        /// <summary>
        /// Each read treats both null and DBNull as empty, so a column that is absent or null in
        /// the dictionary gives 0, an empty string, today or false instead of throwing.
        /// </summary>
        public ReviewsRow(IOrderedDictionary dr)
        {
            // ManagerEmpNo takes the reviewer's id, not a separate manager column.
            ManagerEmpNo = (Convert.ToDouble(dr["ReviewedByEmployeeID"] is DBNull || dr["ReviewedByEmployeeID"] == null ? 0 : dr["ReviewedByEmployeeID"]));
            // Both row constructors read Emp_No; the DataRow constructor leaves EmpNo at 0 when
            // the table has no such column.
            EmpNo = (Convert.ToDouble(dr["Emp_No"] is DBNull || dr["Emp_No"] == null ? 0 : dr["Emp_No"]));
            Id = (Convert.ToInt32(dr["ID"] is DBNull || dr["ID"] == null ? 0 : dr["ID"]));
            RequestId = (Convert.ToInt32(dr["RequestId"] is DBNull || dr["RequestId"] == null ? 0 : dr["RequestId"]));
            ReviewedByEmployeeId = (Convert.ToDouble(dr["ReviewedByEmployeeID"] is DBNull || dr["ReviewedByEmployeeID"] == null ? 0 : dr["ReviewedByEmployeeID"]));
            // Convert.ToString returns an empty string for both null and DBNull, so Description
            // and EmployeeName are never null after row construction.
            Description = (Convert.ToString(dr["Description"]));
            ReviewStatus = (Convert.ToInt16(dr["ReviewStatus"] is DBNull || dr["ReviewStatus"] == null ? 0 : dr["ReviewStatus"]));
            // A review with no date gets today's local date at midnight, so such a row looks as if
            // it was reviewed on the day it was loaded.
            if (dr["ReviewDate"] is DBNull || dr["ReviewDate"] == null)
            {
                ReviewDate = (DateTime.Now.Date);
            }
            else
            {
                ReviewDate = (Convert.ToDateTime(dr["ReviewDate"]));
            }
            EmployeeName = (Convert.ToString(dr["FullName"]));
            // The && chain stops before Convert.ToBoolean when the value is DBNull or null, so
            // either gives false instead of an exception.
            IsShowPersonal = !(dr["Is_ShowPersonal"] is DBNull) && (dr["Is_ShowPersonal"] != null && (Convert.ToBoolean(dr["Is_ShowPersonal"])));
        }

        /// <summary>
        /// A DataRow indexer throws if a column is absent, so the source table must contain every
        /// column read here except Emp_No, which is read only when present.
        /// </summary>
        public ReviewsRow(DataRow dr)
        {
            ManagerEmpNo = (Convert.ToDouble(dr["ReviewedByEmployeeID"] is DBNull || dr["ReviewedByEmployeeID"] == null ? 0 : dr["ReviewedByEmployeeID"]));
            if (dr.Table.Columns.Contains("Emp_No"))
            {
                EmpNo = (Convert.ToDouble(dr["Emp_No"] is DBNull || dr["Emp_No"] == null ? 0 : dr["Emp_No"]));
            }
            Id = (Convert.ToInt32(dr["ID"] is DBNull || dr["ID"] == null ? 0 : dr["ID"]));
            RequestId = (Convert.ToInt32(dr["RequestId"] is DBNull || dr["RequestId"] == null ? 0 : dr["RequestId"]));
            ReviewedByEmployeeId = (Convert.ToDouble(dr["ReviewedByEmployeeID"] is DBNull || dr["ReviewedByEmployeeID"] == null ? 0 : dr["ReviewedByEmployeeID"]));
            Description = (Convert.ToString(dr["Description"]));
            ReviewStatus = (Convert.ToInt16(dr["ReviewStatus"] is DBNull || dr["ReviewStatus"] == null ? 0 : dr["ReviewStatus"]));
            if (dr["ReviewDate"] is DBNull || dr["ReviewDate"] == null)
            {
                ReviewDate = (DateTime.Now.Date);
            }
            else
            {
                ReviewDate = (Convert.ToDateTime(dr["ReviewDate"]));
            }
            EmployeeName = (Convert.ToString(dr["FullName"]));
            IsShowPersonal = !(dr["Is_ShowPersonal"] is DBNull) && (dr["Is_ShowPersonal"] != null && (Convert.ToBoolean(dr["Is_ShowPersonal"])));
        }

        public double ManagerEmpNo { get; set; }
        public double EmpNo { get; set; }
        public int Id { get; set; }
        public int RequestId { get; set; }
        public double ReviewedByEmployeeId { get; set; }
        public string Description { get; set; }
        public short ReviewStatus { get; set; }
        public DateTime ReviewDate { get; set; }
        public string EmployeeName { get; set; }
        public bool IsShowPersonal { get; set; }
    }
}
