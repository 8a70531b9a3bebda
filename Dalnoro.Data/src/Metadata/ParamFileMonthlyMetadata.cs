/*
 * Declares validation rules for a monthly parameter record. Each public property carries exactly
 * one attribute naming a range or an enumeration, an OperationResultStatus code and a message key
 * read from DalnoroSharedResource. The properties hold no logic and are typed object, so the
 * attribute alone decides what is accepted. Three kinds of check appear: NumberRangeValidator for
 * plain counts, HourMinuteDurationRangeValidator for time values and EnumValidator for choices
 * drawn from an enumeration type. Every range rule uses the message key PropertyRangeIsNotValid
 * and every enumeration rule uses EnumIsNotDefined, while the OperationResultStatus argument is
 * the part that varies between rules.
 */
namespace Dalnoro.Data.Metadata
{
    using Dalnoro.SharedConcepts.DalnoroDefinitions;
    using Dalnoro.SharedConcepts;
    using Dalnoro.Data.CustomValidation;

    /// <summary>
    /// Adding a rule means adding a property with its attribute, and changing a limit means editing
    /// the two numbers before the status code, the lower bound first and the upper bound second.
    /// </summary>
    public class ParamFileMonthlyMetadata
    {
        /// <summary>
        /// The bounds 1 and 12 cover the months of a year, so values such as 0 or 13 fall outside
        /// the range.
        /// </summary>
        [NumberRangeValidator(1, 12, OperationResultStatus.MIN_MAX_MONTH, typeof(DalnoroSharedResource), "PropertyRangeIsNotValid")]
        public object Month { get; set; }

        /// <summary>
        /// A plain number check with bounds 0 and 99, not a time check like most properties below.
        /// </summary>
        [NumberRangeValidator(0, 99, OperationResultStatus.MIN_MAX_MORKHASI, typeof(DalnoroSharedResource), "PropertyRangeIsNotValid")]
        public object Mor_Debt { get; set; }

        /// <summary>
        /// Morning_S, Afternon_S and Night_S use a lower bound of 1 rather than 0, so a zero value
        /// falls below the range. The upper bound of 2400 is in the hour-minute style the
        /// validator's name refers to.
        /// </summary>
        [HourMinuteDurationRangeValidator(1, 2400, OperationResultStatus.MIN_MAX_MORNING_TIME, typeof(DalnoroSharedResource), "PropertyRangeIsNotValid")]
        public object Morning_S { get; set; }

        [HourMinuteDurationRangeValidator(1, 2400, OperationResultStatus.MIN_MAX_AFTERNON_TIME, typeof(DalnoroSharedResource), "PropertyRangeIsNotValid")]
        public object Afternon_S { get; set; }

        [HourMinuteDurationRangeValidator(1, 2400, OperationResultStatus.MIN_MAX_NIGHT_TIME, typeof(DalnoroSharedResource), "PropertyRangeIsNotValid")]
        public object Night_S { get; set; }

        /// <summary>
        /// Min_Abs2R and the next property, Min_Mor2R, share the same 1 to 2400 bounds as the shift
        /// fields above, so zero is also outside the range here.
        /// </summary>
        [HourMinuteDurationRangeValidator(1, 2400, OperationResultStatus.MIN_MAX_ABSHOURLY_MIN, typeof(DalnoroSharedResource), "PropertyRangeIsNotValid")]
        public object Min_Abs2R { get; set; }

        [HourMinuteDurationRangeValidator(1, 2400, OperationResultStatus.MIN_MAX_MORHOURLY_MIN, typeof(DalnoroSharedResource), "PropertyRangeIsNotValid")]
        public object Min_Mor2R { get; set; }

        /// <summary>
        /// Lunch_Time, Diner_Time and BreakFast_Time allow 0 as their lower bound, unlike the meal
        /// start and end fields further down, which start at 1.
        /// </summary>
        [HourMinuteDurationRangeValidator(0, 2400, OperationResultStatus.MIN_MAX_LUNCH_TIME, typeof(DalnoroSharedResource), "PropertyRangeIsNotValid")]
        public object Lunch_Time { get; set; }

        [HourMinuteDurationRangeValidator(0, 2400, OperationResultStatus.MIN_MAX_DINER_TIME, typeof(DalnoroSharedResource), "PropertyRangeIsNotValid")]
        public object Diner_Time { get; set; }

