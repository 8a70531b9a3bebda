namespace Dalnoro.Web.Models
{
    /// <summary>
    /// ارتباط یک یا اضافه کاری با درخواست یا حذف درخواست
    /// </summary>
    public class OversJsonModel
    {
        public int Date { get; set; }
        public int Emp_No { get; set; }
        public int RequestId { get; set; }
        /// <summary>
        /// Links this overtime entry to a removed request alongside RequestId.
        /// </summary>
        public int RemovedRequestId { get; set; }
        public string OverWork { get; set; }
        public string BeforeTime { get; set; }
        public string AfterTime { get; set; }
        public string PermitDescription { get; set; }
    }
}
