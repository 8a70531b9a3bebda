/*
 * Bounds two yearly parameter counts with a numeric range check: MaxMonthlyEste from 0 to 31 and
 * MaxYearlyEste from 0 to 366.
 */
using System.ComponentModel.DataAnnotations;

using Dalnoro.SharedConcepts;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.Data.CustomValidation;

namespace Dalnoro.Data.Metadata
{
    public class ParamFileYearlyMetadata
    {
        [NumberRangeValidator(0, 31,
            OperationResultStatus.ParamFileYearly_MaxMonthlyEste_IsNotValid, typeof(DalnoroSharedResource), "PropertyRangeIsNotValid")]
        public object MaxMonthlyEste { get; set; }
        /// <summary>
        /// Each rule names its own status code but shares the "PropertyRangeIsNotValid" message key
        /// with the other.
        /// </summary>
        [NumberRangeValidator(0, 366,
            OperationResultStatus.ParamFileYearly_MaxYearlyEste_IsNotValid, typeof(DalnoroSharedResource), "PropertyRangeIsNotValid")]
        public object MaxYearlyEste { get; set; }
    }
}
