using MD.PersianDateTime;

namespace WorkFlows.Model
{
    /// <summary>
    /// The texts the request flow (ShowFlow) shows for a parallel approver, as 019 shows the same
    /// rows: the request's start and the approver's last change as Persian dates, and where his
    /// approval stands.
    /// </summary>
    public partial class ParallelApproveRow
    {
        /// <summary>The approver's photo, served by employee number as the master page's is.</summary>
        public string ImgUrl => "UC/ReadImage.aspx?EmpNo=" + ParallelApproveEmp_No;

        public string PersianDate => FromDate.HasValue ? new PersianDateTime(FromDate.Value).ToShortDateString() : string.Empty;

        public string PersianModiDate => ModiDate.HasValue ? new PersianDateTime(ModiDate.Value).ToString() : string.Empty;

        public string State => IsApprove == true ? "تایید شده" : IsApprove == false ? "رد شده" : "در انتظار تایید";

        public string StateColor => IsApprove == true ? "green" : IsApprove == false ? "red" : "orange";
    }
}
