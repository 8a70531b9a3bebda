/*
 * Holds guest car search criteria as a serializable data contract. It pairs Equal and Like strings
 * for plate text, First, Middle, Third, color and brand, and adds byte lists for types and usages
 * and an exit date range. No property has an initializer, so every criterion starts as null.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.FilterDefinition
{
    [DataContract]
    public class GuestCarFilter
    {
        [DataMember]
        public List<int> Ids { get; set; }
        [DataMember]
        public List<int> ReceptionIds { get; set; }
        [DataMember]
        public string PlateTextEqual { get; set; }
        [DataMember]
        public string PlateTextLike { get; set; }
        [DataMember]
        public string FirstEqual { get; set; }
        [DataMember]
        public string FirstLike { get; set; }
        [DataMember]
        public string MiddleEqual { get; set; }
        [DataMember]
        public string MiddleLike { get; set; }
        [DataMember]
        public string ThirdEqual { get; set; }
        [DataMember]
        public string ThirdLike { get; set; }
        [DataMember]
        public string ColorEqual { get; set; }
        [DataMember]
        public string ColorLike { get; set; }
        [DataMember]
        public string BrandEqual { get; set; }
        [DataMember]
        public string BrandLike { get; set; }
        /// <summary>
        /// Values are held as bytes, so each entry lies between 0 and 255.
        /// </summary>
        [DataMember]
        public List<byte> Types { get; set; }
        [DataMember]
        public List<byte> Usages { get; set; }
        /// <summary>
        /// From and To are separate nullable values, so either can be set without the other.
        /// </summary>
        [DataMember]
        public DateTime? ExitDateTimeFrom { get; set; }
        [DataMember]
        public DateTime? ExitDateTimeTo { get; set; }
        [DataMember]
        public bool? ExitDateTimeIsNull { get; set; }
    }
}
