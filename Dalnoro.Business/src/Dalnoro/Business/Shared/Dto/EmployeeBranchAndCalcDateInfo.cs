/*
 * Bundles an employee number with a branch code and the year, month and start day that a
 * calculation period is keyed on.
 */
namespace Dalnoro.Business.Shared.Dto
{
    public class EmployeeBranchAndCalcDateInfo
    {
        #region ================================= Propery ==================================
        public int Emp_No { get; set; }
        public int BranchCode { get; set; }
        public int StartDay { get; set; }
        public int CalcYear { get; set; }
        public int CalcMonth { get; set; }
        #endregion
    }
}
