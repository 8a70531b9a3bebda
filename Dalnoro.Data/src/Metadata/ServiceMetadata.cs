using Dalnoro.Data.CustomValidation;
using Dalnoro.SharedConcepts;
using Dalnoro.SharedConcepts.DalnoroDefinitions;

namespace Dalnoro.Data.Metadata
{
    public class ServiceMetadata
    {
        /// <summary>
        /// Passes the bounds 0 and 30, the PropertyRangeIsNotValid status and the
        /// PropertyRangeIsNotValid key in DalnoroSharedResource to the validator on this
        /// object-typed property.
        /// </summary>
        [HourMinuteDurationRangeValidator(0, 30, OperationResultStatus.PropertyRangeIsNotValid, typeof(DalnoroSharedResource), "PropertyRangeIsNotValid")]
        public object ServiceReachTime { get; set; }
    }
}
