/*
 * Carries one attendance record across a DataContract boundary. Every property is a data member,
 * so all of them travel, including a nested DtoPerson.
 */
using System;

namespace Dalnoro.SharedConcepts.Dto
{
    using System.Runtime.Serialization;

    [DataContract]
    public class DtoAttendance
    {
        [DataMember]
        public int Id { get; set; }

        [DataMember]
        public int ReceptionId { get; set; }

        [DataMember]
        public string NId { get; set; }

        [DataMember]
        public long? VisitCard { get; set; }

        /// <summary>
        /// Nullable, so a record with no exit time can be sent as null.
        /// </summary>
        [DataMember]
        public DateTime? ExitDateTime { get; set; }

        [DataMember]
        public DtoPerson Person { get; set; }

        [DataMember]
        public bool ShouldBeDeleted { get; set; }
    }
}
