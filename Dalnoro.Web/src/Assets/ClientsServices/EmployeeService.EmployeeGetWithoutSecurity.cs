/*
 * Fetches one employee by id through the awaited resource-information client call; if that fails,
 * the exception goes to TranslateFault and a held employee is returned instead.
 */
using System;
using System.ServiceModel;
using Dalnoro.SharedConcepts.Dto;
using System.Threading.Tasks;

namespace Dalnoro.Web.Assets.ClientsServices
{
    public partial class EmployeeService : BaseService
    {
        public async Task<DtoEmployee> EmployeeGetWithoutSecurity(long employeeId)
        {
            try
            {
                var result = await resourceInformationClient.EmployeeGetWithoutSecurityAsync(employeeId);
                return result;
            }
            
            catch (Exception ex)
            {
                TranslateFault(ex);
                // Reached only when TranslateFault returns without throwing, so callers then get
                // Support.EmployeeHolder.Employee rather than the requested employee.
                return Support.EmployeeHolder.Employee;
            }
        }
    }
}
