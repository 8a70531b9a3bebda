/*
 * Data contract pairing a Guid user identifier with an Emp_No value and an application id; only
 * DataMember-marked properties are serialized.
 */
using System;
using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.Dto
{
    [DataContract]
    public class DtoNewUserEmployee : DtoBase
    {
        public DtoNewUserEmployee()
        {
        }

        [DataMember]
        public int Id { get; set; }

        [DataMember]
        public Guid UserId { get; set; }

        [DataMember]
        public long Emp_No { get; set; }

        [DataMember]
        public int ApplicationId { get; set; }
    }
}
