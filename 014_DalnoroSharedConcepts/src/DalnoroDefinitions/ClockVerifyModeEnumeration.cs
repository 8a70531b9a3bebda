using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.DalnoroDefinitions
{
    /// <summary>
    /// The values 1 to 13 are single modes, not bit flags, so combinations such as FpOrRf have
    /// their own value.
    /// </summary>
    [DataContract]
    public enum ClockVerifyModeEnumeration : int
    {
        [EnumMember]
        FpOrPwOrRfOrFace = 1,

        [EnumMember]
        Fp = 2,

        [EnumMember]
        Rf = 3,

        [EnumMember]
        Face = 4,

        [EnumMember]
        Pin = 5,

        [EnumMember]
        FpOrRf = 6,

        [EnumMember]
        FpOrFace = 7,

        [EnumMember]
        FpOrPw = 8,

        [EnumMember]
        RfOrFace = 9,

        [EnumMember]
        PwOrRf = 10,

        [EnumMember]
        PwOrFace = 11,

        [EnumMember]
        PwAndRf = 12,

        [EnumMember]
        FpAndRf = 13,
    }
}
