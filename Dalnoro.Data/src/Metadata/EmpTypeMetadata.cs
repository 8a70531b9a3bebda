/*
 * Declares range and enum constraints for employee-type and group fields as attributes from
 * Dalnoro.Data.CustomValidation, and holds no logic or state of its own. Each attribute carries
 * either a lower and upper bound or an enum type, then an OperationResultStatus code, then a
 * resource type and key naming the message. Both classes use only two message keys, so the status
 * code is what tells one failing field from another.
 */
using Dalnoro.SharedConcepts;
using Dalnoro.SharedConcepts.DalnoroDefinitions;

namespace Dalnoro.Data.Metadata
{
#pragma warning disable 1591
    public class EmpTypeMetadata
    {
        /// <summary>
        /// Status codes are written as an int cast to OperationResultStatus, which C# accepts
        /// whether or not the enum names that value. SavedMor's limits are 0 and 999959, a far
        /// wider span than the 2359 caps on the per-month and per-year times below.
        /// </summary>
        [Dalnoro.Data.CustomValidation.HourMinuteDurationRangeValidator((int)0, (int)999959, (OperationResultStatus)((int)800), typeof(DalnoroSharedResource), "PropertyRangeIsNotValid")]
        public object SavedMor { get; set; }

        /// <summary>
        /// AutoIncPerMonthDay goes through the plain number validator with bounds 0 and 31, so 0 is
        /// within the given range.
        /// </summary>
        [Dalnoro.Data.CustomValidation.NumberRangeValidator((long)0L, (long)31L, (OperationResultStatus)((int)807), typeof(DalnoroSharedResource), "PropertyRangeIsNotValid")]
        public object AutoIncPerMonthDay { get; set; }
        /// <summary>
        /// This field is checked by MinuteSecondDurationRangeValidator, not by the hour-minute
        /// validator used for the other time fields, and its bounds are 0 and 143959.
        /// </summary>
        [Dalnoro.Data.CustomValidation.MinuteSecondDurationRangeValidator((int)0, (int)143959, (OperationResultStatus)((int)812), typeof(DalnoroSharedResource), "PropertyRangeIsNotValid")]
        public object AutoIncPerDayTime { get; set; }
        [Dalnoro.Data.CustomValidation.HourMinuteDurationRangeValidator((int)0, (int)2359, (OperationResultStatus)((int)808), typeof(DalnoroSharedResource), "PropertyRangeIsNotValid")]
        public object AutoIncPerMonthTime { get; set; }
        /// <summary>
        /// AutoIncPerYearDay uses the same number validator as AutoIncPerMonthDay but with 366 as
        /// the upper bound. Codes 807 to 812 and 814 are spread across these fields out of
        /// declaration order.
        /// </summary>
        [Dalnoro.Data.CustomValidation.NumberRangeValidator((long)0L, (long)366L, (OperationResultStatus)((int)809), typeof(DalnoroSharedResource), "PropertyRangeIsNotValid")]
        public object AutoIncPerYearDay { get; set; }
        [Dalnoro.Data.CustomValidation.HourMinuteDurationRangeValidator((int)0, (int)2359, (OperationResultStatus)((int)810), typeof(DalnoroSharedResource), "PropertyRangeIsNotValid")]
        public object AutoIncPerYearTime { get; set; }
        /// <summary>
        /// Enum checks pass the enum type and use the EnumIsNotDefined key instead of
        /// PropertyRangeIsNotValid. AutoIncPerDayInputType is tied to CardexAutoIncTypeEnumeration
        /// even though the names differ.
        /// </summary>
        [Dalnoro.Data.CustomValidation.EnumValidator(typeof(CardexAutoIncTypeEnumeration), (OperationResultStatus)((int)811), typeof(DalnoroSharedResource), "EnumIsNotDefined")]
        public object AutoIncPerDayInputType { get; set; }
        [Dalnoro.Data.CustomValidation.EnumValidator(typeof(SavedMorTypeEnumeration), (OperationResultStatus)((int)814), typeof(DalnoroSharedResource), "EnumIsNotDefined")]
        public object SavedMorType { get; set; }
    }

