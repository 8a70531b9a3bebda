/*
 * Holds included item search criteria as a serializable data contract. It covers national id and
 * title string pairs, count comparisons, a description string, an exit date range and a GSearch
 * string. No property has an initializer, so each one starts as null.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.FilterDefinition
{
    [DataContract]
    public class IncludedItemFilter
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
        public string TitleEqual { get; set; }
        [DataMember]
        public string TitleLike { get; set; }
        /// <summary>
        /// These are three separate nullable ints, so any combination of the count comparisons can
        /// be set at once.
        /// </summary>
        [DataMember]
        public int? CountGreaterThan { get; set; }
        [DataMember]
        public int? CountEqual { get; set; }
        [DataMember]
        public int? CountLessThan { get; set; }
        [DataMember]
        public string DescriptionLike { get; set; }
        [DataMember]
        public DateTime? ExitDateTimeFrom { get; set; }
        [DataMember]
        public DateTime? ExitDateTimeTo { get; set; }
        [DataMember]
        public bool? ExitDateTimeIsNull { get; set; }
        [DataMember]
        public string GSearch { get; set; }
    }
}
