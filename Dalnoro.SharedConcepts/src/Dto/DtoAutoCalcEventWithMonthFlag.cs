#region Using


#endregion

namespace Dalnoro.SharedConcepts.Dto
{
    /// <summary>
    /// Pairs an employee number with a month flag for an automatic calculation request.
    /// </summary>
    public class DtoAutoCalcEventWithMonthFlag
    {
        /// <summary>
        /// شماره کارمندی
        /// </summary>
        public int Emp_No { get; set; }

        /// <summary>
        /// قبل از بچه کردن
        /// </summary>
        public bool MonthFlag { get; set; }
    }
}
