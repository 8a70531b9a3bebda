using Dalnoro.Common.Predicate;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using System;
using System.Collections.Generic;

namespace Dalnoro.SharedConcepts.ApiParamModels
{
    /// <summary>
    /// The Params Employee And Interval And Card Numbers For Employee Attendance.
    /// </summary>
    public  class ParamsEmployeeAndIntervalAndCardNumbers
    {
        /// <summary>
        /// Gets or sets the value of the predicate.
        /// </summary>
        public ServicePredicateBuilder<DtoEmployee> Predicate { get; set; }

        /// <summary>
        /// Gets or sets the value of the start date.
        /// </summary>
        public DateTime StartDate { get; set; }

        /// <summary>
        /// Gets or sets the value of the end date.
        /// </summary>
        public DateTime EndDate { get; set; }

        /// <summary>
        /// Gets or sets the value of the card numbers.
        /// </summary>
        public List<CardNumberEnumeration> CardNumbers { get; set; }
    }
}
