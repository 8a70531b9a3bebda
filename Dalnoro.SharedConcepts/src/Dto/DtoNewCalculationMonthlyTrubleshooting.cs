/*
 * Holds a Count and a Sum for one employee next to an errors-and-flags object, each member exposed
 * for data contract serialization.
 */
using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.Dto
{
    [DataContract]
    public class DtoNewCalculationMonthlyTrubleshooting
    {
        [DataMember]
        public long Emp_No { get; set; }

        [DataMember]
        public DtoNewCalculationErrorsAndFlags ErrorsAndFlags { get; set; }

        [DataMember]
        public int Count { get; set; }

        [DataMember]
        public int Sum { get; set; }
    }
}
