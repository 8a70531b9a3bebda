/*
 * Carries one attendance event across data-contract serialization: the employee's identifiers and
 * names, the gate and section with their titles, a timestamp and the card with its title. Only
 * members marked DataMember are serialized.
 */
using System;
using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.Dto
{
    [DataContract]
    public class DtoAttendanceMonitoring : DtoBase
    {
        [DataMember]
        public int EmpNo { get; set; }
        [DataMember]
        public Int64 PersNo { get; set; }
        [DataMember]
        public string CloudId { get; set; }
        [DataMember]
        public string NameFamily { get; set; }
        [DataMember]
        public string FamilyName { get; set; }
        [DataMember]
        public int GateId { get; set; }
        [DataMember]
        public string GateTitle { get; set; }
        [DataMember]
        public int SecNo { get; set; }
        [DataMember]
        public string SectionTitle { get; set; }
        [DataMember]
        public DateTime DateTime { get; set; }
        /// <summary>
        /// A 16-bit card number, the same width as Card_No in DtoUserCard.
        /// </summary>
        [DataMember]
        public Int16 CardNo { get; set; }
        [DataMember]
        public string CardTitle { get; set; }
    }
}
