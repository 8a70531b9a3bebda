using Dalnoro.Common.Predicate;
using Dalnoro.SharedConcepts.Dto;
using System;

namespace Dalnoro.SharedConcepts.ApiParamModels
{
    /// <summary>
    /// پرامتر ثبت گروهی کارکرد دستی
    /// </summary>
    public class ParamsDalnoroHandBulkSave
    {
        /// <summary>
        /// شرایط
        /// </summary>
        public ServicePredicateBuilder<DtoEmployee> Predicate { get; set; }

        /// <summary>
        /// سال شمسی
        /// </summary>
        public int YearPersian { get; set; }
        /// <summary>
        /// ماه شمسی
        /// </summary>
        public int MonthPersian { get; set; }

        /// <summary>
        /// ورودی
        /// </summary>
        public DtoHandwork HandworkForSave { get; set; }
    }
}
