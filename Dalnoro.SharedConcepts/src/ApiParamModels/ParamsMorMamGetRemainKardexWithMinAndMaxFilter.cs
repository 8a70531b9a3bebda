using Dalnoro.Common.Predicate;
using Dalnoro.SharedConcepts.Dto;
using System;

namespace Dalnoro.SharedConcepts.ApiParamModels
{
    /// <summary>
    /// پرامتر دریافت مانده کارتکس با اعمال حداقل و حداکثر آن
    /// </summary>
    public class ParamsMorMamGetRemainKardexWithMinAndMaxFilter
    {
        /// <summary>
        /// شرایط
        /// </summary>
        public ServicePredicateBuilder<DtoEmployee> Predicate { get; set; }

        /// <summary>
        /// تاریخ
        /// </summary>
        public DateTime Date { get; set; }

        /// <summary>
        /// حداقل مقدار کل دقیقه
        /// </summary>
        public int? MinValueTotalMinute { get; set; }

        /// <summary>
        /// حداکثر مقدار کل دقیقه
        /// </summary>
        public int? MaxValueTotalMinute { get; set; }
    }
}
