/*
 * Holds attendance search criteria as a serializable data contract. No property has an
 * initializer, so each one starts as null until a caller sets it.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.FilterDefinition
{
    [DataContract]
    public class AttendanceFilter
    {
        [DataMember]
        public List<int> Ids { get; set; }
        [DataMember]
        public List<int> ReceptionIds { get; set; }
        [DataMember]
        public string NationalIdEqual { get; set; }
        [DataMember]
        public string NationalIdLike { get; set; }
        [DataMember]
        public List<long> VisitCardIds { get; set; }
        [DataMember]
        public DateTime? ExitDateTimeFrom { get; set; }
        [DataMember]
        public DateTime? ExitDateTimeTo { get; set; }
        /// <summary>
        /// This has three states: null leaves it unset, while true and false are distinct values.
        /// </summary>
        [DataMember]
        public bool? ExitDateTimeIsNull { get; set; }
    }
}
