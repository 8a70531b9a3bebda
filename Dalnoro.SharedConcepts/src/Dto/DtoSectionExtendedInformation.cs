/*
 * Extends a section with a person's number and name, plus four optional flags.
 */
using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.Dto
{
    [DataContract]
    public class DtoSectionExtendedInformation : DtoSection
    {
        [DataMember]
        public long Pers_No { get; set; }
        [DataMember]
        public string Name { get; set; }
        [DataMember]
        public string Family { get; set; }
        /// <summary>
        /// Joined from Name and Family with one space and left out of serialization, so a null Name
        /// gives a leading space.
        /// </summary>
        [IgnoreDataMember]
        public string FullName => Name + " " + Family;
        /// <summary>
        /// These four flags have no DataMember, so the DataContract serializer skips them, and null
        /// means unset.
        /// </summary>
        public bool? SetConferment { get; set; }
        public bool? SetSubstitute { get; set; }
        public bool? SetNiabati { get; set; }
        public bool? PrintAccess { get; set; }
    }
}
