/*
 * Declares range and enumeration validation rules for employee fields as attributes on properties,
 * with no methods or logic of its own. Each property carries one validator attribute. It receives
 * either a lower and upper bound or an enumeration type, plus an OperationResultStatus value, the
 * DalnoroSharedResource type and a resource key. Range properties share the key
 * "PropertyRangeIsNotValid" and enumeration properties share "EnumIsNotDefined", while each
 * property passes its own status value. The checking itself lives in the attribute classes from
 * Dalnoro.Data.CustomValidation, so a limit changes here only through the attribute arguments.
 */
using Dalnoro.Data.CustomValidation;
using Dalnoro.SharedConcepts;
using Dalnoro.SharedConcepts.DalnoroDefinitions;

namespace Dalnoro.Data.Metadata
{
    /// <summary>
    /// Every property except MaxHardWorkMors is typed object, so the declared type adds no
    /// constraint and the attribute is the only rule attached to it.
    /// </summary>
    public class EmployeeMetadata
    {
        /// <summary>
        /// Delay and hurry times take the bounds 0 and 2400, the same pair used by the floating
        /// times, most Min* fields, Min_Shab and Janbaz_Tim. The status passed identifies which
        /// field failed, while the message text comes from the shared resource key.
        /// </summary>
        [HourMinuteDurationRangeValidator(0, 2400, OperationResultStatus.DelayTimeRangeIsNotValid, typeof(DalnoroSharedResource), "PropertyRangeIsNotValid")]
        public object DelayTime { get; set; }

        [HourMinuteDurationRangeValidator(0, 2400, OperationResultStatus.HurryTimeRangeIsNotValid, typeof(DalnoroSharedResource), "PropertyRangeIsNotValid")]
        public object HurryTime { get; set; }

        /// <summary>
        /// MJobran and RJobran take the wider upper bound 99900, shared with MaxFloatingTime,
        /// Sabet_Ez, Mazad_Time and Karkerd3.
        /// </summary>
        [HourMinuteDurationRangeValidator(0, 99900, OperationResultStatus.MJobranRangeIsNotValid, typeof(DalnoroSharedResource), "PropertyRangeIsNotValid")]
        public object MJobran { get; set; }

        [HourMinuteDurationRangeValidator(0, 99900, OperationResultStatus.RJobranRangeIsNotValid, typeof(DalnoroSharedResource), "PropertyRangeIsNotValid")]
        public object RJobran { get; set; }

        [HourMinuteDurationRangeValidator(0, 2400, OperationResultStatus.DelayFloatingTimeRangeIsNotValid, typeof(DalnoroSharedResource), "PropertyRangeIsNotValid")]
        public object DelayFloatingTime { get; set; }

        [HourMinuteDurationRangeValidator(0, 2400, OperationResultStatus.HurryFloatingTimeRangeIsNotValid, typeof(DalnoroSharedResource), "PropertyRangeIsNotValid")]
        public object HurryFloatingTime { get; set; }

        [HourMinuteDurationRangeValidator(0, 2400, OperationResultStatus.ExitFloatingTimeRangeIsNotValid, typeof(DalnoroSharedResource), "PropertyRangeIsNotValid")]
        public object ExitFloatingTime { get; set; }

        /// <summary>
        /// MaxFloatingTime is paired with MaxFloatingCount below, which uses NumberRangeValidator
        /// instead, so its bounds 0 and 99 go to a plain number check rather than the hour-minute
        /// one.
        /// </summary>
        [HourMinuteDurationRangeValidator(0, 99900, OperationResultStatus.MaxFloatingTimeRangeIsNotValid, typeof(DalnoroSharedResource), "PropertyRangeIsNotValid")]
        public object MaxFloatingTime { get; set; }

        [NumberRangeValidator(0, 99, OperationResultStatus.MaxFloatingCountRangeIsNotValid, typeof(DalnoroSharedResource), "PropertyRangeIsNotValid")]
        public object MaxFloatingCount { get; set; }

        /// <summary>
        /// HardWorkPercent is bounded 0 to 100 as a plain number, and MonthOfKhedmat below uses the
        /// same validator with an upper bound of 600.
        /// </summary>
        [NumberRangeValidator(0, 100, OperationResultStatus.HardWorkPercentRangeIsNotValid, typeof(DalnoroSharedResource), "PropertyRangeIsNotValid")]
        public object HardWorkPercent { get; set; }

        [NumberRangeValidator(0, 600, OperationResultStatus.MonthOfKhedmatRangeIsNotValid, typeof(DalnoroSharedResource), "PropertyRangeIsNotValid")]
        public object MonthOfKhedmat { get; set; }

        /// <summary>
        /// MaxDayOver and MaxHolidOver use an upper bound of 9959, unlike the 2400 and 4800 bounds
        /// of the neighbouring Min* and *_BNOver fields.
        /// </summary>
        [HourMinuteDurationRangeValidator(0, 9959, OperationResultStatus.MaxDayOverRangeIsNotValid, typeof(DalnoroSharedResource), "PropertyRangeIsNotValid")]
        public object MaxDayOver { get; set; }

