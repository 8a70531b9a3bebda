/*
 * Holds an employee number, a year and month, and a specification code with its value and related
 * settings, without any logic.
 */
using Dalnoro.SharedConcepts;
using Dalnoro.SharedConcepts.DalnoroDefinitions;

namespace Dalnoro.ServiceShared.Dto.Dalnoro
{
    public class NewEmpYearSpecStandardFormat
    {
        public long Emp_No { get; set; }
        public int Year { get; set; }
        public int Month { get; set; }
        public int SpecCode { get; set; }
        public bool SpecType { get; set; }
        public int SpecCodeValue { get; set; }
        public int SpecCodeValueShowFormat { get; set; }
    }
}
