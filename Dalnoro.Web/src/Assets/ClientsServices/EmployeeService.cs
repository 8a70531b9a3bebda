/*
 * Exposes employee lookups and saves to the web layer by passing each request straight to the
 * resource-information service client. Every method hands its predicate builder or DTO list to a
 * same-purpose client call and returns that call's result. The async methods await the client
 * directly, so their exceptions reach the caller. The synchronous summary methods instead catch
 * any exception, pass it to TranslateFault and return an empty list.
 */
using AutoMapper;
using Dalnoro.Common.Predicate;
using Dalnoro.ServiceProxy.ResourceInformationService;
using Dalnoro.SharedConcepts;
using Dalnoro.SharedConcepts.Dto;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;

namespace Dalnoro.Web.Assets.ClientsServices
{
    public partial class EmployeeService : BaseService
    {
        private readonly IMapper mapper;
        /// <summary>
        /// Every method in the class calls through this one client.
        /// </summary>
        private readonly ResourceInformationServiceClient resourceInformationClient;
        private readonly UserActivityService userActivityService;

        public EmployeeService(IMapper mapper, ResourceInformationServiceClient resourceInformationServiceClient, UserActivityService userActivityService)
        {
            this.mapper = mapper;
            resourceInformationClient = resourceInformationServiceClient;
            this.userActivityService = userActivityService;
        }

        /// <summary>
        /// No try/catch here, unlike the synchronous summary methods, so a client failure surfaces
        /// from the awaited task.
        /// </summary>
        public async Task<List<DtoEmployee>> EmployeeGetListAsync(ServicePredicateBuilder<DtoEmployee> servicePredicateBuilder)
        {
            return await resourceInformationClient.EmployeeGetListAsync(servicePredicateBuilder);
        }

        /// <summary>
        /// Starts from True() so the Contains clause on Emp_No is the only filter; for empnos [3,
        /// 7] the request asks for the summaries of employees 3 and 7. It goes to the same client
        /// call as the DtoEmployee overload of EmployeeGetListSummaryInformationWithNoFilter.
        /// </summary>
        public List<DtoEmployeeSummaryInformation> EmployeeGetListSummaryInformation(List<int> empnos)
        {
            try
            {
                return resourceInformationClient.EmployeeGetListSummaryInformationWithNoFilter(new ServicePredicateBuilder<DtoEmployee>
                {
                    Criteria = Criteria<DtoEmployee>.True().And(q => q.Emp_No, OperatorEnum.Contains, empnos)
                });
            }
            catch (Exception e)
            {
                // If TranslateFault returns normally, the caller receives an empty list, so an
                // empty result can mean either no matching employees or a failed call.
                TranslateFault(e);
                return new List<DtoEmployeeSummaryInformation>();
            }
        }



        /// <summary>
        /// The builder is typed over the summary DTO rather than DtoEmployee, which selects the
        /// client's summary-predicate call.
        /// </summary>
        public async Task<List<DtoEmployeeSummaryInformation>> EmployeeGetListSummaryInformationAsync(ServicePredicateBuilder<DtoEmployeeSummaryInformation> servicePredicateBuilder)
        {
            return await resourceInformationClient.EmployeeGetListSummaryInformationWithSummaryPredicateAsync(servicePredicateBuilder);
        }

        /// <summary>
        /// Synchronous counterpart of EmployeeGetListSummaryInformationWithNoFilterAsync; a failure
        /// yields an empty list instead of an exception.
        /// </summary>
        public List<DtoEmployeeSummaryInformation> EmployeeGetListSummaryInformationWithNoFilter(ServicePredicateBuilder<DtoEmployeeSummaryInformation> servicePredicateBuilder)
        {
            try
            {
                return resourceInformationClient.EmployeeGetListSummaryInformationWithSummaryPredicateWithNoFilter(servicePredicateBuilder);
            }
            catch (Exception e)
            {
                TranslateFault(e);
                return new List<DtoEmployeeSummaryInformation>();
            }
        }

