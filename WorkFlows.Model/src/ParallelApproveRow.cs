using System;
using System.Data;

namespace WorkFlows.Model
{
    /// <summary>
    /// One row of WF_ParallelApproveGetAcceptState: a parallel approver of a request and where his
    /// approval stands (Finalize: null while pending, true approved, false rejected).
    /// </summary>
    [Serializable]
    public partial class ParallelApproveRow : BaseCls
    {
        public ParallelApproveRow(DataRow dr)
        {
            ParallelApproveEmp_No = CastInt(dr["ParallelEmpNo"]);
            ParallelApproveFullName = dr["ParallelFullName"].ToString();
            RequestId = CastInt(dr["RequestID"]);
            CardNo = CastIntNullable(dr["Card_No"]);
            SecNo = CastInt(dr["Sec_No"]);
            Section = dr["SectionTitle"].ToString();
            FromDate = CastDateTimeNullable(dr["StartDate"]);
            IsApprove = CastBoolNullable(dr["Finalize"]);
            RequestDuration = CastIntNullable(dr["Duration"]);
            // IsDay comes as a number (0/1) or a bit.
            IsDaily = !(dr["IsDay"] is DBNull) && Convert.ToBoolean(dr["IsDay"]);
            CardType = CastInt(dr["CardType"]);
            CardTitle = dr["CardTitle"].ToString();
            ModiDate = CastDateTimeNullable(dr["Modi_Date"]);
        }

        public int ParallelApproveEmp_No { get; set; }
        public string ParallelApproveFullName { get; set; }
        public int RequestId { get; set; }
        public int? CardNo { get; set; }
        public int SecNo { get; set; }
        public string Section { get; set; }
        public DateTime? FromDate { get; set; }
        public bool? IsApprove { get; set; }
        public int? RequestDuration { get; set; }
        public bool IsDaily { get; set; }
        public int CardType { get; set; }
        public string CardTitle { get; set; }
        public DateTime? ModiDate { get; set; }
    }
}
