/*
 * Wraps the KarkardServiceClient for karkerd records, handwork, payroll structures and
 * troubleshooting reports, forwarding each call with its arguments. Lookups catch any exception,
 * hand it to TranslateFault and then return a fallback: an empty list, a default value, false or a
 * one-byte array. Saves, deletes, payroll file creation, summary info and troubleshooting have no
 * catch, so their faults reach the caller. Payroll structure and field reads are scoped to the
 * current user's BranchCode from SecurityContext. Saving a pay structure clears the cached param
 * files before the remote call.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.ServiceModel;
using System.Threading.Tasks;
using Dalnoro.Common.Predicate;
using Dalnoro.Report;
using Dalnoro.ServiceProxy.KarkardServiceReference;
using Dalnoro.SharedConcepts;
using Dalnoro.SharedConcepts.Dto;
using MD.PersianDateTime;
using DalnoroDefinitions = Dalnoro.SharedConcepts.DalnoroDefinitions;

namespace Dalnoro.Web.Assets.ClientsServices
{
    public partial class KarkardService : BaseService
    {
        /// <summary>
        /// The one client every method here forwards to; it is set in the constructor and never
        /// reassigned.
        /// </summary>
        private readonly KarkardServiceClient _client;

        public KarkardService(KarkardServiceClient karkardServiceClient)
        {
            _client = karkardServiceClient;
        }

        public async Task<List<DtoKarkerd>> KarkerdGetListAsync(ServicePredicateBuilder<DtoKarkerd>
            servicePredicateBuilder)
        {
            try
            {
                // The list comes from the client's previous-list operation, and the predicate is
                // passed through unchanged.
                return await _client.KarkerdGetPreviousListAsync(servicePredicateBuilder);
            }
            catch (Exception exception)
            {
                // Lookup failures are handed to TranslateFault; if it returns, an empty list is
                // returned.
                TranslateFault(exception);
            }

            // Activator.CreateInstance on List gives a new empty list, so a failed lookup looks
            // the same as a search with no matches.
            return Activator.CreateInstance<List<DtoKarkerd>>();
        }

        /// <summary>
        /// No try/catch here: service faults reach the caller unchanged.
        /// </summary>
        public async Task HandworkDeleteAsync(int id)
        {
            await _client.HandworkDeleteAsync(id);
        }

        /// <summary>
        /// Faults are not caught here either, and the returned DtoHandwork is whatever the service
        /// sends back, not the object passed in.
        /// </summary>
        public async Task<DtoHandwork> HandworkSaveAsync(DtoHandwork dtoHandwork)
        {
            return await _client.HandworkSaveAsync(dtoHandwork);
        }

        public async Task<DtoHandwork> HandworkGetForEmployeeInMonthAsync(int empno, int year, int month)
        {
            try
            {
                // Employee number, year and month are forwarded without any range check here, so
                // invalid values are left for the service to reject.
                return await _client.HandworkGetForEmployeeInMonthAsync(empno, year, month);
            }
            catch (Exception exception)
            {
                TranslateFault(exception);
            }

            // Returns null when the lookup fails and TranslateFault returns.
            return default;
        }

        public async Task<List<DtoEmployeeSummaryInformation>> HandworkGetListEmployeesAsync(
            Criteria<DtoHandwork> criteria)
        {
            try
            {
                return await _client.HandworkGetListEmployeesAsync(criteria);
            }
            catch (Exception exception)
            {
                TranslateFault(exception);
            }

            // An empty list is returned when the criteria lookup fails and TranslateFault returns.
            return new List<DtoEmployeeSummaryInformation>();
        }

        public async Task<DtoPayrollFile> PayrollMakeFileAsync(int persianYear, int persianMonth,
            List<int> SectionNumbers)
        {
            // SectionNumbers is forwarded as given, and any failure while building the payroll
            // file propagates to the caller.
            return await _client.PayrollMakeFileAsync(persianYear, persianMonth, SectionNumbers);
        }

        public async Task PayrollSaveStructureAsync(DtoPayStructureRelatedData dtoPayStructureRelatedData)
        {
            // Cached param files are cleared before saving, so later reads fetch them again even
            // if the save throws.
            CachedParams.RemoveParamFiles();

            // This await runs only after the cache clear, so a failed save still leaves the cache
            // empty.
            await _client.PayrollSaveStructureAsync(dtoPayStructureRelatedData);
        }

        public async Task<List<DtoPayStructure>> PayrollGetListPayStructureAsync()
        {
            try
            {
                // Passing a null pay format to the service.
                Nullable<DalnoroDefinitions.PayFormatEnumeration> payFormat = null;
                // Results are scoped to the current user's branch.
                return await _client.PayrollGetListPayStructureAsync(SecurityContext.CurrentUser.BranchCode, payFormat);
            }
            catch (Exception exception)
            {
                TranslateFault(exception);
            }

            // A failed read gives an empty structure list rather than null.
            return Activator.CreateInstance<List<DtoPayStructure>>();
        }

        /// <summary>
        /// Returns true only when the service call completes without throwing; any caught fault
        /// gives false.
        /// </summary>
        public async Task<bool> PayrollValidateStructureAsync(DtoPayStructure[] dtoPayStructures)
        {
            try
            {
                // ToList throws if the array is null, and this is handled in the catch like a
                // service fault.
                await _client.PayrollValidateStructureAsync(dtoPayStructures.ToList());
                // This line is reached only after the validation call completes, so true means the
                // service raised no fault.
                return true;
            }
            catch (Exception exception)
            {
                TranslateFault(exception);
            }

            return false;
        }

        public async Task<DtoPayrollFieldCollection> PayrollGetFieldsAsync()
        {
            try
            {
                // Fields are requested for the current user's branch only, so the result differs
                // between users of different branches.
                return await _client.PayrollGetFieldsAsync(SecurityContext.CurrentUser.BranchCode);
            }
            catch (Exception exception)
            {
                TranslateFault(exception);
            }

            // On a caught fault this returns the type's default value instead of a field
            // collection.
            return default;
        }

        public async Task<byte[]> KarkerdGetSummaryExcelFileAsync(
            ServicePredicateBuilder<DtoEmployeeSummaryInformation> servicePredicateBuilder,
            DtoCalculationSummaryStatusExcelInfo dtoCalculationSummaryStatusExcelInfo, DateTime startDate,
            DateTime endDate, bool reportIsCutPersonel)
        {
            try
            {
                // The summary predicate, the Excel settings, the date range and the cut-personnel
                // flag are all forwarded unchanged, and the file comes back as raw bytes.
                return await _client.KarkerdGetSummaryExcelFileAsync(servicePredicateBuilder,
                    dtoCalculationSummaryStatusExcelInfo, startDate, endDate, reportIsCutPersonel);
            }
            catch (Exception exception)
            {
                TranslateFault(exception);
            }

            // On failure this returns a one-byte array, not an empty one, so callers checking for
            // length 0 will not detect the failure.
            return new byte[] { 0 };
        }

        public async Task<DataTable> KarkerdGetSummaryInfoAsync(List<int> employeeNumbers, int startYearPersian,
            int startMonthPersian, int endYearPersian, int endMonthPersian,
            List<DalnoroDefinitions.CardNumberEnumeration> cards, bool groupByYearAndMonth, bool groupByMainField,
            bool groupByYear, DalnoroDefinitions.KarkerdGroupingFieldEnumeration karkerdGroupingField,
            DalnoroDefinitions.KarkerdFunctionEnumeration karkerdFunction)
        {
            // Unlike the lookups above, faults from this call and the troubleshooting calls below
            // are not caught.
            return await _client.KarkerdGetSummaryInfoAsync(employeeNumbers, startYearPersian, startMonthPersian,
                endYearPersian, endMonthPersian, cards, groupByYearAndMonth, groupByMainField, groupByYear,
                karkerdGroupingField, karkerdFunction);
        }

        /// <summary>
        /// Takes a predicate over summary fields, so its expressions must name
        /// DtoEmployeeSummaryInformation members.
        /// </summary>
        public async Task<List<DtoCalculationDailyTrubleshooting>> KarkerdDailyTroubleshootingAsync(
            ServicePredicateBuilder<DtoEmployeeSummaryInformation> servicePredicateBuilder, DateTime startDateTime,
            DateTime endDateTime, bool filterManualWork, bool filterCompleteWork,
            List<DtoCalculationDailyTrubleshootingCondition> condition)
        {
            return await _client.KarkerdDailyTroubleshootingAsync(servicePredicateBuilder, startDateTime, endDateTime,
                filterManualWork, filterCompleteWork, condition);
        }

        /// <summary>
        /// Same forwarding as the call above, but the predicate is built over DtoEmployee fields,
        /// so the generic argument decides which remote operation runs.
        /// </summary>
        public async Task<List<DtoCalculationDailyTrubleshooting>> KarkerdDailyTroubleshootingFullPreficateAsync(
            ServicePredicateBuilder<DtoEmployee> servicePredicateBuilder, DateTime startDateTime, DateTime endDateTime,
            bool filterManualWork, bool filterCompleteWork, List<DtoCalculationDailyTrubleshootingCondition> condition)
        {
            return await _client.KarkerdDailyTroubleshootingFullPreficateAsync(servicePredicateBuilder,
                startDateTime, endDateTime, filterManualWork, filterCompleteWork, condition);
        }
    }
}