        [HourMinuteDurationRangeValidator(0, 9959, OperationResultStatus.MaxHolidOverRangeIsNotValid, typeof(DalnoroSharedResource), "PropertyRangeIsNotValid")]
        public object MaxHolidOver { get; set; }

        [HourMinuteDurationRangeValidator(0, 2400, OperationResultStatus.MinPrevOverRangeIsNotValid, typeof(DalnoroSharedResource), "PropertyRangeIsNotValid")]
        public object MinPrevOver { get; set; }

        [HourMinuteDurationRangeValidator(0, 2400, OperationResultStatus.MinBainOverRangeIsNotValid, typeof(DalnoroSharedResource), "PropertyRangeIsNotValid")]
        public object MinBainOver { get; set; }

        [HourMinuteDurationRangeValidator(0, 2400, OperationResultStatus.MinAfterOverRangeIsNotValid, typeof(DalnoroSharedResource), "PropertyRangeIsNotValid")]
        public object MinAfterOver { get; set; }

        [HourMinuteDurationRangeValidator(0, 2400, OperationResultStatus.MinHolidOverRangeIsNotValid, typeof(DalnoroSharedResource), "PropertyRangeIsNotValid")]
        public object MinHolidOver { get; set; }

        /// <summary>
        /// The four *_BNOver fields and the three Kasr fields further down share the bounds 0 and
        /// 4800.
        /// </summary>
        [HourMinuteDurationRangeValidator(0, 4800, OperationResultStatus.Prev_BNOverRangeIsNotValid, typeof(DalnoroSharedResource), "PropertyRangeIsNotValid")]
        public object Prev_BNOver { get; set; }

        [HourMinuteDurationRangeValidator(0, 4800, OperationResultStatus.After_BNOverRangeIsNotValid, typeof(DalnoroSharedResource), "PropertyRangeIsNotValid")]
        public object After_BNOver { get; set; }

        [HourMinuteDurationRangeValidator(0, 4800, OperationResultStatus.Bain_BNOverRangeIsNotValid, typeof(DalnoroSharedResource), "PropertyRangeIsNotValid")]
        public object Bain_BNOver { get; set; }

        [HourMinuteDurationRangeValidator(0, 4800, OperationResultStatus.Holiday_BNOverRangeIsNotValid, typeof(DalnoroSharedResource), "PropertyRangeIsNotValid")]
        public object Holiday_BNOver { get; set; }

        [HourMinuteDurationRangeValidator(0, 2400, OperationResultStatus.Min_ShabRangeIsNotValid, typeof(DalnoroSharedResource), "PropertyRangeIsNotValid")]
        public object Min_Shab { get; set; }

        [HourMinuteDurationRangeValidator(0, 2400, OperationResultStatus.Janbaz_TimRangeIsNotValid, typeof(DalnoroSharedResource), "PropertyRangeIsNotValid")]
        public object Janbaz_Tim { get; set; }

        [HourMinuteDurationRangeValidator(0, 99900, OperationResultStatus.Sabet_EzRangeIsNotValid, typeof(DalnoroSharedResource), "PropertyRangeIsNotValid")]
        public object Sabet_Ez { get; set; }

        /// <summary>
        /// Mazad_Time is passed a lower bound of 720 rather than 0, with the same 99900 upper bound
        /// as the other wide fields.
        /// </summary>
        [HourMinuteDurationRangeValidator(720, 99900, OperationResultStatus.Mazad_TimeRangeIsNotValid, typeof(DalnoroSharedResource), "PropertyRangeIsNotValid")]
        public object Mazad_Time { get; set; }

        /// <summary>
        /// Mazad_TimeR and Mazad_TimeRz take bounds 100 and 2359, and their status members begin
        /// with a lowercase mazad, so they are referenced exactly as OperationResultStatus declares
        /// them.
        /// </summary>
        [HourMinuteDurationRangeValidator(100, 2359, OperationResultStatus.mazadTimeRIsNotValid, typeof(DalnoroSharedResource), "PropertyRangeIsNotValid")]
        public object Mazad_TimeR { get; set; }

        [HourMinuteDurationRangeValidator(100, 2359, OperationResultStatus.mazadTimeRzIsNotValid, typeof(DalnoroSharedResource), "PropertyRangeIsNotValid")]
        public object Mazad_TimeRz { get; set; }

        /// <summary>
        /// Karkerd3 reports KarkerdRangeIsNotValid, a status whose name has no digit, so a search
        /// by property name will not find it.
        /// </summary>
        [HourMinuteDurationRangeValidator(0, 99900, OperationResultStatus.KarkerdRangeIsNotValid, typeof(DalnoroSharedResource), "PropertyRangeIsNotValid")]
        public object Karkerd3 { get; set; }

        [HourMinuteDurationRangeValidator(0, 4800, OperationResultStatus.Holiday_KasrEsthRangeIsNotValid, typeof(DalnoroSharedResource), "PropertyRangeIsNotValid")]
        public object Holiday_KasrEsth { get; set; }

