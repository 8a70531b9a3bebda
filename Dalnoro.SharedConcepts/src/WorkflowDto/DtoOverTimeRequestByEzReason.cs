/*
 * Holds a section number and title, an EzReasonId, a Count and a Duration, each marked as a member
 * for DataContractSerializer.
 */
using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.WorkflowDto
{
    [DataContract]
    public class DtoOverTimeRequestByEzReason
    {
        [DataMember]
        public int Sec_No { get; set; }
        [DataMember]
        public string SectionTitle { get; set; }
        [DataMember]
        public int? EzReasonId { get; set; }
        [DataMember]
        public int Count { get; set; }
        [DataMember]
        public int Duration { get; set; }
    }
}
