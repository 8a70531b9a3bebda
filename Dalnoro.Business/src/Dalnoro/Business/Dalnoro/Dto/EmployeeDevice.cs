/*
 * Adds no members to EmployeeSummaryInformation and only gives that shape its own type name.
 */
using Dalnoro.Data;

namespace Dalnoro.Business.Dalnoro.Dto
{
   public class EmployeeDevice: EmployeeSummaryInformation
    {
   
    }
}
