/*
 * Declares the allowed range or enumeration for each shift field through validation attributes
 * alone; the class holds no logic, and every property is typed object, so the attribute rather
 * than the property type carries the constraint. Each range attribute receives a lower bound, an
 * upper bound, a status code, and the resource type and key its message comes from. Fields fall
 * into groups that share the same bounds: overtime limits, start and end times, shift and length
 * durations, added-day flags, breaks, and two fields with a raised lower bound.
 */
using Dalnoro.Data.CustomValidation;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.SharedConcepts;



namespace Dalnoro.Data.Metadata
{
    /// <summary>
    /// Each attribute ties a property to its own status code and to the shared
    /// "PropertyRangeIsNotValid" message in DalnoroSharedResource. Give any new property its own
    /// OperationResultStatus value so a failure can be traced to the exact field.
    /// </summary>
    public class ShiftMetadata
    {
        /// <summary>
        /// MaxShiftOver passes 0 and 9959, the same bounds as the break and overtime fields further
        /// down, while the time fields that follow pass 1 as lower bound.
        /// </summary>
        [HourMinuteDurationRangeValidatorAttribute(0, 9959, OperationResultStatus.Shift_property_MaxShiftOver_is_out_of_range, typeof(DalnoroSharedResource), "PropertyRangeIsNotValid")]
        public object MaxShiftOver { get; set; }

        /// <summary>
        /// All start and end times, in plain and Rz forms with and without the 5 suffix, pass 1 and
        /// 2400; changing one pair without the others would let a value pass for one field and fail
        /// for its sibling.
        /// </summary>
        [HourMinuteDurationRangeValidatorAttribute(1, 2400, OperationResultStatus.Shift_property_Start_T_is_out_of_range, typeof(DalnoroSharedResource), "PropertyRangeIsNotValid")]
        public object Start_Time { get; set; }

        /// <summary>
        /// Property names spell Time while status codes spell T, so Start_Time5 maps to
        /// Shift_property_Start_T5_is_out_of_range; match by suffix when adding a field.
        /// </summary>
        [HourMinuteDurationRangeValidatorAttribute(1, 2400, OperationResultStatus.Shift_property_Start_T5_is_out_of_range, typeof(DalnoroSharedResource), "PropertyRangeIsNotValid")]
        public object Start_Time5 { get; set; }

        [HourMinuteDurationRangeValidatorAttribute(1, 2400, OperationResultStatus.Shift_property_Start_T5_Rz_is_out_of_range, typeof(DalnoroSharedResource), "PropertyRangeIsNotValid")]
        public object Start_Time5Rz { get; set; }

        [HourMinuteDurationRangeValidatorAttribute(1, 2400, OperationResultStatus.Shift_property_Start_T_Rz_is_out_of_range, typeof(DalnoroSharedResource), "PropertyRangeIsNotValid")]
        public object Start_TimeRz { get; set; }

        /// <summary>
        /// End times take the same bounds as start times, and each attribute checks its field
        /// alone, so nothing in this class requires an end time to follow its start time.
        /// </summary>
        [HourMinuteDurationRangeValidatorAttribute(1, 2400, OperationResultStatus.Shift_property_End_T_is_out_of_range, typeof(DalnoroSharedResource), "PropertyRangeIsNotValid")]
        public object End_Time { get; set; }

        [HourMinuteDurationRangeValidatorAttribute(1, 2400, OperationResultStatus.Shift_property_End_T5_is_out_of_range, typeof(DalnoroSharedResource), "PropertyRangeIsNotValid")]
        public object End_Time5 { get; set; }

        [HourMinuteDurationRangeValidatorAttribute(1, 2400, OperationResultStatus.Shift_property_End_T5_Rz_is_out_of_range, typeof(DalnoroSharedResource), "PropertyRangeIsNotValid")]
        public object End_Time5Rz { get; set; }

        [HourMinuteDurationRangeValidatorAttribute(1, 2400, OperationResultStatus.Shift_property_End_T_Rz_is_out_of_range, typeof(DalnoroSharedResource), "PropertyRangeIsNotValid")]
        public object End_TimeRz { get; set; }

        /// <summary>
        /// The Shift_Time and Shift_Length groups pass 1 and 99959, an upper bound one digit longer
        /// than the 9959 used by the break and overtime fields.
        /// </summary>
        [HourMinuteDurationRangeValidatorAttribute(1, 99959, OperationResultStatus.Shift_property_ShiftTime_is_out_of_range, typeof(DalnoroSharedResource), "PropertyRangeIsNotValid")]
        public object Shift_Time { get; set; }

        [HourMinuteDurationRangeValidatorAttribute(1, 99959, OperationResultStatus.Shift_property_ShiftTime5_is_out_of_range, typeof(DalnoroSharedResource), "PropertyRangeIsNotValid")]
        public object Shift_Time5 { get; set; }

