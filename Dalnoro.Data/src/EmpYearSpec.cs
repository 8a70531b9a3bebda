/*
 * Entity holding one year's row of twelve monthly integers, M1 through M12, for an employee number
 * and a SpecCode, keyed by Id. It has navigation properties to both the Employee and ViewEmployee
 * records.
 */
namespace Dalnoro.Data
{
    public class EmpYearSpec : EntityBaseType
    {

        public int Id { get; set; }

        public int Emp_No { get; set; }

        public int SpecCode { get; set; }

        public short Year { get; set; }

        public int M1 { get; set; }

        public int M2 { get; set; }

        public int M3 { get; set; }

        public int M4 { get; set; }

        public int M5 { get; set; }

        public int M6 { get; set; }

        public int M7 { get; set; }

        public int M8 { get; set; }

        public int M9 { get; set; }

        public int M10 { get; set; }

        public int M11 { get; set; }

        public int M12 { get; set; }

        /// <summary>
        /// The Employee navigation property's name as a string, for code that refers to that
        /// navigation by name.
        /// </summary>
        public const string NavigationPropertyEmployee = "Employee";

        public virtual ViewEmployee ViewEmployee { get; set; }
        public virtual Employee Employee { get; set; }
    }
}
