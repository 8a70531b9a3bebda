/*
 * Pairs two filters for a count request: a ServicePredicateBuilder over DtoSection and another
 * over DtoEmployee. The class only stores both references, so how they combine is up to the code
 * that reads them.
 */
namespace Dalnoro.SharedConcepts.ApiParamModels
{
    using System.Diagnostics;
    using Dalnoro.Common.Predicate;
    using Dalnoro.SharedConcepts.DalnoroDefinitions;
    using Dalnoro.SharedConcepts.Dto;
    public class ParamsSectionGetEmployeeCount
    {
        /// <summary>
        /// Both predicate fields start null, and the setters store whatever reference they get,
        /// including null.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private ServicePredicateBuilder<DtoSection> predicateSection;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private ServicePredicateBuilder<DtoEmployee> predicateEmployee;
        public ParamsSectionGetEmployeeCount() : 
                base()
        {
        }
        public ServicePredicateBuilder<DtoSection> PredicateSection
        {
            get
            {
                return this.predicateSection;
            }
            set
            {
                this.predicateSection = value;
            }
        }
        public ServicePredicateBuilder<DtoEmployee> PredicateEmployee
        {
            get
            {
                return this.predicateEmployee;
            }
            set
            {
                this.predicateEmployee = value;
            }
        }
    }
}
