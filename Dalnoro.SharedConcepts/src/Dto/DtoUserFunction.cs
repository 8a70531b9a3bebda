/*
 * Data contract tying a Guid user to a function id, an integer AccessType and an application id,
 * with the related DtoUser attached.
 */
using System;
using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.Dto
{
    [DataContract]
    public class DtoUserFunction : DtoBase
    {
        public DtoUserFunction()
        {
        }

        [DataMember]
        public int Id { get; set; }

        [DataMember]
        public Guid UserId { get; set; }

        [DataMember]
        public int FunctionId { get; set; }

        [DataMember]
        public int AccessType { get; set; }

        [DataMember]
        public int ApplicationId { get; set; }

        /// <summary>
        /// The constructor leaves this null until a caller assigns it.
        /// </summary>
        [DataMember]
        public DtoUser User { get; set; }
    }
}
