/*
 * Defines the card numbers as an Int16-backed enumeration that serializes by data contract. Each
 * member listed up to WrokflowCardNumber1100 also carries a CardMetadata attribute, which sets the
 * IsDay and IsDaily flags, the certification flags, PartTimeValid, two strings (ParamName and
 * KarkardName) and a CardTypeEnumeration group. Every member from Nothing onward, including
 * EmployeeCars, carries only EnumMember. All values are written out explicitly, so moving a member
 * in the listing never changes its number, and four members are computed from
 * WrokflowCardNumber309. The enum holds no state and needs no call order, but stored numbers and
 * serialized names both depend on every member keeping its value and spelling.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using Dalnoro.SharedConcepts.Helpers;

namespace Dalnoro.SharedConcepts.DalnoroDefinitions {
    /// <summary>
    /// DataContract on an enum means DataContractSerializer writes each value by its member name
    /// and accepts only members marked EnumMember, which every member here is. Renaming a member
    /// therefore changes the serialized text, while changing a number changes what a stored Int16
    /// maps back to. The Int16 base caps values at 32767. The highest member, Escape, is 1639.
    /// </summary>
    [DataContract]
    public enum CardNumberEnumeration : Int16 {
        /// <summary>
        /// Normal is 0, so default(CardNumberEnumeration), an unassigned field of this type, and a
        /// zero read from storage all give Normal rather than None, Default or Nothing, which hold
        /// large numbers. Its CardMetadata sets only IsHourlyCertification and ParamName and
        /// KarkardName as empty strings. It sets no CardType, IsDay or IsDaily.
        /// </summary>
        [EnumMember]
        [CardMetadata(IsHourlyCertification = true, ParamName = "", KarkardName = "")]
        Normal = 0,

        /// <summary>
        /// The members numbered 2 through 31 form the hourly block. Each sets IsDay = false,
        /// IsDaily = true and IsHourlyCertification = true, with an empty ParamName. A new member
        /// in this range should follow the same pattern if code groups cards by those flags.
        /// </summary>
        [EnumMember]
        [CardMetadata(IsDay = false, IsDaily = true, IsHourlyCertification = true, ParamName = "", KarkardName = "Ezafe2", CardType = CardTypeEnumeration.OverWork)]
        OverworkWithoutCertification = 2,

        /// <summary>
        /// This member and OverworkWithoutCertification (2) are both CardType OverWork and differ
        /// only in number and KarkardName ("EzafeM" against "Ezafe2"). Unlike the mission and
        /// vacation members that follow, neither sets PartTimeValid.
        /// </summary>
        [EnumMember]
        [CardMetadata(IsDay = false, IsDaily = true, IsHourlyCertification = true, ParamName = "", KarkardName = "EzafeM", CardType = CardTypeEnumeration.OverWork)]
        OverworkWithCertification = 5,

        /// <summary>
        /// HourlyMission1 through HourlyMission5 take the consecutive values 9 to 13, and the digit
        /// in each name matches the digit in its KarkardName. For example, HourlyMission3 is 11
        /// with "S_Ma3". All five are CardType Mission with PartTimeValid = true.
        /// </summary>
        [EnumMember]
        [CardMetadata(IsDay = false, IsDaily = true, IsHourlyCertification = true, ParamName = "", KarkardName = "S_Ma1", PartTimeValid = true, CardType = CardTypeEnumeration.Mission)]
        HourlyMission1 = 9,

        [EnumMember]
        [CardMetadata(IsDay = false, IsDaily = true, IsHourlyCertification = true, ParamName = "", KarkardName = "S_Ma2", PartTimeValid = true, CardType = CardTypeEnumeration.Mission)]
        HourlyMission2 = 10,

        [EnumMember]
        [CardMetadata(IsDay = false, IsDaily = true, IsHourlyCertification = true, ParamName = "", KarkardName = "S_Ma3", PartTimeValid = true, CardType = CardTypeEnumeration.Mission)]
        HourlyMission3 = 11,

        [EnumMember]
        [CardMetadata(IsDay = false, IsDaily = true, IsHourlyCertification = true, ParamName = "", KarkardName = "S_Ma4", PartTimeValid = true, CardType = CardTypeEnumeration.Mission)]
        HourlyMission4 = 12,

        [EnumMember]
        [CardMetadata(IsDay = false, IsDaily = true, IsHourlyCertification = true, ParamName = "", KarkardName = "S_Ma5", PartTimeValid = true, CardType = CardTypeEnumeration.Mission)]
        HourlyMission5 = 13,

        /// <summary>
        /// HourlyMission6 continues the numbering (14) and the "S_Ma" naming, but its CardType is
        /// MovajahDelay, the group that ServiceDalay and MovajahDelay also use. Grouping by
        /// CardType Mission therefore returns 9 to 13 and the daily missions but not 14.
        /// </summary>
        [EnumMember]
        [CardMetadata(IsDay = false, IsDaily = true, IsHourlyCertification = true, ParamName = "", KarkardName = "S_Ma6", PartTimeValid = true, CardType = CardTypeEnumeration.MovajahDelay)]
        HourlyMission6 = 14,

        /// <summary>
        /// HourlyEstehghaghi (17) and HourlyVacationForSport (18) start the VacationWithSalary part
        /// of the hourly block. No member holds 15 or 16, so a stored 15 cast to this enum yields
        /// an unnamed value instead of an error.
        /// </summary>
        [EnumMember]
        [CardMetadata(IsDay = false, IsDaily = true, IsHourlyCertification = true, ParamName = "", KarkardName = "S_Sha", PartTimeValid = true, CardType = CardTypeEnumeration.VacationWithSalary)]
        HourlyEstehghaghi = 17,

        [EnumMember]
        [CardMetadata(IsDay = false, IsDaily = true, IsHourlyCertification = true, ParamName = "", KarkardName = "S_Var", PartTimeValid = true, CardType = CardTypeEnumeration.VacationWithSalary)]
        HourlyVacationForSport = 18,

        /// <summary>
        /// HourlyVacationWithSalary1 is 19, while its companion HourlyVacationWithSalary2 sits at
        /// 25. The numbers 22 to 24 between them belong to no member.
        /// </summary>
        [EnumMember]
        [CardMetadata(IsDay = false, IsDaily = true, IsHourlyCertification = true, ParamName = "", KarkardName = "S_Ba1", PartTimeValid = true, CardType = CardTypeEnumeration.VacationWithSalary)]
        HourlyVacationWithSalary1 = 19,


        /// <summary>
        /// HourlyVacationJanbazi (20) and HourlyVacationForEducational (21) share their KarkardName
        /// suffixes with DailyJanbazi ("R_Jan") and DailyEducational ("R_Tahs"). The hourly forms
        /// use the "S_" prefix and the daily forms use "R_".
        /// </summary>
        [EnumMember]
        [CardMetadata(IsDay = false, IsDaily = true, IsHourlyCertification = true, ParamName = "", KarkardName = "S_Jan", PartTimeValid = true, CardType = CardTypeEnumeration.VacationWithSalary)]
        HourlyVacationJanbazi = 20,

        [EnumMember]
        [CardMetadata(IsDay = false, IsDaily = true, IsHourlyCertification = true, ParamName = "", KarkardName = "S_Tahs", PartTimeValid = true, CardType = CardTypeEnumeration.VacationWithSalary)]
        HourlyVacationForEducational = 21,


        /// <summary>
        /// Twenty-five is the only other VacationWithSalary value in the hourly block after 17 to
        /// 21. The three VacationBh members follow directly at 26 to 28.
        /// </summary>
        [EnumMember]
        [CardMetadata(IsDay = false, IsDaily = true, IsHourlyCertification = true, ParamName = "", KarkardName = "S_Ba2", PartTimeValid = true, CardType = CardTypeEnumeration.VacationWithSalary)]
        HourlyVacationWithSalary2 = 25,

        /// <summary>
        /// HourlyVacationBh1 to HourlyVacationBh3 (26 to 28) are CardType VacationBh, with
        /// KarkardName "S_Bh1" to "S_Bh3". Of the three, only HourlyVacationBh2 (27) leaves
        /// PartTimeValid unset.
        /// </summary>
        [EnumMember]
        [CardMetadata(IsDay = false, IsDaily = true, IsHourlyCertification = true, ParamName = "", KarkardName = "S_Bh1", PartTimeValid = true, CardType = CardTypeEnumeration.VacationBh)]
        HourlyVacationBh1 = 26,

        /// <summary>
        /// This member is the one in 26 to 28 without PartTimeValid = true. Whatever the
        /// attribute's own default for that property is applies here.
        /// </summary>
        [EnumMember]
        [CardMetadata(IsDay = false, IsDaily = true, IsHourlyCertification = true, ParamName = "", KarkardName = "S_Bh2", CardType = CardTypeEnumeration.VacationBh)]
        HourlyVacationBh2 = 27,

        [EnumMember]
        [CardMetadata(IsDay = false, IsDaily = true, IsHourlyCertification = true, ParamName = "", KarkardName = "S_Bh3", PartTimeValid = true, CardType = CardTypeEnumeration.VacationBh)]
        HourlyVacationBh3 = 28,

        /// <summary>
        /// The member name ServiceDalay is kept as written, so it is serialized with that exact
        /// spelling. It and MovajahDelay (31) share CardType MovajahDelay, and HourlyMission6 (14)
        /// is also in that group.
        /// </summary>
        [EnumMember]
        [CardMetadata(IsDay = false, IsDaily = true, IsHourlyCertification = true, ParamName = "", KarkardName = "Takhir_S", PartTimeValid = true, CardType = CardTypeEnumeration.MovajahDelay)]
        ServiceDalay = 30,

        /// <summary>
        /// Three separate things carry the text MovajahDelay here: this member of
        /// CardNumberEnumeration (31), the CardTypeEnumeration value it is tagged with, and its
        /// KarkardName string. Renaming one does not rename the others.
        /// </summary>
        [EnumMember]
        [CardMetadata(IsDay = false, IsDaily = true, IsHourlyCertification = true, ParamName = "", KarkardName = "MovajahDelay", PartTimeValid = true, CardType = CardTypeEnumeration.MovajahDelay)]
        MovajahDelay = 31,

        /// <summary>
        /// Members 51 to 77 form the daily block. Each sets IsDaily = false and
        /// IsDailyCertification = true, the reverse of the hourly block's IsDaily = true with
        /// IsHourlyCertification. DailyMission1 (51) sets no IsDay, while DailyMission2 to
        /// DailyMission6 set IsDay = true.
        /// </summary>
        [EnumMember]
        [CardMetadata(IsDaily = false, ParamName = "", KarkardName = "R_Mam1", PartTimeValid = true, IsDailyCertification = true, CardType = CardTypeEnumeration.Mission)]
        DailyMission1 = 51,

        /// <summary>
        /// DailyMission2 to DailyMission6 take 52 to 56, with KarkardName "R_Mam2" to "R_Mam6"
        /// matching the digit in each name. All six daily missions are CardType Mission with
        /// PartTimeValid = true.
        /// </summary>
        [EnumMember]
        [CardMetadata(IsDay = true, IsDaily = false, ParamName = "", KarkardName = "R_Mam2", PartTimeValid = true, IsDailyCertification = true, CardType = CardTypeEnumeration.Mission)]
        DailyMission2 = 52,

        [EnumMember]
        [CardMetadata(IsDay = true, IsDaily = false, ParamName = "", KarkardName = "R_Mam3", PartTimeValid = true, IsDailyCertification = true, CardType = CardTypeEnumeration.Mission)]
        DailyMission3 = 53,

        [EnumMember]
        [CardMetadata(IsDay = true, IsDaily = false, ParamName = "", KarkardName = "R_Mam4", PartTimeValid = true, IsDailyCertification = true, CardType = CardTypeEnumeration.Mission)]
        DailyMission4 = 54,

        [EnumMember]
        [CardMetadata(IsDay = true, IsDaily = false, ParamName = "", KarkardName = "R_Mam5", PartTimeValid = true, IsDailyCertification = true, CardType = CardTypeEnumeration.Mission)]
        DailyMission5 = 55,

        [EnumMember]
        [CardMetadata(IsDay = true, IsDaily = false, ParamName = "", KarkardName = "R_Mam6", PartTimeValid = true, IsDailyCertification = true, CardType = CardTypeEnumeration.Mission)]
        DailyMission6 = 56,

        /// <summary>
        /// From DailyEstehghaghi (57) through DailyBh4 (72), and again for HardWork (77), every
        /// member has a non-empty ParamName. The ParamName is "R2T_" and the KarkardName is "R_"
        /// followed by the same suffix. For example, here "R2T_Esth" pairs with "R_Esth". A new
        /// member in this range should keep that pairing.
        /// </summary>
        [EnumMember]
        [CardMetadata(IsDay = true, IsDaily = false, ParamName = "R2T_Esth", KarkardName = "R_Esth", PartTimeValid = true, IsDailyCertification = true, CardType = CardTypeEnumeration.VacationWithSalary)]
        DailyEstehghaghi = 57,

        /// <summary>
        /// DailyBim (58), DailyBh1 (59), DailyZayeman (61) and DailyBh2 to DailyBh4 (70 to 72) are
        /// CardType VacationBh. The other daily members from 57 to 77 are VacationWithSalary.
        /// </summary>
        [EnumMember]
        [CardMetadata(IsDay = true, IsDaily = false, ParamName = "R2T_Bim", KarkardName = "R_Bim", PartTimeValid = true, IsDailyCertification = true, CardType = CardTypeEnumeration.VacationBh)]
        DailyBim = 58,

        [EnumMember]
        [CardMetadata(IsDay = true, IsDaily = false, ParamName = "R2T_Bh1", KarkardName = "R_Bh1", PartTimeValid = true, IsDailyCertification = true, CardType = CardTypeEnumeration.VacationBh)]
        DailyBh1 = 59,

        [EnumMember]
        [CardMetadata(IsDay = true, IsDaily = false, ParamName = "R2T_Este", KarkardName = "R_Este", PartTimeValid = true, IsDailyCertification = true, CardType = CardTypeEnumeration.VacationWithSalary)]
        DailyEstelaji = 60,

        [EnumMember]
        [CardMetadata(IsDay = true, IsDaily = false, ParamName = "R2T_Za", KarkardName = "R_Za", PartTimeValid = true, IsDailyCertification = true, CardType = CardTypeEnumeration.VacationBh)]
        DailyZayeman = 61,

        /// <summary>
        /// DailyEducational (62) is the only member in 57 to 72 that leaves PartTimeValid unset.
        /// Its ParamName and KarkardName still follow the "R2T_"/"R_" pairing
        /// ("R2T_Tahs"/"R_Tahs").
        /// </summary>
        [EnumMember]
        [CardMetadata(IsDay = true, IsDaily = false, ParamName = "R2T_Tahs", KarkardName = "R_Tahs", IsDailyCertification = true, CardType = CardTypeEnumeration.VacationWithSalary)]
        DailyEducational = 62,

        [EnumMember]
        [CardMetadata(IsDay = true, IsDaily = false, ParamName = "R2T_Varz", KarkardName = "R_Varz", PartTimeValid = true, IsDailyCertification = true, CardType = CardTypeEnumeration.VacationWithSalary)]
        DailySport = 63,

        [EnumMember]
        [CardMetadata(IsDay = true, IsDaily = false, ParamName = "R2T_Ezd", KarkardName = "R_Ezd", PartTimeValid = true, IsDailyCertification = true, CardType = CardTypeEnumeration.VacationWithSalary)]
        DailyMarriage = 64,

        [EnumMember]
        [CardMetadata(IsDay = true, IsDaily = false, ParamName = "R2T_Fout", KarkardName = "R_Fout", PartTimeValid = true, IsDailyCertification = true, CardType = CardTypeEnumeration.VacationWithSalary)]
        DailyDeath = 65,

        /// <summary>
        /// DailyJanbazi takes 66. Its KarkardName "R_Jan" shares the suffix of
        /// HourlyVacationJanbazi's "S_Jan" (20), so the hourly and daily forms of the same suffix
        /// are separate members with separate numbers.
        /// </summary>
        [EnumMember]
        [CardMetadata(IsDay = true, IsDaily = false, ParamName = "R2T_Jan", KarkardName = "R_Jan", PartTimeValid = true, IsDailyCertification = true, CardType = CardTypeEnumeration.VacationWithSalary)]
        DailyJanbazi = 66,  

        [EnumMember]
        [CardMetadata(IsDay = true, IsDaily = false, ParamName = "R2T_Tash", KarkardName = "R_Tash", PartTimeValid = true, IsDailyCertification = true, CardType = CardTypeEnumeration.VacationWithSalary)]
        DailyEncouragement = 67,

        [EnumMember]
        [CardMetadata(IsDay = true, IsDaily = false, ParamName = "R2T_Rasmi", KarkardName = "R_Rasmi", PartTimeValid = true, IsDailyCertification = true, CardType = CardTypeEnumeration.VacationWithSalary)]
        DailyOfficial = 68,

        [EnumMember]
        [CardMetadata(IsDay = true, IsDaily = false, ParamName = "R2T_Tavafoghi", KarkardName = "R_Tavafoghi", PartTimeValid = true, IsDailyCertification = true, CardType = CardTypeEnumeration.VacationWithSalary)]
        DailyByContract = 69,

        /// <summary>
        /// DailyBh2 to DailyBh4 continue at 70 to 72 after DailyByContract (69), away from DailyBh1
        /// at 59. Code that needs every daily Bh member cannot rely on a contiguous range.
        /// </summary>
        [EnumMember]
        [CardMetadata(IsDay = true, IsDaily = false, ParamName = "R2T_Bh2", KarkardName = "R_Bh2", PartTimeValid = true, IsDailyCertification = true, CardType = CardTypeEnumeration.VacationBh)]
        DailyBh2 = 70,

        [EnumMember]
        [CardMetadata(IsDay = true, IsDaily = false, ParamName = "R2T_Bh3", KarkardName = "R_Bh3", PartTimeValid = true, IsDailyCertification = true, CardType = CardTypeEnumeration.VacationBh)]
        DailyBh3 = 71,

        [EnumMember]
        [CardMetadata(IsDay = true, IsDaily = false, ParamName = "R2T_Bh4", KarkardName = "R_Bh4", PartTimeValid = true, IsDailyCertification = true, CardType = CardTypeEnumeration.VacationBh)]
        DailyBh4 = 72,

        /// <summary>
        /// HardWork (77) leaves 73 to 76 unassigned and is the last member of the daily block. Its
        /// name carries no "Daily" prefix, but its attribute settings match the block.
        /// </summary>
        [EnumMember]
        [CardMetadata(IsDay = true, IsDaily = false, ParamName = "R2T_HardWork", KarkardName = "R_HardWork", PartTimeValid = true, IsDailyCertification = true, CardType = CardTypeEnumeration.VacationWithSalary)]
        HardWork = 77,

        /// <summary>
        /// Ezafe1 through EzafeJanbazi (100 to 105) are CardType OverWork with IsDay = false and
        /// IsDaily = true. None of them sets PartTimeValid, and each KarkardName is its own string
        /// ("Ezafe1", "After_Ez", "Prev_Ez", and so on).
        /// </summary>
        [EnumMember]
        [CardMetadata(IsDay = false, IsDaily = true, ParamName = "", KarkardName = "Ezafe1", CardType = CardTypeEnumeration.OverWork)]
        Ezafe1 = 100,

        /// <summary>
        /// The After and Prev members pair up by suffix. AfterEzafe1 and PrevEzafe1 use "After_Ez"
        /// and "Prev_Ez", while AfterEzafe2 and PrevEzafe2 (103 and 104) append a 2 to the same
        /// strings.
        /// </summary>
        [EnumMember]
        [CardMetadata(IsDay = false, IsDaily = true, ParamName = "", KarkardName = "After_Ez", CardType = CardTypeEnumeration.OverWork)]
        AfterEzafe1 = 101,

        [EnumMember]
        [CardMetadata(IsDay = false, IsDaily = true, ParamName = "", KarkardName = "Prev_Ez", CardType = CardTypeEnumeration.OverWork)]
        PrevEzafe1 = 102,

        [EnumMember]
        [CardMetadata(IsDay = false, IsDaily = true, ParamName = "", KarkardName = "After_Ez2", CardType = CardTypeEnumeration.OverWork)]
        AfterEzafe2 = 103,

        [EnumMember]
        [CardMetadata(IsDay = false, IsDaily = true, ParamName = "", KarkardName = "Prev_Ez2", CardType = CardTypeEnumeration.OverWork)]
        PrevEzafe2 = 104,

        [EnumMember]
        [CardMetadata(IsDay = false, IsDaily = true, ParamName = "", KarkardName = "Ezafe_J", CardType = CardTypeEnumeration.OverWork)]
        EzafeJanbazi = 105,
        
        /// <summary>
        /// From EzafeSabet (110) through EzPay (114), the OverWork members switch to IsDaily =
        /// false. Only EzafeSabet and EzafeOutOfCard (111) set PartTimeValid = true.
        /// </summary>
        [EnumMember]
        [CardMetadata(IsDay = false, IsDaily = false, ParamName = "", KarkardName = "Ezafe_S", PartTimeValid = true, CardType = CardTypeEnumeration.OverWork)]
        EzafeSabet = 110,

        [EnumMember]
        [CardMetadata(IsDay = false, IsDaily = false, ParamName = "", KarkardName = "Ezafe_T", PartTimeValid = true, CardType = CardTypeEnumeration.OverWork)]
        EzafeOutOfCard = 111,

        /// <summary>
        /// SumEzafe (112) is a member in its own right with KarkardName "Sum_Ezafe". The enum does
        /// not compute it from other members.
        /// </summary>
        [EnumMember]
        [CardMetadata(IsDay = false, IsDaily = false, ParamName = "", KarkardName = "Sum_Ezafe", CardType = CardTypeEnumeration.OverWork)]
        SumEzafe = 112,
        
        [EnumMember]
        [CardMetadata(IsDay = false, IsDaily = false, ParamName = "", KarkardName = "Ez_Mazad", CardType = CardTypeEnumeration.OverWork)]
        EzafeMazad = 113,

        [EnumMember]
        [CardMetadata(IsDay = false, IsDaily = false, ParamName = "", KarkardName = "Ez_Pay", CardType = CardTypeEnumeration.OverWork)]
        EzPay = 114,

        /// <summary>
        /// For Mandeh (150) and for Adi, HolidayWork, NightWork and Nowbat (160, 162, 163, 165),
        /// the KarkardName is "R_" followed by the ParamName. Here "Mandeh" gives "R_Mandeh", and
        /// for HolidayWork "Holiday_W" gives "R_Holiday_W".
        /// </summary>
        [EnumMember]
        [CardMetadata(IsDay = false, IsDaily = false, ParamName = "Mandeh", KarkardName = "R_Mandeh", CardType = CardTypeEnumeration.VacationWithSalary)]
        Mandeh = 150,

        /// <summary>
        /// Members 160 to 167 are all CardType Karkerd. Adi, Nakhales and Nowbat set IsDaily =
        /// false, and the other five set IsDaily = true.
        /// </summary>
        [EnumMember]
        [CardMetadata(IsDay = false, IsDaily = false, ParamName = "Adi", KarkardName = "R_Adi", CardType = CardTypeEnumeration.Karkerd)]
        Adi = 160,

        /// <summary>
        /// Nakhales is the Karkerd member whose strings do not follow the "R_" + ParamName rule.
        /// Its ParamName is "R2T_Nakhales" and its KarkardName is "TNakhales".
        /// </summary>
        [EnumMember]
        [CardMetadata(IsDay = false, IsDaily = false, ParamName = "R2T_Nakhales", KarkardName = "TNakhales", PartTimeValid = true, CardType = CardTypeEnumeration.Karkerd)]
        Nakhales = 161,

        /// <summary>
        /// HolidayWork and NightWork (162 and 163) carry ParamName and KarkardName pairs built by
        /// the "R_" prefix rule. Both set IsDaily = true.
        /// </summary>
        [EnumMember]
        [CardMetadata(IsDay = false, IsDaily = true, ParamName = "Holiday_W", KarkardName = "R_Holiday_W", CardType = CardTypeEnumeration.Karkerd)]
        HolidayWork = 162,

        [EnumMember]
        [CardMetadata(IsDay = false, IsDaily = true, ParamName = "Shabkari", KarkardName = "R_Shabkari", CardType = CardTypeEnumeration.Karkerd)]
        NightWork = 163,

        /// <summary>
        /// TotalWork (164) has an empty ParamName and is the only member in 162 to 167 with
        /// PartTimeValid = true.
        /// </summary>
        [EnumMember]
        [CardMetadata(IsDay = false, IsDaily = true, ParamName = "", KarkardName = "Total_W", PartTimeValid = true, CardType = CardTypeEnumeration.Karkerd)]
        TotalWork = 164,

        [EnumMember]
        [CardMetadata(IsDay = false, IsDaily = false, ParamName = "Nowbat", KarkardName = "R_Nowbat", CardType = CardTypeEnumeration.Karkerd)]
        Nowbat = 165,

        /// <summary>
        /// ShiftHozoor (166) and TimeHozoor (167) use their own member names as KarkardName and
        /// leave ParamName empty.
        /// </summary>
        [EnumMember]
        [CardMetadata(IsDay = false, IsDaily = true, ParamName = "", KarkardName = "ShiftHozoor", CardType = CardTypeEnumeration.Karkerd)]
        ShiftHozoor = 166,

        [EnumMember]
        [CardMetadata(IsDay = false, IsDaily = true, ParamName = "", KarkardName = "TimeHozoor", CardType = CardTypeEnumeration.Karkerd)]
        TimeHozoor = 167,

        /// <summary>
        /// Members 180 to 184 are CardType Kasr. AbsenceDays (182) differs from the other four: it
        /// sets IsDay = true and IsDaily = false and has a ParamName ("R2T_Abs"). The other four
        /// set IsDay = false, IsDaily = true and an empty ParamName.
        /// </summary>
        [EnumMember]
        [CardMetadata(IsDay = false, IsDaily = true, ParamName = "", KarkardName = "S_Abs", CardType = CardTypeEnumeration.Kasr)]
        HourlyAbsence = 180,

        [EnumMember]
        [CardMetadata(IsDay = false, IsDaily = true, ParamName = "", KarkardName = "Delay_Time", CardType = CardTypeEnumeration.Kasr)]
        DelayTime = 181,

        [EnumMember]
        [CardMetadata(IsDay = true, IsDaily = false, ParamName = "R2T_Abs", KarkardName = "Abs_Days", CardType = CardTypeEnumeration.Kasr)]
        AbsenceDays = 182,
        
        [EnumMember]
        [CardMetadata(IsDay = false, IsDaily = true, ParamName = "", KarkardName = "Hurry_Time", CardType = CardTypeEnumeration.Kasr)]
        HurryTime = 183,
        
        [EnumMember]
        [CardMetadata(IsDay = false, IsDaily = true, ParamName = "", KarkardName = "Exit_Time", CardType = CardTypeEnumeration.Kasr)]
        ExitTime = 184,

        /// <summary>
        /// CountBreakfast (191) through CountService (194) are CardType Other with PartTimeValid =
        /// true. CountBreakfast sets IsDay = false, while CountLunch, CountDiner and CountService
        /// set IsDay = true.
        /// </summary>
        [EnumMember]
        [CardMetadata(IsDay = false, IsDaily = false, ParamName = "", KarkardName = "Breakfast", PartTimeValid = true, CardType = CardTypeEnumeration.Other)]
        CountBreakfast = 191,

        [EnumMember]
        [CardMetadata(IsDay = true, IsDaily = false, ParamName = "", KarkardName = "Lunch", PartTimeValid = true, CardType = CardTypeEnumeration.Other)]
        CountLunch = 192,

        [EnumMember]
        [CardMetadata(IsDay = true, IsDaily = false, ParamName = "", KarkardName = "Diner", PartTimeValid = true, CardType = CardTypeEnumeration.Other)]
        CountDiner = 193,

        [EnumMember]
        [CardMetadata(IsDay = true, IsDaily = false, ParamName = "", KarkardName = "Service", PartTimeValid = true, CardType = CardTypeEnumeration.Other)]
        CountService = 194,

        /// <summary>
        /// Timer1 to Timer9 take 200 to 208, so Timer n has the value 199 + n. For example, Timer9
        /// = 199 + 9 = 208. All nine set IsDay = false and IsDaily = false, and each KarkardName
        /// equals the member name.
        /// </summary>
        [EnumMember]
        [CardMetadata(IsDay = false, IsDaily = false, ParamName = "", KarkardName = "Timer1", PartTimeValid = true, CardType = CardTypeEnumeration.Other)]
        Timer1 = 200,

        [EnumMember]
        [CardMetadata(IsDay = false, IsDaily = false, ParamName = "", KarkardName = "Timer2", PartTimeValid = true, CardType = CardTypeEnumeration.Other)]
        Timer2 = 201,

        [EnumMember]
        [CardMetadata(IsDay = false, IsDaily = false, ParamName = "", KarkardName = "Timer3", PartTimeValid = true, CardType = CardTypeEnumeration.Other)]
        Timer3 = 202,

        [EnumMember]
        [CardMetadata(IsDay = false, IsDaily = false, ParamName = "", KarkardName = "Timer4", PartTimeValid = true, CardType = CardTypeEnumeration.Other)]
        Timer4 = 203,

        [EnumMember]
        [CardMetadata(IsDay = false, IsDaily = false, ParamName = "", KarkardName = "Timer5", PartTimeValid = true, CardType = CardTypeEnumeration.Other)]
        Timer5 = 204,

        [EnumMember]
        [CardMetadata(IsDay = false, IsDaily = false, ParamName = "", KarkardName = "Timer6", PartTimeValid = true, CardType = CardTypeEnumeration.Other)]
        Timer6 = 205,

        [EnumMember]
        [CardMetadata(IsDay = false, IsDaily = false, ParamName = "", KarkardName = "Timer7", PartTimeValid = true, CardType = CardTypeEnumeration.Other)]
        Timer7 = 206,

        [EnumMember]
        [CardMetadata(IsDay = false, IsDaily = false, ParamName = "", KarkardName = "Timer8", PartTimeValid = true, CardType = CardTypeEnumeration.Other)]
        Timer8 = 207,

        [EnumMember]
        [CardMetadata(IsDay = false, IsDaily = false, ParamName = "", KarkardName = "Timer9", PartTimeValid = true, CardType = CardTypeEnumeration.Other)]
        Timer9 = 208,

        /// <summary>
        /// Counter1 to Counter9 take 210 to 218, so Counter n has the value 209 + n. For example,
        /// Counter4 = 209 + 4 = 213. Unlike the timers, every counter sets IsDay = true.
        /// </summary>
        [EnumMember]
        [CardMetadata(IsDay = true, IsDaily = false, ParamName = "", KarkardName = "Counter1", PartTimeValid = true, CardType = CardTypeEnumeration.Other)]
        Counter1 = 210,

        [EnumMember]
        [CardMetadata(IsDay = true, IsDaily = false, ParamName = "", KarkardName = "Counter2", PartTimeValid = true, CardType = CardTypeEnumeration.Other)]
        Counter2 = 211,

        [EnumMember]
        [CardMetadata(IsDay = true, IsDaily = false, ParamName = "", KarkardName = "Counter3", PartTimeValid = true, CardType = CardTypeEnumeration.Other)]
        Counter3 = 212,

        [EnumMember]
        [CardMetadata(IsDay = true, IsDaily = false, ParamName = "", KarkardName = "Counter4", PartTimeValid = true, CardType = CardTypeEnumeration.Other)]
        Counter4 = 213,

        [EnumMember]
        [CardMetadata(IsDay = true, IsDaily = false, ParamName = "", KarkardName = "Counter5", PartTimeValid = true, CardType = CardTypeEnumeration.Other)]
        Counter5 = 214,

        [EnumMember]
        [CardMetadata(IsDay = true, IsDaily = false, ParamName = "", KarkardName = "Counter6", PartTimeValid = true, CardType = CardTypeEnumeration.Other)]
        Counter6 = 215,

        [EnumMember]
        [CardMetadata(IsDay = true, IsDaily = false, ParamName = "", KarkardName = "Counter7", PartTimeValid = true, CardType = CardTypeEnumeration.Other)]
        Counter7 = 216,

        [EnumMember]
        [CardMetadata(IsDay = true, IsDaily = false, ParamName = "", KarkardName = "Counter8", PartTimeValid = true, CardType = CardTypeEnumeration.Other)]
        Counter8 = 217,

        [EnumMember]
        [CardMetadata(IsDay = true, IsDaily = false, ParamName = "", KarkardName = "Counter9", PartTimeValid = true, CardType = CardTypeEnumeration.Other)]
        Counter9 = 218,

        /// <summary>
        /// The Wrokflow members are named after their own values: 301 to 305, 307, 309 and 1100. No
        /// member holds 306 or 308. All eight are CardType Workflow with empty ParamName and
        /// KarkardName and PartTimeValid = true.
        /// </summary>
        [EnumMember]
        [CardMetadata(IsDay = false, IsDaily = false, ParamName = "", KarkardName = "", PartTimeValid = true, CardType = CardTypeEnumeration.Workflow)]
        WrokflowCardNumber301 = 301,
        /// <summary>
        /// WrokflowCardNumber302 and WrokflowCardNumber305 are the only Wrokflow members that set
        /// IsDay = true. The rest set it false.
        /// </summary>
        [EnumMember]
        [CardMetadata(IsDay = true, IsDaily = false, ParamName = "", KarkardName = "", PartTimeValid = true, CardType = CardTypeEnumeration.Workflow)]
        WrokflowCardNumber302 = 302,
        [EnumMember]
        [CardMetadata(IsDay = false, IsDaily = false, ParamName = "", KarkardName = "", PartTimeValid = true, CardType = CardTypeEnumeration.Workflow)]
        WrokflowCardNumber303 = 303,
        [EnumMember]
        [CardMetadata(IsDay = false, IsDaily = false, ParamName = "", KarkardName = "", PartTimeValid = true, CardType = CardTypeEnumeration.Workflow)]
        WrokflowCardNumber304 = 304,
        [EnumMember]
        [CardMetadata(IsDay = true, IsDaily = false, ParamName = "", KarkardName = "", PartTimeValid = true, CardType = CardTypeEnumeration.Workflow)]
        WrokflowCardNumber305 = 305,
        [EnumMember]
        [CardMetadata(IsDay = false, IsDaily = false, ParamName = "", KarkardName = "", PartTimeValid = true, CardType = CardTypeEnumeration.Workflow)]
        WrokflowCardNumber307 = 307,
        /// <summary>
        /// WrokflowCardNumber309 is the base for the four holiday members below. Changing its value
        /// moves all four with it.
        /// </summary>
        [EnumMember]
        [CardMetadata(IsDay = false, IsDaily = false, ParamName = "", KarkardName = "", PartTimeValid = true, CardType = CardTypeEnumeration.Workflow)]
        WrokflowCardNumber309 = 309,

        /// <summary>
        /// Inside an enum initializer, another member of the same enum counts as its underlying
        /// Int16 value, so this is 309 + 191 = 500, fixed at compile time. CountTatilRasmi is the
        /// only holiday member with PartTimeValid = true.
        /// </summary>
        [EnumMember]
        [CardMetadata(IsDay = true, IsDaily = false, ParamName = "", KarkardName = "Tat_Rasmi", PartTimeValid = true, CardType = CardTypeEnumeration.Holiday)]
        CountTatilRasmi = CardNumberEnumeration.WrokflowCardNumber309 + 191,


        /// <summary>
        /// CountTatil evaluates to 309 + 192 = 501.
        /// </summary>
        [EnumMember]
        [CardMetadata(IsDay = true, IsDaily = false, ParamName = "", KarkardName = "Tatil", CardType = CardTypeEnumeration.Holiday)]
        CountTatil = CardNumberEnumeration.WrokflowCardNumber309 + 192,

        /// <summary>
        /// CountTatilKhas evaluates to 309 + 193 = 502.
        /// </summary>
        [EnumMember]
        [CardMetadata(IsDay = true, IsDaily = false, ParamName = "", KarkardName = "Tat_Khas", CardType = CardTypeEnumeration.Holiday)]
        CountTatilKhas = CardNumberEnumeration.WrokflowCardNumber309 + 193,

        /// <summary>
        /// CountTatilShift evaluates to 309 + 194 = 503, the last of the four CardType Holiday
        /// members. Each of them sets IsDay = true and IsDaily = false.
        /// </summary>
        [EnumMember]
        [CardMetadata(IsDay = true, IsDaily = false, ParamName = "", KarkardName = "Tat_Shift", CardType = CardTypeEnumeration.Holiday)]
        CountTatilShift = CardNumberEnumeration.WrokflowCardNumber309 + 194,

        /// <summary>
        /// WrokflowCardNumber1100 is written as a literal rather than computed, and it is the last
        /// member in the listing that carries CardMetadata.
        /// </summary>
        [EnumMember]
        [CardMetadata(IsDay = false, IsDaily = false, ParamName = "", KarkardName = "", PartTimeValid = true, CardType = CardTypeEnumeration.Workflow)]
        WrokflowCardNumber1100 = 1100,

        /// <summary>
        /// From Nothing onward, no member has a CardMetadata attribute, so none of them provides a
        /// CardType, flags or names. Nothing is 1101, not 0, so it is not the enum's default value.
        /// </summary>
        [EnumMember]
        Nothing = 1101,

        /// <summary>
        /// CardTimer (1102) and CardCounter (1103) are members separate from Timer1 to Timer9 (200
        /// to 208) and Counter1 to Counter9 (210 to 218).
        /// </summary>
        [EnumMember]
        CardTimer = 1102,

        [EnumMember]
        CardCounter = 1103,
        // The names the workflow helpers and data layer use; their numbers are new (stored rows carry no such numbers yet).
        [EnumMember]
        Giab = 1104,
        /// <summary>
        /// Giab (1104), Gaip (1105) and the Gaib and Gaip members after them differ in spelling and
        /// are separate members with separate numbers. Because the data contract writes names, a
        /// value serialized as one spelling is not read back as another.
        /// </summary>
        [EnumMember]
        Gaip = 1105,
        /// <summary>
        /// GaibMamooriyatMoavagh (1106) and GaipMamooriyatMoavagh (1107) differ by one letter and
        /// are two distinct values.
        /// </summary>
        [EnumMember]
        GaibMamooriyatMoavagh = 1106,
        [EnumMember]
        GaipMamooriyatMoavagh = 1107,
        /// <summary>
        /// The GaipBasoote members are GaipBasooteHamrah at 1108 and GaipBasooteBahre through
        /// GaipBasooteZaat at 1112 to 1116. The three GaipMorkhasi members take 1109 to 1111
        /// between them.
        /// </summary>
        [EnumMember]
        GaipBasooteHamrah = 1108,
        [EnumMember]
        GaipMorkhasiStelagi = 1109,
        [EnumMember]
        GaipMorkhasiTashvighi = 1110,
        [EnumMember]
        GaipMorkhasiEzterari = 1111,
        [EnumMember]
        GaipBasooteBahre = 1112,
        [EnumMember]
        GaipBasooteKari = 1113,
        [EnumMember]
        GaipBasooteKasri = 1114,
        [EnumMember]
        GaipBasootePadash = 1115,
        [EnumMember]
        GaipBasooteZaat = 1116,
        // Names the other parts use that this enumeration lacked; their numbers are new.
        [EnumMember]
        A = 1117,
        /// <summary>
        /// From A (1117) through causeShiftUnionSuperior (1629), the values rise by one in listing
        /// order, except that no member takes 1523. A new member inserted inside this run would
        /// need a number outside it, or existing numbers would shift.
        /// </summary>
        [EnumMember]
        A1Sec = 1118,
        [EnumMember]
        AZ = 1119,
        /// <summary>
        /// Absence (1120), AbsenceDayCount (1121) and AbsentDayCount (1122) are three distinct
        /// members. None of them is AbsenceDays (182), which is the only one of these with
        /// CardMetadata.
        /// </summary>
        [EnumMember]
        Absence = 1120,
        [EnumMember]
        AbsenceDayCount = 1121,
        [EnumMember]
        AbsentDayCount = 1122,
        [EnumMember]
        AbsentMinutes = 1123,
        [EnumMember]
        AbsentWithPermit = 1124,
        [EnumMember]
        AbsentWithoutAnyPermit = 1125,
        [EnumMember]
        AgreementDayCount = 1126,
        [EnumMember]
        AgreementOvertime = 1127,
        [EnumMember]
        AgreementWork = 1128,
        [EnumMember]
        All = 1129,
        [EnumMember]
        AnnualLeaveHourly = 1130,
        [EnumMember]
        ApprovedOvertime = 1131,
        [EnumMember]
        AttendingInWorkPlace = 1132,
        [EnumMember]
        AttendingInWorkPlaceMinBalance = 1133,
        /// <summary>
        /// Several letters appear as a plain form, a "1" form and a "Z" form with consecutive
        /// values, such as B, B1 and BZ at 1134 to 1136. Some letters vary: J also has JX, K has KZ
        /// and KZ1 and no K1, and R also has RX.
        /// </summary>
        [EnumMember]
        B = 1134,
        [EnumMember]
        B1 = 1135,
        [EnumMember]
        BZ = 1136,
        [EnumMember]
        BereavementLeave = 1137,
        /// <summary>
        /// BreakfastCount (1138) is separate from CountBreakfast (191). Only CountBreakfast carries
        /// CardMetadata.
        /// </summary>
        [EnumMember]
        BreakfastCount = 1138,
        [EnumMember]
        C = 1139,
        [EnumMember]
        C1 = 1140,
        [EnumMember]
        CZ = 1141,
        [EnumMember]
        CafeCard = 1142,
        /// <summary>
        /// Card1, Card22, Card27, Card29 and Card35 take 1143 to 1147. The digits in these names
        /// are not their values.
        /// </summary>
        [EnumMember]
        Card1 = 1143,
        [EnumMember]
        Card22 = 1144,
        [EnumMember]
        Card27 = 1145,
        [EnumMember]
        Card29 = 1146,
        [EnumMember]
        Card35 = 1147,
        /// <summary>
        /// CardNumber1 to CardNumber8 take 1148 to 1155, so CardNumber n has the value 1147 + n.
        /// For example, CardNumber8 = 1155.
        /// </summary>
        [EnumMember]
        CardNumber1 = 1148,
        [EnumMember]
        CardNumber2 = 1149,
        [EnumMember]
        CardNumber3 = 1150,
        [EnumMember]
        CardNumber4 = 1151,
        [EnumMember]
        CardNumber5 = 1152,
        [EnumMember]
        CardNumber6 = 1153,
        [EnumMember]
        CardNumber7 = 1154,
        [EnumMember]
        CardNumber8 = 1155,
        /// <summary>
        /// CardTypeDef1, CardTypeDef23 and CardTypeDef24 are members of this enumeration and take
        /// 1156 to 1158. They are not values of CardTypeEnumeration.
        /// </summary>
        [EnumMember]
        CardTypeDef1 = 1156,
        [EnumMember]
        CardTypeDef23 = 1157,
        [EnumMember]
        CardTypeDef24 = 1158,
        [EnumMember]
        CaregiverLeave = 1159,
        [EnumMember]
        CarriedOvertime = 1160,
        /// <summary>
        /// The CogKar members come in runs of four consecutive values: a plain name and then the
        /// same name with 2, 3 and 4. A run starting at b gives suffix n the value b + n − 1. For
        /// example, CogKarAz runs from 1161, so CogKarAz4 = 1164.
        /// </summary>
        [EnumMember]
        CogKarAz = 1161,
        [EnumMember]
        CogKarAz2 = 1162,
        [EnumMember]
        CogKarAz3 = 1163,
        [EnumMember]
        CogKarAz4 = 1164,
        [EnumMember]
        CogKarEz = 1165,
        [EnumMember]
        CogKarEz2 = 1166,
        [EnumMember]
        CogKarEz3 = 1167,
        [EnumMember]
        CogKarEz4 = 1168,
        [EnumMember]
        CogKarFogholOmade = 1169,
        [EnumMember]
        CogKarFogholOmade2 = 1170,
        [EnumMember]
        CogKarFogholOmade3 = 1171,
        [EnumMember]
        CogKarFogholOmade4 = 1172,
        [EnumMember]
        CogKarJobranAzTat = 1173,
        [EnumMember]
        CogKarJobranAzTat2 = 1174,
        [EnumMember]
        CogKarJobranAzTat3 = 1175,
        [EnumMember]
        CogKarJobranAzTat4 = 1176,
        [EnumMember]
        CogKarJobranPardakhti = 1177,
        [EnumMember]
        CogKarJobranPardakhti2 = 1178,
        [EnumMember]
        CogKarJobranPardakhti3 = 1179,
        [EnumMember]
        CogKarJobranPardakhti4 = 1180,
        [EnumMember]
        CogKarJobraniMarkhasi = 1181,
        [EnumMember]
        CogKarJobraniMarkhasi2 = 1182,
        [EnumMember]
        CogKarJobraniMarkhasi3 = 1183,
        [EnumMember]
        CogKarJobraniMarkhasi4 = 1184,
        [EnumMember]
        CogKarJobraniTat = 1185,
        [EnumMember]
        CogKarJobraniTat2 = 1186,
        [EnumMember]
        CogKarJobraniTat3 = 1187,
        [EnumMember]
        CogKarJobraniTat4 = 1188,
        /// <summary>
        /// The CogKarKadKar runs follow the same rule of four. CogKarKadKarAz starts at 1189, so
        /// CogKarKadKarAz3 = 1189 + 2 = 1191.
        /// </summary>
        [EnumMember]
        CogKarKadKarAz = 1189,
        [EnumMember]
        CogKarKadKarAz2 = 1190,
        [EnumMember]
        CogKarKadKarAz3 = 1191,
        [EnumMember]
        CogKarKadKarAz4 = 1192,
        [EnumMember]
        CogKarKadKarEz = 1193,
        [EnumMember]
        CogKarKadKarEz2 = 1194,
        [EnumMember]
        CogKarKadKarEz3 = 1195,
        [EnumMember]
        CogKarKadKarEz4 = 1196,
        [EnumMember]
        CogKarKadKarMaz = 1197,
        [EnumMember]
        CogKarKadKarMaz2 = 1198,
        [EnumMember]
        CogKarKadKarMaz3 = 1199,
        [EnumMember]
        CogKarKadKarMaz4 = 1200,
        [EnumMember]
        CogKarKadKarMe = 1201,
        [EnumMember]
        CogKarKadKarMe2 = 1202,
        [EnumMember]
        CogKarKadKarMe3 = 1203,
        [EnumMember]
        CogKarKadKarMe4 = 1204,
        [EnumMember]
        CogKarKadKarTa = 1205,
        [EnumMember]
        CogKarKadKarTa2 = 1206,
        [EnumMember]
        CogKarKadKarTa3 = 1207,
        [EnumMember]
        CogKarKadKarTa4 = 1208,
        [EnumMember]
        CogKarKadKarTaa = 1209,
        [EnumMember]
        CogKarKadKarTaa2 = 1210,
        [EnumMember]
        CogKarKadKarTaa3 = 1211,
        [EnumMember]
        CogKarKadKarTaa4 = 1212,
        [EnumMember]
        CogKarKadKarTat = 1213,
        [EnumMember]
        CogKarKadKarTat2 = 1214,
        [EnumMember]
        CogKarKadKarTat3 = 1215,
        [EnumMember]
        CogKarKadKarTat4 = 1216,
        [EnumMember]
        CogKarMamuriat = 1217,
        [EnumMember]
        CogKarMamuriat2 = 1218,
        [EnumMember]
        CogKarMamuriat3 = 1219,
        [EnumMember]
        CogKarMamuriat4 = 1220,
        [EnumMember]
        CogKarMarkhasi = 1221,
        [EnumMember]
        CogKarMarkhasi2 = 1222,
        [EnumMember]
        CogKarMarkhasi3 = 1223,
        [EnumMember]
        CogKarMarkhasi4 = 1224,
        [EnumMember]
        CogKarMaz = 1225,
        [EnumMember]
        CogKarMaz2 = 1226,
        [EnumMember]
        CogKarMaz3 = 1227,
        [EnumMember]
        CogKarMaz4 = 1228,
        [EnumMember]
        CogKarMe = 1229,
        [EnumMember]
        CogKarMe2 = 1230,
        [EnumMember]
        CogKarMe3 = 1231,
        [EnumMember]
        CogKarMe4 = 1232,
        /// <summary>
        /// CogKarSakhtKarJoft runs from 1233 to 1236, and the last CogKar run, CogKarTat, ends at
        /// 1252.
        /// </summary>
        [EnumMember]
        CogKarSakhtKarJoft = 1233,
        [EnumMember]
        CogKarSakhtKarJoft2 = 1234,
        [EnumMember]
        CogKarSakhtKarJoft3 = 1235,
        [EnumMember]
        CogKarSakhtKarJoft4 = 1236,
        [EnumMember]
        CogKarTa = 1237,
        [EnumMember]
        CogKarTa2 = 1238,
        [EnumMember]
        CogKarTa3 = 1239,
        [EnumMember]
        CogKarTa4 = 1240,
        [EnumMember]
        CogKarTaa = 1241,
        [EnumMember]
        CogKarTaa2 = 1242,
        [EnumMember]
        CogKarTaa3 = 1243,
        [EnumMember]
        CogKarTaa4 = 1244,
        [EnumMember]
        CogKarTashviq = 1245,
        [EnumMember]
        CogKarTashviq2 = 1246,
        [EnumMember]
        CogKarTashviq3 = 1247,
        [EnumMember]
        CogKarTashviq4 = 1248,
        [EnumMember]
        CogKarTat = 1249,
        [EnumMember]
        CogKarTat2 = 1250,
        [EnumMember]
        CogKarTat3 = 1251,
        [EnumMember]
        CogKarTat4 = 1252,
        /// <summary>
        /// The CogKasr runs (CogKasr_Kar, CogKasr_Kar_Kadkar, CogKasr_Mazad and
        /// CogKasr_Mazad_Kadkar) keep the same rule of four from 1253 to 1268. The underscores are
        /// part of the serialized names.
        /// </summary>
        [EnumMember]
        CogKasr_Kar = 1253,
        [EnumMember]
        CogKasr_Kar2 = 1254,
        [EnumMember]
        CogKasr_Kar3 = 1255,
        [EnumMember]
        CogKasr_Kar4 = 1256,
        [EnumMember]
        CogKasr_Kar_Kadkar = 1257,
        [EnumMember]
        CogKasr_Kar_Kadkar2 = 1258,
        [EnumMember]
        CogKasr_Kar_Kadkar3 = 1259,
        [EnumMember]
        CogKasr_Kar_Kadkar4 = 1260,
        [EnumMember]
        CogKasr_Mazad = 1261,
        [EnumMember]
        CogKasr_Mazad2 = 1262,
        [EnumMember]
        CogKasr_Mazad3 = 1263,
        [EnumMember]
        CogKasr_Mazad4 = 1264,
        /// <summary>
        /// CogKasr_Mazad_Kadkar starts at 1265, so CogKasr_Mazad_Kadkar4 = 1265 + 3 = 1268, the
        /// last value of the CogKasr runs.
        /// </summary>
        [EnumMember]
        CogKasr_Mazad_Kadkar = 1265,
        [EnumMember]
        CogKasr_Mazad_Kadkar2 = 1266,
        [EnumMember]
        CogKasr_Mazad_Kadkar3 = 1267,
        [EnumMember]
        CogKasr_Mazad_Kadkar4 = 1268,
        /// <summary>
        /// CompensatoryLeave (1269) and HourlyCompensatoryLeave (1389) are separate members.
        /// </summary>
        [EnumMember]
        CompensatoryLeave = 1269,
        [EnumMember]
        ConfirmedMOK = 1270,
        [EnumMember]
        ConfirmedMOV = 1271,
        [EnumMember]
        ConfirmedMinusCard = 1272,
        [EnumMember]
        CustomOrFromMissionTable = 1273,
        [EnumMember]
        D = 1274,
        [EnumMember]
        D1 = 1275,
        [EnumMember]
        DZ = 1276,
        /// <summary>
        /// DailyAbsent (1277) and DailyMiddleMandatoryCard (1278) share the "Daily" prefix with 51
        /// to 72, but they carry no CardMetadata and are not part of that block.
        /// </summary>
        [EnumMember]
        DailyAbsent = 1277,
        [EnumMember]
        DailyMiddleMandatoryCard = 1278,
        [EnumMember]
        DailyRule_Friday = 1279,
        [EnumMember]
        DeficitWork = 1280,
        [EnumMember]
        Delay = 1281,
        [EnumMember]
        DelayCount = 1282,
        [EnumMember]
        Diffe = 1283,
        [EnumMember]
        DinnerCount = 1284,
        /// <summary>
        /// DummyExtraTime, DummyExtraTimeHoliday, DummyExtraTimeNormal and
        /// DummyExtraTimeWorkingHoliday (1285 to 1288) carry the same name endings as ExtraTime
        /// (1324), ExtraTimeHoliday (1325), ExtraTimeNormal (1332) and ExtraTimeWorkingHoliday
        /// (1336). Each is a separate value.
        /// </summary>
        [EnumMember]
        DummyExtraTime = 1285,
        [EnumMember]
        DummyExtraTimeHoliday = 1286,
        [EnumMember]
        DummyExtraTimeNormal = 1287,
        [EnumMember]
        DummyExtraTimeWorkingHoliday = 1288,
        [EnumMember]
        E = 1289,
        [EnumMember]
        E1 = 1290,
        [EnumMember]
        EZ = 1291,
        [EnumMember]
        EarlyInMinutes = 1292,
        [EnumMember]
        EarlyLeave = 1293,
        [EnumMember]
        EarlyLeaveCount = 1294,
        [EnumMember]
        EmergencyCard = 1295,
        [EnumMember]
        EmergencyOvertime = 1296,
        [EnumMember]
        EmergencyWork = 1297,
        [EnumMember]
        EntitlementLeave = 1298,
        /// <summary>
        /// The Err_ members take 1299 to 1317 in one block, and the Flg_ members take 1343 to 1352
        /// in another. Code that needs all of one prefix can use the range, provided no member is
        /// inserted into it.
        /// </summary>
        [EnumMember]
        Err_MealCardHasNoInCard = 1299,
        [EnumMember]
        Err_MissingCard = 1300,
        [EnumMember]
        Err_MissingIn = 1301,
        [EnumMember]
        Err_MissingInOut = 1302,
        [EnumMember]
        Err_MissingOut = 1303,
        [EnumMember]
        Err_NA = 1304,
        [EnumMember]
        Err_NecessaryRelatedObjectsAreMissing = 1305,
        [EnumMember]
        Err_NoWorkSchedule = 1306,
        [EnumMember]
        Err_NotWorkDay = 1307,
        [EnumMember]
        Err_PersonnelImportingError = 1308,
        [EnumMember]
        Err_PersonnelImportingError_MaxReachedForInnermostDoorCards = 1309,
        [EnumMember]
        Err_PersonnelImportingError_MaxReachedForMealCards = 1310,
        [EnumMember]
        Err_PersonnelImportingError_MaxReachedForOutermostDoorCards = 1311,
        [EnumMember]
        Err_PersonnelImportingError_MaxReachedForParkingDoorCards = 1312,
        [EnumMember]
        Err_PlaceOfEmploymentMissing = 1313,
        [EnumMember]
        Err_ProcessDateMalfunctioning = 1314,
        [EnumMember]
        Err_WeeklyHoliday = 1315,
        [EnumMember]
        Err_WorkScheduleOutOfRange = 1316,
        [EnumMember]
        Err_WorkScheduleSuggestion = 1317,
        [EnumMember]
        Es = 1318,
        /// <summary>
        /// Estehghaghi (1319) is a third member alongside HourlyEstehghaghi (17) and
        /// DailyEstehghaghi (57), and unlike those two it has no CardMetadata.
        /// </summary>
        [EnumMember]
        Estehghaghi = 1319,
        [EnumMember]
        Esti = 1320,
        [EnumMember]
        EveningShortfall = 1321,
        [EnumMember]
        EveningShow = 1322,
        [EnumMember]
        ExtraCardCount = 1323,
        [EnumMember]
        ExtraTime = 1324,
        [EnumMember]
        ExtraTimeHoliday = 1325,
        [EnumMember]
        ExtraTimeIn1_96 = 1326,
        [EnumMember]
        ExtraTimeIn2_93 = 1327,
        [EnumMember]
        ExtraTimeInHoliday = 1328,
        [EnumMember]
        ExtraTimeInRegularNight = 1329,
        [EnumMember]
        ExtraTimeInSpecialHoliday = 1330,
        [EnumMember]
        ExtraTimeInSpecialNight = 1331,
        [EnumMember]
        ExtraTimeNormal = 1332,
        [EnumMember]
        ExtraTimeRegular = 1333,
        [EnumMember]
        ExtraTimeRegularNight = 1334,
        [EnumMember]
        ExtraTimeRegularWorkingHoliday = 1335,
        [EnumMember]
        ExtraTimeWorkingHoliday = 1336,
        [EnumMember]
        F = 1337,
        [EnumMember]
        F1 = 1338,
        [EnumMember]
        FZ = 1339,
        [EnumMember]
        Fifth = 1340,
        [EnumMember]
        FinalBalance = 1341,
        [EnumMember]
        First = 1342,
        /// <summary>
        /// The Flg_ members pair plain and Corrected forms for MissingIn, MissingInOut and
        /// MissingOut. For example, Flg_MissingIn is 1345 and Flg_MissingInCorrected is 1346.
        /// </summary>
        [EnumMember]
        Flg_ErrorInWorkSchedule = 1343,
        [EnumMember]
        Flg_MissingCard = 1344,
        [EnumMember]
        Flg_MissingIn = 1345,
        [EnumMember]
        Flg_MissingInCorrected = 1346,
        [EnumMember]
        Flg_MissingInOut = 1347,
        [EnumMember]
        Flg_MissingInOutCorrected = 1348,
        [EnumMember]
        Flg_MissingOut = 1349,
        [EnumMember]
        Flg_MissingOutCorrected = 1350,
        [EnumMember]
        Flg_NotWorkDay = 1351,
        [EnumMember]
        Flg_WeeklyHoliday = 1352,
        [EnumMember]
        FooterSummary = 1353,
        [EnumMember]
        FooterTotal = 1354,
        [EnumMember]
        ForgottenCardCount = 1355,
        [EnumMember]
        Fourth = 1356,
        [EnumMember]
        FreeHourlyTimeAmountCard = 1357,
        [EnumMember]
        Friday = 1358,
        [EnumMember]
        FridayCount = 1359,
        [EnumMember]
        FridayWork = 1360,
        [EnumMember]
        G = 1361,
        [EnumMember]
        G1 = 1362,
        [EnumMember]
        GZ = 1363,
        [EnumMember]
        GroupingDifference = 1364,
        [EnumMember]
        GuestMealCount = 1365,
        [EnumMember]
        H = 1366,
        [EnumMember]
        H1 = 1367,
        [EnumMember]
        HZ = 1368,
        [EnumMember]
        HolidayCount = 1369,
        [EnumMember]
        HolidayOvertime = 1370,
        [EnumMember]
        HomeWork = 1371,
        /// <summary>
        /// The numbers in the Hour names are not their values. For example, Hour100 is 1373 and
        /// Hour1_340 is 1380.
        /// </summary>
        [EnumMember]
        Hour1 = 1372,
        [EnumMember]
        Hour100 = 1373,
        [EnumMember]
        Hour120 = 1374,
        [EnumMember]
        Hour121 = 1375,
        [EnumMember]
        Hour133 = 1376,
        [EnumMember]
        Hour134 = 1377,
        [EnumMember]
        Hour137 = 1378,
        [EnumMember]
        Hour140 = 1379,
        [EnumMember]
        Hour1_340 = 1380,
        [EnumMember]
        Hour2 = 1381,
        [EnumMember]
        Hour3 = 1382,
        [EnumMember]
        Hour341_140 = 1383,
        [EnumMember]
        Hour4 = 1384,
        [EnumMember]
        Hour5 = 1385,
        [EnumMember]
        Hour75_99 = 1386,
        [EnumMember]
        HourBonus_1 = 1387,
        [EnumMember]
        HourNoBonus_0 = 1388,
        /// <summary>
        /// The Hourly members from 1389 to 1404 carry no CardMetadata, unlike the hourly block at 9
        /// to 31.
        /// </summary>
        [EnumMember]
        HourlyCompensatoryLeave = 1389,
        [EnumMember]
        HourlyDaysOFFPublic = 1390,
        [EnumMember]
        HourlyDaysOfFGeneral = 1391,
        [EnumMember]
        HourlyDelayWithoutPermission = 1392,
        [EnumMember]
        HourlyEducationLeave = 1393,
        [EnumMember]
        HourlyEmployeeRegularTime = 1394,
        [EnumMember]
        HourlyEncouragementLeave = 1395,
        [EnumMember]
        HourlyHolidayOverTime = 1396,
        [EnumMember]
        HourlyNursingLeave = 1397,
        [EnumMember]
        HourlyOfficialMission = 1398,
        [EnumMember]
        HourlyOverTime = 1399,
        [EnumMember]
        HourlyRule_Friday = 1400,
        [EnumMember]
        HourlyRule_Holiday = 1401,
        [EnumMember]
        HourlyRule_Other = 1402,
        [EnumMember]
        HourlyTrainingMission = 1403,
        [EnumMember]
        HourlyUnpaidLeave = 1404,
        [EnumMember]
        I = 1405,
        [EnumMember]
        I1 = 1406,
        [EnumMember]
        IZ = 1407,
        [EnumMember]
        IncompleteCardCount = 1408,
        [EnumMember]
        IntraDayPermissionCard = 1409,
        [EnumMember]
        IntradayWorkCard = 1410,
        /// <summary>
        /// Invalid is an ordinary member at 1411, not a reserved or default value.
        /// </summary>
        [EnumMember]
        Invalid = 1411,
        [EnumMember]
        J = 1412,
        [EnumMember]
        J1 = 1413,
        [EnumMember]
        JX = 1414,
        [EnumMember]
        JZ = 1415,
        [EnumMember]
        JobHour = 1416,
        [EnumMember]
        JobHour200 = 1417,
        [EnumMember]
        JobHour_SatToThu = 1418,
        [EnumMember]
        K = 1419,
        [EnumMember]
        KZ = 1420,
        [EnumMember]
        KZ1 = 1421,
        [EnumMember]
        L = 1422,
        [EnumMember]
        L1 = 1423,
        [EnumMember]
        LZ = 1424,
        [EnumMember]
        LateMinutes = 1425,
        [EnumMember]
        Leave = 1426,
        [EnumMember]
        LeaveBalance = 1427,
        [EnumMember]
        LeaveDayCount = 1428,
        [EnumMember]
        LeavingForOfficialInMissionWork = 1429,
        [EnumMember]
        LeavingForOfficialWork = 1430,
        [EnumMember]
        LeavingForOfficialWorkInAfterOfficialHours = 1431,
        [EnumMember]
        LeavingForOfficialWorkInDurAnBeyond = 1432,
        [EnumMember]
        LeavingForOfficialWorkInFriday = 1433,
        [EnumMember]
        LeavingForOfficialWorkInHolidays = 1434,
        [EnumMember]
        LeavingForPersonalMission = 1435,
        [EnumMember]
        LeftEarlyMinutes = 1436,
        [EnumMember]
        LiveAroundMainCourse = 1437,
        [EnumMember]
        LostTime = 1438,
        [EnumMember]
        LunchCount = 1439,
        [EnumMember]
        M = 1440,
        [EnumMember]
        M1 = 1441,
        [EnumMember]
        MZ = 1442,
        /// <summary>
        /// The digits in Maam1To30_NewHolidayStarted_765 are part of the name only. Its value is
        /// 1443.
        /// </summary>
        [EnumMember]
        Maam1To30_NewHolidayStarted_765 = 1443,
        [EnumMember]
        MaamMor1To30_NewHolidayStarted_765 = 1444,
        [EnumMember]
        MarriageLeave = 1445,
        [EnumMember]
        MaternityLeave = 1446,
        [EnumMember]
        MaxShow = 1447,
        [EnumMember]
        Mazad = 1448,
        [EnumMember]
        MazadTime = 1449,
        [EnumMember]
        MealBreakMinutes = 1450,
        [EnumMember]
        MealCount = 1451,
        [EnumMember]
        MealDeductionMinutes = 1452,
        [EnumMember]
        Mi = 1453,
        [EnumMember]
        Mim = 1454,
        [EnumMember]
        MinBalanceCensoredHourlyRule_Other = 1455,
        [EnumMember]
        MinBalanceCensoredJobHour = 1456,
        [EnumMember]
        MinusCard = 1457,
        [EnumMember]
        MinutesAfterOver = 1458,
        [EnumMember]
        MinutesAfterOverRegularHoliday = 1459,
        [EnumMember]
        MinutesAfterOverRegularHolidayNight = 1460,
        [EnumMember]
        MinutesAfterWorkViolationRegular = 1461,
        [EnumMember]
        MinutesAfterWorkViolationRegularHoliday = 1462,
        [EnumMember]
        MinutesAfterWorkViolationRegularNight = 1463,
        [EnumMember]
        Mission = 1464,
        [EnumMember]
        MissionBalance = 1465,
        [EnumMember]
        MissionDayCount = 1466,
        [EnumMember]
        MissionOvertime = 1467,
        [EnumMember]
        Ml = 1468,
        [EnumMember]
        Mon_Thri_Fri = 1469,
        [EnumMember]
        Monday = 1470,
        [EnumMember]
        MorMaamCard = 1471,
        [EnumMember]
        MorMamNone = 1472,
        [EnumMember]
        Mor_Mam = 1473,
        [EnumMember]
        Morakhasi = 1474,
        [EnumMember]
        MorningShortfall = 1475,
        [EnumMember]
        MorningShow = 1476,
        [EnumMember]
        N = 1477,
        [EnumMember]
        N1 = 1478,
        /// <summary>
        /// N2011 through N4461 take 1479 to 1495. For example, N2011 = 1479, so the number in a
        /// name does not give its value.
        /// </summary>
        [EnumMember]
        N2011 = 1479,
        [EnumMember]
        N2021 = 1480,
        [EnumMember]
        N2031 = 1481,
        [EnumMember]
        N2041 = 1482,
        [EnumMember]
        N4011 = 1483,
        [EnumMember]
        N4031 = 1484,
        [EnumMember]
        N4041 = 1485,
        [EnumMember]
        N4061 = 1486,
        [EnumMember]
        N4091 = 1487,
        [EnumMember]
        N4094 = 1488,
        [EnumMember]
        N4331 = 1489,
        [EnumMember]
        N4361 = 1490,
        [EnumMember]
        N4441 = 1491,
        [EnumMember]
        N4442 = 1492,
        [EnumMember]
        N4443 = 1493,
        [EnumMember]
        N4451 = 1494,
        [EnumMember]
        N4461 = 1495,
        [EnumMember]
        NZ = 1496,
        [EnumMember]
        NightOvertime = 1497,
        [EnumMember]
        NightShiftCount = 1498,
        [EnumMember]
        NightlyMandatoryCard = 1499,
        /// <summary>
        /// NoCardNumber (1500) and None (1501) are non-zero. A zero read from storage still maps to
        /// Normal, not to either of these.
        /// </summary>
        [EnumMember]
        NoCardNumber = 1500,
        [EnumMember]
        None = 1501,
        [EnumMember]
        O = 1502,
        [EnumMember]
        O1 = 1503,
        [EnumMember]
        OZ = 1504,
        [EnumMember]
        OffDutyTime = 1505,
        [EnumMember]
        OfficialLeave = 1506,
        [EnumMember]
        OnCallCount = 1507,
        [EnumMember]
        OnNetwork = 1508,
        [EnumMember]
        OutOfCard = 1509,
        [EnumMember]
        OverByShift = 1510,
        [EnumMember]
        OverByShiftHoliday = 1511,
        [EnumMember]
        OverByShiftNight = 1512,
        [EnumMember]
        OverTimeNight = 1513,
        [EnumMember]
        OverTimeOfficialInWorkTimeMission = 1514,
        [EnumMember]
        OverTimeRegularHoliday = 1515,
        [EnumMember]
        OvertimeAfterShift = 1516,
        [EnumMember]
        OvertimeBeforeShift = 1517,
        [EnumMember]
        OvertimeFriday = 1518,
        [EnumMember]
        OvertimeHoliday = 1519,
        [EnumMember]
        OvertimeMinutes = 1520,
        [EnumMember]
        OvertimeMinutesG = 1521,
        [EnumMember]
        OvertimeMissionAfterWorkTime = 1522,
        /// <summary>
        /// OvertimeRegular is 1524, and no member holds 1523.
        /// </summary>
        [EnumMember]
        OvertimeRegular = 1524,
        [EnumMember]
        P = 1525,
        [EnumMember]
        P1 = 1526,
        [EnumMember]
        PZ = 1527,
        [EnumMember]
        PaidBreak = 1528,
        [EnumMember]
        Peldavia_Eslahi = 1529,
        [EnumMember]
        Peldavia_Prsnt = 1530,
        [EnumMember]
        Permitted = 1531,
        [EnumMember]
        PrayBreakMinutes = 1532,
        [EnumMember]
        PregnantMotherHourly = 1533,
        [EnumMember]
        Presence = 1534,
        [EnumMember]
        PresenceDayCount = 1535,
        [EnumMember]
        PresenceTime = 1536,
        [EnumMember]
        PreviousMonthBalance = 1537,
        [EnumMember]
        Q = 1538,
        [EnumMember]
        Q1 = 1539,
        [EnumMember]
        QZ = 1540,
        [EnumMember]
        R = 1541,
        [EnumMember]
        R1 = 1542,
        [EnumMember]
        RX = 1543,
        [EnumMember]
        RZ = 1544,
        [EnumMember]
        RemainingLeave = 1545,
        [EnumMember]
        RemoteOvertime = 1546,
        [EnumMember]
        ReplacementCount = 1547,
        [EnumMember]
        RequiredWork = 1548,
        [EnumMember]
        RestDayCount = 1549,
        [EnumMember]
        S = 1550,
        [EnumMember]
        S1 = 1551,
        [EnumMember]
        SZ = 1552,
        [EnumMember]
        Sat = 1553,
        [EnumMember]
        Saturday = 1554,
        [EnumMember]
        Second = 1555,
        [EnumMember]
        ServiceCount = 1556,
        [EnumMember]
        ShiftChangeOvertime = 1557,
        [EnumMember]
        ShiftCount = 1558,
        [EnumMember]
        ShiftDeficit = 1559,
        [EnumMember]
        ShiftMinutes = 1560,
        [EnumMember]
        ShiftOvertime = 1561,
        [EnumMember]
        ShiftTime = 1562,
        [EnumMember]
        ShiftWork = 1563,
        [EnumMember]
        SickDayCount = 1564,
        [EnumMember]
        SickLeave = 1565,
        [EnumMember]
        SickLeaveHourly = 1566,
        [EnumMember]
        SportTime = 1567,
        [EnumMember]
        StandbyTime = 1568,
        [EnumMember]
        Sunday = 1569,
        [EnumMember]
        SurplusWork = 1570,
        [EnumMember]
        T = 1571,
        [EnumMember]
        T1 = 1572,
        [EnumMember]
        TZ = 1573,
        [EnumMember]
        TeleWork = 1574,
        [EnumMember]
        Third = 1575,
        [EnumMember]
        Thursday = 1576,
        [EnumMember]
        Timelessness = 1577,
        [EnumMember]
        TitleX = 1578,
        [EnumMember]
        TotalDeduction = 1579,
        [EnumMember]
        TotalMinutes = 1580,
        [EnumMember]
        TotalMinutesGroupingTime = 1581,
        [EnumMember]
        TotalMissionAndTripMinutes = 1582,
        [EnumMember]
        TotalMissionMinutes = 1583,
        [EnumMember]
        TotalOvertime = 1584,
        [EnumMember]
        TotalPresenceTime = 1585,
        [EnumMember]
        TotalTripMinutes = 1586,
        [EnumMember]
        TotalWorkedHolidayMinutes = 1587,
        [EnumMember]
        TrainingMission = 1588,
        [EnumMember]
        TrainingTime = 1589,
        [EnumMember]
        TransportCount = 1590,
        [EnumMember]
        TrueJobHour = 1591,
        [EnumMember]
        Tuesday = 1592,
        [EnumMember]
        U = 1593,
        [EnumMember]
        U1 = 1594,
        [EnumMember]
        UZ = 1595,
        [EnumMember]
        UnapprovedOvertime = 1596,
        [EnumMember]
        UnknownRestriction = 1597,
        [EnumMember]
        UnpaidBreak = 1598,
        [EnumMember]
        UnpaidDayCount = 1599,
        [EnumMember]
        UnpaidLeave = 1600,
        [EnumMember]
        V = 1601,
        [EnumMember]
        V1 = 1602,
        [EnumMember]
        VZ = 1603,
        [EnumMember]
        W = 1604,
        [EnumMember]
        W1 = 1605,
        [EnumMember]
        WZ = 1606,
        [EnumMember]
        WaitingTime = 1607,
        [EnumMember]
        Wednesday = 1608,
        [EnumMember]
        WeekendOvertime = 1609,
        [EnumMember]
        WeeklyFixedOffDay = 1610,
        [EnumMember]
        WorkDayCount = 1611,
        [EnumMember]
        WorkFridayCount = 1612,
        [EnumMember]
        WorkHolidayCount = 1613,
        [EnumMember]
        WorkNightCount = 1614,
        [EnumMember]
        WorkTime = 1615,
        [EnumMember]
        WorkViolationMinutes = 1616,
        [EnumMember]
        WorkViolationNight = 1617,
        [EnumMember]
        WorkViolationRegular = 1618,
        [EnumMember]
        WorkViolationRegularHoliday = 1619,
        [EnumMember]
        X = 1620,
        [EnumMember]
        Y = 1621,
        [EnumMember]
        Y1 = 1622,
        [EnumMember]
        Y1Z = 1623,
        [EnumMember]
        YZ = 1624,
        [EnumMember]
        Z = 1625,
        [EnumMember]
        ZZ = 1626,
        /// <summary>
        /// causeIndividualShift, causeShiftIntersectionSuperior and causeShiftUnionSuperior begin
        /// with a lowercase letter, and that casing is part of the serialized names. They close the
        /// run at 1627 to 1629.
        /// </summary>
        [EnumMember]
        causeIndividualShift = 1627,
        [EnumMember]
        causeShiftIntersectionSuperior = 1628,
        [EnumMember]
        causeShiftUnionSuperior = 1629,
        // Names the other parts use that this enumeration lacked; their numbers are new.
        [EnumMember]
        CampBankCard = 1630,
        /// <summary>
        /// Card (1631) and Default (1632) follow CampBankCard (1630). Default is not 0, so
        /// default(CardNumberEnumeration) is Normal, not this member.
        /// </summary>
        [EnumMember]
        Card = 1631,
        [EnumMember]
        Default = 1632,
        // 016's NewDataFile compares statuses with it as a byte: the lowest free code, so every status
        // but Normal (0) counts as processed there.
        [EnumMember]
        EmployeeCars = 1,
        /// <summary>
        /// EmployeeDefinedStatusAtDataFile0 takes 1634. Because EmployeeCars holds 1, no member
        /// takes 1633.
        /// </summary>
        [EnumMember]
        EmployeeDefinedStatusAtDataFile0 = 1634,
        [EnumMember]
        NoExistCardNo = 1635,
        /// <summary>
        /// POS (1636), PSPBankCard (1637) and SoftPOS (1638) are members of this enumeration
        /// alongside CampBankCard (1630).
        /// </summary>
        [EnumMember]
        POS = 1636,
        [EnumMember]
        PSPBankCard = 1637,
        /// <summary>
        /// SoftPOS (1638) and Escape (1639) end the listing, and the Int16 base still leaves room
        /// for values up to 32767.
        /// </summary>
        [EnumMember]
        SoftPOS = 1638,
        // 009's ShowDataFile names it (CardNoEnum.Escape); the number is new.
        [EnumMember]
        Escape = 1639
    }
}
