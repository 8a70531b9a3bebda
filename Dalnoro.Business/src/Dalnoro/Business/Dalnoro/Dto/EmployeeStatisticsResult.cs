/*
 * Holds a count of personnel for one combination of Emp_Type, Gender and a nullable GroupingField.
 */
namespace Dalnoro.Business.Dalnoro.Dto
{
    public class EmployeeStatisticsResult
    {
        public int Emp_Type { get; set; }
        public byte Gender { get; set; }
        public int? GroupingField { get; set; }
        public int CountOfPersonel { get; set; }
    }
}
