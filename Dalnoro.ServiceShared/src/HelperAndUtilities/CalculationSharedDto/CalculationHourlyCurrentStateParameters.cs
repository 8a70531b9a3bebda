using Dalnoro.SharedConcepts;
using MD.PersianDateTime;

namespace Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto
{
    /// <summary>
    /// Position of an hourly calculation within the attendance data files and calculation days.
    /// Every index is nullable and starts as null, which means "not yet set". IsLastCard starts as
    /// false. Nothing here keeps the previous and current values consistent.
    /// </summary>
    public class CalculationHourlyCurrentStateParameters
    {
        #region Public

        /// <summary>
        /// فهرست فایل کنترل ورود خروج قبلی
        /// </summary>
        public int? PreviousDataFileIndex { get; set; }

        /// <summary>
        /// فهرست فایل کنترل ورود خروج جاری
        /// </summary>
        public int? CurrentDataFileIndex { get; set; }

        /// <summary>
        /// فایل کنترل ورود خروج قبلی
        /// </summary>
        public CalculationDataFileInfo PreviousDataFile { get; set; }

        /// <summary>
        /// فایل کنترل ورود خروج جاری
        /// </summary>
        public CalculationDataFileInfo CurrentDataFile { get; set; }

        /// <summary>
        /// آخرین کارت روزی فایل
        /// </summary>
        public bool IsLastCard { get; set; }

        /// <summary>
        /// فهرست روز محاسباتی قبلی
        /// </summary>
        public int? PreviousDayCalcIndex { get; set; }

        /// <summary>
        /// فهرست روز محاسباتی جاری
        /// </summary>
        public int? CurrentDayCalcIndex { get; set; }

        /// <summary>
        /// فهرست روز قبلی
        /// </summary>
        public int? PreviousDayIndex { get; set; }

        /// <summary>
        /// فهرست روز جاری
        /// </summary>
        public int? CurrentDayIndex { get; set; }

        #endregion
    }
}
