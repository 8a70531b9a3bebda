/*
 * Declares validation rules for three employee template properties, each checked against an
 * enumeration type so that values outside it are rejected. On failure each rule supplies its own
 * status code, while all three share the resource type and the "EnumIsNotDefined" message key.
 */
using System.ComponentModel.DataAnnotations;

using Dalnoro.Data.CustomValidation;
using Dalnoro.SharedConcepts;
using Dalnoro.SharedConcepts.DalnoroDefinitions;

namespace Dalnoro.Data.Metadata
{
    public class EmployeeTemplateMetadata
    {
        [EnumValidator(typeof(EnrollStandardEnumeration),
            OperationResultStatus.EnrollStandardEnumeration_EnumIsNotDefined, typeof(DalnoroSharedResource), "EnumIsNotDefined")]
        public object EnrollStandard { get; set; }
        [EnumValidator(typeof(EnrollTypeEnumeration), OperationResultStatus.EnrollType_EnumIsNotDefined, typeof(DalnoroSharedResource), "EnumIsNotDefined")]
        public object EnrollType { get; set; }
        [EnumValidator(typeof(ProducerEnumeration), OperationResultStatus.ProducerEnumeration_EnumIsNotDefined, typeof(DalnoroSharedResource), "EnumIsNotDefined")]
        public object ProducerNo { get; set; }
    }
}
