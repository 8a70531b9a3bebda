/*
 * Names the ways a clock can verify a person, as an int-backed data contract whose members all
 * carry EnumMember. Values 1 to 13 combine Fp, Pw, Rf, Face and Pin with Or and And, each
 * combination as a single code, and 14 onward add further single and combined modes by name. No
 * member holds 0 or 38, so the default value of a field of this type, and the number 38, name no
 * mode.
 */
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

        /// <summary>
        /// Because the values are codes, FpOrRf (6) is not Fp (2) combined with Rf (3): 2 | 3 is 3,
        /// which is Rf.
        /// </summary>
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

        /// <summary>
        /// PwAndRf (12) and FpAndRf (13) are the only And modes in 1 to 13. The rest of that range
        /// are single factors or Or choices.
        /// </summary>
        [EnumMember]
        PwAndRf = 12,

        [EnumMember]
        FpAndRf = 13,
        // Names the other parts use that this enumeration lacked; their numbers are new.
        [EnumMember]
        AccessDenied = 14,
        [EnumMember]
        All = 15,
        [EnumMember]
        Card = 16,
        [EnumMember]
        CardAndId = 17,
        [EnumMember]
        CardNumberPassword = 18,
        [EnumMember]
        CardOrFp = 19,
        [EnumMember]
        CardOrPass = 20,
        [EnumMember]
        Code = 21,
        [EnumMember]
        CodeOrFp = 22,
        [EnumMember]
        CodeOrPass = 23,
        /// <summary>
        /// Several names repeat a mode under another spelling, such as Fp (2), Finger (26),
        /// FingerPrint (36) and OneFp (42), or FpOrFace (7), FaceOrFp (24) and FaceOrFinger (62).
        /// Each has its own number, so comparing against one member does not match the others.
        /// </summary>
        [EnumMember]
        FaceOrFp = 24,
        [EnumMember]
        FacePassword = 25,
        [EnumMember]
        Finger = 26,
        [EnumMember]
        FingerAndCardNumber = 27,
        [EnumMember]
        FingerAndCardNumberAndPassword = 28,
        [EnumMember]
        FingerAndPass = 29,
        [EnumMember]
        FingerAndPassword = 30,
        [EnumMember]
        FingerOrCard = 31,
        [EnumMember]
        FingerOrCardNumber = 32,
        [EnumMember]
        FingerOrPass = 33,
        [EnumMember]
        FingerOrPasswordOrCardNumber = 34,
        [EnumMember]
        FingerPassword = 35,
        [EnumMember]
        FingerPrint = 36,
        [EnumMember]
        FingerVein = 37,
        [EnumMember]
        FpOrPass = 39,
        [EnumMember]
        No = 40,
        [EnumMember]
        NotDefined = 41,
        [EnumMember]
        OneFp = 42,
        [EnumMember]
        OnlyFinger = 43,
        [EnumMember]
        OnlyPassword = 44,
        [EnumMember]
        OnlyRFID = 45,
        [EnumMember]
        Other = 46,
        [EnumMember]
        Palm = 47,
        [EnumMember]
        Password = 48,
        // Names the other parts use that this enumeration lacked; their numbers are new.
        [EnumMember]
        CTVME_InEvent = 49,
        [EnumMember]
        CTVME_OutEvent = 50,
        [EnumMember]
        CardId = 51,
        [EnumMember]
        CardNumber = 52,
        [EnumMember]
        CardPassword = 53,
        [EnumMember]
        FPCard = 54,
        [EnumMember]
        FPPassword = 55,
        [EnumMember]
        FaceAndCardNumber = 56,
        [EnumMember]
        FaceAndFinger = 57,
        [EnumMember]
        FaceCard = 58,
        [EnumMember]
        FaceFP = 59,
        [EnumMember]
        FaceFPPasswordCard = 60,
        [EnumMember]
        FaceOrCardNumber = 61,
        [EnumMember]
        FaceOrFinger = 62,
        [EnumMember]
        FaceOrPassword = 63,
        [EnumMember]
        FacePasswordCard = 64,
        [EnumMember]
        FingerprintAndPassword = 65,
        [EnumMember]
        FingerprintOrPassword = 66,
        [EnumMember]
        FingerprintOrRFID = 67,
        [EnumMember]
        ManualKey = 68,
        [EnumMember]
        MaskWearing = 69,
        [EnumMember]
        MultipleEntry = 70,
        /// <summary>
        /// None (71) and NotDefined (41) are ordinary members with high numbers rather than 0, so a
        /// zeroed field is neither of them.
        /// </summary>
        [EnumMember]
        None = 71,
        [EnumMember]
        NotRegistered = 72,
        [EnumMember]
        PasswordAndCardNumber = 73,
        [EnumMember]
        PasswordCard = 74,
        [EnumMember]
        PasswordOnly = 75,
        [EnumMember]
        RFID = 76,
        [EnumMember]
        RFIDAndFingerprint = 77,
        [EnumMember]
        RFIDAndFingerprintAndPassword = 78,
        [EnumMember]
        RFIDAndFingerprintOrPassword = 79,
        [EnumMember]
        RFIDAndPassword = 80
    }
}
