/*
 * Two sort keys; Id is 0 and therefore the default.
 */
using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.FilterDefinition
{
    [DataContract]
    public enum SurveyServSortEnumeration
    {
        [EnumMember]
        Id,
        [EnumMember]
        Title
    }
}