        [HourMinuteDurationRangeValidator(0, 4800, OperationResultStatus.Holiday_KasrBhRangeIsNotValid, typeof(DalnoroSharedResource), "PropertyRangeIsNotValid")]
        public object Holiday_KasrBh { get; set; }

        [HourMinuteDurationRangeValidator(0, 4800, OperationResultStatus.Kasr_EsthRangeIsNotValid, typeof(DalnoroSharedResource), "PropertyRangeIsNotValid")]
        public object Kasr_Esth { get; set; }

        /// <summary>
        /// MilkFeedingTime has an upper bound of 800, the smallest upper bound of any hour-minute
        /// field in the class.
        /// </summary>
        [HourMinuteDurationRangeValidator(0, 800, OperationResultStatus.MilkFeedingTimeRangeIsNotValid, typeof(DalnoroSharedResource), "PropertyRangeIsNotValid")]
        public object MilkFeedingTime { get; set; }


        /// <summary>
        /// Enumeration fields pass the enumeration type in place of bounds. Which values count as
        /// defined is decided by EnumValidator against that type.
        /// </summary>
        [EnumValidator(typeof(GenderEnumeration), OperationResultStatus.GenderEnumerationIsNotValid, typeof(DalnoroSharedResource), "EnumIsNotDefined")]
        public object Gender { get; set; }

        /// <summary>
        /// Status names from here to ClockPrivilege end in IsNotVlid, except
        /// IsUniqueEnumerationIsNotValid, and each is referenced exactly as OperationResultStatus
        /// declares it.
        /// </summary>
        [EnumValidator(typeof(InformWayEnumeration), OperationResultStatus.InformWayEnumerationIsNotVlid, typeof(DalnoroSharedResource), "EnumIsNotDefined")]
        public object InformWay { get; set; }

        [EnumValidator(typeof(IsKarmandEnumeration), OperationResultStatus.IsKarmandEnumerationIsNotVlid, typeof(DalnoroSharedResource), "EnumIsNotDefined")]
        public object Is_Karmand { get; set; }

        [EnumValidator(typeof(NaftKhPlaceEnumeration), OperationResultStatus.NaftKhPlaceEnumerationIsNotVlid, typeof(DalnoroSharedResource), "EnumIsNotDefined")]
        public object NaftKhPlace { get; set; }

        [EnumValidator(typeof(JanbazEtEnumeration), OperationResultStatus.JanbazEtEnumerationIsNotVlid, typeof(DalnoroSharedResource), "EnumIsNotDefined")]
        public object Janbaz_E_T { get; set; }

        [EnumValidator(typeof(FixKarEnumeration), OperationResultStatus.FixKarEnumerationIsNotVlid, typeof(DalnoroSharedResource), "EnumIsNotDefined")]
        public object Fix_Kar { get; set; }

        [EnumValidator(typeof(KasrEsthTypeEnumeration), OperationResultStatus.KasrEsthTypeEnumerationIsNotVlid, typeof(DalnoroSharedResource), "EnumIsNotDefined")]
        public object Kasr_EsthType { get; set; }

        /// <summary>
        /// Ez_Type is checked against EzTypeEmployeeEnumeration, while its status member is
        /// EzTypeForEmployeeEnumerationIsNotVlid, so the two names differ by the word For.
        /// </summary>
        [EnumValidator(typeof(EzTypeEmployeeEnumeration), OperationResultStatus.EzTypeForEmployeeEnumerationIsNotVlid, typeof(DalnoroSharedResource), "EnumIsNotDefined")]
        public object Ez_Type { get; set; }

        [EnumValidator(typeof(IsUniqueEnumeration), OperationResultStatus.IsUniqueEnumerationIsNotValid, typeof(DalnoroSharedResource), "EnumIsNotDefined")]
        public object Is_Uniq { get; set; }

        [EnumValidator(typeof(FloatingTypeEnumeration), OperationResultStatus.FloatingTypeEnumerationIsNotVlid, typeof(DalnoroSharedResource), "EnumIsNotDefined")]
        public object FloatingType { get; set; }

        /// <summary>
        /// UserDevicePrivilage is checked against ClockPrivilegeEnumeration, so its allowed values
        /// come from that enumeration rather than from anything the property name suggests.
        /// </summary>
        [EnumValidator(typeof(ClockPrivilegeEnumeration), OperationResultStatus.ClockPrivilegeEnumerationIsNotVlid, typeof(DalnoroSharedResource), "EnumIsNotDefined")]
        public object UserDevicePrivilage { get; set; }

        /// <summary>
        /// MaxHardWorkMors is the only property typed int. It always holds a number and defaults to
        /// 0, the lower bound passed to NumberRangeValidator with an upper bound of 30.
        /// </summary>
        [NumberRangeValidator(0, 30, OperationResultStatus.MaxHardWorkMorsRangeIsNotValid, typeof(DalnoroSharedResource), "PropertyRangeIsNotValid")]
        public int MaxHardWorkMors { get; set; }
    }
}
