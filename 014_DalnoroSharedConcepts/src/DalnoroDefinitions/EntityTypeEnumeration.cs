using System.Runtime.Serialization;
using Dalnoro.Common;
namespace Dalnoro.SharedConcepts.DalnoroDefinitions
{
    /// <summary>
    /// The values run 1 to 11. ParmFile uses the resource key "ParamFile" and Over uses "OverWork".
    /// </summary>
    [DataContract]
    public enum EntityTypeEnumeration : int
    {
        [EnumMember]
        [WebExpositor(ResourceId = "General")]
        General = 1,

        [EnumMember]
        [WebExpositor(ResourceId = "Employee")]
        Employee = 2,

        [EnumMember]
        [WebExpositor(ResourceId = "Section")]
        Section = 3,

        [EnumMember]
        [WebExpositor(ResourceId = "Shift")]
        Shift = 4,

        [EnumMember]
        [WebExpositor(ResourceId = "Group")]
        Group = 5,

        [EnumMember]
        [WebExpositor(ResourceId = "ParamFile")]
        ParmFile = 6,

        [EnumMember]
        [WebExpositor(ResourceId = "MorMam")]
        MorMam = 7,

        [EnumMember]
        [WebExpositor(ResourceId = "OverWork")]
        Over = 8,

        [EnumMember]
        [WebExpositor(ResourceId = "User")]
        User = 9,

        [EnumMember]
        [WebExpositor(ResourceId = "Log")]
        Log = 10,

        [EnumMember]
        [WebExpositor(ResourceId = "Session")]
        Session = 11,
        [EnumMember]
        Unspecified = 12
    }
}
