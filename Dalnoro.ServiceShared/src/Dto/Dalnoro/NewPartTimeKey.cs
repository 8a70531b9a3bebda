namespace Dalnoro.ServiceShared.Dto.Dalnoro
{
    /// <summary>
    /// Key of one employee's monthly record: Id, personnel number, year and month. These are the
    /// same key fields NewPartTime carries, without its totals.
    /// </summary>
    public class NewPartTimeKey
    {
        /// <summary>
        /// شماره ردیف-برای جلوگیری از تداخل در برنامه های مولتی یوزر
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// شماره پرسنلی
        /// </summary>
        public long Emp_No { get; set; }

        /// <summary>
        /// سال عملیات-یک عدد چهار رقمی
        /// </summary>
        public int Year { get; set; }

        /// <summary>
        /// ماه عملیات-یک عدد دو رقمی
        /// </summary>
        public int Month { get; set; }
    }
}
