/*
 * Serializable per-employee, per-date calculation parameters: contract type, the IsNotEmployee
 * flag, the MaxDayOver limit, and the shared errors-and-flags object.
 */
namespace Dalnoro.SharedConcepts.Dto
{
    using System.Runtime.Serialization;

    [DataContract]
    public class DtoNewEmployeeWorkParameter
    {
        [DataMember]
        public bool IsHourlyContract { get; set; }
        [DataMember]
        public DtoNewCalculationErrorsAndFlags ErrorsAndFlags { get; set; }
        [DataMember]
        public bool IsNotEmployee { get; set; }
        [DataMember]
        public long Emp_No { get; set; }
        /// <summary>
        /// An int, like the calculation transfer objects, not the DateTime of the summaries.
        /// </summary>
        [DataMember]
        public int Date { get; set; }
        [DataMember]
        public int MaxDayOver { get; set; }
    }
}
