using System.Runtime.Serialization;

using Dalnoro.Common;
using Dalnoro.SharedConcepts.Resources;

namespace Dalnoro.SharedConcepts.DalnoroDefinitions
{
    /// <summary>
    /// None is 1, not 0, so a default-initialised value is not None.
    /// </summary>
    [DataContract]
    public enum FloatingTypeEnumeration : short
    {
        [EnumMember]
        None = 1,

        [EnumMember]
        [WebExpositor(ResourceId = "JobranKasrkarWithOverTime")]
        NormalFloating = 2,

        [EnumMember]
        [WebExpositor(ResourceId = "JobranDelayOrHurryWithOverTime")]
        SpecialFloating = 3,
        // Names the other parts use that this enumeration lacked; their numbers are new.
        [EnumMember]
        YesFloating = 4,
        // Names the other parts use that this enumeration lacked; their numbers are new.
        [EnumMember]
        Both = 5,
        [EnumMember]
        FixAndSemiFixedFloating = 6,
        [EnumMember]
        FixedTime = 7,
        [EnumMember]
        MentionTime = 8,
        [EnumMember]
        MovableFloating = 9,
        [EnumMember]
        NotSet = 10
    }
}
