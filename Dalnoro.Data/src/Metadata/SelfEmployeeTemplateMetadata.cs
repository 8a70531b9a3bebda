/*
 * Declares enum-membership checks for three properties, each naming the enumeration its value must
 * belong to, its own failure status and the same shared resource message key.
 */
using System.ComponentModel.DataAnnotations;
using Dalnoro.Data.CustomValidation;
using Dalnoro.SharedConcepts;
using Dalnoro.SharedConcepts.DalnoroDefinitions;

namespace Dalnoro.Data.Metadata
{
    public class SelfEmployeeTemplateMetadata
    {

        [EnumValidator(typeof(EnrollStandardEnumeration), OperationResultStatus.EnrollStandardIsNotDefined, typeof(DalnoroSharedResource), "EnumIsNotDefined")]
        public object EnrollStandard { get; set; }

        [EnumValidator(typeof(EnrollTypeEnumeration), OperationResultStatus.EnrollTypeIsNotDefined, typeof(DalnoroSharedResource), "EnumIsNotDefined")]
        public object EnrollType { get; set; }

        /// <summary>
        /// The failure status here is ProducerNoIsNotDefined, which follows the property name
        /// rather than the enumeration's name, unlike the other two.
        /// </summary>
        [EnumValidator(typeof(ProducerEnumeration), OperationResultStatus.ProducerNoIsNotDefined, typeof(DalnoroSharedResource), "EnumIsNotDefined")]
        public object ProducerNo { get; set; }
    }
}
