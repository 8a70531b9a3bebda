/*
 * Forwards employee year-spec operations to resourceInformationClient, passing the filter, period
 * and list arguments through unchanged. The two list queries send any exception to TranslateFault
 * and return null if it returns. The save, bulk-save and copy calls have no handler, so their
 * failures reach the caller.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.Threading.Tasks;
using AutoMapper;
using Dalnoro.Common.Predicate;
using Dalnoro.SharedConcepts.Dto;

namespace Dalnoro.Web.Assets.ClientsServices
{
    public partial class EmployeeService : BaseService
    {

        /// <summary>
        /// Has no catch, so a failed bulk save throws to the caller rather than going through
        /// TranslateFault.
        /// </summary>
        public async Task EmployeeBulkSaveForEmpYearSpecAsync(ServicePredicateBuilder<DtoEmployee> filter, int year, int month, int empYearSpecType, int numberOfYearSpec)
        {
            await resourceInformationClient.EmployeeBulkSaveForEmpYearSpecAsync(filter, year, month,
                empYearSpecType, numberOfYearSpec);
        }

        /// <summary>
        /// Passes month together with sourceMonth and destinationMonth without checking them, even
        /// when the two months are equal.
        /// </summary>
        public async Task EmployeeCopyEmpYearSpecToNewMonthAsync(ServicePredicateBuilder<DtoEmployee> filter, int year, int month, int empYearSpecType, int sourceMonth, int destinationMonth)
        {
            await resourceInformationClient.EmployeeCopyEmpYearSpecToNewMonthAsync(filter, year, month,
                empYearSpecType, sourceMonth, destinationMonth);
        }

        /// <summary>
        /// Returns the client's bool exactly as received.
        /// </summary>
        public async Task<bool> EmployeeSaveForSysActiveAsync(List<DtoEmployeeSysActive> employee)
        {
            return await resourceInformationClient.EmployeeSaveForSysActiveAsync(employee);
        }


        public async Task<List<DtoEmpYearSummaryInformation>> EmployeeGetListForEmpYearSpecSummaryInformationsAsync(ServicePredicateBuilder<DtoEmployee> filter, int year, int month)
        {
            try
            {
                return await resourceInformationClient.EmployeeGetListForEmpYearSpecSummaryInformationsAsync(filter, year, month);
            }
            catch (Exception ex)
            {
                // If TranslateFault returns instead of throwing, callers get null, not an empty
                // list, so they must check for null.
                TranslateFault(ex);
                return null;
            }
        }

        public async Task<List<DtoEmpYearSpec>> EmployeeGetAllEmpYearSpecAsync(int year, int month)
        {
            try
            {
                return await resourceInformationClient.EmployeeGetAllEmpYearSpecAsync(year, month);
            }
            catch (Exception ex)
            {
                // Gives the same null result on failure as the summary query.
                TranslateFault(ex);
                return null;
            }
        }

        /// <summary>
        /// Does not screen the list, so an empty or null list goes straight to the client.
        /// </summary>
        public async Task EmployeeSaveForEmpYearSpecAsync(List<DtoEmpYearSpec> empYearSpec)
        {
            await resourceInformationClient.EmployeeSaveForEmpYearSpecAsync(empYearSpec);
        }
    }
}
