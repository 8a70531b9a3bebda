/*
 * Holds one aggregate row keyed by a DateTime GroupingField, with per-group sums of the four time
 * values and OutOfWork plus a row count.
 */
using System;

namespace Dalnoro.ServiceShared.Dto.Dalnoro
{
    public class NewSumOfOversWithDateGroupingResult
    {
        public DateTime GroupingField { get; set; }
        /// <summary>
        /// These are non-nullable ints, so a sum that is never set reads as the default 0.
        /// </summary>
        public int SumOfOversForOverTime { get; set; }
        public int SumOfOversForPrevTime { get; set; }
        public int SumOfOversForBainTime { get; set; }
        public int SumOfOversForAfterTime { get; set; }
        public int CountOfOvers { get; set; }
        public int SumOfOversForOutOfWork { get; set; }
    }
}
