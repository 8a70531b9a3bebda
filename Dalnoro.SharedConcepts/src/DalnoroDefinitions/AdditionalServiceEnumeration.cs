/*
 * Each member occupies one separate bit, so several services combine with bitwise OR and are
 * tested with a mask; for example HumanResource | SmsService gives 0x0082.
 */
using System;
using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.DalnoroDefinitions
{
    [DataContract]
    [Flags]
    public enum AdditionalServiceEnumeration
    {
        [EnumMember]
        RequestService = 0x0001,

        [EnumMember]
        HumanResource = 0x0002,

        [EnumMember]
        SelfService = 0x0004,

        [EnumMember]
        AutoDalnoroView = 0x0008,

        [EnumMember]
        CollectAttendance = 0x0010,

        [EnumMember]
        PayrollService = 0x0020,

        [EnumMember]
        SurveyService = 0x0040,

        [EnumMember]
        SmsService = 0x0080,

        [EnumMember]
        LocationService = 0x0100,
        
        /// <summary>
        /// The highest bit; all ten service bits together make 0x03FF. Because None is zero,
        /// HasFlag(None) returns true for any value.
        /// </summary>
        [EnumMember]
        ReceptionService = 0x0200,

        // New: no service bit set (019's StaticAssets reads it as "not loaded yet").
        [EnumMember]
        None = 0

    }
}
