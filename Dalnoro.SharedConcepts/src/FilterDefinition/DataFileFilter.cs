/*
 * Carries data file filter criteria as a serializable data contract. Every property is either a
 * list of accepted values or a nullable single value, so each criterion can be left unset.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.FilterDefinition
{
    /// <summary>
    /// The contract and member names are not set explicitly, so they come from the class and
    /// property names, and renaming any of them changes the serialized form.
    /// </summary>
    [DataContract()]
    public class DataFileFilter
    {
        [DataMember()]
        public List<long> Ids { get; set; }
        [DataMember()]
        public List<long> EmployeeNumbers { get; set; }
        [DataMember()]
        public Nullable<long> EmployeeNumberLike { get; set; }
        /// <summary>
        /// Date, time and combined date-time bounds are each held as a pair of nullable ints.
        /// </summary>
        [DataMember()]
        public Nullable<int> DateFrom { get; set; }
        [DataMember()]
        public Nullable<int> DateTo { get; set; }
        [DataMember()]
        public Nullable<int> TimeFrom { get; set; }
        [DataMember()]
        public Nullable<int> TimeTo { get; set; }
        [DataMember()]
        public Nullable<int> DateTimeFrom { get; set; }
        [DataMember()]
        public Nullable<int> DateTimeTo { get; set; }
        [DataMember()]
        public List<short> Statuses { get; set; }
        [DataMember()]
        public List<int> ApplicationIds { get; set; }
        [DataMember()]
        public List<int> DeviceNumbers { get; set; }
    }
}
