/*
 * Lists short-backed members numbered 1 to 23 without gaps, each with EnumMember. No member holds
 * 0, so a default field matches no member.
 */
using System.Runtime.Serialization;
using Dalnoro.Common;
using Dalnoro.SharedConcepts.Resources;


namespace Dalnoro.SharedConcepts.DalnoroDefinitions
{
    /// <summary>
    /// Only FixedValue has a resource key.
    /// </summary>
    [DataContract]
    public enum KasrEsthTypeEnumeration : short
    {
        [EnumMember]
        EqualToShiftDuration = 1,

        [EnumMember]
        EqualToAbsent = 2,

        [EnumMember]
        EqualToDailyOverplus = 3,

        [EnumMember]
        [WebExpositor(ResourceId="Const")]
        FixedValue = 4,
        // Names the other parts use that this enumeration lacked; their numbers are new.
        [EnumMember]
        Bdoun = 5,
        [EnumMember]
        Day3Of7 = 6,
        [EnumMember]
        Day4Of7 = 7,
        /// <summary>
        /// Day3Of7 to Day6Of7 run from 6 to 9, so DayNOf7 equals N plus 3 for N from 3 to 6.
        /// OneSeventh (17) and OneSixth (18) are separate values outside that run.
        /// </summary>
        [EnumMember]
        Day5Of7 = 8,
        [EnumMember]
        Day6Of7 = 9,
        [EnumMember]
        Half = 10,
        [EnumMember]
        HbhMvh = 11,
        [EnumMember]
        HolyDayExtra = 12,
        [EnumMember]
        Hourly = 13,
        [EnumMember]
        Mostamar = 14,
        [EnumMember]
        Motalagh = 15,
        /// <summary>
        /// No is 16 rather than 0, so it is not the default value.
        /// </summary>
        [EnumMember]
        No = 16,
        [EnumMember]
        OneSeventh = 17,
        [EnumMember]
        OneSixth = 18,
        [EnumMember]
        Rasmi = 19,
        [EnumMember]
        Regular = 20,
        [EnumMember]
        Trim20 = 21,
        [EnumMember]
        WholeEsth = 22,
        [EnumMember]
        ZaribEdafe = 23
    }
}
