using Dalnoro.Common.Predicate;
using Dalnoro.SharedConcepts.Dto;
using System;

namespace Dalnoro.SharedConcepts.ApiParamModels
{
    /// <summary>
    /// پرامتر دریافت فهرست لاگ های اشخاص در یک تاریخ
    /// </summary>
    public class ParamsEmployeeLogEmployeeAndDate
    {
        /// <summary>
        /// شرایط 
        /// </summary>
        public ServicePredicateBuilder<DtoViewLogEmployee> Predicate { get; set; }

        /// <summary>
        /// تاریخ
        /// </summary>
        public DateTime Date { get; set; }


    }
}
