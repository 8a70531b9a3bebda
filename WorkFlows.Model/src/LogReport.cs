using System;

namespace WorkFlows.Model
{
    /// <summary>One entry of the employees' log report (WF_Rep_Log).</summary>
    public class LogReport : BaseRow
    {
        public int LogID { get; set; }
        public DateTime LogDate { get; set; }
        /// <summary>
        /// Employee numbers are double here, as are EmpNo, PersNo and SecNo in RequestReport.
        /// </summary>
        public double EMP_NO { get; set; }
        public string EmployeeName { get; set; }
        public string FullName { get; set; }
        public string LogMsg { get; set; }
        public string CurrentPage { get; set; }
    }
}
