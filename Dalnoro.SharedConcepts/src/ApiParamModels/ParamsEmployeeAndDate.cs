using Dalnoro.Common.Predicate;
using Dalnoro.SharedConcepts.Dto;
using System;

namespace Dalnoro.SharedConcepts.ApiParamModels
{
    /// <summary>
    /// The Params Employee And Date.
    /// </summary>
    public  class ParamsEmployeeAndDate
    {
        /// <summary>
        /// Gets or sets the value of the predicate.
        /// </summary>
        public ServicePredicateBuilder<DtoEmployee> Predicate { get; set; }

        /// <summary>
        /// Gets or sets the value of the date.
        /// </summary>
        public DateTime Date { get; set; }
    }
}
