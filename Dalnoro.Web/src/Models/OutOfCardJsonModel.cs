namespace Dalnoro.Web.Models
{
    /// <summary>
    /// ارتباط مرخصی ساعتی با درخواست یا حذف درخواست
    /// </summary>
    public class OutOfCardJsonModel
    {
        public int Date { get; set; }
        /// <summary>
        /// Numeric duration; DurationTimeFormatted carries the display form of the same leave.
        /// </summary>
        public int Duration { get; set; }
        public int Emp_No { get; set; }
        public int RequestId { get; set; }
        public int RemovedRequestId { get; set; }
        public string DurationTimeFormatted { get; set; }
        public string PermitDescription { get; set; }
    }
}
