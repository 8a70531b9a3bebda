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
        JobExperience = 2,
        // Names the other parts use that this enumeration lacked; their numbers are new.
        [EnumMember]
        ByGroup = 3,
        [EnumMember]
        ByScore = 4,
        [EnumMember]
        Common = 5,
        [EnumMember]
        CooperationWork = 6,
        [EnumMember]
        EffectiveService = 7,
        [EnumMember]
        HalfApplied = 8,
        [EnumMember]
        HardPayment = 9,
        [EnumMember]
        NoFlown = 10,
        [EnumMember]
        None = 11,
        [EnumMember]
        NormalWorkingHours = 12,
        [EnumMember]
        Product = 13,
        [EnumMember]
        ProductNew = 14,
        [EnumMember]
        ProductOld = 15,
        [EnumMember]
        Service = 16,
        [EnumMember]
        ShiftHours = 17,
        [EnumMember]
        ShiftWork = 18,
        // Names the other parts use that this enumeration lacked; their numbers are new.
        [EnumMember]
        Normal = 19,
        [EnumMember]
        Nothing = 20,
        [EnumMember]
        Productivity = 21,
        [EnumMember]
        switchGroundMorningAndNoon = 22,
        // Names the other parts use that this enumeration lacked; their numbers are new.
        [EnumMember]
        Manual = 23,
        [EnumMember]
        Automatic = 24
    }
}
