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
    // EmployeeGetWithoutSecurityPredicateAsync, EmployeeGetListHistoryIsCutAsync,
    // EmployeeGetListForEmpYearSpecAsync, EmployeeGetCountForIsUniqueProductivityAsync,
    // EmployeeFileDeleteAsync, GetFullEmployeeByEmpNoAsync, GetEmployeeByEmpNoAsync,
    // GetHistoryRecordsOfEmployeeAsync, EmployeeGetListForEmployeeNumberWithNoFilterAsync on a summary
    // predicate), or name DtoEmployee.Card_Serial, EmployeeSortEnumeration.EmployeeReferenceCode and
    // ActivityLogService, which nothing here holds.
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

        public async Task<List<DtoEmpYearSummaryInformation>> EmployeeGetListForEmpYearSpecAsync(ServicePredicateBuilder<DtoEmployee> servicePredicateBuilder,int specCode, int persianYear) {
            return await resourceInformationClient.EmployeeGetListForEmpYearSpecAsync(servicePredicateBuilder,specCode,persianYear);
        }

        /// <summary>
        /// Returns the service result as-is; null is not checked here, so callers must handle
        /// whatever the service returns for an unknown employee number.
        /// </summary>
        public async Task<DtoEmployeeImageAndThumbnail> EmployeeExtendedInfoGetListForImageAndThumbnailAsync(int empno)
        {
            return await resourceInformationClient.EmployeeExtendedInfoGetListForImageAndThumbnailAsync(empno);
        }

        /// <summary>
        /// Named without the Async suffix although it is awaitable; callers still need to await it
        /// for faults to surface.
        /// </summary>
        public async Task EmployeeExtendedInfoSaveForImageAndThumbnail(DtoEmployeeImageAndThumbnail dtoEmployeeImageAndThumbnail)
        {
            await resourceInformationClient.EmployeeExtendedInfoSaveForImageAndThumbnailAsync(dtoEmployeeImageAndThumbnail);
        }

        public async Task<int> EmployeeGetCountForIsUniqueProductivityAsync()
        {
            return await resourceInformationClient.EmployeeGetCountForIsUniqueProductivityAsync();
        }

        public async Task<List<DtoEmployeeIsCutHistory>> EmployeeGetListHistoryIsCutAsync(
            int Emp_No)
        {
            return await resourceInformationClient.EmployeeGetListHistoryIsCutAsync(Emp_No);
        }

        public async Task<List<LogEmployeeInfoForEditModel>> GetHistoryRecordsOfEmployee(int empno)
        {
            return await resourceInformationClient.GetHistoryRecordsOfEmployeeAsync(empno);
        }

        public async Task<List<EmploymentHistoryModel>> EmployeeGetEmploymentHistoryAsync(int empno)
        {
            return await resourceInformationClient.EmployeeGetEmploymentHistoryAsync(empno);
        }

        /// <summary>
        /// Deletion is by file name alone and has no catch, so a failed delete throws to the
        /// caller.
        /// </summary>
        public async Task EmployeeFileDelete(string fileName)
        {
            await resourceInformationClient.EmployeeFileDeleteAsync(fileName);
        }

        public async Task<DtoEmployee> GetFullEmployeeByEmpNoAsync(int empno)
        {
            var result = await resourceInformationClient.GetFullEmployeeByEmpNoAsync(empno);
            return result;
        }

        public async Task<DtoEmployeeSummaryInformation> GetEmployeeByEmpNoAsync(int empNo)
        {
            var result = await resourceInformationClient.GetEmployeeByEmpNoAsync(empNo);
            return result;
        }

        public async Task<Models.EmployeeNextAndPreviousModel> EmployeeGetNextAndPreviousWithFilterAsync(int employeeNumber,
                                                                                                         int sortType,
                                                                                                         EmployeeNextAndPreviousFilterType filter)
        {
            // An undefined sort value falls back to sorting by reference code, so the cast below
            // always yields a defined member of the enumeration.
            if (!Enum.IsDefined(typeof(EmployeeSortEnumeration), sortType))
            {
                sortType = (int)EmployeeSortEnumeration.EmployeeReferenceCode;
            }

            // Remote faults are not caught here and propagate to the caller; the result is mapped
            // to the web model as returned.
            DtoEmployeeNextAndPrevious result =
                await resourceInformationClient.EmployeeGetNextAndPreviousWithFilterAsync(employeeNumber, (EmployeeSortEnumeration)sortType, filter);
            return mapper.Map<DtoEmployeeNextAndPrevious, EmployeeNextAndPreviousModel>(result);
        }

        public async Task SaveEmployeeAsync(DtoEmployee employee, int employeeId, bool isEdit, int menuCode)
        {
            // A non-positive employeeId is passed to the edit call as null rather than as the raw
            // value; the add path never uses it.
            int? id = employeeId > 0 ? employeeId : (int?)null;

            if (isEdit)
                await resourceInformationClient.EmployeeEditAsync(employee, id);
            else
                await resourceInformationClient.EmployeeAddAsync(employee);

            // The log entry is written only after the add or edit call returns. Its EntityId comes
            // from employee.Emp_No, not from employeeId.
            DtoUserActivity userActivity = new DtoUserActivity
            {
                ActionType = isEdit ? "Update" : "Insert",
                EntityType = ActivityLogService.Employee,
                EntityId = employee.Emp_No,
                MenuCode = menuCode
            };

            userActivity = await userActivityService.SaveAsync(userActivity);
        }
    }
}
