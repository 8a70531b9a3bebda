/*
 * Extends the employee summary data contract with the Mazad time values and the Kasr_Esth
 * settings; all eight members are serialized.
 */
using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.Dto
{
    [DataContract]
    public class DtoEmployeeMazadAndKasrEsth : DtoEmployeeSummaryInformation
    {
        /// <summary>
        /// Ez_Type and Kasr_EsthType are short, while the other fields are int.
        /// </summary>
        [DataMember]
        public short Ez_Type { get; set; }

        [DataMember]
        public int Mazad_Time { get; set; }

        [DataMember]
        public int Mazad_TimeR { get; set; }

        [DataMember]
        public int Mazad_TimeRz { get; set; }

        [DataMember]
        public int Kasr_Esth { get; set; }

        [DataMember]
        public int Holiday_KasrEsth { get; set; }

        [DataMember]
        public short Kasr_EsthType { get; set; }

        [DataMember]
        public int Holiday_KasrBh { get; set; }

    }
}
