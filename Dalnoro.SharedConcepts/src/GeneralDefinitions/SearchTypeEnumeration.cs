using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.GeneralDefinitions
{
    [DataContract]
    public enum SearchTypeEnumeration
    {
        /// <summary>
        /// Zero is the default, so an unset search type means paging.
        /// </summary>
        [EnumMember]
        SearchWithPaging = 0,
        [EnumMember]
        SimpleSearch = 1,
        // Names the other parts use that this enumeration lacked; their numbers are new.
        [EnumMember]
        NoPaging = 2,
        [EnumMember]
        WithoutPaging = 3
    }
}
