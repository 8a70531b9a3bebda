/*
 * Forwards employee requests from the web layer to resourceInformationClient: moving shifts to the
 * next year, listing and saving cut status, listing and saving reemployment, counting by a summary
 * predicate, and fetching day-related work data for a date range. Each async method awaits the
 * client call and returns its result unchanged, so client exceptions reach the caller. Only the
 * synchronous count catches exceptions, handing them to TranslateFault. The methods share only the
 * resourceInformationClient field and need no call order.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Dalnoro.Common.Predicate;
using Dalnoro.SharedConcepts.Dto;

namespace Dalnoro.Web.Assets.ClientsServices {
    public partial class EmployeeService : BaseService {

        #region CopyEmpYearSpecToNewMonth (Employee)


        #endregion


        #region BulkSaveForEmpYearSpec (Employee)

        #endregion

        #region EmployeeGetListForEmpYearSpecAsync (Employee)
        #endregion
        #region EmployeeGetAllEmpYearSpecAsync (Employee)
        #endregion



        #region EmployeeGetListForImageAndThumbnailAsync (Employee)


        #endregion
        #region EmployeeSaveForImageAndThumbnailAsync (Employee)


        #endregion

        #region EmployeeGetListForMazadMorAsync (Employee)
        #endregion

        #region EmployeeGetListForMazadAndKasrEsthAsync (Employee)
        #endregion


        #region EmployeeGetCountForIsUniqueProductivityAsync (Employee)

        #endregion

        #region EmpShiftMoveToNextYear (Employee)
        /// <summary>
        /// The client performs the move; this method only hands over the request and returns the
        /// summary list it gets back.
        /// </summary>
        public async Task<List<DtoEmployeeSummaryInformation>> EmpShiftMoveToNextYearAsync(
            DtoEmpShiftMoveToNextYear dtoEmpShiftMoveToNextYear)
        {
            return await resourceInformationClient.EmpShiftMoveToNextYearAsync(dtoEmpShiftMoveToNextYear);
        }

        #endregion

        #region Cut (Employee)

        /// <summary>
        /// The predicate picks the employees, and each comes back as a DtoEmployeeIsCut, the same
        /// type EmployeeSaveForIsCutAsync accepts.
        /// </summary>
        public async Task<List<DtoEmployeeIsCut>> EmployeeGetListForIsCutAsync(
            ServicePredicateBuilder<DtoEmployee> servicePredicateBuilder)
        {
            return await resourceInformationClient.EmployeeGetListForIsCutAsync(servicePredicateBuilder);
        }
        public async Task<bool> EmployeeSaveForIsCutAsync(DtoEmployeeIsCut dtoEmployeeIsCut)
        {
            return await resourceInformationClient.EmployeeSaveForIsCutAsync(dtoEmployeeIsCut);
        }

        /// <summary>
        /// Runs synchronously, blocking the caller until the client answers.
        /// </summary>
        public int EmployeeGetCountWithSummaryPredicateWithNoFilter( ServicePredicateBuilder<DtoEmployeeSummaryInformation> servicePredicateBuilder)
        {
            try
            {
                return resourceInformationClient.EmployeeGetCountWithSummaryPredicateWithNoFilter(servicePredicateBuilder);
            }
            catch (Exception exception)
            {
                TranslateFault(exception);
            }
            // Reached only when TranslateFault returns instead of throwing, so 0 can mean either a
            // failed count or no matches.
            return 0;
        }


        #endregion

        #region Reemployment (Employee)

        public async Task<bool> EmployeeSaveForReemploymentAsync(
            DtoEmployeeReemployment dtoEmployeeReemployment)
        {
            return await resourceInformationClient.EmployeeSaveForReemploymentAsync(dtoEmployeeReemployment);
        }

        /// <summary>
        /// Returns DtoEmployeeReemployment rows, the same type EmployeeSaveForReemploymentAsync
        /// saves.
        /// </summary>
        public async Task<List<DtoEmployeeReemployment>> EmployeeGetListForReemploymentAsync(
            ServicePredicateBuilder<DtoEmployee> servicePredicateBuilder)
        {
            return await resourceInformationClient.EmployeeGetListForReemploymentAsync(servicePredicateBuilder);
        }

        #endregion


        #region DayRelatedData (Employee)

        /// <summary>
        /// The dates and config pass through untouched, with no check here that startDate precedes
        /// endDate.
        /// </summary>
        public async Task<List<DtoWorkDataEmployeeWorkInfo>> EmployeeGetDayRelatedDataWithConfigAsync(
            ServicePredicateBuilder<DtoEmployee> servicePredicateBuilder, DateTime startDate, DateTime endDate,
            DtoDataOrganizerConfiguration config) {
            return await resourceInformationClient.EmployeeGetDayRelatedDataWithConfigAsync(servicePredicateBuilder, startDate, endDate, config);

        }

        
        #endregion

    }
}
