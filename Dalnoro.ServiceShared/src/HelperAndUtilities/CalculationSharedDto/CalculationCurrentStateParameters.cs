using Dalnoro.SharedConcepts;
using MD.PersianDateTime;

namespace Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto
{
    /// <summary>
    /// Same position state as the hourly variant, plus StartIndexOfAbsentDay for the absence run
    /// whose status is being decided. Every index starts as null until set, and IsLastCard starts
    /// as false. Nothing checks that previous comes before current.
    /// </summary>
    public class CalculationCurrentStateParameters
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

        /// <summary>
        /// فهرست آغازین روز غیبت که وضعیت غیبتش تعیین می شود
        /// </summary>
        public int? StartIndexOfAbsentDay { get; set; }

        #endregion
    }
}
