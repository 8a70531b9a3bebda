/*
 * Restricts a sample's SampleType to values defined in the sample type enumeration, reporting its
 * own status code and the "EnumIsNotDefined" message key when the value is not defined.
 */
using System.ComponentModel.DataAnnotations;

using Dalnoro.SharedConcepts;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.Data.CustomValidation;

namespace Dalnoro.Data.Metadata
{
    public class SampleMetadata
    {
        [EnumValidator(typeof(SampleTypeEnumeration), OperationResultStatus.SampleTypeEnumeration_EnumIsNotDefined, typeof(DalnoroSharedResource), "EnumIsNotDefined")]
        public object SampleType { get; set; }

    }
}
