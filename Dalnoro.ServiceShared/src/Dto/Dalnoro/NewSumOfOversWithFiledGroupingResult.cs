/*
 * Has the same aggregate row shape as NewSumOfOversWithDateGroupingResult, but keys each group by
 * a long rather than a date.
 */
namespace Dalnoro.ServiceShared.Dto.Dalnoro
{
    public class NewSumOfOversWithFiledGroupingResult
    {
        /// <summary>
        /// A long, the same type as Emp_No in the other DTOs.
        /// </summary>
        public long GroupingField { get; set; }
        public int SumOfOversForOverTime { get; set; }
        public int SumOfOversForPrevTime { get; set; }
        public int SumOfOversForBainTime { get; set; }
        public int SumOfOversForAfterTime { get; set; }
        public int CountOfOvers { get; set; }
        public int SumOfOversForOutOfWork { get; set; }
    }
}
