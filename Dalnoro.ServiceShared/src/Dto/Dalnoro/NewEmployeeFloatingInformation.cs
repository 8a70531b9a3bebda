
/*
 * Extends the employee summary with floating-time settings: three time values, a maximum time and
 * count, and the FloatingToMor flag.
 */
namespace Dalnoro.ServiceShared.Dto.Dalnoro
{
    public class NewEmployeeFloatingInformation : NewDalnoroEmployeeSummary
    {
        public int DelayFloatingTime { get; set; }
        public int HurryFloatingTime { get; set; }
        public int ExitFloatingTime { get; set; }
        public int MaxFloatingTime { get; set; }
        public short MaxFloatingCount { get; set; }
        public bool FloatingToMor { get; set; }
    }
}
