/*
 * Limits two hospital productivity time properties with the same duration range validator and the
 * same bounds, 400 and 900. The two rules differ only in the status code they report, so a caller
 * can tell which property failed.
 */
using System.ComponentModel.DataAnnotations;

using Dalnoro.Data.CustomValidation;
using Dalnoro.SharedConcepts;
using Dalnoro.SharedConcepts.DalnoroDefinitions;

namespace Dalnoro.Data.Metadata
{
    public class HospitalProductivityMetadata
    {
        [HourMinuteDurationRangeValidator(400, 900, OperationResultStatus.HospitalProductivity_GTimeMustBeIn400To900, typeof(DalnoroSharedResource), "PropertyRangeIsNotValid")]
        public object GTime { get; set; }
        [HourMinuteDurationRangeValidator(400, 900, OperationResultStatus.HospitalProductivity_DefaultGTimeMustBeIn400To900, typeof(DalnoroSharedResource), "PropertyRangeIsNotValid")]
        public object DefaultGTime { get; set; }
    }
}
