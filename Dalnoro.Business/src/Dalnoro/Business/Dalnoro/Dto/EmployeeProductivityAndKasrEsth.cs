/*
 * Adds the same four Kasr_Esth fields as EmployeeMazadAndKasrEsth to the employee summary, plus
 * service months, hard work percent, unusual turn shift time and a productivity id.
 */
using Dalnoro.Data;

namespace Dalnoro.Business.Dalnoro.Dto
{
    public class EmployeeProductivityAndKasrEsth : EmployeeSummaryInformation {
        public int Kasr_Esth { get; set; }
        public int Holiday_KasrEsth { get; set; }
        public short Kasr_EsthType { get; set; }
        public int Holiday_KasrBh { get; set; }
        public int MonthOfKhedmat { get; set; }
        public int HardWorkPercent { get; set; }
        public int UnusualTurnShiftTime { get; set; }
        /// <summary>
        /// This is the only nullable field in the class, so it can stay unset while the other
        /// values are filled.
        /// </summary>
        public int? HospitalProductivityId { get; set; }
    }
}
