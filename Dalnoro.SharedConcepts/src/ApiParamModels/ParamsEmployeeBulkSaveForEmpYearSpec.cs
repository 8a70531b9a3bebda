using Dalnoro.Common.Predicate;
using Dalnoro.SharedConcepts.Dto;
using System;

namespace Dalnoro.SharedConcepts.ApiParamModels
{
    /// <summary>
    /// پرامتر ثبت گروهی مشخصه سال شخص
    /// </summary>
    public class ParamsEmployeeBulkSaveForEmpYearSpec
    {
        /// <summary>
        /// شرایط
        /// </summary>
        public ServicePredicateBuilder<DtoEmployee> Predicate { get; set; }

        /// <summary>
        /// کد مشخصه
        /// </summary>
        public int SpecCode { get; set; }
        /// <summary>
        /// سال شمسی
        /// </summary>
        public int PersianYear { get; set; }
        /// <summary>
        /// ماه شمسی
        /// </summary>
        public int PersianMonth { get; set; }
        /// <summary>
        /// One value for the whole bulk request, not one per employee. As a non-nullable int, an
        /// omitted value binds as 0 and cannot be told apart from an explicit zero.
        /// </summary>
        public int Value { get; set; }
    }
}
