/*
 * Adds floating-time settings to the employee summary fields: four integer times, a maximum count
 * and a boolean FloatingToMor flag.
 */
using Dalnoro.Data;

namespace Dalnoro.Business.Dalnoro.Dto {
    public class EmployeeFloatingInformation : EmployeeSummaryInformation {
        public int DelayFloatingTime { get; set; }
        public int HurryFloatingTime { get; set; }
        public int ExitFloatingTime { get; set; }
        public int MaxFloatingTime { get; set; }
        /// <summary>
        /// This is a short, unlike the integer times, so counts above 32767 cannot be held.
        /// </summary>
        public short MaxFloatingCount { get; set; }
        public bool FloatingToMor { get; set; }
    }
}
