
/*
 * Adds two integer values, MJobran and RJobran, to the employee summary.
 */
namespace Dalnoro.ServiceShared.Dto.Dalnoro
{
    public class NewEmployeeJobran : NewDalnoroEmployeeSummary
    {
        public int MJobran { get; set; }
        public int RJobran { get; set; }
    }
}
