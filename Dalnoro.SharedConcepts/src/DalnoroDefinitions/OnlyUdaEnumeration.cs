/*
 * Defines a bit-flag access set in which each member other than None holds its own single bit,
 * from 0x1 through 0x4000, so several can be combined with |.
 */
using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.DalnoroDefinitions
{
    [DataContract]
    [System.Flags]
    public enum OnlyUdaEnumeration : int
    {
        /// <summary>
        /// None is 0, so HasFlag(None) is true for any value; test one bit with (value &amp; flag)
        /// != 0.
        /// </summary>
        [EnumMember]
        None = 0,// دسترسی کامل
        [EnumMember]
        DailyReport = 0x1,
        [EnumMember]
        Kardex = 0x2,
        [EnumMember]
        DailyPermits = 0x4,
        [EnumMember]
        AccessToKarkardHistory = 0x8,
        [EnumMember]
        MustPresale = 0x10,
        [EnumMember]
        AccessToSurvay = 0x20,
        [EnumMember]
        AccessToMealQuality = 0x40,
        [EnumMember]
        OnlyShiftAccess = 0x80,
        [EnumMember]
        IssueRequestOfEmployee = 0x100,
        [EnumMember]
        HasAccessToManageSurveyTopics = 0x200,
        [EnumMember]
        HasAccessToOfferBox = 0x400,
        [EnumMember]
        OrderReport = 0x800,
        [EnumMember]
        MealDelivery = 0x1000,
        // The bits below are new (019's SecurityContext reads them; nothing else sets them).
        [EnumMember]
        AccessToTradModCard = 0x2000,
        /// <summary>
        /// The next unused bit after AccessToLogs is 0x8000.
        /// </summary>
        [EnumMember]
        AccessToLogs = 0x4000
    }
}
