/*
 * Flat mutable record tying an employee number, year and month to a spec code with a boolean type
 * flag, a value and a show-format integer; no ranges are enforced.
 */
namespace Dalnoro.ServiceShared.HelperAndUtilities.SharedDto
{
    public class EmpYearSpecStandardFormat
    {
        public EmpYearSpecStandardFormat()
        {
        }

        public int Emp_No { get; set; }
        public int Year { get; set; }
        public int Month { get; set; }
        public int SpecCode { get; set; }
        public bool SpecType { get; set; }
        public int SpecCodeValue { get; set; }
        public int SpecCodeValueShowFormat { get; set; }
    }
}
