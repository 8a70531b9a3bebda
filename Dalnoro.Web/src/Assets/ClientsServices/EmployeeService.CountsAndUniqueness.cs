/*
 * Employee lookups here build a single-column equality filter, send it to the resource information
 * client and turn the reply into a list, a count, a boolean or a mapped model. The synchronous
 * list and count methods catch any exception, pass it to TranslateFault and then return an empty
 * list or zero. The async methods have no catch, so client faults reach the awaiting caller. The
 * existence and uniqueness checks share one pattern: count the matching rows and compare the count
 * with zero.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using AutoMapper;
using Dalnoro.Common.Predicate;
using Dalnoro.ServiceProxy.ResourceInformationService;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.Web.Models;

namespace Dalnoro.Web.Assets.ClientsServices
{
    public partial class EmployeeService : BaseService
    {
        #region Public Methods


        /// <summary>
        /// Get the signature image info of an employee
        /// </summary>
        /// <param name="empNo">Emp number</param>
        /// <returns></returns>
        public List<DtoEmployeeSignatureImg> EmployeeGetListSummaryInformation(int empNo)
        {
            // Starting from True() and ANDing one condition gives a filter that matches only rows
            // whose Emp_No equals empNo.
            var criteria = Criteria<DtoEmployee>.True().And(row => row.Emp_No, OperatorEnum.Equal, empNo);

            var employeePredicateBuilder = new ServicePredicateBuilder<DtoEmployee>
            {
                Criteria = criteria
            };

            try
            {
                return resourceInformationClient.EmployeeExtendedInfoGetListForSignatureImg(employeePredicateBuilder);
            }
            catch (Exception ex)
            {
                TranslateFault(ex);
                // If TranslateFault returns instead of throwing, the caller gets an empty list,
                // which looks the same as an employee with no signature image rows.
                return new List<DtoEmployeeSignatureImg>();
            }
        }

        /// <summary>
        /// Get a employee count for peage number
        /// </summary>
        /// <param name="servicePredicateBuilder">Predicates builder</param>
        /// <returns></returns>
        public async Task<int> GetEmployeeCountAsync(ServicePredicateBuilder<DtoEmployee> servicePredicateBuilder)
        {
            // With no try/catch, a failing client call faults the returned task, unlike the
            // synchronous overload that swallows it.
            return await resourceInformationClient.EmployeeGetCountAsync(servicePredicateBuilder);
        }

        public int GetEmployeeCount(ServicePredicateBuilder<DtoEmployee> servicePredicateBuilder)
        {
            try
            {
                return resourceInformationClient.EmployeeGetCount(servicePredicateBuilder);
            }
            catch (Exception ex)
            {
                TranslateFault(ex);
                // default(int) is 0, so a failed call reads the same as a filter that matched no
                // employees.
                return default;
            }
        }

        /// <summary>
        /// Get a employee count for peage number
        /// </summary>
        /// <param name="servicePredicateBuilder">Predicates builder</param>
        /// <returns></returns>
        public int GetEmployeeCount(ServicePredicateBuilder<DtoEmployeeSummaryInformation> servicePredicateBuilder)
        {
            try
            {
                // The overload is chosen by the builder's generic type, so a summary-information
                // predicate is sent to a separate client method from a plain employee predicate.
                return resourceInformationClient.EmployeeGetCountWithSummaryPredicate(servicePredicateBuilder);
            }
            catch (Exception ex)
            {
                TranslateFault(ex);
                return default;
            }
        }

        public async Task<int> GetEmployeeCountAsync(ServicePredicateBuilder<DtoEmployeeSummaryInformation> servicePredicateBuilder)
        {
            return await resourceInformationClient.EmployeeGetCountWithSummaryPredicateAsync(servicePredicateBuilder);
        }

        /// <summary>Get the next or previous employee number</summary>
        /// <param name="filterType">Filter type</param>
        /// <param name="empNo">Emp number</param>
        /// <param name="sortType">sort Type</param>
        /// <returns></returns>
        public async Task<EmployeeNextAndPreviousModel> GetNextOrPreviousEmpNoAsync(int empNo, int sortType, EmployeeNextAndPreviousFilterType filterType = EmployeeNextAndPreviousFilterType.List)
        {
            // Enum.IsDefined checks the integer against the declared members, so an unrecognised
            // sortType such as a value with no named member falls back to Emp_No ordering instead
            // of being cast to an unnamed enum value.
            var sort = Enum.IsDefined(typeof(EmployeeSortEnumeration), sortType) ? (EmployeeSortEnumeration)sortType : EmployeeSortEnumeration.Emp_No;
            var result = await resourceInformationClient.EmployeeGetNextAndPreviousWithFilterAsync(empNo, sort, filterType);
            // AutoMapper needs a configured map from DtoEmployeeNextAndPrevious to
            // EmployeeNextAndPreviousModel, or this call throws at runtime.
            return mapper.Map<DtoEmployeeNextAndPrevious, EmployeeNextAndPreviousModel>(result);
        }

        /// <summary>Get the next or previous employee number</summary>
        /// <param name="filterType">Filter type</param>
        /// <param name="empNo">Emp number</param>
        /// <param name="sortType">sort Type</param>
        /// <returns></returns>
        public EmployeeNextAndPreviousModel GetNextOrPreviousEmpNo(int empNo, int sortType, EmployeeNextAndPreviousFilterType filterType = EmployeeNextAndPreviousFilterType.List)
        {
            var sort = Enum.IsDefined(typeof(EmployeeSortEnumeration), sortType) ? (EmployeeSortEnumeration)sortType : EmployeeSortEnumeration.Emp_No;
            var result = resourceInformationClient.EmployeeGetNextAndPreviousWithFilter(empNo, sort, filterType);
            // The synchronous variant has no try/catch either, so client and mapping exceptions
            // reach the caller unchanged.
            return mapper.Map<DtoEmployeeNextAndPrevious, EmployeeNextAndPreviousModel>(result);
        }


        /// <summary>
        /// Returns true if employee with empNo is exist
        /// </summary>
        /// <param name="empNo">EmployeeNumber</param>
        /// <returns></returns>
        public async Task<bool> IsEmployeeExist(int empNo)
        {
            var criteria = Criteria<DtoEmployee>.True().And(row => row.Emp_No, OperatorEnum.Equal, empNo);

            var employeePredicateBuilder = new ServicePredicateBuilder<DtoEmployee>
            {
                Criteria = criteria
            };

            var count = await resourceInformationClient.EmployeeGetCountAsync(employeePredicateBuilder);

            // Any count of one or more means the number exists. IsEmpNoUniqueAsync runs the same
            // query with == 0, so for the same empNo the two methods always return opposite
            // results.
            return count > 0;
        }

        /// <summary>
        /// Returns true if empNo is unique
        /// </summary>
        /// <param name="empNo">empNo</param>
        /// <returns></returns>
        public async Task<bool> IsEmpNoUniqueAsync(int empNo)
        {
            var criteria = Criteria<DtoEmployee>.True().And(row => row.Emp_No, OperatorEnum.Equal, empNo);

            var employeePredicateBuilder = new ServicePredicateBuilder<DtoEmployee>
            {
                Criteria = criteria
            };

            var count = await resourceInformationClient.EmployeeGetCountAsync(employeePredicateBuilder);

            return count == 0;
        }

        /// <summary>
        /// Returns true if personal ID is unique
        /// </summary>
        /// <param name="persNo">Personal Id</param>
        /// <returns></returns>
        public async Task<bool> IsPersNoUniqueAsync(long persNo)
        {
            // The same uniqueness test as for empNo, but on the long Pers_No column.
            var criteria = Criteria<DtoEmployee>.True().And(row => row.Pers_No, OperatorEnum.Equal, persNo);

            var employeePredicateBuilder = new ServicePredicateBuilder<DtoEmployee>
            {
                Criteria = criteria
            };

            var count = await resourceInformationClient.EmployeeGetCountAsync(employeePredicateBuilder);

            return count == 0;
        }



        #endregion

        internal static string BuildEmploymentHistoryKey(EmploymentHistoryModel t)
        {
            // The key joins the employment date, end date and cut flag with underscores, so two
            // history entries that agree on all three fields collide even if other fields differ.
            // string.Format writes a null value as an empty string, so a null end date would yield
            // two adjacent underscores.
            return string.Format("{0}_{1}_{2}", t.Emp_Date, t.End_Date, t.IsCut);
        }
    }
}
