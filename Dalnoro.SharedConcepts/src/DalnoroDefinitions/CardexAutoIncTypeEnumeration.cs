using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.DalnoroDefinitions
{
    /// <summary>
    /// There is no member for 0, so a default-initialised value matches none of the named periods.
    /// </summary>
    [DataContract]
    public enum CardexAutoIncTypeEnumeration : byte
    {
        [EnumMember]
        Daily = 1,

        [EnumMember]
        Monthly = 2,

        [EnumMember]
        Yearly = 3,
        // Names the other parts use that this enumeration lacked; their numbers are new.
        [EnumMember]
        AutoIncDays = 4,
        [EnumMember]
        AutoIncTimeOfMonth = 5,
        [EnumMember]
        AutoIncTimeOfYear = 6
    }
}
