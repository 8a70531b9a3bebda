using System;
using System.Data;

namespace WorkFlows.Model
{
    /// <summary>
    /// An employee as WF_GetEmployee_VI lists it, with EmpName the number and full name that the
    /// manager lists show.
    /// </summary>
    public class EmployeeRow : BaseRow
    {
        public EmployeeRow()
        {
        }

        public EmployeeRow(IDataRecord record)
        {
            EmpNo = Convert.ToInt32(record["EMP_NO"] is DBNull ? 0 : record["EMP_NO"]);
            EmpName = Convert.ToString(record["EmpName"]);
            SecNo = Convert.ToDouble(record["SEC_NO"] is DBNull ? 0 : record["SEC_NO"]);
        }

        public int EmpNo { get; set; }

        public string EmpName { get; set; }

        public double SecNo { get; set; }
    }
}
