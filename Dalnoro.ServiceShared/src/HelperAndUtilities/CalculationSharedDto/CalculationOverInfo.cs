/*
 * Carries a Persian calendar date with nullable minute totals and an out-of-work count, plus
 * display views that pass each total through ConvertMinutesToTimeDuration.
 */
using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;
using MD.PersianDateTime;

namespace Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto
{
    public class CalculationOverInfo
    {
        public PersianDateTime OverDate { get; set; }
        public int? OverTime { get; set; }
        public int? PrevTime { get; set; }
        public int? AfterTime { get; set; }
        public int? BainTime { get; set; }
        public int OutOfWork { get; set; }

        /// <summary>
        /// Computed on every read, so it always reflects the current OverTime; the three views
        /// below work the same way for their own totals.
        /// </summary>
        public int? OverTimeShowFormat => DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(OverTime);
        public int? PrevTimeShowFormat => DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(PrevTime);
        public int? AfterTimeShowFormat => DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(AfterTime);
        public int? BainTimeShowFormat => DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(BainTime);
    }
}
