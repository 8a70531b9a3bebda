using System;
using System.Collections.Generic;

namespace Dalnoro.SharedConcepts.ApiParamModels
{
    /// <summary>
    /// پرامتر دریافت فهرست لاگ ها برای کارمندان در بخش در یک تاریخ
    /// </summary>
    public class ParamsEmployeeLogEmployeeGetListForEmployeeInSection
    {
        /// <summary>
        /// شماره بخش
        /// </summary>
        public List<int> SectionNumbers { get; set; }

        /// <summary>
        /// تاریخ
        /// </summary>
        public DateTime Date { get; set; }
    }
}
