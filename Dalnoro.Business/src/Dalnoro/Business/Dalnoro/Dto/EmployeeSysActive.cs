/*
 * Adds one boolean Sys_Active flag to the employee summary fields.
 */
using Dalnoro.Data;

namespace Dalnoro.Business.Dalnoro.Dto
{
   public class EmployeeSysActive : EmployeeSummaryInformation
    {
       public bool Sys_Active { get; set; }
    }
}
