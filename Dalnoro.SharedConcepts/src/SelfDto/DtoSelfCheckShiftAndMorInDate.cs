/*
 * Serializes a date, a start time, an end time and a term code, all as integers, together with
 * whatever DtoBase supplies.
 */
namespace Dalnoro.SharedConcepts.SelfDto
{
    using Dto;
    using System.Runtime.Serialization;

    [DataContract]
    public class DtoSelfCheckShiftAndMorInDate : DtoBase
    {
        [DataMember]
        public int PersinaDate { get; set; }
        [DataMember]
        public int StartTime { get; set; }
        [DataMember]
        public int EndTime { get; set; }
        [DataMember]
        public int TermCode { get; set; }
    }
}
