/*
 * Two sort keys: ReportCode is 0, the default, Subtitle is 1.
 */
using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.FilterDefinition
{
    [DataContract]
    public enum ReportSubtitleSortEnumeration
    {
        [EnumMember]
        ReportCode,
        [EnumMember]
        Subtitle
    }
}
