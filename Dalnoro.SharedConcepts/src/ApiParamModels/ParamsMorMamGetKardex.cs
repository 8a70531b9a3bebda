using Dalnoro.Common.Predicate;
using Dalnoro.SharedConcepts.Dto;
using System;

namespace Dalnoro.SharedConcepts.ApiParamModels
{
    /// <summary>
    /// پرامتر دریافت کارتکس برای مرمم
    /// </summary>
    public class ParamsMorMamGetKardex
    {
        /// <summary>
        /// شرایط
        /// </summary>
        public ServicePredicateBuilder<DtoEmployee> Predicate { get; set; }

        /// <summary>
        /// از تاریخ
        /// </summary>
        public DateTime? StartDate { get; set; }

        /// <summary>
        /// تا تاریخ
        /// </summary>
        public DateTime? EndDate { get; set; }
    }
}