    /// <summary>
    /// Group settings follow the same attribute pattern, mostly with codes in the 2800s, while
    /// MinHolidOver and MaxHolidOver use 1126 and 1125. Some properties are typed int and others
    /// object, yet the same validators are applied to both kinds.
    /// </summary>
    public class GroupMetadata
    {
        /// <summary>
        /// P_Days has a lower bound of 1, so a zero day count falls outside the range given to the
        /// validator.
        /// </summary>
        [Dalnoro.Data.CustomValidation.NumberRangeValidator((long)1L, (long)40L, (OperationResultStatus)((int)2817), typeof(DalnoroSharedResource), "PropertyRangeIsNotValid")]
        public object P_Days { get; set; }
        [Dalnoro.Data.CustomValidation.HourMinuteDurationRangeValidator((int)0, (int)9959, (OperationResultStatus)((int)2808), typeof(DalnoroSharedResource), "PropertyRangeIsNotValid")]
        public int MaxHolidayW { get; set; }
        [Dalnoro.Data.CustomValidation.HourMinuteDurationRangeValidator((int)0, (int)9959, (OperationResultStatus)((int)1126), typeof(DalnoroSharedResource), "PropertyRangeIsNotValid")]
        public object MinHolidOver { get; set; }
        [Dalnoro.Data.CustomValidation.HourMinuteDurationRangeValidator((int)0, (int)9959, (OperationResultStatus)((int)1125), typeof(DalnoroSharedResource), "PropertyRangeIsNotValid")]
        public object MaxHolidOver { get; set; }
        /// <summary>
        /// The four start and end times share bounds 1 and 2400, so 0 is below the lower bound and
        /// 2400 is the upper bound. The Rz pair is numbered 2836 for start and 2835 for end.
        /// </summary>
        [Dalnoro.Data.CustomValidation.HourMinuteDurationRangeValidator((int)1, (int)2400, (OperationResultStatus)((int)2809), typeof(DalnoroSharedResource), "PropertyRangeIsNotValid")]
        public int H_S_Time { get; set; }
        [Dalnoro.Data.CustomValidation.HourMinuteDurationRangeValidator((int)1, (int)2400, (OperationResultStatus)((int)2810), typeof(DalnoroSharedResource), "PropertyRangeIsNotValid")]
        public int H_E_Time { get; set; }
        [Dalnoro.Data.CustomValidation.HourMinuteDurationRangeValidator((int)1, (int)2400, (OperationResultStatus)((int)2836), typeof(DalnoroSharedResource), "PropertyRangeIsNotValid")]
        public int H_S_TimeRz { get; set; }
        [Dalnoro.Data.CustomValidation.HourMinuteDurationRangeValidator((int)1, (int)2400, (OperationResultStatus)((int)2835), typeof(DalnoroSharedResource), "PropertyRangeIsNotValid")]
        public int H_E_TimeRz { get; set; }
        /// <summary>
        /// The holiday, mission and overtime durations from here on all use 0 to 4800, twice the
        /// 2400 cap of the start and end times.
        /// </summary>
        [Dalnoro.Data.CustomValidation.HourMinuteDurationRangeValidator((int)0, (int)4800, (OperationResultStatus)((int)2806), typeof(DalnoroSharedResource), "PropertyRangeIsNotValid")]
        public object Holiday_KasrEsth { get; set; }
        [Dalnoro.Data.CustomValidation.HourMinuteDurationRangeValidator((int)0, (int)4800, (OperationResultStatus)((int)2811), typeof(DalnoroSharedResource), "PropertyRangeIsNotValid")]
        public object Kasr_Esth { get; set; }
        [Dalnoro.Data.CustomValidation.HourMinuteDurationRangeValidator((int)0, (int)4800, (OperationResultStatus)((int)2832), typeof(DalnoroSharedResource), "PropertyRangeIsNotValid")]
        public object Holiday_KasrBh { get; set; }
        [Dalnoro.Data.CustomValidation.HourMinuteDurationRangeValidator((int)0, (int)4800, (OperationResultStatus)((int)2812), typeof(DalnoroSharedResource), "PropertyRangeIsNotValid")]
        public int HolidayMissionOvertime { get; set; }
        [Dalnoro.Data.CustomValidation.HourMinuteDurationRangeValidator((int)0, (int)4800, (OperationResultStatus)((int)2843), typeof(DalnoroSharedResource), "PropertyRangeIsNotValid")]
        public int RasmiMissionOvertime { get; set; }
        [Dalnoro.Data.CustomValidation.HourMinuteDurationRangeValidator((int)0, (int)4800, (OperationResultStatus)((int)2842), typeof(DalnoroSharedResource), "PropertyRangeIsNotValid")]
        public int HolidayMissionTime { get; set; }
        [Dalnoro.Data.CustomValidation.HourMinuteDurationRangeValidator((int)0, (int)4800, (OperationResultStatus)((int)2813), typeof(DalnoroSharedResource), "PropertyRangeIsNotValid")]
        public int HolidayOffOvertime { get; set; }
        [Dalnoro.Data.CustomValidation.HourMinuteDurationRangeValidator((int)0, (int)4800, (OperationResultStatus)((int)2841), typeof(DalnoroSharedResource), "PropertyRangeIsNotValid")]
        public int HolidayOtherMorTime { get; set; }
        /// <summary>
        /// Mazad_Time is the only field whose lower bound is in the thousands: it runs from 2200 to
        /// 30000.
        /// </summary>
        [Dalnoro.Data.CustomValidation.HourMinuteDurationRangeValidator((int)2200, (int)30000, (OperationResultStatus)((int)2829), typeof(DalnoroSharedResource), "PropertyRangeIsNotValid")]
        public object Mazad_Time { get; set; }
        /// <summary>
        /// Mazad_TimeR and Mazad_TimeRz both use 100 to 1440 under the hour-minute validator,
        /// reported with codes 2830 and 2828.
        /// </summary>
        [Dalnoro.Data.CustomValidation.HourMinuteDurationRangeValidator((int)100, (int)1440, (OperationResultStatus)((int)2830), typeof(DalnoroSharedResource), "PropertyRangeIsNotValid")]
        public object Mazad_TimeR { get; set; }
        [Dalnoro.Data.CustomValidation.HourMinuteDurationRangeValidator((int)100, (int)1440, (OperationResultStatus)((int)2828), typeof(DalnoroSharedResource), "PropertyRangeIsNotValid")]
        public object Mazad_TimeRz { get; set; }

        /// <summary>
        /// P_Tat, Ez_Type and Kasr_EsthType take consecutive codes 2818 to 2820, and each names its
        /// own enumeration for the defined-value check.
        /// </summary>
        [Dalnoro.Data.CustomValidation.EnumValidator(typeof(PTatEnumeration), (OperationResultStatus)((int)2818), typeof(DalnoroSharedResource), "EnumIsNotDefined")]
        public object P_Tat { get; set; }
        [Dalnoro.Data.CustomValidation.EnumValidator(typeof(EzTypeGroupEnumeration), (OperationResultStatus)((int)2819), typeof(DalnoroSharedResource), "EnumIsNotDefined")]
        public object Ez_Type { get; set; }

        [Dalnoro.Data.CustomValidation.EnumValidator(typeof(KasrEsthTypeEnumeration), (OperationResultStatus)((int)2820), typeof(DalnoroSharedResource), "EnumIsNotDefined")]
        public object Kasr_EsthType { get; set; }
    }
#pragma warning restore 1591
}