        [HourMinuteDurationRangeValidator(0, 2400, OperationResultStatus.MIN_MAX_BFAST_TIME, typeof(DalnoroSharedResource), "PropertyRangeIsNotValid")]
        public object BreakFast_Time { get; set; }

        /// <summary>
        /// Each attribute checks only its own property, so nothing in this class compares
        /// MinShabkar with MaxShabkar; both are checked separately against 0 to 2400.
        /// </summary>
        [HourMinuteDurationRangeValidator(0, 2400, OperationResultStatus.MIN_MAX_MIN_SHABKAR, typeof(DalnoroSharedResource), "PropertyRangeIsNotValid")]
        public object MinShabkar { get; set; }

        [HourMinuteDurationRangeValidator(0, 2400, OperationResultStatus.MIN_MAX_MAX_SHABKAR, typeof(DalnoroSharedResource), "PropertyRangeIsNotValid")]
        public object MaxShabkar { get; set; }

        /// <summary>
        /// The upper bound of 4800 is twice the 2400 used for the single-time fields, giving
        /// Time_Service a wider range.
        /// </summary>
        [HourMinuteDurationRangeValidator(0, 4800, OperationResultStatus.MIN_MAX_SERVICE_TIME, typeof(DalnoroSharedResource), "PropertyRangeIsNotValid")]
        public object Time_Service { get; set; }

        /// <summary>
        /// Checked against 0 to 2400 here; the kind of handling chosen for it is validated
        /// separately by DailyDelayJobranType below.
        /// </summary>
        [HourMinuteDurationRangeValidator(0, 2400, OperationResultStatus.MIN_MAX_DAILYDELAY_JOBRAN, typeof(DalnoroSharedResource), "PropertyRangeIsNotValid")]
        public object DailyDelayJobran { get; set; }

        /// <summary>
        /// The start and end pairs for breakfast, lunch and dinner all use bounds 1 and 2400. No
        /// rule in this class requires a start to come before its matching end.
        /// </summary>
        [HourMinuteDurationRangeValidator(1, 2400, OperationResultStatus.MIN_MAX_BFAST_START, typeof(DalnoroSharedResource), "PropertyRangeIsNotValid")]
        public object Breakfast_S { get; set; }

        [HourMinuteDurationRangeValidator(1, 2400, OperationResultStatus.MIN_MAX_BFAST_END, typeof(DalnoroSharedResource), "PropertyRangeIsNotValid")]
        public object Breakfast_E { get; set; }

        [HourMinuteDurationRangeValidator(1, 2400, OperationResultStatus.MIN_MAX_LUNCH_START, typeof(DalnoroSharedResource), "PropertyRangeIsNotValid")]
        public object Lunch_S { get; set; }

        [HourMinuteDurationRangeValidator(1, 2400, OperationResultStatus.MIN_MAX_LUNCH_END, typeof(DalnoroSharedResource), "PropertyRangeIsNotValid")]
        public object Lunch_E { get; set; }

        [HourMinuteDurationRangeValidator(1, 2400, OperationResultStatus.MIN_MAX_DINER_START, typeof(DalnoroSharedResource), "PropertyRangeIsNotValid")]
        public object Diner_S { get; set; }

        [HourMinuteDurationRangeValidator(1, 2400, OperationResultStatus.MIN_MAX_DINER_END, typeof(DalnoroSharedResource), "PropertyRangeIsNotValid")]
        public object Diner_E { get; set; }

        /// <summary>
        /// MaxHolidayW shares the 0 to 4800 bounds used by Time_Service and the three overtime
        /// fields further down.
        /// </summary>
        [HourMinuteDurationRangeValidator(0, 4800, OperationResultStatus.MIN_MAX_MAX_HOLIDAY_W, typeof(DalnoroSharedResource), "PropertyRangeIsNotValid")]
        public object MaxHolidayW { get; set; }

        /// <summary>
        /// Max_Ezafe1 is a plain number from 0 to 999, while Min_Ezafe1 below goes through the
        /// duration validator with bounds 0 and 99900. The two names pair up, but their values are
        /// not on the same scale.
        /// </summary>
        [NumberRangeValidator(0, 999, OperationResultStatus.MIN_MAX_MAX_EZAFE_1, typeof(DalnoroSharedResource), "PropertyRangeIsNotValid")]
        public object Max_Ezafe1 { get; set; }

