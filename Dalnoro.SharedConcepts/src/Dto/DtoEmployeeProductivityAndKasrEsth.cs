/*
 * Extends the employee summary data contract with the Kasr_Esth settings, MonthOfKhedmat,
 * HardWorkPercent, UnusualTurnShiftTime and an optional HospitalProductivityId; every member is
 * serialized.
 */
using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.Dto
{
    [DataContract]
    public class DtoEmployeeProductivityAndKasrEsth : DtoEmployeeSummaryInformation
    {
        [DataMember]
        public int Kasr_Esth { get; set; }

        [DataMember]
        public int Holiday_KasrEsth { get; set; }

        [DataMember]
        public short Kasr_EsthType { get; set; }

        [DataMember]
        public int Holiday_KasrBh { get; set; }

        [DataMember]
        public int MonthOfKhedmat { get; set; }

        [DataMember]
        public int HardWorkPercent { get; set; }

        [DataMember]
        public int UnusualTurnShiftTime { get; set; }

        /// <summary>
        /// Being nullable, it can be left empty, while the int fields default to 0.
        /// </summary>
        [DataMember]
        public int? HospitalProductivityId { get; set; }

    }
}
