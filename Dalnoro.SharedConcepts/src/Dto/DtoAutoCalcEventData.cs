#region Using

using System;

#endregion

namespace Dalnoro.SharedConcepts.Dto
{
    /// <summary>
    /// Request for an automatic calculation of one employee for the month given by EventDate.
    /// </summary>
    public class DtoAutoCalcEventData
    {
        /// <summary>
        /// شماره کارمندی
        /// </summary>
        public int Emp_No { get; set; }

        /// <summary>
        /// تاریخ ماهیانه محاسبه
        /// </summary>
        public DateTime EventDate { get; set; }
    }
}
