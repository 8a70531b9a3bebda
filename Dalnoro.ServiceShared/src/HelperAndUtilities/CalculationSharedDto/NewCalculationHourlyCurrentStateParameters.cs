namespace Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto
{
    /// <summary>
    /// Position of an hourly calculation (new engine) among its calculation days, and the
    /// closing times of the current day. A null position means "no day chosen yet".
    /// </summary>
    public class NewCalculationHourlyCurrentStateParameters
    {
        #region Public

        /// <summary>
        /// فهرست روز جاری
        /// </summary>
        public int? DayPosition { get; set; }

        /// <summary>
        /// فهرست روز قبلی
        /// </summary>
        public int? PreviousDayPosition { get; set; }

        /// <summary>
        /// زمان بستن عصر
        /// </summary>
        public int ClossingAfternoon { get; set; }

        /// <summary>
        /// زمان بستن نیمه شب
        /// </summary>
        public int ClosingMidNight120900 { get; set; }

        #endregion
    }
}