        [HourMinuteDurationRangeValidator(0, 99900, OperationResultStatus.MIN_MAX_MIN_EZAFE_1, typeof(DalnoroSharedResource), "PropertyRangeIsNotValid")]
        public object Min_Ezafe1 { get; set; }

        /// <summary>
        /// Max_Mo_Sha shares the wide 0 to 99900 bounds with Min_Ezafe1.
        /// </summary>
        [HourMinuteDurationRangeValidator(0, 99900, OperationResultStatus.MIN_MAX_MAX_MO_SHA, typeof(DalnoroSharedResource), "PropertyRangeIsNotValid")]
        public object Max_Mo_Sha { get; set; }

        [HourMinuteDurationRangeValidator(0, 2400, OperationResultStatus.MIN_MAX_PREV_MIN_EZ, typeof(DalnoroSharedResource), "PropertyRangeIsNotValid")]
        public object Prev_Min_Ez { get; set; }

        /// <summary>
        /// MaxHolidOver has an upper bound of 9959, while MinHolidOver below has 2400; the two are
        /// not checked against each other.
        /// </summary>
        [HourMinuteDurationRangeValidator(0, 9959, OperationResultStatus.MIN_MAX_MAX_HOLID_OVER, typeof(DalnoroSharedResource), "PropertyRangeIsNotValid")]
        public object MaxHolidOver { get; set; }

        [HourMinuteDurationRangeValidator(0, 2400, OperationResultStatus.MIN_MAX_MIN_HOLID_OVER, typeof(DalnoroSharedResource), "PropertyRangeIsNotValid")]
        public object MinHolidOver { get; set; }

        /// <summary>
        /// H_S_Time, H_E_Time and their Rz counterparts all use a lower bound of 1, so zero is
        /// outside the range for each.
        /// </summary>
        [HourMinuteDurationRangeValidator(1, 2400, OperationResultStatus.MIN_MAX_H_S_TIME, typeof(DalnoroSharedResource), "PropertyRangeIsNotValid")]
        public object H_S_Time { get; set; }

        [HourMinuteDurationRangeValidator(1, 2400, OperationResultStatus.MIN_MAX_H_E_TIME, typeof(DalnoroSharedResource), "PropertyRangeIsNotValid")]
        public object H_E_Time { get; set; }

        [HourMinuteDurationRangeValidator(1, 2400, OperationResultStatus.MIN_MAX_H_S_TIMERZ, typeof(DalnoroSharedResource), "PropertyRangeIsNotValid")]
        public object H_S_TimeRz { get; set; }

        [HourMinuteDurationRangeValidator(1, 2400, OperationResultStatus.MIN_MAX_H_E_TIMERZ, typeof(DalnoroSharedResource), "PropertyRangeIsNotValid")]
        public object H_E_TimeRz { get; set; }

        /// <summary>
        /// HolidayOffOvertime, HolidayMissionOverTime and RasmiMissionOvertime share the 0 to 4800
        /// bounds.
        /// </summary>
        [HourMinuteDurationRangeValidator(0, 4800, OperationResultStatus.MIN_MAX_HOLIDAYOFF_OVERTIME, typeof(DalnoroSharedResource), "PropertyRangeIsNotValid")]
        public object HolidayOffOvertime { get; set; }

        [HourMinuteDurationRangeValidator(0, 4800, OperationResultStatus.MIN_MAX_HOLIDAYMISSION_OVERTIME, typeof(DalnoroSharedResource), "PropertyRangeIsNotValid")]
        public object HolidayMissionOverTime { get; set; }

        [HourMinuteDurationRangeValidator(0, 4800, OperationResultStatus.MIN_MAX_RASMIMISSION_OVERTIME, typeof(DalnoroSharedResource), "PropertyRangeIsNotValid")]
        public object RasmiMissionOvertime { get; set; }

        /// <summary>
        /// At 800, this is the smallest upper bound among the duration checks in this class.
        /// </summary>
        [HourMinuteDurationRangeValidator(0, 800, OperationResultStatus.MIN_MAX_MORKASR_VIAABS, typeof(DalnoroSharedResource), "PropertyRangeIsNotValid")]
        public object MorKasrViaAbs { get; set; }

