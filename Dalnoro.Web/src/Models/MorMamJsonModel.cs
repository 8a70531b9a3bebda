namespace Dalnoro.Web.Models
{
    /// <summary>
    /// ارتباط مرخصی ساعتی موقت و استفاده قطعی / برگشت مرخصی ساعتی ماه قبل / عادی
    /// </summary>
    public class MorMamJsonModel
    {
        /// <summary>
        /// کد کارمندی صاحب درخواست
        /// </summary>
        public int EmpNo { get; set; }
        /// <summary>
        /// آی دی درخواست مرجع
        /// </summary>
        public int RequestId { get; set; }
        /// <summary>
        /// نوع درخواست مرجع
        /// </summary>
        public short Type { get; set; }
        /// <summary>
        /// تاریخ
        /// </summary>
        public int Date { get; set; }
        /// <summary>
        /// آی دی درخواست حذف شده در صورت خالی نبودن
        /// </summary>
        public int RemovedRequestId { get; set; }
        /// <summary>
        /// توضیحات مربوط به درخواست
        /// </summary>
        public string PermitDescription { get; set; }
        /// <summary>
        /// مدت زمان استفاده و برگشت ها
        /// </summary>
        public int Duration { get; set; }
        /// <summary>
        /// مرخصی ساعتی در روز یا ماه دیگر
        /// </summary>
        public bool IsDay { get; set; }
        /// <summary>
        /// رشته فرمت شده مدت زمان دلخواه
        /// </summary>
        public string DurationTimeFormatted { get; set; }
    }
}
