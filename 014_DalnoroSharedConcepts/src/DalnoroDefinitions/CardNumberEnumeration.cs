using System;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using Dalnoro.SharedConcepts.Helpers;

namespace Dalnoro.SharedConcepts.DalnoroDefinitions {
    /// <summary>
    /// Card codes persist and travel through WCF data contracts, so an existing member's numeric
    /// value must never change; add new cards under unused numbers. The Int16 base keeps every code
    /// within -32768 to 32767.
    /// </summary>
    [DataContract]
    public enum CardNumberEnumeration : Int16 {
        /// <summary>
        /// The default card, with value 0. It is also the value an uninitialised card field holds.
        /// Its empty KarkardName means it maps to no named output value.
        /// </summary>
        [EnumMember]
        [CardMetadata(IsHourlyCertification = true, ParamName = "", KarkardName = "")]
        Normal = 0,

        /// <summary>
        /// The overwork cards up to OverworkWithCertification take hourly certification. The Ezafe
        /// series from 100 onward sets no certification flag at all.
        /// </summary>
        [EnumMember]
        [CardMetadata(IsDay = false, IsDaily = true, IsHourlyCertification = true, ParamName = "", KarkardName = "Ezafe2", CardType = CardTypeEnumeration.OverWork)]
        OverworkWithoutCertification = 2,

        [EnumMember]
        [CardMetadata(IsDay = false, IsDaily = true, IsHourlyCertification = true, ParamName = "", KarkardName = "EzafeM", CardType = CardTypeEnumeration.OverWork)]
        OverworkWithCertification = 5,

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
        /// Despite the mission-style name and the S_Ma sequence, its category is MovajahDelay
        /// rather than Mission. Grouping by CardType places it with the delay cards.
        /// </summary>
        [EnumMember]
        [CardMetadata(IsDay = false, IsDaily = true, IsHourlyCertification = true, ParamName = "", KarkardName = "S_Ma6", PartTimeValid = true, CardType = CardTypeEnumeration.MovajahDelay)]
        HourlyMission6 = 14,

        [EnumMember]
        [CardMetadata(IsDay = false, IsDaily = true, IsHourlyCertification = true, ParamName = "", KarkardName = "S_Sha", PartTimeValid = true, CardType = CardTypeEnumeration.VacationWithSalary)]
        HourlyEstehghaghi = 17,

        [EnumMember]
        [CardMetadata(IsDay = false, IsDaily = true, IsHourlyCertification = true, ParamName = "", KarkardName = "S_Var", PartTimeValid = true, CardType = CardTypeEnumeration.VacationWithSalary)]
        HourlyVacationForSport = 18,

        [EnumMember]
        [CardMetadata(IsDay = false, IsDaily = true, IsHourlyCertification = true, ParamName = "", KarkardName = "S_Ba1", PartTimeValid = true, CardType = CardTypeEnumeration.VacationWithSalary)]
        HourlyVacationWithSalary1 = 19,


        [EnumMember]
        [CardMetadata(IsDay = false, IsDaily = true, IsHourlyCertification = true, ParamName = "", KarkardName = "S_Jan", PartTimeValid = true, CardType = CardTypeEnumeration.VacationWithSalary)]
        HourlyVacationJanbazi = 20,

        [EnumMember]
        [CardMetadata(IsDay = false, IsDaily = true, IsHourlyCertification = true, ParamName = "", KarkardName = "S_Tahs", PartTimeValid = true, CardType = CardTypeEnumeration.VacationWithSalary)]
        HourlyVacationForEducational = 21,


        [EnumMember]
        [CardMetadata(IsDay = false, IsDaily = true, IsHourlyCertification = true, ParamName = "", KarkardName = "S_Ba2", PartTimeValid = true, CardType = CardTypeEnumeration.VacationWithSalary)]
        HourlyVacationWithSalary2 = 25,

