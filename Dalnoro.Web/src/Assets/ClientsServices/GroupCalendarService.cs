/*
 * Wraps resource information service calls for group shift calendars: saving edited shift entries,
 * reading one group's shifts over a Persian year or month, and carrying shifts into a new year for
 * a branch. The year and month readers turn Persian calendar bounds into DateTime values and share
 * one interval query. Every method catches any exception and passes it to TranslateFault.
 */
using Dalnoro.ServiceProxy.ResourceInformationService;
using Dalnoro.SharedConcepts;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Dalnoro.Web.Assets.ClientsServices
{
    public class GroupCalendarService : BaseService
    {
        /// <summary>
        /// Injected through the constructor and used by every method.
        /// </summary>
        private readonly ResourceInformationServiceClient _resourceInformationServiceClient;

        public GroupCalendarService(ResourceInformationServiceClient resourceInformationServiceClient)
        {
            _resourceInformationServiceClient = resourceInformationServiceClient;
        }

        public async Task GrpShiftEditAsync(List<DtoGrpShiftStandardFormat> allGrpShiftEntries)
        {
            try
            {
                var cResult = await _resourceInformationServiceClient.GrpShiftEditAsync(allGrpShiftEntries);
            }
            catch (Exception e)
            {
                TranslateFault(e);
            }
        }

        public async Task<List<DtoGrpShiftStandardFormat>> GrpShiftGetListYearlyAsync(short groupNumber, int persianYear)
        {
            try
            {
                // The first and last dates of the Persian year bound the query, so a whole year of
                // the group's shifts comes back in one call.
                var pStartDateOfYear = DalnoroDateAndTimeMethods.GetStartDateOfYear(persianYear);
                var pEndDateOfYear = DalnoroDateAndTimeMethods.GetEndDateOfYear(persianYear);


                var cResult = await _resourceInformationServiceClient.GrpShiftGetListWithIntervalForSpecificGroupAsync(
                                  groupNumber,
                                  pStartDateOfYear.ToDateTime(),
                                  pEndDateOfYear.ToDateTime());
                return cResult;
            }
            catch (Exception e)
            {
                TranslateFault(e);
                // Reached only if TranslateFault returns instead of throwing, so the caller gets
                // an empty list for a failed read.
                return new List<DtoGrpShiftStandardFormat>();
            }
        }



        public async Task<List<DtoGrpShiftStandardFormat>> GrpShiftGetListMonthlyAsync(short groupNumber ,int persianYear, int persianMonth)
        {
            try
            {
                // Despite the names, these hold the first and last day of the given month, not of
                // the year.
                var pStartDateOfYear = new MD.PersianDateTime.PersianDateTime(persianYear, persianMonth, 1);
                // The last day comes from GetMonthDayCount, for example 31 for a first-half
                // Persian month, so the range runs from day 1 to day 31.
                var pEndDateOfYear = new MD.PersianDateTime.PersianDateTime(persianYear, persianMonth,
                    DalnoroDateAndTimeMethods.GetMonthDayCount(persianYear, persianMonth));

                var cResult = await _resourceInformationServiceClient.GrpShiftGetListWithIntervalForSpecificGroupAsync(
                                  groupNumber,
                                  pStartDateOfYear.ToDateTime(),
                                  pEndDateOfYear.ToDateTime());
                return cResult;
            }
            catch (Exception e)
            {
                TranslateFault(e);
                return new List<DtoGrpShiftStandardFormat>();
            }
        }

        public async Task ContinueInNewYearForBranchAsync(int branchCode, int year)
        {
            try
            {
                // The cached parameter files are removed before the service call, so they are gone
                // even if that call then fails.
                CachedParams.RemoveParamFiles();

                var cResult = await _resourceInformationServiceClient.GrpShiftContinueInNewYearForBranchAsync(branchCode, year);
            }
            catch (Exception e)
            {
                TranslateFault(e);
            }
        }
    }


}
