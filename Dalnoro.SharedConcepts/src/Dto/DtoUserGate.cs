/*
 * Links a user, by Guid, to a gate by its integer id, with a 64-bit access type and the nested
 * gate object, all serialized as data-contract members.
 */
using System;
using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.Dto
{
    [DataContract]
    public class DtoUserGate : DtoBase
    {
        [DataMember]
        public int Id { get; set; }
        [DataMember]
        public Guid UserId { get; set; }
        [DataMember]
        public Int32 GateId { get; set; }
        [DataMember]
        public Int64 AccessType { get; set; }
        [DataMember]
        public DtoGate Gate { get; set; }
    }
}
