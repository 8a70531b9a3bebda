using Dalnoro.SharedConcepts.Dto;
using System.Collections.Generic;

namespace Dalnoro.SharedConcepts.ApiParamModels
{
    /// <summary>
    /// پرامتر عدم تداخل
    /// </summary>
    public class ParamsEmployeeEmpGrpChangeInInterval
    {
        /// <summary>
        /// شماره شخص
        /// </summary>
        public int EmployeeNumber { get; set; }

        /// <summary>
        ///   تغییرات
        /// </summary>
        public List<DtoEmpGrpChangeData> ChangeData { get; set; }
    }
}
