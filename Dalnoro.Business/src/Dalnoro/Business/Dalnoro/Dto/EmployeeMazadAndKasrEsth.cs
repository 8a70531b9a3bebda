/*
 * Adds a short Ez_Type, three integer Mazad times and four Kasr_Esth values to the employee
 * summary fields.
 */
using Dalnoro.Data;

namespace Dalnoro.Business.Dalnoro.Dto
{
    public class EmployeeMazadAndKasrEsth : EmployeeSummaryInformation
    {
        public short Ez_Type { get; set; }
        public int Mazad_Time { get; set; }
        public int Mazad_TimeR { get; set; }
        public int Mazad_TimeRz { get; set; }
        public int Kasr_Esth { get; set; }
        public int Holiday_KasrEsth { get; set; }
        /// <summary>
        /// This is a short, like Ez_Type, while every other value in this class is an int.
        /// </summary>
        public short Kasr_EsthType { get; set; }
        public int Holiday_KasrBh { get; set; }
    }
}
