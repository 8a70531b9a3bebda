/*
 * Carries one term record through DataContractSerializer: an integer code, a flag, a title, and
 * start and end times stored as integers.
 */
using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.SelfDto
{
    [DataContract]
    public class DtoDeviceSelfTerm
    {
        [DataMember]
        public int TermCode { get; set; }

        [DataMember]
        public int Flag { get; set; }

        [DataMember]
        public string TermTitle { get; set; }

        [DataMember]
        public int StartTime { get; set; }

        [DataMember]
        public int EndTime { get; set; }
    }
}
