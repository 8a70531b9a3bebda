using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Dalnoro.Common.Predicate;
using Dalnoro.SharedConcepts.Dto;

namespace Dalnoro.Web.Assets.ClientsServices {
    public partial class EmployeeService : BaseService {

        #region CopyEmpYearSpecToNewMonth (Employee)

        /// <summary>
        /// Thin pass-through: the awaited service call is the whole body, so any fault from
        /// EmployeeServiceClient propagates to the caller untranslated. The same holds for every
        /// async method in this class.
        /// </summary>
        public async Task EmployeeCopyEmpYearSpecToNewMonthAsync(ServicePredicateBuilder<DtoEmployee> servicePredicateBuilder, int specCode, int oldYear, int oldMonth, int newYear, int newMonth)
        {
            await EmployeeServiceClient.EmployeeCopyEmpYearSpecToNewMonthAsync(servicePredicateBuilder, specCode, oldYear, oldMonth, newYear, newMonth);
        }


        #endregion


        #region BulkSaveForEmpYearSpec (Employee)

        /// <summary>
        /// Sends one value for the given spec code, year and month, along with the employee filter,
        /// in a single service call. Which employees receive it depends only on the predicate.
        /// </summary>
        public async Task EmployeeBulkSaveForEmpYearSpecAsync(ServicePredicateBuilder<DtoEmployee> servicePredicateBuilder, int specCode, int persianYear, int persianMonth, int value) {
            await EmployeeServiceClient.EmployeeBulkSaveForEmpYearSpecAsync(servicePredicateBuilder, specCode, persianYear, persianMonth, value);
        }

        #endregion

        #region EmployeeGetListForEmpYearSpecAsync (Employee)
        public async Task<List<DtoEmpYearSummaryInformation>> EmployeeGetListForEmpYearSpecAsync(ServicePredicateBuilder<DtoEmployee> servicePredicateBuilder,int specCode, int persianYear) {
            return await EmployeeServiceClient.EmployeeGetListForEmpYearSpecAsync(servicePredicateBuilder,specCode,persianYear);
        }
        #endregion
        #region EmployeeGetAllEmpYearSpecAsync (Employee)
        public async Task<List<DtoEmpYearSpec>> EmployeeGetAllEmpYearSpecAsync(int empNo, int persianYear) {
            return await EmployeeServiceClient.EmployeeGetAllEmpYearSpecAsync(empNo, persianYear);
        }
        #endregion



        #region EmployeeGetListForImageAndThumbnailAsync (Employee)

        /// <summary>
        /// Returns the service result as-is; null is not checked here, so callers must handle
        /// whatever the service returns for an unknown employee number.
        /// </summary>
        public async Task<DtoEmployeeImageAndThumbnail> EmployeeExtendedInfoGetListForImageAndThumbnailAsync(int empno)
        {
            return await EmployeeServiceClient.EmployeeExtendedInfoGetListForImageAndThumbnailAsync(empno);
        }

        #endregion
        #region EmployeeSaveForImageAndThumbnailAsync (Employee)

        /// <summary>
        /// Named without the Async suffix although it is awaitable; callers still need to await it
        /// for faults to surface.
        /// </summary>
        public async Task EmployeeExtendedInfoSaveForImageAndThumbnail(DtoEmployeeImageAndThumbnail dtoEmployeeImageAndThumbnail)
        {
            await EmployeeServiceClient.EmployeeExtendedInfoSaveForImageAndThumbnailAsync(dtoEmployeeImageAndThumbnail);
        }

        #endregion

        #region EmployeeGetListForMazadMorAsync (Employee)
        public async Task<List<DtoEmployeeMazadMor>> EmployeeGetListForMazadMorAsync(ServicePredicateBuilder<DtoEmployee> servicePredicateBuilder)
        {
            return await EmployeeServiceClient.EmployeeGetListForMazadMorAsync(servicePredicateBuilder);
        }
        #endregion

        #region EmployeeGetListForMazadAndKasrEsthAsync (Employee)
        public async Task<List<DtoEmployeeMazadAndKasrEsth>> EmployeeGetListForMazadAndKasrEsthAsync(ServicePredicateBuilder<DtoEmployee> servicePredicateBuilder)
        {
            return await EmployeeServiceClient.EmployeeGetListForMazadAndKasrEsthAsync(servicePredicateBuilder);
        }

        /// <summary>
        /// Field names and values are passed as untyped pairs and are not checked here, so a wrong
        /// name or value type only fails on the service side.
        /// </summary>
        public async Task<bool> EmployeeBulkSaveForMazadAndKasrEsthAsync(
            ServicePredicateBuilder<DtoEmployee> servicePredicateBuilder,
            List<KeyValuePair<string, object>> fieldAndValueForUpdate)
        {
            return await EmployeeServiceClient.EmployeeBulkSaveForMazadAndKasrEsthAsync(servicePredicateBuilder, fieldAndValueForUpdate);
        }

