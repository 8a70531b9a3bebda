/*
 * Shift record exchanged as a data contract: DataContractSerializer writes only members marked
 * DataMember, so any property added here needs that attribute to be sent.
 */
using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.Dto
{
    [DataContract]
    public class DtoHpShift : DtoBase
    {
        [DataMember]
        public int Id { get; set; }

        [DataMember]
        public int StartTime { get; set; }

        [DataMember]
        public int EndTime { get; set; }

        [DataMember]
        public int PTime { get; set; }

        /// <summary>
        /// GSTime and GETime are nullable, unlike the other time fields, so either can arrive as
        /// null.
        /// </summary>
        [DataMember]
        public int? GSTime { get; set; }

        [DataMember]
        public int? GETime { get; set; }

        [DataMember]
        public int ShiftTime { get; set; }

        [DataMember]
        public string ShiftId { get; set; }

        [DataMember]
        public int AddedDay { get; set; }
    }

}
