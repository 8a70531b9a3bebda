using Dalnoro.Common.Predicate;
using Dalnoro.SharedConcepts.Dto;
using System;

namespace Dalnoro.SharedConcepts.ApiParamModels
{
    /// <summary>
    /// The params Karkard Get Summary For Hourly Contract Save Only
    /// </summary>
    public class ParamsKarkardGetSummaryStatusForHourlyContractSaveOnly
    {
        /// <summary>
        /// Gets or sets the value of predicate.
        /// </summary>
        public ServicePredicateBuilder<DtoEmployeeSummaryInformation> Predicate { get; set; }

        /// <summary>
        /// Gets or sets the value of start date.
        /// </summary>
        public DateTime StartDate { get; set; }

        /// <summary>
        /// Gets or sets the value of end date.
        /// </summary>
        public DateTime EndDate { get; set; }

        /// <summary>
        /// Gets or sets the value of the is summary report only.
        /// </summary>
        public bool IsSummaryReportOnly { get; set; }

        /// <summary>
        /// Gets or sets the value of the reduce food time.
        /// </summary>
        public bool ReduceFoodTime { get; set; }
    }
}
