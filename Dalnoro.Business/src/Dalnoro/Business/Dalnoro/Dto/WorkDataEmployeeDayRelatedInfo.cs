/*
 * Holds two per-day integer values for an employee, both zero until set.
 */
namespace Dalnoro.Business.Dalnoro.Dto
{
    public class WorkDataEmployeeDayRelatedInfo
    {
        public WorkDataEmployeeDayRelatedInfo()
        { }

        public int Mazad_TimeRInDay { get; set; }
        public int Mazad_TimeRStandardTimeInDay { get; set; }
    }
}