        [EnumMember]
        [CardMetadata(IsDay = false, IsDaily = true, IsHourlyCertification = true, ParamName = "", KarkardName = "S_Bh1", PartTimeValid = true, CardType = CardTypeEnumeration.VacationBh)]
        HourlyVacationBh1 = 26,

        /// <summary>
        /// This is the only hourly Bh vacation without PartTimeValid, so it is not offered to
        /// part-time staff while Bh1 and Bh3 are.
        /// </summary>
        [EnumMember]
        [CardMetadata(IsDay = false, IsDaily = true, IsHourlyCertification = true, ParamName = "", KarkardName = "S_Bh2", CardType = CardTypeEnumeration.VacationBh)]
        HourlyVacationBh2 = 27,

        [EnumMember]
        [CardMetadata(IsDay = false, IsDaily = true, IsHourlyCertification = true, ParamName = "", KarkardName = "S_Bh3", PartTimeValid = true, CardType = CardTypeEnumeration.VacationBh)]
        HourlyVacationBh3 = 28,

        [EnumMember]
        [CardMetadata(IsDay = false, IsDaily = true, IsHourlyCertification = true, ParamName = "", KarkardName = "Takhir_S", PartTimeValid = true, CardType = CardTypeEnumeration.MovajahDelay)]
        ServiceDalay = 30,

        /// <summary>
        /// The member name and its KarkardName are identical here, unlike most cards, where the
        /// KarkardName is a short code.
        /// </summary>
        [EnumMember]
        [CardMetadata(IsDay = false, IsDaily = true, IsHourlyCertification = true, ParamName = "", KarkardName = "MovajahDelay", PartTimeValid = true, CardType = CardTypeEnumeration.MovajahDelay)]
        MovajahDelay = 31,

        /// <summary>
        /// This is the only daily mission that leaves IsDay at its default instead of setting it to
        /// true as DailyMission2 to DailyMission6 do, so it behaves differently anywhere IsDay is
        /// read.
        /// </summary>
        [EnumMember]
        [CardMetadata(IsDaily = false, ParamName = "", KarkardName = "R_Mam1", PartTimeValid = true, IsDailyCertification = true, CardType = CardTypeEnumeration.Mission)]
        DailyMission1 = 51,

        /// <summary>
        /// The daily cards from 51 to 77 switch from hourly to daily certification and are counted
        /// in days, and most of them name an R2T_ parameter in ParamName.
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
        /// ParamName links this card to a stored parameter. Cards with an empty ParamName have no
        /// such link.
        /// </summary>
        [EnumMember]
        [CardMetadata(IsDay = true, IsDaily = false, ParamName = "R2T_Esth", KarkardName = "R_Esth", PartTimeValid = true, IsDailyCertification = true, CardType = CardTypeEnumeration.VacationWithSalary)]
        DailyEstehghaghi = 57,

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
        /// Unlike the other daily salaried vacations, this one omits PartTimeValid, so part-time
        /// staff cannot use it.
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
        /// HardWork sits at 77, outside the contiguous 51 to 72 daily run, yet it carries the same
        /// daily-certification metadata.
        /// </summary>
        [EnumMember]
        [CardMetadata(IsDay = true, IsDaily = false, ParamName = "R2T_HardWork", KarkardName = "R_HardWork", PartTimeValid = true, IsDailyCertification = true, CardType = CardTypeEnumeration.VacationWithSalary)]
        HardWork = 77,

        /// <summary>
        /// Codes 100 to 114 form the overwork range. The values are not contiguous with the 2 and 5
        /// overwork cards, so code that tests for overwork by range alone would miss those two; use
        /// CardType instead.
        /// </summary>
        [EnumMember]
        [CardMetadata(IsDay = false, IsDaily = true, ParamName = "", KarkardName = "Ezafe1", CardType = CardTypeEnumeration.OverWork)]
        Ezafe1 = 100,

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
        /// Unlike the Ezafe cards above, fixed overwork is not tracked daily but is allowed for
        /// part-time staff.
        /// </summary>
        [EnumMember]
        [CardMetadata(IsDay = false, IsDaily = false, ParamName = "", KarkardName = "Ezafe_S", PartTimeValid = true, CardType = CardTypeEnumeration.OverWork)]
        EzafeSabet = 110,

