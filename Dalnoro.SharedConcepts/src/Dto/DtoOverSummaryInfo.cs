/*
 * Holds per-group integer totals of overs in five time categories, plus a count, as a
 * data-contract object with a derived overall total.
 */
using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.Dto
{
    [DataContract]
    public class DtoOverSummaryInfo
    {
        public DtoOverSummaryInfo()
        {
        }
        [DataMember] public int GroupingField { get; set; }
        [DataMember] public int SumOfOversForOverTime { get; set; }
        [DataMember] public int SumOfOversForPrevTime { get; set; }
        [DataMember] public int SumOfOversForBainTime { get; set; }
        [DataMember] public int SumOfOversForAfterTime { get; set; }
        [DataMember] public int SumOfOversForOutOfWork { get; set; }
        [DataMember] public int CountOfOvers { get; set; }
        /// <summary>
        /// Summed on each read from the five category totals, leaving out CountOfOvers. It has no
        /// [DataMember], so data-contract serialization skips it. For example, totals of 1, 2, 3, 4
        /// and 5 give 15.
        /// </summary>
        public int SumOvers
        {
            get
            {
                return SumOfOversForAfterTime + SumOfOversForBainTime + SumOfOversForOutOfWork + SumOfOversForOverTime + SumOfOversForPrevTime;
            }
        }

    }
}
