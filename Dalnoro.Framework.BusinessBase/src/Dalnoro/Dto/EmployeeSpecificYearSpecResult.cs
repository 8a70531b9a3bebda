/*
 * Holds twelve monthly values, M1 through M12, for one combination of Emp_No, SpecCode and Year.
 */
namespace Dalnoro.Framework.BusinessBase.Dalnoro.Dto
{
    public class EmployeeSpecificYearSpecResult
    {
        public int Emp_No { get; set; }
        public int SpecCode { get; set; }
        public int Year { get; set; }
        /// <summary>
        /// Each month is nullable, so a month with no value stays null instead of reading as zero.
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