        /// <summary>
        /// EnumValidator checks the value against the enumeration type given as its first argument
        /// rather than against numeric bounds.
        /// </summary>
        [EnumValidator(typeof(MissionWorkTypeEnumeration), OperationResultStatus.ENUM_MISSION_WORK_TYPE, typeof(DalnoroSharedResource), "EnumIsNotDefined")]
        public object MissionWorkType { get; set; }

        [EnumValidator(typeof(MorWorkTypeEnumeration), OperationResultStatus.ENUM_KARKERD_ROUNDING, typeof(DalnoroSharedResource), "EnumIsNotDefined")]
        public object MorWorkType { get; set; }

        /// <summary>
        /// MonthAbsJobranType and DailyDelayJobranType accept the same set,
        /// AbsJobranTypeEnumeration, but report different status codes.
        /// </summary>
        [EnumValidator(typeof(AbsJobranTypeEnumeration), OperationResultStatus.ENUM_MONTH_ABS_JOBRAN_TYPE, typeof(DalnoroSharedResource), "EnumIsNotDefined")]
        public object MonthAbsJobranType { get; set; }

        [EnumValidator(typeof(AbsJobranTypeEnumeration), OperationResultStatus.ENUM_DAILY_DELAY_JOBRAN_TYPE, typeof(DalnoroSharedResource), "EnumIsNotDefined")]
        public object DailyDelayJobranType { get; set; }

        [EnumValidator(typeof(OneCardAbsTypeEnumeration), OperationResultStatus.ENUM_ONE_CARD_ABS_TYPE, typeof(DalnoroSharedResource), "EnumIsNotDefined")]
        public object OneCardAbsType { get; set; }

        [EnumValidator(typeof(HolidayWTypeEnumeration), OperationResultStatus.ENUM_HOLIDAYW_TYPE, typeof(DalnoroSharedResource), "EnumIsNotDefined")]
        public object HolidayW_Type { get; set; }

        [EnumValidator(typeof(GetMazadDayEnumeration), OperationResultStatus.ENUM_HOLIDAYW_TYPE, typeof(DalnoroSharedResource), "EnumIsNotDefined")]
        public object GetMazadDay { get; set; }

        /// <summary>
        /// RoundingTypeEnumeration is shared by this property and the fifteen that follow. A change
        /// to that enumeration changes what every one of them accepts.
        /// </summary>
        [EnumValidator(typeof(RoundingTypeEnumeration), OperationResultStatus.ENUM_DAY_EZ_ROUNDING, typeof(DalnoroSharedResource), "EnumIsNotDefined")]
        public object DayEzRounding { get; set; }

        [EnumValidator(typeof(RoundingTypeEnumeration), OperationResultStatus.ENUM_DAY_ABS_ROUNDING, typeof(DalnoroSharedResource), "EnumIsNotDefined")]
        public object DayAbsRounding { get; set; }

        [EnumValidator(typeof(RoundingTypeEnumeration), OperationResultStatus.ENUM_DAY_SHABKARI_ROUNDING, typeof(DalnoroSharedResource), "EnumIsNotDefined")]
        public object DayShabKariRounding { get; set; }

        [EnumValidator(typeof(RoundingTypeEnumeration), OperationResultStatus.ENUM_DAY_MOR_ROUNDING, typeof(DalnoroSharedResource), "EnumIsNotDefined")]
        public object DayMorRounding { get; set; }

        [EnumValidator(typeof(RoundingTypeEnumeration), OperationResultStatus.ENUM_DAY_MAM_ROUNDING, typeof(DalnoroSharedResource), "EnumIsNotDefined")]
        public object DayMamRounding { get; set; }

        [EnumValidator(typeof(RoundingTypeEnumeration), OperationResultStatus.ENUM_DAY_HOLIDAY_WORKING_ROUNDING, typeof(DalnoroSharedResource), "EnumIsNotDefined")]
        public object DayHolidayWorkingRounding { get; set; }

        [EnumValidator(typeof(RoundingTypeEnumeration), OperationResultStatus.ENUM_DAY_DELAY_ROUNDING, typeof(DalnoroSharedResource), "EnumIsNotDefined")]
        public object DayDelayRounding { get; set; }

