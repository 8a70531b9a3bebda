/*
 * Carries three per-employee counters with the employee's errors and flags. No relation between
 * the counts, such as one not exceeding another, is checked here.
 */
using System.Runtime.Serialization;
using Dalnoro.Common;

namespace Dalnoro.SharedConcepts.Dto
{
    [DataContract]
    public class DtoNewCalculationEmployeeInShift
    {
        [DataMember]
        public long Emp_No { get; set; }

        [DataMember]
        public DtoNewCalculationErrorsAndFlags ErrorsAndFlags { get; set; }

        [DataMember]
        public int CountMovazaf { get; set; }

        [DataMember]
        public int CountPresentInMovazaf { get; set; }

        [DataMember]
        public int CountHoliday { get; set; }
    }
}
