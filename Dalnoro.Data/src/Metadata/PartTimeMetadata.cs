/*
 * Attaches range rules to a part-time record's monthly fields: a month number, seven amounts
 * checked by the duration range validator, and three meal counts checked by the plain numeric
 * validator. Every range starts at zero except Month's. Each rule reports a distinct status code,
 * and all of them share the "PropertyRangeIsNotValid" message key.
 */
using System.ComponentModel.DataAnnotations;


using Dalnoro.SharedConcepts;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.Data.CustomValidation;

namespace Dalnoro.Data.Metadata
{
    public class PartTimeMetadata
    {
        /// <summary>
        /// Month is limited to 1 through 12, so zero is rejected here even though zero passes for
        /// every other field in this class.
        /// </summary>
        [NumberRangeValidator(1, 12, OperationResultStatus.PartTimeMonth_IsNotValid,
            typeof(DalnoroSharedResource), "PropertyRangeIsNotValid")]
        public object Month { get; set; }
        /// <summary>
        /// Movazaf and Sabet use an upper bound of 99900, while the five duration fields from
        /// Hozoor on use 99959; keep that split in mind when changing any of these bounds.
        /// </summary>
        [HourMinuteDurationRangeValidator(0, 99900,
            OperationResultStatus.PartTimeMovazaf_IsNotValid, typeof(DalnoroSharedResource), "PropertyRangeIsNotValid")]
        public object Movazaf { get; set; }
        [HourMinuteDurationRangeValidator(0, 99900,
            OperationResultStatus.PartTimeSabet_IsNotValid, typeof(DalnoroSharedResource), "PropertyRangeIsNotValid")]
        public object Sabet { get; set; }
        /// <summary>
        /// Hozoor, Karkard, R2T_Mam, R2T_Mor and Ezafe_T all share the 0 to 99959 range and differ
        /// only in their status code.
        /// </summary>
        [HourMinuteDurationRangeValidator(0, 99959,
            OperationResultStatus.PartTimeHozoor_IsNotValid, typeof(DalnoroSharedResource), "PropertyRangeIsNotValid")]
        public object Hozoor { get; set; }
        [HourMinuteDurationRangeValidator(0, 99959,
            OperationResultStatus.PartTimeKarkard_IsNotValid, typeof(DalnoroSharedResource), "PropertyRangeIsNotValid")]
        public object Karkard { get; set; }
        [HourMinuteDurationRangeValidator(0, 99959,
            OperationResultStatus.PartTimeR2T_Mam_IsNotValid, typeof(DalnoroSharedResource), "PropertyRangeIsNotValid")]
        public object R2T_Mam { get; set; }
        [HourMinuteDurationRangeValidator(0, 99959,
            OperationResultStatus.PartTimeR2T_Mor_IsNotValid, typeof(DalnoroSharedResource), "PropertyRangeIsNotValid")]
        public object R2T_Mor { get; set; }
        [HourMinuteDurationRangeValidator(0, 99959,
            OperationResultStatus.PartTimeEzafe_T_IsNotValid, typeof(DalnoroSharedResource), "PropertyRangeIsNotValid")]
        public object Ezafe_T { get; set; }
        /// <summary>
        /// The meal fields use the numeric validator rather than the duration one, each allowing 0
        /// through 999.
        /// </summary>
        [NumberRangeValidator(0, 999,
            OperationResultStatus.PartTimeLunch_IsNotValid, typeof(DalnoroSharedResource), "PropertyRangeIsNotValid")]
        public object Lunch { get; set; }
        [NumberRangeValidator(0, 999,
            OperationResultStatus.PartTimeDiner_IsNotValid, typeof(DalnoroSharedResource), "PropertyRangeIsNotValid")]
        public object Diner { get; set; }
        [NumberRangeValidator(0, 999,
            OperationResultStatus.PartTimeBreakfast_IsNotValid, typeof(DalnoroSharedResource), "PropertyRangeIsNotValid")]
        public object Breakfast { get; set; }
    }
}
