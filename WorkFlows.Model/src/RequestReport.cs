using System;

namespace WorkFlows.Model
{
    /// <summary>One request of the request-card report (WF_Rep_Request).</summary>
    public class RequestReport : BaseRow
    {
        public int OperationsId { get; set; }
        public DateTime StartDate { get; set; }
        /// <summary>
        /// Double, like EMP_NO in LogReport; values are whole employee numbers held in a floating
        /// type.
        /// </summary>
        public double EmpNo { get; set; }
        public double PersNo { get; set; }
        public string Name { get; set; }
        public string Family { get; set; }
        public string Title { get; set; }
        /// <summary>Null while the request is still under review.</summary>
        public bool? IsFinalApproved { get; set; }
        public double SecNo { get; set; }
        public int RequestId { get; set; }
        /// <summary>
        /// Short, matching the short card numbers taken by Cards.IsDayByCardNo and GetDataByCardNo.
        /// </summary>
        public short CardNo { get; set; }
        public string CardTitle { get; set; }
        public string Distination { get; set; }
        public bool IsDay { get; set; }
        public string Duration { get; set; }
    }
}
