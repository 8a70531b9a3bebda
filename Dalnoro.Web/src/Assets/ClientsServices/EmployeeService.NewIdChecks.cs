/*
 * Employee counting, employee-number lookup and new-identifier checks for the employee service.
 * Counts and number lookups build a predicate and pass it to the GetEmployeeCountAsync overload
 * that takes a builder. Next-id requests and uniqueness checks go to resourceInformationClient.
 * Most methods send exceptions to TranslateFault and, if it returns, give a fallback value.
 */
using Dalnoro.Common.Predicate;
using Dalnoro.ServiceProxy;
using Dalnoro.SharedConcepts.Dto;
using System;
using System.Threading.Tasks;
using System.Web;

namespace Dalnoro.Web.Assets.ClientsServices
{
    public partial class EmployeeService : BaseService
    {
        public async Task<int> GetEmployeeCountAsync()
        {
            try
            {
                ServicePredicateBuilder<DtoEmployee> serverPredicate = new ServicePredicateBuilder<DtoEmployee>();
                // True with no added clause matches every employee, so the count covers all of
                // them.
                serverPredicate.Criteria = Criteria<DtoEmployee>.True();
                return await GetEmployeeCountAsync(serverPredicate);
            }
            catch (Exception ex)
            {
                TranslateFault(ex);
                // -1 keeps a failure apart from an empty result, which counts 0.
                return -1;
            }
        }

        public async Task<bool> EmployeeNumberExistsAsync(int employeeId)
        {
            // Ids such as 0 or -5 give false without calling the service.
            if (employeeId <= 0)
                return false;

            ServicePredicateBuilder<DtoEmployee> serverPredicate = new ServicePredicateBuilder<DtoEmployee>();
            // No try here, so service exceptions reach the caller.
            serverPredicate.Criteria = Criteria<DtoEmployee>.True().And<int>(q => q.Emp_No, OperatorEnum.Equal, employeeId);
            return await GetEmployeeCountAsync(serverPredicate) > 0;
        }

        public async Task<int> GetNewEmployeeIdAsync()
        {
            try
            {
                return await resourceInformationClient.EmployeeGetNextIdAsync();
            }
            catch (Exception ex)
            {
                TranslateFault(ex);
                return 0;
            }
        }

        public async Task<bool> IsNewEmployeeIdAsync(int empId)
        {
            try
            {
                // Existence is inverted: true means the id is unused. The catch gives false, so a
                // failed check reads as taken.
                return await resourceInformationClient.EmployeeCheckIdExistentAsync(empId) == false;
            }
            catch (Exception ex)
            {
                TranslateFault(ex);
                return false;
            }
        }

        public async Task<bool> IsNewPersNumberIdAsync(long PersNumberId)
        {
            try
            {
                // Same inversion as the id check, for personnel numbers.
                return await resourceInformationClient.EmployeeCheckPersNumberExistentAsync(PersNumberId) == false;
            }
            catch (Exception ex)
            {
                TranslateFault(ex);
                return false;
            }
        }

    }

}
