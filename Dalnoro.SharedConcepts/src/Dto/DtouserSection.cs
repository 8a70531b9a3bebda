/*
 * Data contract linking a Guid user to a Sec_No value within an application, with the related
 * DtoSection and DtoUser objects attached.
 */
using System;
using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.Dto
{
    [DataContract]
    public class DtoUserSection : DtoBase
    {
        public DtoUserSection()
        {
        }

        [DataMember]
        public int Id { get; set; }

        [DataMember]
        public Guid UserId { get; set; }

        [DataMember]
        public int Sec_No { get; set; }

        [DataMember]
        public int ApplicationId { get; set; }

        /// <summary>
        /// The constructor sets neither nested object, so both stay null unless a caller assigns
        /// them.
        /// </summary>
        [DataMember]
        public DtoSection Section { get; set; }

        [DataMember]
        public DtoUser User { get; set; }
    }
}
