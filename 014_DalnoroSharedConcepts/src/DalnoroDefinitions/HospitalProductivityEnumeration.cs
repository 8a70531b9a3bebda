using System.Runtime.Serialization;

using Dalnoro.Common;

namespace Dalnoro.SharedConcepts.DalnoroDefinitions
{
    /// <summary>
    /// NotActive is 0, so productivity is off by default.
    /// </summary>
    [DataContract]
    public enum HospitalProductivityEnumeration : short
    {
        [EnumMember][WebExpositor(ResourceId="NoProductivity")]
        NotActive = 0,

        [EnumMember][WebExpositor(ResourceId="ProductivityBaseOnGroups")]
        ProductivityGroups = 1,

        [EnumMember]
        [WebExpositor(ResourceId="ProductivityBaseOnJobExperience")]
        JobExperience = 2
    }
}
