using Dalnoro.Common.Predicate;
using Dalnoro.SharedConcepts.Dto;

namespace Dalnoro.SharedConcepts.ApiParamModels
{
    /// <summary>
    /// The params employee and year and month.
    /// </summary>
    public class ParamsEmployeeAndYearAndMonth
    {
        /// <summary>
        /// Gets or sets the value of the predicate.
        /// </summary>
        public ServicePredicateBuilder<DtoEmployee> Predicate { get; set; }

        /// <summary>
        /// Gets or sets the value of the persian year.
        /// </summary>
        public int PersianYear { get; set; }

        /// <summary>
        /// Gets or sets the value of the persian month.
        /// </summary>
        public int PersianMonth { get; set; }
    }
}
