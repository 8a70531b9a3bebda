/*
 * Adds two integer values, MJobran and RJobran, to the employee summary fields.
 */
using Dalnoro.Data;

namespace Dalnoro.Business.Dalnoro.Dto
{
   public class EmployeeJobran: EmployeeSummaryInformation
    {
       public int MJobran { get; set; }
       public int RJobran { get; set; }
    }
}