        [HourMinuteDurationRangeValidatorAttribute(1, 99959, OperationResultStatus.Shift_property_ShiftTime5_Rz_is_out_of_range, typeof(DalnoroSharedResource), "PropertyRangeIsNotValid")]
        public object Shift_Time5Rz { get; set; }

        [HourMinuteDurationRangeValidatorAttribute(1, 99959, OperationResultStatus.Shift_property_ShiftTime_Rz_is_out_of_range, typeof(DalnoroSharedResource), "PropertyRangeIsNotValid")]
        public object Shift_TimeRz { get; set; }

        /// <summary>
        /// Status codes for the length group spell Shif_Length; since the attribute takes the enum
        /// value rather than the property name, each property and its status code must be paired by
        /// hand.
        /// </summary>
        [HourMinuteDurationRangeValidatorAttribute(1, 99959, OperationResultStatus.Shift_property_Shif_Length_is_out_of_range, typeof(DalnoroSharedResource), "PropertyRangeIsNotValid")]
        public object Shift_Length { get; set; }

        [HourMinuteDurationRangeValidatorAttribute(1, 99959, OperationResultStatus.Shift_property_Shif_Length5_is_out_of_range, typeof(DalnoroSharedResource), "PropertyRangeIsNotValid")]
        public object Shift_Length5 { get; set; }
        [HourMinuteDurationRangeValidatorAttribute(1, 99959, OperationResultStatus.Shift_property_Shif_Length_Rz_is_out_of_range, typeof(DalnoroSharedResource), "PropertyRangeIsNotValid")]
        public object Shift_LengthRz { get; set; }

        [HourMinuteDurationRangeValidatorAttribute(1, 99959, OperationResultStatus.Shift_property_Shif_Length5_Rz_is_out_of_range, typeof(DalnoroSharedResource), "PropertyRangeIsNotValid")]
        public object Shift_Length5Rz { get; set; }

        /// <summary>
        /// The AddedDay fields use NumberRangeValidatorAttribute instead of the hour-minute
        /// validator, with bounds 0 and 1 instead of duration bounds.
        /// </summary>
        [NumberRangeValidatorAttribute(0, 1, OperationResultStatus.Shift_property_AddedDay_is_out_of_range, typeof(DalnoroSharedResource), "PropertyRangeIsNotValid")]
        public object AddedDay { get; set; }

        [NumberRangeValidatorAttribute(0, 1, OperationResultStatus.Shift_property_AddedDay5_is_out_of_range, typeof(DalnoroSharedResource), "PropertyRangeIsNotValid")]
        public object AddedDay5 { get; set; }

        [NumberRangeValidatorAttribute(0, 1, OperationResultStatus.Shift_property_AddedDay5Rz_is_out_of_range, typeof(DalnoroSharedResource), "PropertyRangeIsNotValid")]
        public object AddedDay5Rz { get; set; }

        /// <summary>
        /// AddedDayRz reports Shift_property_AdedDayRz_is_out_of_range, spelled differently from
        /// its property, so searching for the property name will not find its status code.
        /// </summary>
        [NumberRangeValidatorAttribute(0, 1, OperationResultStatus.Shift_property_AdedDayRz_is_out_of_range, typeof(DalnoroSharedResource), "PropertyRangeIsNotValid")]
        public object AddedDayRz { get; set; }

        /// <summary>
        /// Each break field comes in four variants, and the Secondary properties map to the status
        /// codes with the 5 suffix, for example KasrGhSecondary to
        /// Shift_property_Kasr_Gh5_is_out_of_range.
        /// </summary>
        [HourMinuteDurationRangeValidatorAttribute(0, 9959, OperationResultStatus.Shift_property_Kasr_Gh_is_out_of_range, typeof(DalnoroSharedResource), "PropertyRangeIsNotValid")]
        public object KasrGh { get; set; }

        [HourMinuteDurationRangeValidatorAttribute(0, 9959, OperationResultStatus.Shift_property_Kasr_Gh5_is_out_of_range, typeof(DalnoroSharedResource), "PropertyRangeIsNotValid")]
        public object KasrGhSecondary { get; set; }

        [HourMinuteDurationRangeValidatorAttribute(0, 9959, OperationResultStatus.Shift_property_Kasr_Gh5_Rz_is_out_of_range, typeof(DalnoroSharedResource), "PropertyRangeIsNotValid")]
        public object KasrGhSecondaryRz { get; set; }

        [HourMinuteDurationRangeValidatorAttribute(0, 9959, OperationResultStatus.Shift_property_Kasr_Gh_Rz_is_out_of_range, typeof(DalnoroSharedResource), "PropertyRangeIsNotValid")]
        public object KasrGhRz { get; set; }

        [HourMinuteDurationRangeValidatorAttribute(0, 9959, OperationResultStatus.Shift_property_Kasr_Bh_is_out_of_range, typeof(DalnoroSharedResource), "PropertyRangeIsNotValid")]
        public object KasrBh { get; set; }

