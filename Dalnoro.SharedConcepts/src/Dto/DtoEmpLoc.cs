/*
 * Serializable link between an employee number and a location id, with optional start and end
 * times that can be sent as null.
 */
using System;

namespace Dalnoro.SharedConcepts.Dto
{
    using System.Runtime.Serialization;

    [DataContract]
    public class DtoEmpLoc
    {
        [DataMember]
        public int EmpNo { get; set; }

        [DataMember]
        public int LocId { get; set; }

        [DataMember]
        public DateTime? StartDateTime { get; set; }

        [DataMember]
        public DateTime? EndDateTime { get; set; }
    }
}
