/*
 * Links a user, by Guid, to a card by its 16-bit number, alongside the nested card and user
 * objects, all serialized as data-contract members.
 */
using System;
using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.Dto
{
    [DataContract]
    public class DtoUserCard : DtoBase
    {
        [DataMember]
        public int Id { get; set; }
        [DataMember]
        public Int16 Card_No { get; set; }
        [DataMember]
        public Guid UserId { get; set; }
        [DataMember]
        public DtoCard Card { get; set; }
        [DataMember]
        public DtoUser User { get; set; }
    }
}
