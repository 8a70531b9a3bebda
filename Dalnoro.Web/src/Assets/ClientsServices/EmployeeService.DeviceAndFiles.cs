/*
 * Forwards employee requests about devices, enrollment templates, shift type sums, logs, stored
 * files and summary lookups to the resource information client, adding little logic of its own.
 * Every synchronous member except GetEmployeeByEmpNo wraps its remote call in a try/catch that
 * hands the exception to TranslateFault and then returns a neutral value: an empty list, zero or
 * false. The asynchronous members await the client directly with no catch, so their exceptions
 * reach the awaiting caller. The summary lookups build a ServicePredicateBuilder around an
 * employee number criterion before calling the client and, where one employee is wanted, keep only
 * the first match.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Dalnoro.Common.Predicate;
using Dalnoro.ServiceProxy;
using Dalnoro.ServiceProxy.ResourceInformationService;
using Dalnoro.SharedConcepts;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.Web.Models;
using DalnoroDefinitions = Dalnoro.SharedConcepts.DalnoroDefinitions;

namespace Dalnoro.Web.Assets.ClientsServices
{
    public partial class EmployeeService : BaseService
    {
        /// <summary>
        /// The filter, date range and organizer configuration are passed unchanged to the client,
        /// and the client's sum is returned as is.
        /// </summary>
        public async Task<DtoSumOfShiftType> EmployeeGetShiftTypeSumWithConfigAsync(ServicePredicateBuilder<DtoEmployee> servicePredicateBuilder, DateTime startDate, DateTime endDate, DtoDataOrganizerConfiguration config)
        {
            return await resourceInformationClient
                .EmployeeGetShiftTypeSumWithConfigAsync(servicePredicateBuilder, startDate, endDate, config);
        }



        public async Task<List<DtoViewLogEmployee>> EmployeeGetListForLogEmployeeAsync(ServicePredicateBuilder<DtoViewLogEmployee> servicePredicateBuilder)
        {
            return await resourceInformationClient
                .EmployeeGetListForLogEmployeeAsync(servicePredicateBuilder);
        }

        public List<DtoEmployeeDevice> EmployeeGetListForDevice(
            ServicePredicateBuilder<DtoEmployeeSummaryInformation> servicePredicateBuilder)
        {
            try
            {
                return resourceInformationClient.EmployeeGetListForDevice(servicePredicateBuilder);
            }
            catch (Exception exc)
            {
                // If TranslateFault returns instead of throwing, the caller gets an empty list,
                // which looks the same as a filter that matched no employees.
                TranslateFault(exc);
                return new List<DtoEmployeeDevice>();
            }
        }
        
        public async Task<List<DtoEmployeeDevice>> EmployeeGetListForDeviceAsync(
            ServicePredicateBuilder<DtoEmployeeSummaryInformation> servicePredicateBuilder)
        {
            return await resourceInformationClient.
                EmployeeGetListForDeviceAsync(servicePredicateBuilder);
        }
        
        /// <summary>
        /// The producer, enroll type and enroll standard travel with the filter in one client call,
        /// so the list is narrowed on the client side rather than here.
        /// </summary>
        public List<DtoEmployeeDevice> EmployeeGetListForDeviceForTemplate(
            ServicePredicateBuilder<DtoEmployeeSummaryInformation> servicePredicateBuilder,
            DalnoroDefinitions.ProducerEnumeration producer,
            DalnoroDefinitions.EnrollTypeEnumeration enrollType,
            DalnoroDefinitions.EnrollStandardEnumeration enrollStandard)
        {
            try
            {
                return resourceInformationClient
                    .EmployeeGetListForDeviceForTemplate(servicePredicateBuilder, producer, enrollType, enrollStandard);
            }
            catch (Exception exc)
            {
                TranslateFault(exc);
                return new List<DtoEmployeeDevice>();
            }
        }

        /// <summary>
        /// Takes the same arguments as EmployeeGetListForDeviceForTemplate, so a count and a list
        /// fetched with equal arguments describe the same request.
        /// </summary>
        public int EmployeeGetCountForDeviceForTemplate(
            ServicePredicateBuilder<DtoEmployeeSummaryInformation> servicePredicateBuilder,
            DalnoroDefinitions.ProducerEnumeration producer,
            DalnoroDefinitions.EnrollTypeEnumeration enrollType,
            DalnoroDefinitions.EnrollStandardEnumeration enrollStandard)
        {
            try
            {
                return resourceInformationClient
                    .EmployeeGetCountForDeviceForTemplate(servicePredicateBuilder, producer, enrollType, enrollStandard);
            }
            catch (Exception exc)
            {
                // A failed count reads as 0, the same value as no matching employees, so callers
                // cannot tell a fault from an empty result.
                TranslateFault(exc);
                return 0;
            }
        }

        public int EmployeeGetCountForDevice(
            ServicePredicateBuilder<DtoEmployeeSummaryInformation> servicePredicateBuilder)
        {
            try
            {
                return resourceInformationClient.EmployeeGetCountForDevice(servicePredicateBuilder);
            }
            catch (Exception exc)
            {
                TranslateFault(exc);
                return 0;
            }
        }

        /// <summary>
        /// Returns the client's success flag; unlike EmployeeBulkSaveForDevice, a failure here
        /// surfaces as an exception rather than false.
        /// </summary>
        public async Task<bool> EmployeeSaveForDeviceAsync(List<DtoEmployeeDevice> dtoEmployeeDevice)
        {
            return await resourceInformationClient.EmployeeSaveForDeviceAsync(dtoEmployeeDevice);
        }

        /// <summary>
        /// The filter and the field/value pairs go to the client together in a single call.
        /// </summary>
        public bool EmployeeBulkSaveForDevice(
            ServicePredicateBuilder<DtoEmployeeSummaryInformation> servicePredicateBuilder,
            List<KeyValuePair<string, object>> fieldAndValueForUpdate)
        {
            try
            {
                return resourceInformationClient.EmployeeBulkSaveForDevice(servicePredicateBuilder, fieldAndValueForUpdate);
            }
            catch (Exception exc)
            {
                TranslateFault(exc);
                // False is returned both when the client reports failure and when the call threw
                // and TranslateFault returned.
                return false;
            }
        }

        public async Task<DtoEmployeeFileList> EmployeeFileGetFilesAndEmailInfo(int empno)
        {
            return await resourceInformationClient.EmployeeFileGetFilesAndEmailInfoAsync(empno);
        }

        public async Task<DtoEmployeeFileInfo> EmployeeFileGetEmployeeFile(string fileName)
        {
            return await resourceInformationClient.EmployeeFileGetEmployeeFileAsync(fileName);
        }

        public async Task EmployeeFileSendFileByEmail(string fileName, string messageSubject, string messageBody)
        {
            await resourceInformationClient.EmployeeFileSendFileByEmailAsync(fileName, messageSubject, messageBody);
        }
        



        /// <summary>
        /// Unlike the neighbouring synchronous methods there is no catch, so a client exception
        /// reaches the caller.
        /// </summary>
        public DtoEmployeeSummaryInformation GetEmployeeByEmpNo(int empNo)
        {
            // Starts from an always-true criterion and ANDs an equality on Emp_No, so empNo 42
            // yields the single condition Emp_No = 42.
            var servicePredicateBuilder = new ServicePredicateBuilder<DtoEmployee>()
            {
                Criteria = Criteria<DtoEmployee>.True().And(q => q.Emp_No, OperatorEnum.Equal, empNo)
            };
            var result = resourceInformationClient.EmployeeGetListSummaryInformation(servicePredicateBuilder);
            // Null when no employee has this number; if several rows come back, only the first is
            // kept.
            return result.FirstOrDefault();
        }

        public List<DtoEmployeeSummaryInformation> GetEmployeesByEmpNos(List<int> empNos)
        {
            try
            {
                var servicePredicateBuilder = new ServicePredicateBuilder<DtoEmployee>()
                {
                    Criteria = Criteria<DtoEmployee>.True().And(q => q.Emp_No, OperatorEnum.In, empNos)
                };
                var result = resourceInformationClient.EmployeeGetListSummaryInformation(servicePredicateBuilder);
                return result;
            }
            catch (Exception exc)
            {
                TranslateFault(exc);
                return new List<DtoEmployeeSummaryInformation>();
            }
        }

        public async Task<DtoEmployeeSummaryInformation> GetEmployeeSummaryInformationAsync(ServicePredicateBuilder<DtoEmployee> servicePredicateBuilder)
        {
            // Yields null when the filter matches no employee, and the first row when it matches
            // several.
            return (await resourceInformationClient.EmployeeGetListSummaryInformationAsync(servicePredicateBuilder)).FirstOrDefault();
        }

    }
}
