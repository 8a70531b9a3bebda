using System;

namespace Dalnoro.ExternalServices.Models
{
    /// <summary>
    /// مدل تاریخ بازگشت پرسنل
    /// </summary>
    public class EmployeeRecruitmentModel
    {   
        /// <summary>
        /// شماره کارمند
        /// </summary>
        public long EmployeeNumber { get; set; }

        /// <summary>
        /// تاریخ
        /// </summary>
        public DateTime EmpDate { get; set; }
    }
}
