/*
 * Serializable data contract that pairs an Id with a Rep_Active flag; only the DataMember
 * properties are serialized.
 */
using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.Dto
{
    [DataContract]
    public class DtoBranchCardRepActive
    {
        public DtoBranchCardRepActive()
        {
        }

        [DataMember]
        public int Id { get; set; }
        [DataMember]
        public bool Rep_Active { get; set; }
    }
}
