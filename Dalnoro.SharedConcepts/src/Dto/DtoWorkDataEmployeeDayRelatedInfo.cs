/*
 * Wraps the single integer Mazad_TimeR as a serializable data contract.
 */
using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.Dto
{
    [DataContract]
    public class DtoWorkDataEmployeeDayRelatedInfo
    {
        [DataMember]
        public int Mazad_TimeR { get; set; }
    }
}
