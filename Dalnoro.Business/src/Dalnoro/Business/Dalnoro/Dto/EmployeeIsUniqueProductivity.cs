/*
 * Adds an optional hospital productivity id and a short Is_Uniq value to the employee summary
 * fields.
 */
using Dalnoro.Data;

namespace Dalnoro.Business.Dalnoro.Dto
{
    public class EmployeeIsUniqueProductivity : EmployeeSummaryInformation
    {
       
        public int? HospitalProductivityId { get; set; }
        public short Is_Uniq { get; set; }
    }
}
