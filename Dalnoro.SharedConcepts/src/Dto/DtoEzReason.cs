/*
 * A serializable Ez reason record. All three properties carry DataMember, so each one is
 * serialized.
 */
using System;
using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.Dto
{
    [DataContract]
    public class DtoEzReason
    {
        [DataMember]
        public int Id { get; set; }

        [DataMember]
        public int ReasonCode { get; set; }

        [DataMember]
        public String Title { get; set; }
    }
}
