using Dalnoro.Common.Predicate;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using System;
using System.Collections.Generic;

namespace Dalnoro.SharedConcepts.ApiParamModels
{
    /// <summary>
    /// The Params Karkard Get Daily Work.
    /// </summary>
    public class ParamsKarkardGetDailyWork
    {
        /// <summary>
        /// Gets or sets the value of predicate
        /// </summary>
        public ServicePredicateBuilder<DtoEmployeeSummaryInformation> Predicate { get; set; }

        /// <summary>
        /// Gets or sets the value of start date
        /// </summary>
        public DateTime StartDate { get; set; }

        /// <summary>
        /// Gets or sets the value of end date
        /// </summary>
        public DateTime EndDate { get; set; }

        /// <summary>
        /// Gets or sets the value of fields daily work
        /// </summary>
        public List<CardNumberEnumeration> FieldsDailyWork { get; set; }

        /// <summary>
        /// Gets or sets the value of is view
        /// </summary>
        public bool IsView { get; set; } = false;

        /// <summary>
        /// Gets or sets the value of the data file count.
        /// </summary>
        public int DataFileCount { get; set; }

        /// <summary>
        /// Gets or sets the value of the report monthly params.
        /// </summary>
        public bool ReportMonthlyParams { get; set; } = false;

        /// <summary>
        /// Gets or sets the value of the exclude empty data files.
        /// </summary>
        public bool ExcludeEmptyDataFiles { get; set; } = false;
    }
}
