/*
 * Produces summary-status results for a filtered set of employees over a Persian date range,
 * either as an Excel or ODS file or as a calculate-and-save run. Both public methods first run the
 * calculation-report permission check, then validate the predicate and narrow it with
 * AddEmployeeSummaryCriteria before querying employees. Each passes the matching employee numbers
 * to a CalculationWorker configured for summary-status loading. The export path then maps the
 * requested cards to the branch's card names and hands the worker's results to
 * BuildSummaryExcelFile. The save path discards the results and relies on the worker's save mode.
 */
using System.Collections.Generic;
using System.Linq;
using Dalnoro.Business.Dalnoro.Dto;
using Dalnoro.Common;
using Dalnoro.Common.Predicate;
using Dalnoro.Data;
using Dalnoro.ServiceShared.HelperAndUtilities;
using Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto;
using Dalnoro.SharedConcepts;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using MD.PersianDateTime;
using Singletons;
using ServiceShared.ServiceLayerShared;

namespace Dalnoro.Business.Dalnoro.EntityComponents {
    public partial class CalculationEngineComponent : BaseComponent {
        /// <summary>
        /// Returns the bytes produced by BuildSummaryExcelFile. The permission check and predicate
        /// validation come before the card check, so a caller without permission fails before an
        /// empty card selection is reported.
        /// </summary>
        public byte[] GetExcelFileForSummaryStatus(
            ServicePredicateBuilder<EmployeeSummaryInformation> predicate,
            global::Dalnoro.SharedConcepts.Dto.DtoCalculationSummaryStatusExcelInfo excelInfo,
            PersianDateTime startDatePersian,
            PersianDateTime endDatePersian,
            bool reportIsCutPersonnel) {

            // The utility component exists only for the permission check and is disposed before
            // any data is read.
            using (var utilityComponent = new UtilityComponent(this)) {
                utilityComponent.SecurePermissionForCalculationReport();
            }
            CommandValidator.ValidateParameterNotNull(predicate);

            // The criteria are added before GetEmployeeSummaries runs, so the cut-personnel flag
            // and the date range limit which employees are calculated.
            AddEmployeeSummaryCriteria(predicate, reportIsCutPersonnel, startDatePersian, endDatePersian);

            using (var employeeComponent = new EmployeeComponent(this))
            using (var accountComponent = new AccountComponent(this))
            using (var cardComponent = new CardComponent(this))
            using (var paramFileComponent = new ParamFileComponent(this)) {

                // At least one card must be selected. This check runs before any employee query or
                // calculation, so an empty selection fails without doing that work.
                if (excelInfo == null || excelInfo.Cards == null || !excelInfo.Cards.Any()) {
                    throw new InputParameterValidationException(OperationResultStatus.SUMMARY_STATUS_INVALID_CARDS_COMBOBOX);
                }

                // Stays empty when no employee matches. BuildSummaryExcelFile is then called with
                // no calculated rows instead of the method returning early.
                var metaInformationList = new List<CalculationEmployeeWorkData>();

                var employeeList = employeeComponent.GetEmployeeSummaries(predicate).ToList();

                if (employeeList.IsCollectionNotNullOrEmpty()) {
                    // CalculationOnly with NormalSaveMode computes the summary without saving it.
                    // Is Summary and the SummaryStatus load type select summary-status loading,
                    // and reportIsCutPersonnel is passed through as the last argument.
                    var configuration = new CalculationEngineConfiguration(
                        false,//DateCorrection
                        false,//CheckPrecalculationData
                        false,//IsLog
                        false,//FastCalculation
                        false,//FastSave
                        false,//IsPermissionCheck
                        false,//CardDataLoad
                        false,//DataAccessPermission
                        false,//NeedCalculationForm
                        CalculationSaveProcessEumeration.CalculationOnly,
                        false,//MonthlyLoad
                        OperationOrientationEnumeration.NormalSaveMode,
                        true,//Is Summary
                        false,//IncludeLeftEmployee//Kardex General
                        false,//KardexSaveYears
                        false, //HistoryKardex
                        false,//KardexLoad
                        null,
                        false,
                        CalculationLoadTypeEumeration.SummaryStatus,
                        reportIsCutPersonnel
                        );

                    var calculationEmployeeList = employeeList.Select(row => row.Emp_No).ToList();

                    // The worker is disposed as soon as RunCalculation returns, so only its
                    // returned list is used afterwards.
                    using (var calculationWorker = new CalculationWorker(this, calculationEmployeeList, startDatePersian, endDatePersian, configuration)) {
                        metaInformationList = calculationWorker.RunCalculation();
                    }
                }

                var cachedUser = accountComponent.GetUserCache();

                // First() throws if the cached branch configuration has no entry for the user's
                // branch. Ods_Sheets decides the file extension set below.
                bool isODS = paramFileComponent.ListCachedBranchConfigs(row => row.BranchCode == cachedUser.BranchCode).First().Ods_Sheets;

                // Loads only the branch cards whose keys were requested, so the lookup in the loop
                // below searches a small list.
                var branchCards = cardComponent.GetBranch(cachedUser.BranchCode, excelInfo.Cards.Select(row => row.Key).ToList()).ToList();

                //Fill it
                var fileInformation = new SummaryStatusExcelFileInfo();
                fileInformation.SetExtensionTypeBasedOnIsODS(isODS);
                fileInformation.SetLadingReportCaption(excelInfo.LadingSummaryStatusCaption);
                fileInformation.SetLadingReportExcelEndRow(excelInfo.LadingSummaryStatusPathEndRow);
                fileInformation.SetLadingReportExcelStartRow(excelInfo.LadingSummaryStatusPathStartRow);
                fileInformation.SetSummaryStatusRowIsVerySmall(excelInfo.IsSavedKardexReportRowsVerySmall);
                fileInformation.SetSummaryStatusReportRowIsSmall(excelInfo.IsSavedKardexReportRowsSmall);
                fileInformation.SetSummaryStatusReportExcelPath(excelInfo.SummaryStatusReportExcelPath);
                fileInformation.SetSummaryStatusScheduleReportPathEndRow(excelInfo.SummaryStatusScheduleReportPathEndRow);
                fileInformation.SetSummaryStatusScheduleReportPathStartRow(excelInfo.SummaryStatusScheduleReportPathStartRow);
                fileInformation.SetSummaryStatusScheduleReportCaption(excelInfo.SummaryStatusScheduleReportCaption);
                fileInformation.SetSummaryStatusReportCaption(excelInfo.SummaryStatusReportCaption);

                var summaryStatusExcelCards = new List<SummaryStatusExcelFileKarkardItem>();

                foreach (var cardInfo in excelInfo.Cards) {
                    // Cards are matched by their string code. For example, key 12 matches a branch
                    // card whose Code is "12". Requested cards with no match in the branch are
                    // skipped silently, and output order follows excelInfo.Cards.
                    var cardObject = branchCards.FirstOrDefault(a => a.Code == ((int)cardInfo.Key).ToString());

                    if (cardObject != null) {
                        var cardItem = new SummaryStatusExcelFileKarkardItem();
                        cardItem.SetId((int)cardInfo.Key);

                        // The dictionary value from the request becomes the card's visibility flag
                        // in the file.
                        cardItem.SetVisible(cardInfo.Value);

                        // The caption comes from the branch card's Name, not from the request.
                        cardItem.SetCaption(cardObject.Name);

                        summaryStatusExcelCards.Add(cardItem);
                    }
                }

                fileInformation.SetSummaryStatusExcelCards(summaryStatusExcelCards.ToArray());

                return BuildSummaryExcelFile(metaInformationList, fileInformation);
            }
        }


