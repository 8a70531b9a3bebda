/*
 * Carries per-employee work inputs through data-contract serialization. Every property is marked
 * DataMember, so all of them are serialized.
 */
namespace Dalnoro.SharedConcepts.Dto
{
    using System.Runtime.Serialization;

    [DataContract]
    public class DtoEmployeeWorkParameter
    {
        [DataMember]
        public bool IsHourlyContract { get; set; }
        [DataMember]
        public DtoCalculationErrorsAndFlags ErrorsAndFlags { get; set; }
        [DataMember]
        public bool IsNotEmployee { get; set; }
        [DataMember]
        public int Emp_No { get; set; }
        /// <summary>
        /// Date is an int rather than a DateTime, so both sides must agree on how it is encoded.
        /// </summary>
        [DataMember]
        public int Date { get; set; }
        [DataMember]
        public int MaxDayOver { get; set; }
    }
}
