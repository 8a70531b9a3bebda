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
    // Stays out of the build: members of another version. They call client operations that 003's
    // ResourceInformationServiceClient does not hold or holds in another form (CallServiceAsync,
    // EmployeeIsCutHistoryAsync, EmployeeGetAllEmployeesCountAsync, EmployeeGetMaxNumberAsync,
    // EmployeeGetWithoutSecurityPredicateAsync, EmployeeGetListForEmployeeNumberWithNoFilterAsync on a
    // summary predicate) or DtoEmployee.Card_Serial.
    public partial class EmployeeService
    {
        public async Task<List<DtoSpecialEmployeeSummeryInformation>> SpecialEmployeeGetListSummaryInformation(ServicePredicateBuilder<DtoEmployee> servicePredicateBuilder, int year)
        {
            // Unlike the calls around it, this one goes through CallServiceAsync, so any handling
            // that wrapper adds applies here and not to the direct client calls.
            var result = await resourceInformationClient.CallServiceAsync(q => q.SpecialEmployeeGetListSummaryInformationAsync(servicePredicateBuilder, year));
            return result;
        }

        /// <summary>
        /// Copies shift plans selected by the filter to the given destination employee and returns
        /// the resulting summaries; the destination number may be null and is passed on as it is.
        /// </summary>
        public async Task<List<DtoEmployeeSummaryInformation>> EmpShiftCopyForAnotherAsync(DtoEmpShiftCopyFilter dtoEmpShiftCopyFilter, int? DestenationEmployeeNumber)
        {
            var result = await resourceInformationClient.CallServiceAsync(q => q.EmpShiftCopyForAnotherAsync(dtoEmpShiftCopyFilter, DestenationEmployeeNumber));
            return result;
        }

        public async Task<List<DtoEmployeeIsCutHistory>> EmployeeIsCutHistory(int DtoEmployeeId)
        {
            try
            {
                List<DtoEmployeeIsCutHistory> list = await resourceInformationClient.EmployeeIsCutHistoryAsync(DtoEmployeeId);
                return await Task.FromResult(list);
            }
            catch (Exception ex)
            {
                TranslateFault(ex);
                return await Task.FromResult(new List<DtoEmployeeIsCutHistory>());
            }
        }

        /// <summary>
        /// Get a list of empNos with no filter
        /// </summary>
        /// <param name="servicePredicateBuilder">Predicates builder</param>
        /// <returns></returns>
        public async Task<List<int>>EmployeeGetListForEmployeeNumberWithNoFilterAsync(
            ServicePredicateBuilder<DtoEmployeeSummaryInformation> servicePredicateBuilder)
        {
            return await resourceInformationClient.EmployeeGetListForEmployeeNumberWithNoFilterAsync(servicePredicateBuilder);
        }

        /// <summary>
        /// get all employee numbers
        /// </summary>
        /// <returns></returns>
        public async Task<int> GetAllEmployeesCountAsync()
        {
            return await resourceInformationClient.EmployeeGetAllEmployeesCountAsync();
        }

        /// <summary>
        /// Get the next number for new employee
        /// </summary>
        /// <returns></returns>
        public async Task<int> GetNextNewEmpNoAsync()
        {
            // The value returned is whatever EmployeeGetMaxNumberAsync gives; no increment is
            // applied in this method.
            return await resourceInformationClient.EmployeeGetMaxNumberAsync();
        }

        /// <summary>
        /// Get employee info without security for security
        /// </summary>
        /// <param name="cardSerialNumber"></param>
        /// <returns></returns>
        public async Task<DtoEmployee> EmployeeGetWithoutSecurityAsync(long cardSerialNumber)
        {
            // Records are matched on Card_Serial, not Emp_No; the service decides what is returned
            // when several or none match.
            var criteria = Criteria<DtoEmployee>.True().And(row => row.Card_Serial, OperatorEnum.Equal, cardSerialNumber);

            var empPredicate = new ServicePredicateBuilder<DtoEmployee>
            {
                Criteria = criteria
            };

            return await resourceInformationClient.EmployeeGetWithoutSecurityPredicateAsync(empPredicate);
        }
    }
}
