using Dalnoro.Common.Predicate;
using Dalnoro.SharedConcepts.Dto;

namespace Dalnoro.SharedConcepts.ApiParamModels
{
    /// <summary>
    /// The Params Employee And Year.
    /// </summary>
    public class ParamsEmployeeAndYear
    {
        /// <summary>
        /// Gets or sets the value of the predicate.
        /// </summary>
        public ServicePredicateBuilder<DtoEmployee> Predicate { get; set; }

        /// <summary>
        /// Gets or sets the value of the persian year.
        /// </summary>
        public int PersianYear { get; set; }
    }
}
