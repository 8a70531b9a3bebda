using System;
using System.Collections.Generic;

namespace Dalnoro.SharedConcepts.ApiParamModels
{
    /// <summary>
    /// پرامتر شماره اشخاص و بازه زمانی
    /// </summary>
    public class ParamsEmployeeNumberAndInterval
    {
        /// <summary>
        /// شماره اشخاص
        /// </summary>
        public List<int> EmployeeNumbers { get; set; }

        /// <summary>
        /// از تاریخ
        /// </summary>
        public DateTime StartDate { get; set; }

        /// <summary>
        /// تا تاریخ
        /// </summary>
        public DateTime EndDate { get; set; }
    }
}
