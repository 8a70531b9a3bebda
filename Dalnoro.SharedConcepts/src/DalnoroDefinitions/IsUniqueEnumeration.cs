using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.DalnoroDefinitions
{
    /// <summary>
    /// There is no member for 0.
    /// </summary>
    [DataContract]
    public enum IsUniqueEnumeration : short
    {
        [EnumMember]
        WithGroup = 1,

        [EnumMember]
        Unique = 2,

        [EnumMember]
        Productivity = 3,
        // Names the other parts use that this enumeration lacked; their numbers are new.
        [EnumMember]
        DailyDateList = 4,
        [EnumMember]
        DuoEnter = 5,
        [EnumMember]
        NotUniq = 6,
        [EnumMember]
        NotUnique = 7,
        [EnumMember]
        Transaction = 8,
        [EnumMember]
        Uniq = 9,
        [EnumMember]
        UniqMaster = 10,
        [EnumMember]
        Unique_Approximate = 11,
        // Names the other parts use that this enumeration lacked; their numbers are new.
        [EnumMember]
        CrisisPost = 12,
        [EnumMember]
        Esteh = 13,
        [EnumMember]
        NotSet = 14,
        [EnumMember]
        Not_Esteh = 15,
        [EnumMember]
        Not_Unie_ = 16
    }
}
