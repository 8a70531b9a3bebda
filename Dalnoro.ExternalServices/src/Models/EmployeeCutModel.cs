using System;

namespace Dalnoro.ExternalServices.Models
{
    /// <summary>
    /// IsCut is a separate flag, not derived from EndDate. A cut can be sent with a null date.
    /// </summary>
    public class EmployeeCutModel
    {
        /// <summary>
        /// کارمند
        /// </summary>
        public long EmployeeNumber { get; set; }
        /// <summary>
        /// تاریخ قطع همکاری
        /// </summary>
        public DateTime? EndDate { get; set; }
        /// <summary>
        /// قطع همکاری
        /// </summary>
        public bool IsCut { get; set; }
        /// <summary>
        /// دلیل قطع همکاری
        /// </summary>
        public string CutReason { get; set; }
    }
}
