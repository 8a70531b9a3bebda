using System;
using System.Collections.Generic;

namespace Dalnoro.SharedConcepts.ApiParamModels
{
    /// <summary>
    /// پرامتر دریافت مانده کار اضافی در یک تاریخ
    /// </summary>
    public class ParamsMorMamGetRemainKardexAtSpecificDate
    {
        /// <summary>
        /// شماره کارمند
        /// </summary>
        public List<int> EmployeeNumbers { get; set; }

        /// <summary>
        /// تاریخ
        /// </summary>
        public DateTime Date { get; set; }
    }
}