        /// <summary>
        /// The month rounding fields follow the same order as the day fields: Ez, Abs, ShabKari,
        /// Mor, Mam, HolidayWorking and Delay.
        /// </summary>
        [EnumValidator(typeof(RoundingTypeEnumeration), OperationResultStatus.ENUM_MONTH_EZ_ROUNDING, typeof(DalnoroSharedResource), "EnumIsNotDefined")]
        public object MonthEzRounding { get; set; }

        [EnumValidator(typeof(RoundingTypeEnumeration), OperationResultStatus.ENUM_MONTH_ABS_ROUNDING, typeof(DalnoroSharedResource), "EnumIsNotDefined")]
        public object MonthAbsRounding { get; set; }

        [EnumValidator(typeof(RoundingTypeEnumeration), OperationResultStatus.ENUM_MONTH_SHABKARI_ROUNDING, typeof(DalnoroSharedResource), "EnumIsNotDefined")]
        public object MonthShabKariRounding { get; set; }

        [EnumValidator(typeof(RoundingTypeEnumeration), OperationResultStatus.ENUM_MONTH_MOR_ROUNDING, typeof(DalnoroSharedResource), "EnumIsNotDefined")]
        public object MonthMorRounding { get; set; }

        [EnumValidator(typeof(RoundingTypeEnumeration), OperationResultStatus.ENUM_MONTH_MAM_ROUNDING, typeof(DalnoroSharedResource), "EnumIsNotDefined")]
        public object MonthMamRounding { get; set; }

        [EnumValidator(typeof(RoundingTypeEnumeration), OperationResultStatus.ENUM_MONTH_HOLIDAY_WORKING_ROUNDING, typeof(DalnoroSharedResource), "EnumIsNotDefined")]
        public object MonthHolidayWorkingRounding { get; set; }

        [EnumValidator(typeof(RoundingTypeEnumeration), OperationResultStatus.ENUM_MONTH_DELAY_ROUNDING, typeof(DalnoroSharedResource), "EnumIsNotDefined")]
        public object MonthDelayRounding { get; set; }

        /// <summary>
        /// KarkerdRounding and NowbatRounding use the same rounding enumeration as the day and
        /// month groups above.
        /// </summary>
        [EnumValidator(typeof(RoundingTypeEnumeration), OperationResultStatus.ENUM_KARKERD_ROUNDING, typeof(DalnoroSharedResource), "EnumIsNotDefined")]
        public object KarkerdRounding { get; set; }

        [EnumValidator(typeof(RoundingTypeEnumeration), OperationResultStatus.ENUM_NOWBAT_ROUNDING, typeof(DalnoroSharedResource), "EnumIsNotDefined")]
        public object NowbatRounding { get; set; }

        /// <summary>
        /// HospitalProductivity is validated against HospitalProductivityEnumeration.
        /// </summary>
        [EnumValidator(typeof(HospitalProductivityEnumeration), OperationResultStatus.ENUM_HOSPITAL_PRODUCTIVITY, typeof(DalnoroSharedResource), "EnumIsNotDefined")]
        public object HospitalProductivity { get; set; }

        /// <summary>
        /// Nega_Mor accepts only values defined in NegativeMorkhasiEnumeration.
        /// </summary>
        [EnumValidator(typeof(NegativeMorkhasiEnumeration), OperationResultStatus.ENUM_NEGATIVE_MORKHASI, typeof(DalnoroSharedResource), "EnumIsNotDefined")]
        public object Nega_Mor { get; set; }

        /// <summary>
        /// ServiceAssianment is checked against ServiceAssianmentEnumeration.
        /// </summary>
        [EnumValidator(typeof(ServiceAssianmentEnumeration), OperationResultStatus.ENUM_SERVICE_ASSIANMENT, typeof(DalnoroSharedResource), "EnumIsNotDefined")]
        public object ServiceAssianment { get; set; }

        /// <summary>
        /// DailyOverShowType is checked against DailyOverShowTypeEnumeration.
        /// </summary>
        [EnumValidator(typeof(DailyOverShowTypeEnumeration), OperationResultStatus.ENUM_DAILY_OVER_SHOW_TYPE, typeof(DalnoroSharedResource), "EnumIsNotDefined")]
        public object DailyOverShowType { get; set; }
    }
}
