/*
 * Extends the employee summary data contract with the *Over limit fields; all seven members carry
 * [DataMember] and are serialized.
 */
using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.Dto
{
    [DataContract]
    public class DtoEmployeeOversLimitation : DtoEmployeeSummaryInformation
    {
        [DataMember]
        public int Prev_BNOver { get; set; }

        [DataMember]
        public int After_BNOver { get; set; }

        [DataMember]
        public int Bain_BNOver { get; set; }

        [DataMember]
        public int Holiday_BNOver { get; set; }

        [DataMember]
        public int MinHolidOver { get; set; }

        /// <summary>
        /// This is the only nullable member, so it can be absent, whereas every other field here
        /// defaults to 0 when unset.
        /// </summary>
        [DataMember]
        public int? MaxDayOver { get; set; }

        [DataMember]
        public int MaxHolidOver { get; set; }
    }
}
