/*
 * Forwards employee count and lookup queries, each built as a predicate builder over employee or
 * summary-information DTOs, to resourceInformationClient and returns its results. Most methods
 * send exceptions to BaseService.TranslateFault, and if that returns, the caller gets a sentinel
 * instead: -1 for a count, null for a list or record. EmployeeGetCountAsync and the no-filter list
 * method let exceptions propagate untranslated. The single-summary lookup reuses the class's list
 * query and keeps its first entry.
 */
using Dalnoro.Common.Predicate;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.Web.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Threading.Tasks;

namespace Dalnoro.Web.Assets.ClientsServices
{
    public partial class EmployeeService : BaseService
    {
        #region Queries

        public async Task<int> EmployeeGetCountAsync(Common.Predicate.ServicePredicateBuilder<DtoEmployee> predicateBuilder)
        {
            // With no try/catch, client exceptions reach the caller as thrown, unlike the
            // summary-predicate count below.
            return await resourceInformationClient.EmployeeGetCountAsync(predicateBuilder);
        }

        public async Task<int> EmployeeGetCountWithSummaryPredicateAsync(Common.Predicate.ServicePredicateBuilder<DtoEmployeeSummaryInformation> predicateBuilder)
        {
            try
            {
                return await resourceInformationClient.EmployeeGetCountWithSummaryPredicateAsync(predicateBuilder);
            }
            catch (System.Exception ex)
            {
                BaseService.TranslateFault(ex);
                // Reached only if TranslateFault returns; -1 can never be a real count, so callers
                // can test for it.
                return -1;
            }
        }

        public async Task<List<int>> EmployeeGetListEmployeeNumberWithSummaryPredicateAsync(Common.Predicate.ServicePredicateBuilder<DtoEmployeeSummaryInformation> predicateBuilder)
        {
            try
            {
                return await resourceInformationClient.EmployeeGetListEmployeeNumberWithSummaryPredicateAsync(predicateBuilder);
            }
            catch (System.Exception ex)
            {
                BaseService.TranslateFault(ex);
                // Failure yields null rather than an empty list, so callers must check for null
                // before enumerating.
                return null;
            }
        }

        public async Task<List<int>> EmployeeGetListEmployeeNumberWithSummaryPredicateWithNoFilterAsync(Common.Predicate.ServicePredicateBuilder<DtoEmployeeSummaryInformation> predicateBuilder)
        {
            return await resourceInformationClient.EmployeeGetListEmployeeNumberWithSummaryPredicateWithNoFilterAsync(predicateBuilder);
        }

        public async Task<List<int>> EmployeeGetListForEmployeeNumberAsync(Common.Predicate.ServicePredicateBuilder<DtoEmployee> predicateBuilder)
        {
            try
            {
                return await resourceInformationClient.EmployeeGetListForEmployeeNumberAsync(predicateBuilder);
            }
            catch (System.Exception ex)
            {
                BaseService.TranslateFault(ex);
                return null;
            }
        }

        public async Task<DtoEmployeeSummaryInformation> EmployeeGetSummaryInformationByPredicateAsync(Common.Predicate.ServicePredicateBuilder<DtoEmployee> predicateBuilder)
        {
            try
            {
                List<DtoEmployeeSummaryInformation> result =
                    await EmployeeGetListSummaryInformationAsync(predicateBuilder);
                // An empty list yields null, the same value the catch returns, so callers cannot
                // tell no match from a translated failure; matches beyond the first are dropped.
                return result.FirstOrDefault();
            }
            catch (System.Exception ex)
            {
                BaseService.TranslateFault(ex);
                return null;
            }
        }

        #endregion Queries
    }
}
