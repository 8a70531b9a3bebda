namespace Dalnoro.Web.Models
{
    /// <summary>
    /// ارتباط ترددهای رسمی (منطبق با درخواست های جزئی)
    /// </summary>
    public class TradodJsonModel
    {
        public long Id { get; set; }
        public int RequestId { get; set; }
        public int RemovedRequestId { get; set; }
        public int EmpNo { get; set; }
        public short Status { get; set; }
        public bool PrevDay { get; set; }
        public string Duration { get; set; }
        public int Date { get; set; }
        public string Time { get; set; }
        public string PermitDescription { get; set; }

        /// <summary>
        /// Cache for IntTime; a null or non-positive value is treated as not yet computed, so a
        /// zero result is recomputed on every read.
        /// </summary>
        int? lastOrNextIntTime;
        /// <summary>
        /// تبدیل نوع ساعت از رشته 6 عددی صریح به عددی و کش کردن و بازگرداندن آن
        /// </summary>
        public int IntTime
        {
            get
            {
                // Only a positive cached value short-circuits, which means a time that converts to
                // zero is converted again each time.
                if (lastOrNextIntTime != null && lastOrNextIntTime > 0)
                    return lastOrNextIntTime.Value;

                // Reads Time at first use, so changing Time after a positive value is cached does
                // not update IntTime.
                lastOrNextIntTime = SharedConcepts.DalnoroExtenstionAndUtilities.DalnoroDateAndTimeMethods.ConvertTimeDurationStringToInt(Time);

                // A null conversion result is reported as 0.
                return lastOrNextIntTime.HasValue ? lastOrNextIntTime.Value : 0;
            }
        }

        /// <summary>
        /// Same caching rule as IntTime, applied to Duration.
        /// </summary>
        int? lastOrNextIntDuration;
        /// <summary>
        /// تبدیل نوع ساعت از رشته 6 عددی صریح به عددی و کش کردن و بازگرداندن آن
        /// </summary>
        public int IntDuration {
            get
            {
                if (lastOrNextIntDuration != null && lastOrNextIntDuration > 0)
                    return lastOrNextIntDuration.Value;

                // Changing Duration after a positive value is cached leaves IntDuration stale.
                lastOrNextIntDuration = SharedConcepts.DalnoroExtenstionAndUtilities.DalnoroDateAndTimeMethods.ConvertTimeDurationStringToInt(Duration);

                return lastOrNextIntDuration.HasValue ? lastOrNextIntDuration.Value : 0;
            }
        }
    }
}
