/*
 * Holds a section number and title, a RequestStatus, a Count and a Duration, all serialized as
 * data-contract members.
 */
using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.WorkflowDto
{
    [DataContract]
    public class DtoOverTimeRequestRequestStatus
    {
        [DataMember]
        public int Sec_No { get; set; }
        [DataMember]
        public string SectionTitle { get; set; }
        /// <summary>
        /// Declared as short, so its values stay within the 16-bit range -32768 to 32767.
        /// </summary>
        [DataMember]
        public short RequestStatus { get; set; }
        [DataMember]
        public int Count { get; set; }
        [DataMember]
        public int Duration { get; set; }

    }
}
