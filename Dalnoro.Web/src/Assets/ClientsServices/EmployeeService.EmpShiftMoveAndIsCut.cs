/*
 * Forwards employee requests to resourceInformationClient and returns its results: moving shifts
 * to the next year, listing and saving employees for IsCut, and two counts. Every method except
 * the save catches any exception, hands it to TranslateFault, and then returns an empty list or
 * zero. Callers therefore cannot tell a failed call from an empty result.
 */
using Dalnoro.Common.Predicate;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.ServiceProxy;

namespace Dalnoro.Web.Assets.ClientsServices
{
    public partial class EmployeeService : BaseService
    {
        #region EmpShiftMoveToNextYear

        public async Task<List<DtoEmployeeSummaryInformation>> EmpShiftMoveToNextYear(DtoEmpShiftMoveToNextYear dto)
        {
            try
            {
                List<DtoEmployeeSummaryInformation> list = await resourceInformationClient.EmpShiftMoveToNextYearAsync(dto);
                // Awaiting Task.FromResult yields the same list, so the caller gets the client's
                // list as returned.
                return await Task.FromResult(list);
            }
            catch (Exception ex)
            {
                TranslateFault(ex);
                // The exception is not rethrown, so the caller continues with an empty list.
                return await Task.FromResult(new List<DtoEmployeeSummaryInformation>());
            }
        }

        #endregion // EmpShiftMoveToNextYear

        #region IsCut

        public async Task<List<DtoEmployeeIsCut>> EmployeeGetListForIsCut(ServicePredicateBuilder<DtoEmployee> filter)
        {
            try
            {
                List<DtoEmployeeIsCut> list = await resourceInformationClient.EmployeeGetListForIsCutAsync(filter);
                return await Task.FromResult(list);
            }
            catch (Exception ex)
            {
                TranslateFault(ex);
                return await Task.FromResult(new List<DtoEmployeeIsCut>());
            }
        }

        /// <summary>
        /// There is no try/catch here, so a failed call reaches the caller as an exception rather
        /// than as false.
        /// </summary>
        public async Task<bool> EmployeeSaveForIsCut(DtoEmployeeIsCut dto)
        {
            return await Task.FromResult(await resourceInformationClient.EmployeeSaveForIsCutAsync(dto));
        }

        #endregion

        public async Task<int> EmployeeGetCountWithNoFilterAsync(ServicePredicateBuilder<DtoEmployee> filter)
        {
            try
            {
                return await Task.FromResult(await resourceInformationClient.EmployeeGetCountWithNoFilterAsync(filter));
            }
            catch (Exception ex)
            {
                TranslateFault(ex);
                // Zero on failure looks the same as a filter that matched no employees.
                return await Task.FromResult(0);
            }
        }

        public async Task<int> EmployeeGetCountWithSummaryPredicateWithNoFilterAsync(
                ServicePredicateBuilder<DtoEmployeeSummaryInformation> filter)
        {
            try
            {
                return await Task.FromResult(await resourceInformationClient.EmployeeGetCountWithSummaryPredicateWithNoFilterAsync(filter));
            }
            catch (Exception ex)
            {
                TranslateFault(ex);
                // As with the other count, zero stands in for both an error and no matches.
                return await Task.FromResult(0);
            }
        }
    }
}