        public async Task<bool> EmployeeSaveForMazadAndKasrEsthAsync(
            List<DtoEmployeeMazadAndKasrEsth> dtoEmployeeMazadAndKasrEsths)
        {
            return await EmployeeServiceClient.EmployeeSaveForMazadAndKasrEsthAsync(dtoEmployeeMazadAndKasrEsths);
        }
        public async Task<int> EmployeeGetCountForMazadAndKasrEsthAsync(ServicePredicateBuilder<DtoEmployee> servicePredicateBuilder)
        {
            return await EmployeeServiceClient.EmployeeGetCountForMazadAndKasrEsthAsync(servicePredicateBuilder);
        }


        #endregion


        #region EmployeeGetCountForIsUniqueProductivityAsync (Employee)
        public async Task<int> EmployeeGetCountForIsUniqueProductivityAsync()
        {
            return await EmployeeServiceClient.EmployeeGetCountForIsUniqueProductivityAsync();
        }

        #endregion

        #region EmpShiftMoveToNextYear (Employee)
        /// <summary>
        /// Returns a list of employee summaries for the moved shifts, exactly as the service
        /// supplies it.
        /// </summary>
        public async Task<List<DtoEmployeeSummaryInformation>> EmpShiftMoveToNextYearAsync(
            DtoEmpShiftMoveToNextYear dtoEmpShiftMoveToNextYear)
        {
            return await EmployeeServiceClient.EmpShiftMoveToNextYearAsync(dtoEmpShiftMoveToNextYear);
        }

        #endregion

        #region Cut (Employee)

        public async Task<List<DtoEmployeeIsCut>> EmployeeGetListForIsCutAsync(
            ServicePredicateBuilder<DtoEmployee> servicePredicateBuilder)
        {
            return await EmployeeServiceClient.EmployeeGetListForIsCutAsync(servicePredicateBuilder);
        }
        public async Task<bool> EmployeeSaveForIsCutAsync(DtoEmployeeIsCut dtoEmployeeIsCut)
        {
            return await EmployeeServiceClient.EmployeeSaveForIsCutAsync(dtoEmployeeIsCut);
        }

        /// <summary>
        /// Takes a predicate despite the name; the predicate is forwarded unchanged, and how it is
        /// applied is decided by the service.
        /// </summary>
        public async Task<int> EmployeeGetCountWithNoFilterAsync(
            ServicePredicateBuilder<DtoEmployee> servicePredicateBuilder)
        {
            return await EmployeeServiceClient.EmployeeGetCountWithNoFilterAsync(servicePredicateBuilder);
        }
        /// <summary>
        /// Synchronous variant that calls resourceInformationClient rather than
        /// EmployeeServiceClient like the async overloads do. Any exception is handed to
        /// TranslateFault instead of propagating directly.
        /// </summary>
        public int EmployeeGetCountWithSummaryPredicateWithNoFilter( ServicePredicateBuilder<DtoEmployeeSummaryInformation> servicePredicateBuilder)
        {
            try
            {
                return resourceInformationClient.EmployeeGetCountWithSummaryPredicateWithNoFilter(servicePredicateBuilder);
            }
            catch (Exception exception)
            {
                // If TranslateFault returns without throwing, execution falls through to the zero
                // below, so callers cannot tell a failed call from an empty result.
                TranslateFault(exception);
            }
            // Reached only after a caught exception; a successful call returns inside the try
            // block.
            return 0;
        }

        /// <summary>
        /// Unlike the synchronous overload above, faults from the service client are not caught
        /// here and reach the caller unchanged.
        /// </summary>
        public async Task<int> EmployeeGetCountWithSummaryPredicateWithNoFilterAsync(
            ServicePredicateBuilder<DtoEmployeeSummaryInformation> servicePredicateBuilder)
        {
            return await EmployeeServiceClient.EmployeeGetCountWithSummaryPredicateWithNoFilterAsync(servicePredicateBuilder);
        }

        public async Task<List<DtoEmployeeIsCutHistory>> EmployeeGetListHistoryIsCutAsync(
            int Emp_No)
        {
            return await EmployeeServiceClient.EmployeeGetListHistoryIsCutAsync(Emp_No);
        }

        #endregion

        #region Reemployment (Employee)

        public async Task<bool> EmployeeSaveForReemploymentAsync(
            DtoEmployeeReemployment dtoEmployeeReemployment)
        {
            return await EmployeeServiceClient.EmployeeSaveForReemploymentAsync(dtoEmployeeReemployment);
        }

        public async Task<List<DtoEmployeeReemployment>> EmployeeGetListForReemploymentAsync(
            ServicePredicateBuilder<DtoEmployee> servicePredicateBuilder)
        {
            return await EmployeeServiceClient.EmployeeGetListForReemploymentAsync(servicePredicateBuilder);
        }

        #endregion


        #region DayRelatedData (Employee)

        /// <summary>
        /// Both dates and the configuration object are forwarded unchanged; no ordering check is
        /// made between startDate and endDate here.
        /// </summary>
        public async Task<List<DtoWorkDataEmployeeWorkInfo>> EmployeeGetDayRelatedDataWithConfigAsync(
            ServicePredicateBuilder<DtoEmployee> servicePredicateBuilder, DateTime startDate, DateTime endDate,
            DtoDataOrganizerConfiguration config) {
            return await EmployeeServiceClient.EmployeeGetDayRelatedDataWithConfigAsync(servicePredicateBuilder, startDate, endDate, config);

        }

        
        #endregion

    }
}
