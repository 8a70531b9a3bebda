/*
 * Employee summary extended with six integer over-limit values. They are plain ints rather than
 * nullable, so a field that is never assigned reads as zero instead of null.
 */
using Dalnoro.Data;

namespace Dalnoro.Business.Dalnoro.Dto
{
    public class EmployeeOversLimitation : EmployeeSummaryInformation
    {
        public int Prev_BNOver { get; set; }
        public int After_BNOver { get; set; }
        public int Bain_BNOver { get; set; }
        public int Holiday_BNOver { get; set; }
        public int MinHolidOver { get; set; }
        public int MaxHolidOver { get; set; }
    }
}