        public async Task<List<DtoEmployeeSummaryInformation>> EmployeeGetListSummaryInformationWithNoFilterAsync(ServicePredicateBuilder<DtoEmployeeSummaryInformation> servicePredicateBuilder)
        {
            return await resourceInformationClient.EmployeeGetListSummaryInformationWithSummaryPredicateWithNoFilterAsync(servicePredicateBuilder);
        }

        /// <summary>
        /// Shares its name with the List&lt;int&gt; overload above; C# chooses by argument type, so
        /// a summary predicate builder comes here.
        /// </summary>
        public List<DtoEmployeeSummaryInformation> EmployeeGetListSummaryInformation(ServicePredicateBuilder<DtoEmployeeSummaryInformation> servicePredicateBuilder)
        {
            try
            {
                return resourceInformationClient.EmployeeGetListSummaryInformationWithSummaryPredicate(servicePredicateBuilder);
            }
            catch (Exception e)
            {
                TranslateFault(e);
                return new List<DtoEmployeeSummaryInformation>();
            }
        }

        /// <summary>
        /// Differs from the overload above only in the builder's type parameter; a DtoEmployee
        /// builder comes here and reaches the same client call that the empnos overload uses.
        /// </summary>
        public List<DtoEmployeeSummaryInformation> EmployeeGetListSummaryInformationWithNoFilter(ServicePredicateBuilder<DtoEmployee> servicePredicateBuilder)
        {
            try
            {
                return resourceInformationClient.EmployeeGetListSummaryInformationWithNoFilter(servicePredicateBuilder);
            }
            catch (Exception e)
            {
                TranslateFault(e);
                return new List<DtoEmployeeSummaryInformation>();
            }
        }

        public async Task<List<DtoEmployeeIsUniqueProductivity>> EmployeeGetListForIsUniqueProductivityAsync(ServicePredicateBuilder<DtoEmployee> servicePredicateBuilder)
        {
            return await resourceInformationClient.EmployeeGetListForIsUniqueProductivityAsync(servicePredicateBuilder);
        }

        /// <summary>
        /// The whole list goes to the client in a single awaited call.
        /// </summary>
        public async Task EmployeeSaveForIsUniqueProductivityAsync(List<DtoEmployeeIsUniqueProductivity> employeeProductivities)
        {
            await resourceInformationClient.EmployeeSaveForIsUniqueProductivityAsync(employeeProductivities);
        }

        public async Task<List<DtoEmployeeEstehSave>> EmployeeGetListForEstehSaveMainAsync(ServicePredicateBuilder<DtoEmployee> servicePredicateBuilder)
        {
            return await resourceInformationClient.EmployeeGetListForEstehSaveMainAsync(servicePredicateBuilder);
        }

        public async Task<List<DtoEmployeeEndDate>> EmployeeGetListForEndDateAsync(ServicePredicateBuilder<DtoEmployee> servicePredicateBuilder)
        {
            return await resourceInformationClient.EmployeeGetListForEndDateAsync(servicePredicateBuilder);
        }

        public async Task EmployeeSaveForEndDateAsync(List<DtoEmployeeEndDate> dtoEmployeeEndDates)
        {
            await resourceInformationClient.EmployeeSaveForEndDateAsync(dtoEmployeeEndDates);
        }

        /// <summary>
        /// The target rows are chosen by the predicate and the changes by the field/value pairs,
        /// unlike EmployeeSaveForEndDateAsync, which sends a list of end-date DTOs.
        /// </summary>
        public async Task EmployeeBulkSaveForEndDateAsync(ServicePredicateBuilder<DtoEmployee> servicePredicateBuilder, List<KeyValuePair<string, object>> fieldAndValueForUpdate)
        {
            await resourceInformationClient.EmployeeBulkSaveForEndDateAsync(servicePredicateBuilder, fieldAndValueForUpdate);
        }

        public async Task<List<DtoEmployeeFloatingType>> EmployeeGetListForFloatingTypeAsync(ServicePredicateBuilder<DtoEmployee> servicePredicateBuilder)
        {
            return await resourceInformationClient.EmployeeGetListForFloatingTypeAsync(servicePredicateBuilder);
        }

    }

}
