/*
 * Extends the employee summary with one year of per-month values for a single code.
 */
namespace Dalnoro.ServiceShared.Dto.Dalnoro
{
    public class NewEmpYearSpecSummary : NewDalnoroEmployeeSummary
    {
        public int SpecCode { get; set; }
        public short Year { get; set; }
        /// <summary>
        /// M1 to M12 are nullable, so a month without a value stays null instead of zero.
        /// </summary>
        public int? M1 { get; set; }
        public int? M2 { get; set; }
        public int? M3 { get; set; }
        public int? M4 { get; set; }
        public int? M5 { get; set; }
        public int? M6 { get; set; }
        public int? M7 { get; set; }
        public int? M8 { get; set; }
        public int? M9 { get; set; }
        public int? M10 { get; set; }
        public int? M11 { get; set; }
        public int? M12 { get; set; }
    }
}