        [EnumMember]
        [CardMetadata(IsDay = false, IsDaily = false, ParamName = "", KarkardName = "Ezafe_T", PartTimeValid = true, CardType = CardTypeEnumeration.OverWork)]
        EzafeOutOfCard = 111,

        /// <summary>
        /// SumEzafe shares the OverWork category with the cards it totals, so code that sums
        /// everything in that category would count it twice unless it excludes this card.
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
        /// Mandeh is categorised as a salaried vacation yet counts time rather than days, since
        /// IsDay is false.
        /// </summary>
        [EnumMember]
        [CardMetadata(IsDay = false, IsDaily = false, ParamName = "Mandeh", KarkardName = "R_Mandeh", CardType = CardTypeEnumeration.VacationWithSalary)]
        Mandeh = 150,

        /// <summary>
        /// Codes 160 to 167 make up the Karkerd (work-record) range.
        /// </summary>
        [EnumMember]
        [CardMetadata(IsDay = false, IsDaily = false, ParamName = "Adi", KarkardName = "R_Adi", CardType = CardTypeEnumeration.Karkerd)]
        Adi = 160,

        [EnumMember]
        [CardMetadata(IsDay = false, IsDaily = false, ParamName = "R2T_Nakhales", KarkardName = "TNakhales", PartTimeValid = true, CardType = CardTypeEnumeration.Karkerd)]
        Nakhales = 161,

        [EnumMember]
        [CardMetadata(IsDay = false, IsDaily = true, ParamName = "Holiday_W", KarkardName = "R_Holiday_W", CardType = CardTypeEnumeration.Karkerd)]
        HolidayWork = 162,

        [EnumMember]
        [CardMetadata(IsDay = false, IsDaily = true, ParamName = "Shabkari", KarkardName = "R_Shabkari", CardType = CardTypeEnumeration.Karkerd)]
        NightWork = 163,

        [EnumMember]
        [CardMetadata(IsDay = false, IsDaily = true, ParamName = "", KarkardName = "Total_W", PartTimeValid = true, CardType = CardTypeEnumeration.Karkerd)]
        TotalWork = 164,

        [EnumMember]
        [CardMetadata(IsDay = false, IsDaily = false, ParamName = "Nowbat", KarkardName = "R_Nowbat", CardType = CardTypeEnumeration.Karkerd)]
        Nowbat = 165,

        [EnumMember]
        [CardMetadata(IsDay = false, IsDaily = true, ParamName = "", KarkardName = "ShiftHozoor", CardType = CardTypeEnumeration.Karkerd)]
        ShiftHozoor = 166,

        [EnumMember]
        [CardMetadata(IsDay = false, IsDaily = true, ParamName = "", KarkardName = "TimeHozoor", CardType = CardTypeEnumeration.Karkerd)]
        TimeHozoor = 167,

