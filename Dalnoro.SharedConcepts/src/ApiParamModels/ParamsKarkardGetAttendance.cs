using Dalnoro.Common.Predicate;
using Dalnoro.SharedConcepts.Dto;
using System;

namespace Dalnoro.SharedConcepts.ApiParamModels
{
    /// <summary>
    /// The Params Karkard Get Attendance.
    /// </summary>
    public class ParamsKarkardGetAttendance
    {
        /// <summary>
        /// Gets or sets the value of predicate
        /// </summary>
        public ServicePredicateBuilder<DtoEmployeeSummaryInformation> Predicate { get; set; }

        /// <summary>
        /// Gets or sets the value of Start date
        /// </summary>
        public DateTime StartDate { get; set; }

        /// <summary>
        /// Gets or sets the value of end date
        /// </summary>
        public DateTime EndDate { get; set; }

        /// <summary>
        /// Gets or sets the value of the get dataFile.
        /// </summary>
        public bool GetDataFile { get; set; }

        /// <summary>
        /// Gets or sets the value of report complete works.
        /// </summary>
        public bool ReportCompleteWorks { get; set; }
    }
}
