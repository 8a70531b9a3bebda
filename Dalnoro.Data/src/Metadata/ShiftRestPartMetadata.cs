/*
 * Validates a shift rest part: DayType must belong to the day type enumeration, and its duration
 * standard time must lie between 1 and 90.
 */
using System.ComponentModel.DataAnnotations;

using Dalnoro.Data.CustomValidation;
using Dalnoro.SharedConcepts;
using Dalnoro.SharedConcepts.DalnoroDefinitions;

namespace Dalnoro.Data.Metadata
{
    public class ShiftRestPartMetadata
    {
        /// <summary>
        /// Uses the same enumeration as the shift part rule but a separate status code, so failures
        /// from the two records can be told apart.
        /// </summary>
        [EnumValidator(typeof(DayTypeEnumeration), OperationResultStatus.ShiftRestPart_DayType_EnumIsNotDefined, typeof(DalnoroSharedResource), "EnumIsNotDefined")]
        public object DayType { get; set; }
        [NumberRangeValidator(1, 90, OperationResultStatus.ShiftRestPart_ShiftRestPartDurationStandardTime_IsNotValid, typeof(DalnoroSharedResource), "PropertyRangeIsNotValid")]
        public object ShiftRestPartDurationStandardTime { get; set; }
    }
}
