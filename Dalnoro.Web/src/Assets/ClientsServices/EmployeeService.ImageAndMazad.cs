/*
 * Forwards employee image and thumbnail requests and several employee list, count and save calls
 * to resourceInformationClient. The read methods catch any exception, hand it to TranslateFault
 * and then return a fallback: null, or 0 for the count. The save methods have no try/catch, so
 * their exceptions reach the caller. The image lookup builds its own predicate from an employee
 * number, while the other queries pass the caller's ServicePredicateBuilder through unchanged.
 */
using Dalnoro.Common.Predicate;
using Dalnoro.ServiceProxy;
using Dalnoro.SharedConcepts.Dto;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Dalnoro.Web.Assets.ClientsServices
{
    public partial class EmployeeService : BaseService
    {
        public async Task<DtoEmployeeImageAndThumbnail> EmployeeImageAndThumbnailGetByEmpNo(int empNo)
        {
            try
            {
                // An employee number of zero or below returns null without calling the service.
                if (empNo <= 0)
                    return null;
                var predicate = new ServicePredicateBuilder<DtoEmployee>();
                // Criteria starts from True(), so And adds the Emp_No equality test as the only
                // filter.
                predicate.Criteria = Criteria<DtoEmployee>.True().And(q => q.Emp_No, OperatorEnum.Equal, empNo);
                var list = await resourceInformationClient.EmployeeExtendedInfoGetListForImageAndThumbnailAsync(predicate);
                // The service returns a list, and only its first element is used; an empty list
                // yields null.
                return list.FirstOrDefault();
            }
            catch (Exception ex)
            {
                TranslateFault(ex);
                return null;
            }
        }
        /// <summary>
        /// Any fault from the service propagates to the caller, because this method has no
        /// try/catch.
        /// </summary>
        public async Task SaveEmployeeImageAndThumbnail(DtoEmployeeImageAndThumbnail dto)
        {
            // The service save takes a list, so the single dto is wrapped in a one-element list.
            await this.resourceInformationClient.EmployeeExtendedInfoSaveForImageAndThumbnailAsync(new List<DtoEmployeeImageAndThumbnail>() { dto });
        }
        public async Task<List<DtoEmployeeMazadMor>> EmployeeGetListForMazadMorAsync(ServicePredicateBuilder<DtoEmployee> predicate)
        {
            try
            {
                var returnValue = await resourceInformationClient.EmployeeGetListForMazadMorAsync(predicate);
                return returnValue;
            }
            catch (Exception ex)
            {
                // After a fault callers get null rather than a list, so they must check for it.
                TranslateFault(ex);
                return null;
            }
        }

        public async Task<List<DtoEmployeeMazadAndKasrEsth>> EmployeeGetListForMazadAndKasrEsthAsync(
            ServicePredicateBuilder<DtoEmployee> predicate)
        {
            try
            {
                var returnValue = await resourceInformationClient.EmployeeGetListForMazadAndKasrEsthAsync(predicate);
                return returnValue;
            }
            catch (Exception ex)
            {
                TranslateFault(ex);
                return null;
            }
        }

        public async Task<int> EmployeeGetCountForMazadAndKasrEsthAsync(
            ServicePredicateBuilder<DtoEmployee> predicate)
        {
            try
            {
                var returnValue = await resourceInformationClient.EmployeeGetCountForMazadAndKasrEsthAsync(predicate);
                return returnValue;
            }
            catch (Exception ex)
            {
                TranslateFault(ex);
                // A fault returns 0, the same value as a query that matches no employees.
                return 0;
            }
        }
        public async Task<bool> EmployeeSaveForMazadAndKasrEsthAsync(
            List<DtoEmployeeMazadAndKasrEsth> list)
        {
            var returnValue = await resourceInformationClient.EmployeeSaveForMazadAndKasrEsthAsync(list);
            return returnValue;
        }
        /// <summary>
        /// The predicate and the field/value pairs go to the service together in one call. The bool
        /// result comes straight from the service, and exceptions are not caught here.
        /// </summary>
        public async Task<bool> EmployeeBulkSaveForMazadAndKasrEsthAsync(
            ServicePredicateBuilder<DtoEmployee> predicate,
            List<KeyValuePair<string, object>> fieldsAndValues)
        {
            var returnValue = await resourceInformationClient.EmployeeBulkSaveForMazadAndKasrEsthAsync(predicate, fieldsAndValues);
            return returnValue;
        }
    }
}
