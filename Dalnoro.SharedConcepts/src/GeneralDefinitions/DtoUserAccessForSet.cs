/*
 * Carries one user's id and name with an array of short application-setting codes, serialized as a
 * data contract.
 */
using System;
using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.GeneralDefinitions
{
    [DataContract]
    public class DtoUserAccessForSet
    {
        [DataMember]
        public Guid UserId { get; set; }
        [DataMember]
        public string Username { get; set; }
        [DataMember]
        public short[] ApplicationSettings { get; set; }

    }
}