        /// <summary>
        /// Codes 180 to 184 are the Kasr cards. Only AbsenceDays is counted in days; the rest are
        /// tracked daily as time.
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
        /// Breakfast is counted as time here, with IsDay false, while Lunch, Diner and Service
        /// count days. Meal counters therefore do not all share one unit.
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
        /// Timers 200 to 208 count time and counters 210 to 218 count days; all of them are open to
        /// part-time staff.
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
        /// Workflow cards carry an empty KarkardName, unlike the counted cards above. Their
        /// numbering has gaps (306, 308 and the rest are not defined), so values arriving outside
        /// this set do not map to a named member.
        /// </summary>
        [EnumMember]
        [CardMetadata(IsDay = false, IsDaily = false, ParamName = "", KarkardName = "", PartTimeValid = true, CardType = CardTypeEnumeration.Workflow)]
        WrokflowCardNumber301 = 301,
        /// <summary>
        /// Unlike its neighbours, this workflow card is flagged IsDay = true, so it is counted in
        /// days rather than time.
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
        /// <summary>
        /// Another day-counted workflow card; only 302 and 305 in the 301 to 309 range carry IsDay
        /// = true.
        /// </summary>
        [EnumMember]
        [CardMetadata(IsDay = true, IsDaily = false, ParamName = "", KarkardName = "", PartTimeValid = true, CardType = CardTypeEnumeration.Workflow)]
        WrokflowCardNumber305 = 305,
        [EnumMember]
        [CardMetadata(IsDay = false, IsDaily = false, ParamName = "", KarkardName = "", PartTimeValid = true, CardType = CardTypeEnumeration.Workflow)]
        WrokflowCardNumber307 = 307,
        [EnumMember]
        [CardMetadata(IsDay = false, IsDaily = false, ParamName = "", KarkardName = "", PartTimeValid = true, CardType = CardTypeEnumeration.Workflow)]
        WrokflowCardNumber309 = 309,

        /// <summary>
        /// Holiday codes are derived from WrokflowCardNumber309, so renumbering that member
        /// silently moves all four holiday cards. Here 309 + 191 gives 500, and the next three give
        /// 501, 502 and 503.
        /// </summary>
        [EnumMember]
        [CardMetadata(IsDay = true, IsDaily = false, ParamName = "", KarkardName = "Tat_Rasmi", PartTimeValid = true, CardType = CardTypeEnumeration.Holiday)]
        CountTatilRasmi = CardNumberEnumeration.WrokflowCardNumber309 + 191,


        /// <summary>
        /// Evaluates to 501. It sits one above CountTatilRasmi only because the offsets 191 to 194
        /// rise by one, so these offsets must stay distinct from each other.
        /// </summary>
        [EnumMember]
        [CardMetadata(IsDay = true, IsDaily = false, ParamName = "", KarkardName = "Tatil", CardType = CardTypeEnumeration.Holiday)]
        CountTatil = CardNumberEnumeration.WrokflowCardNumber309 + 192,

        /// <summary>
        /// Evaluates to 502. Any new derived holiday card must not reuse a value already taken by
        /// another member, because two names sharing one number make value-to-name lookups
        /// ambiguous.
        /// </summary>
        [EnumMember]
        [CardMetadata(IsDay = true, IsDaily = false, ParamName = "", KarkardName = "Tat_Khas", CardType = CardTypeEnumeration.Holiday)]
        CountTatilKhas = CardNumberEnumeration.WrokflowCardNumber309 + 193,

        /// <summary>
        /// Evaluates to 503, the last of the derived holiday codes.
        /// </summary>
        [EnumMember]
        [CardMetadata(IsDay = true, IsDaily = false, ParamName = "", KarkardName = "Tat_Shift", CardType = CardTypeEnumeration.Holiday)]
        CountTatilShift = CardNumberEnumeration.WrokflowCardNumber309 + 194,

        /// <summary>
        /// 1100 sits far above the derived holiday range (500 to 503), leaving room for that range
        /// to grow without colliding with this workflow code.
        /// </summary>
        [EnumMember]
        [CardMetadata(IsDay = false, IsDaily = false, ParamName = "", KarkardName = "", PartTimeValid = true, CardType = CardTypeEnumeration.Workflow)]
        WrokflowCardNumber1100 = 1100,

        [EnumMember]
        Nothing = 1101,

        [EnumMember]
        CardTimer = 1102,

        [EnumMember]
        CardCounter = 1103,
        // The names the workflow helpers and data layer use; their numbers are new (stored rows carry no such numbers yet).
        [EnumMember]
        Giab = 1104,
        [EnumMember]
        Gaip = 1105,
        [EnumMember]
        GaibMamooriyatMoavagh = 1106,
        [EnumMember]
        GaipMamooriyatMoavagh = 1107,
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
        GaipBasooteZaat = 1116
    }
}