        /// <summary>
        /// Runs the same employee selection as the export but saves the calculated summary instead
        /// of building a file. Nothing happens when no employee matches.
        /// </summary>
        public void SummaryStatusOnlySave(
            ServicePredicateBuilder<EmployeeSummaryInformation> predicate,
            PersianDateTime startDatePersian,
            PersianDateTime endDatePersian,
            bool kardexSaveProcess,
            bool reportIsCutPersonnel) {

            using (var utilityComponent = new UtilityComponent(this)) {
                utilityComponent.SecurePermissionForCalculationReport();
            }
            CommandValidator.ValidateParameterNotNull(predicate);

            AddEmployeeSummaryCriteria(predicate, reportIsCutPersonnel, startDatePersian, endDatePersian);

            using (var employeeComponent = new EmployeeComponent(this)) {

                var employeeQuery = employeeComponent.GetEmployeeSummaries(predicate);

                // Only employee numbers are needed here, so the query is projected to them before
                // it is materialized.
                var employeeList = employeeQuery.Select(row => row.Emp_No).ToList();

                if (employeeList.IsCollectionNullOrEmpty()) {
                    return;
                }

                // CalculationAndSave with MultipleCalculationMode makes the worker persist
                // results. kardexSaveProcess fills the slot that the export path sets to false.
                var configuration = new CalculationEngineConfiguration(
                    false,//DateCorrection
                    false,//CheckPrecalculationData
                    false,//IsLog
                    false,//FastCalculation
                    false,//FastSave
                    false,//IsPermissionCheck
                    false,//CardDataLoad
                    false,//DataAccessPermission
                    false,//NeedCalculationForm
                    CalculationSaveProcessEumeration.CalculationAndSave,
                    kardexSaveProcess,//KardexSaveProccess
                    OperationOrientationEnumeration.MultipleCalculationMode,
                    true,//Is Summary
                    false,//IncludeLeftEmployee//Kardex General
                    false,//KardexSaveYears
                    false, //HistoryKardex
                    false,//KardexLoad
                    null,
                    false,
                    CalculationLoadTypeEumeration.SummaryStatus,
                    reportIsCutPersonnel
                );

                using (var calculationWorker = new CalculationWorker(this, employeeList, startDatePersian, endDatePersian, configuration)) {
                    // The returned list is not used. The method's effect is the save done inside
                    // RunCalculation.
                    var metaInformationList = calculationWorker.RunCalculation();
                }

            }
        }

    }
}
