using System;
using Dalnoro.Common.Predicate;
using Dalnoro.SharedConcepts.Dto;

namespace Dalnoro.SharedConcepts.ApiParamModels
{
    /// <summary>
    /// پرامتر دریافت فهرست اشخاص موجود در یک شیفت در یک تاریخ
    /// </summary>
    public class ParamsEmployeeGetListForEmployeeInShiftAtDate
    {
        /// <summary>
        /// شرایط
        /// </summary>
        public ServicePredicateBuilder<DtoEmployee> Predicate { get; set; }

        /// <summary>
        /// شماره شیفت
        /// </summary>
        public int ShiftNumber { get; set; }

        /// <summary>
        /// تاریخ
        /// </summary>
        public DateTime Date { get; set; }
    }
}
