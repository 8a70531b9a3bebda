/*
 * Forwards employee floating-type and Jobran requests to resourceInformationClient, passing
 * predicates and models through unchanged. The read methods catch any exception, hand it to
 * TranslateFault and then return an empty list or zero. The save methods have no catch, so
 * exceptions reach the caller.
 */
namespace Dalnoro.Web.Assets.ClientsServices
{
    using System;
    using System.Collections.Generic;
    using System.Threading.Tasks;
    using Dalnoro.Common.Predicate;
    using SharedConcepts.Dto;

    public partial class EmployeeService : BaseService
    {
        /// <summary>
        /// A null predicate, the default, is forwarded as it is.
        /// </summary>
        public async Task<List<DtoEmployeeFloatingInformation>> EmployeeGetListForFloatingInformationAsync(ServicePredicateBuilder<DtoEmployee> predicate = null)
        {
            try
            {
                return await this.resourceInformationClient.EmployeeGetListForFloatingInformationAsync(predicate);
            }
            catch (Exception ex)
            {
                // If TranslateFault returns instead of throwing, callers get an empty list, so a
                // failed fetch looks the same as a fetch with no matches.
                TranslateFault(ex);
                return new List<DtoEmployeeFloatingInformation>();
            }
        }

        public async Task<int> EmployeeGetCountForFloatingTypeAsync(ServicePredicateBuilder<DtoEmployee> predicate = null)
        {
            try
            {
                return await this.resourceInformationClient.EmployeeGetCountForFloatingTypeAsync(predicate);
            }
            catch (Exception ex)
            {
                // Zero is returned both for a failure and for no matching employees.
                TranslateFault(ex);
                return 0;
            }
        }

        /// <summary>
        /// With no try/catch here, any exception from the client propagates to the caller.
        /// </summary>
        public async Task EmployeeSaveForFloatingTypeAsync(List<DtoEmployeeFloatingType> model)
        {
            await this.resourceInformationClient.EmployeeSaveForFloatingTypeAsync(model);
        }

        /// <summary>
        /// The predicate selects the employees, and propertyValues pairs each string key with its
        /// value; the bool is passed back from the client as it is.
        /// </summary>
        public async Task<bool> EmployeeBulkSaveForFloatingTypeAsync(ServicePredicateBuilder<DtoEmployee> predicate, List<KeyValuePair<string, object>> propertyValues)
        {
            return await this.resourceInformationClient.EmployeeBulkSaveForFloatingTypeAsync(predicate, propertyValues);
        }

        public async Task<List<DtoEmployeeJobran>> EmployeeGetListForJobranAsync(ServicePredicateBuilder<DtoEmployee> predicate = null)
        {
            try
            {
                return await this.resourceInformationClient.EmployeeGetListForJobranAsync(predicate);
            }
            catch (Exception ex)
            {
                TranslateFault(ex);
                // Same fallback as the floating list: an empty list after a handled fault.
                return new List<DtoEmployeeJobran>();
            }
        }

        public async Task<int> EmployeeGetCountForJobranAsync(ServicePredicateBuilder<DtoEmployee> predicate = null)
        {
            try
            {
                return await this.resourceInformationClient.EmployeeGetCountForJobranAsync(predicate);
            }
            catch (Exception ex)
            {
                TranslateFault(ex);
                // As with the floating count, a handled fault gives zero.
                return 0;
            }
        }

        /// <summary>
        /// Like the floating-type save, client exceptions are not caught here.
        /// </summary>
        public async Task EmployeeSaveForJobranAsync(List<DtoEmployeeJobran> model)
        {
            await this.resourceInformationClient.EmployeeSaveForJobranAsync(model);
        }

        public async Task<bool> EmployeeBulkSaveForJobranAsync(ServicePredicateBuilder<DtoEmployee> predicate, List<KeyValuePair<string, object>> propertyValues)
        {
            return await this.resourceInformationClient.EmployeeBulkSaveForJobranAsync(predicate, propertyValues);
        }
    }
}
