/*
 * Checks that a shift part's DayType is a value of the day type enumeration and reports a
 * shift-part-specific status code otherwise.
 */
using System.ComponentModel.DataAnnotations;

using Dalnoro.Data.CustomValidation;
using Dalnoro.SharedConcepts;
using Dalnoro.SharedConcepts.DalnoroDefinitions;

namespace Dalnoro.Data.Metadata
{
    public class ShiftPartMetadata
    {
        [EnumValidator(typeof(DayTypeEnumeration), OperationResultStatus.ShiftPart_DayType_EnumIsNotDefined, typeof(DalnoroSharedResource), "EnumIsNotDefined")]
        public object DayType { get; set; }
    }
}
