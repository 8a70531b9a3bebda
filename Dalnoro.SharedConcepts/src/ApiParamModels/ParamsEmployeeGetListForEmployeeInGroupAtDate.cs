using System;
using System.Collections.Generic;

namespace Dalnoro.SharedConcepts.ApiParamModels
{
    /// <summary>
    /// پرامتر دریافت اشخاص گروه در یک تاریخ
    /// </summary>
    public class ParamsEmployeeGetListForEmployeeInGroupAtDate
    {
        /// <summary>
        /// شماره گروه ها
        /// </summary>
        public List<short> GroupNumbers { get; set; }

        /// <summary>
        /// تاریخ
        /// </summary>
        public DateTime Date { get; set; }
    }
}