        [HourMinuteDurationRangeValidatorAttribute(0, 9959, OperationResultStatus.Shift_property_Kasr_Bh5_is_out_of_range, typeof(DalnoroSharedResource), "PropertyRangeIsNotValid")]
        public object KasrBhSecondary { get; set; }

        [HourMinuteDurationRangeValidatorAttribute(0, 9959, OperationResultStatus.Shift_property_Kasr_Bh5_Rz_is_out_of_range, typeof(DalnoroSharedResource), "PropertyRangeIsNotValid")]
        public object KasrBhSecondaryRz { get; set; }

        [HourMinuteDurationRangeValidatorAttribute(0, 9959, OperationResultStatus.Shift_property_Kasr_Bh_Rz_is_out_of_range, typeof(DalnoroSharedResource), "PropertyRangeIsNotValid")]
        public object KasrBhRz { get; set; }

        [HourMinuteDurationRangeValidatorAttribute(0, 9959, OperationResultStatus.Shift_property_Kasr_Bim_is_out_of_range, typeof(DalnoroSharedResource), "PropertyRangeIsNotValid")]
        public object KasrBim { get; set; }

        [HourMinuteDurationRangeValidatorAttribute(0, 9959, OperationResultStatus.Shift_property_Kasr_Bim5_is_out_of_range, typeof(DalnoroSharedResource), "PropertyRangeIsNotValid")]
        public object KasrBimSecondary { get; set; }

        [HourMinuteDurationRangeValidatorAttribute(0, 9959, OperationResultStatus.Shift_property_Kasr_Bim5_Rz_is_out_of_range, typeof(DalnoroSharedResource), "PropertyRangeIsNotValid")]
        public object KasrBimSecondaryRz { get; set; }

        [HourMinuteDurationRangeValidatorAttribute(0, 9959, OperationResultStatus.Shift_property_Kasr_Bim_Rz_is_out_of_range, typeof(DalnoroSharedResource), "PropertyRangeIsNotValid")]
        public object KasrBimRz { get; set; }

        /// <summary>
        /// The Min and Max fields for Prev, Bain and After overtime all pass 0 and 9959, and these
        /// attributes never compare a Min value with its Max counterpart.
        /// </summary>
        [HourMinuteDurationRangeValidatorAttribute(0, 9959, OperationResultStatus.Shift_property_MinPrevOver_is_out_of_range, typeof(DalnoroSharedResource), "PropertyRangeIsNotValid")]
        public object MinPrevOver { get; set; }

        [HourMinuteDurationRangeValidatorAttribute(0, 9959, OperationResultStatus.Shift_property_MinBainOver_is_out_of_range, typeof(DalnoroSharedResource), "PropertyRangeIsNotValid")]
        public object MinBainOver { get; set; }

        [HourMinuteDurationRangeValidatorAttribute(0, 9959, OperationResultStatus.Shift_property_MinAfterOver_is_out_of_range, typeof(DalnoroSharedResource), "PropertyRangeIsNotValid")]
        public object MinAfterOver { get; set; }

        [HourMinuteDurationRangeValidatorAttribute(0, 9959, OperationResultStatus.Shift_property_MaxPrevOver_is_out_of_range, typeof(DalnoroSharedResource), "PropertyRangeIsNotValid")]
        public object MaxPrevOver { get; set; }

        [HourMinuteDurationRangeValidatorAttribute(0, 9959, OperationResultStatus.Shift_property_MaxBainOver_is_out_of_range, typeof(DalnoroSharedResource), "PropertyRangeIsNotValid")]
        public object MaxBainOver { get; set; }

        [HourMinuteDurationRangeValidatorAttribute(0, 9959, OperationResultStatus.Shift_property_MaxAfterOver_is_out_of_range, typeof(DalnoroSharedResource), "PropertyRangeIsNotValid")]
        public object MaxAfterOver { get; set; }

        /// <summary>
        /// MaxAbsS and MaxMorS pass 200 as lower bound, the only fields here whose lower bound is
        /// neither 0 nor 1.
        /// </summary>
        [HourMinuteDurationRangeValidatorAttribute(200, 9959, OperationResultStatus.Shift_property_MaxAbsS_is_out_of_range, typeof(DalnoroSharedResource), "PropertyRangeIsNotValid")]
        public object MaxAbsS { get; set; }

        [HourMinuteDurationRangeValidatorAttribute(200, 9959, OperationResultStatus.Shift_property_MaxMorS_is_out_of_range, typeof(DalnoroSharedResource), "PropertyRangeIsNotValid")]
        public object MaxMorS { get; set; }

        /// <summary>
        /// Shift_Type is checked against ShiftTypeEnumeration by EnumValidator, which takes no
        /// bounds and uses the EnumIsNotDefined message key, the one attribute here not using
        /// PropertyRangeIsNotValid.
        /// </summary>
        [EnumValidator(typeof(ShiftTypeEnumeration), OperationResultStatus.Property_ShiftType_must_be_defined, typeof(DalnoroSharedResource), "EnumIsNotDefined")]
        public object Shift_Type { get; set; }
    }
}
