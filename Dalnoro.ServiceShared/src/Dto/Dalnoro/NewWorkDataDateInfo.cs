using MD.PersianDateTime;

namespace Dalnoro.ServiceShared.Dto.Dalnoro
{
    /// <summary>
    /// اطلاعات زمانی مربوط به ماه و تاریخ های بارگذاری
    /// </summary>
    public class NewWorkDataDateInfo
    {
        /// <summary>
        /// شروع ماه برای تاریخ شروع ماه کاری
        /// </summary>
        public PersianDateTime StartDateOfMonthForStartDateWorkMonth { get; set; }

        /// <summary>
        /// شروع ماه برای تاریخ های ماه کاری
        /// </summary>
        public PersianDateTime StartDateOfMonthForWorkMonth { get; set; }

        /// <summary>
        /// پایان ماه برای تاریخ های ماه کاری
        /// </summary>
        public PersianDateTime EndDateOfMonthForWorkMonth { get; set; }

        /// <summary>
        /// تاریخ شروع بارگذاری داده های کارکرد
        /// </summary>
        public PersianDateTime StartDateOfLoadData { get; set; }

        /// <summary>
        /// تاریخ پایان بارگذاری داده های کارکرد
        /// </summary>
        public PersianDateTime EndDateOfLoadData { get; set; }
    }
}
