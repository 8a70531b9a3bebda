/*
 * Builds a summary kardex Excel workbook for a filtered set of employees over a Persian date
 * range, or runs the same calculation without building a file. Both methods apply the
 * employee-type filter and ApplyEmployeePaging to the search, load the matching employees, and
 * pass their ids and the date range to EmployeeCalculationProcessor. The configuration for that
 * processor comes from CreateCalculationEngineConfiguration, and the two methods differ there in
 * one argument. The Excel path also reads the current user's branch configuration and branch cards
 * to decide which card columns go in the sheet. It then hands the calculated work data and that
 * column description to BuildSummaryExcelFile.
 */
using System.Collections.Generic;
using System.Linq;
using Dalnoro.SharedConcepts.GeneralDefinitions;
using Dalnoro.SharedConcepts.FilterDefinition;
using MD.PersianDateTime;
using Dalnoro.Business.Shared.Cache;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.Business.Shared.Components;
using Dalnoro.ServiceShared.Dto.Dalnoro;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto;
using System.Transactions;
using Dalnoro.ServiceShared;
using Dalnoro.Business.Dalnoro.Dto;
using Dalnoro.Framework.BusinessBase;
using Dalnoro.Common;
using Singletons;
using ServiceShared.ServiceLayerShared;

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class NewCalculationEngineComponent : NewBaseComponent
    {
        #region Summary Kardex (Excel) 

        /// <summary>
        /// Returns the bytes produced by BuildSummaryExcelFile. Throws
        /// InputParameterValidationException when excelInfo is null or has no column entries, but
        /// that check comes after the filter and ApplyEmployeePaging steps.
        /// </summary>
        public byte[] GetExcelFileForSummaryStatus(
          PagingData<NewEmployeeFilter, NewEmployeeSortEnumeration> searchInfo,
          DtoNewCalculationSummaryStatusExcelInfo excelInfo,
          PersianDateTime startDatePersian,
          PersianDateTime endDatePersian,
          bool reportIsCutPersonel)
        {
            NewDalnoroEmployeeComponent employeeComp = new NewDalnoroEmployeeComponent(GetDalnoroEmployeeUnitOfWork(),
                GetGenericUnitOfWork(), GetSecurityUnitOfWork());
            NewCardComponent cardComp = new NewCardComponent(GetDalnoroEmployeeUnitOfWork(), GetGenericUnitOfWork(),
                GetSecurityUnitOfWork());

            NewParamFileComponent paramFileComp = new NewParamFileComponent(GetDalnoroEmployeeUnitOfWork(), GetGenericUnitOfWork(),
                GetSecurityUnitOfWork());
            NewSharedAccountComponent accountComp = new NewSharedAccountComponent(GetGenericUnitOfWork(),
                GetSecurityUnitOfWork());

            // The result is assigned back to searchInfo, so ApplyEmployeePaging and the employee
            // query below both work with the filtered paging data.
            searchInfo = NewDalnoroEmployeeComponent.ApplyEmpTypeFilterToPagingAlt(searchInfo);

            ApplyEmployeePaging(searchInfo, reportIsCutPersonel, startDatePersian, endDatePersian);

            if (excelInfo == null || CollectionHelper.IsCollectionNullOrEmpty(excelInfo.ColumnsInformation))
                throw new InputParameterValidationException(OperationResultStatus.Fail_general);

            // Starts empty so that when no employee matches, the calculation is skipped and
            // BuildSummaryExcelFile receives an empty list, while the title, branch and
            // card-column steps still run.
            List<NewCalculationEmployeeWorkData> workData = new List<NewCalculationEmployeeWorkData>();

            List<NewDalnoroEmployeeSummary> employeeList = employeeComp.GetEmployeesList(searchInfo, null, null,
                false).ToList();

            List<NewBranchCard> branchCards;
            if (employeeList.Any())
            {
                // The twelfth argument is true here, whereas SummaryStatusOnlySave passes its
                // kardexSaveProcess flag in that position; every other argument is the same in
                // both calls.
                NewCalculationEngineConfiguration calculationConfig = CreateCalculationEngineConfiguration(true, true, true, true, true, true, true, true, true, false,
                       CalculationSaveProcessEumeration.AlwaysDelete, true, true, true, true, true, true, false, CalculationLoadTypeEumeration.JustLoadRequestedParams, false);

                workData = new EmployeeCalculationProcessor(
                        GetDalnoroEmployeeUnitOfWork(), GetGenericUnitOfWork(), GetSecurityUnitOfWork(),
                        employeeList.Select(e => e.EmployeeId).ToList(), startDatePersian, endDatePersian, calculationConfig).ProcessCalculation();
            }

            UserCache currentUser = accountComp.GetCurrentUserSetting();

            // First() throws InvalidOperationException if no cached branch configuration has the
            // current user's BranchCode. The flag it reads sets which menu columns are visible in
            // the workbook.
            bool isBranchCardNeeded = paramFileComp.FindCachedBranchConfigs(row => row.BranchCode == currentUser.BranchCode).First().IsBranchCardNeeded;

            // Cards are searched by the user's BranchId and the column keys from excelInfo, and
            // this runs even when no employees matched.
            branchCards = cardComp.SearchBranchCardsByBranchAndNumbers(
                     currentUser.BranchId, excelInfo.ColumnsInformation.Select(e => e.Key).ToList()).ToList();


            SummaryStatusExcelFileInfo summaryStatusExcelFileInfo = new SummaryStatusExcelFileInfo();
            summaryStatusExcelFileInfo.SetVisibilityOfMenuColumns(isBranchCardNeeded);
            summaryStatusExcelFileInfo.KardexTitle = excelInfo.KardexTitle;
            summaryStatusExcelFileInfo.KardexMonth = excelInfo.KardexMonth;
            summaryStatusExcelFileInfo.KardexYear = excelInfo.KardexYear;

            List<SummaryStatusExcelFileKarkardItem> summaryStatusExcelFileKarkardItems =
                new List<SummaryStatusExcelFileKarkardItem>();

            // A requested column becomes a sheet item only when a branch card whose BranchCardType
            // equals its key exists. For example, with keys 3 and 7 and only a type-7 card, one
            // item for key 7 is built and key 3 is dropped without error. If several cards share a
            // type, FirstOrDefault uses the first one returned.
            foreach (var item in excelInfo.ColumnsInformation)
            {
                var card = branchCards.FirstOrDefault(bc => bc.BranchCardType == item.Key);
                if (card != null)
                {
                    SummaryStatusExcelFileKarkardItem summaryStatusExcelFileKarkardItem = new SummaryStatusExcelFileKarkardItem();
                    summaryStatusExcelFileKarkardItem.SetCardType(item.Key);
                    summaryStatusExcelFileKarkardItem.SetIsApplyForAll(item.Value);
                    summaryStatusExcelFileKarkardItem.SetValue(card);

                    summaryStatusExcelFileKarkardItems.Add(summaryStatusExcelFileKarkardItem);
                }
            }
            // The formula and the item array are set on the file info after the loop, so the array
            // holds only the columns that found a card.
            summaryStatusExcelFileInfo.SetTotalTimeFormula(excelInfo.TotalTimeFormula);
            summaryStatusExcelFileInfo.SetSummaryStatusExcelFileKarkardItems(summaryStatusExcelFileKarkardItems.ToArray());
            return BuildSummaryExcelFile(workData, summaryStatusExcelFileInfo);
        }

        /// <summary>
        /// Runs the calculation for the filtered employees and the date range and returns nothing.
        /// It returns early when no employee matches.
        /// </summary>
        public void SummaryStatusOnlySave(
            PagingData<NewEmployeeFilter, NewEmployeeSortEnumeration> searchInfo,
            PersianDateTime startDatePersian,
            PersianDateTime endDatePersian, bool kardexSaveProcess, bool reportIsCutPersonel)
        {
            NewDalnoroEmployeeComponent employeeComp = new NewDalnoroEmployeeComponent(GetDalnoroEmployeeUnitOfWork(),
                GetGenericUnitOfWork(), GetSecurityUnitOfWork());

            searchInfo = NewDalnoroEmployeeComponent.ApplyEmpTypeFilterToPagingAlt(searchInfo);
            ApplyEmployeePaging(searchInfo, reportIsCutPersonel, startDatePersian, endDatePersian);

            List<NewDalnoroEmployeeSummary> employeeList = employeeComp.GetEmployeesList(searchInfo, null, null, false).ToList();

            List<long> employeesIdList = employeeList.Select(e => e.EmployeeId).ToList();

            if (!employeesIdList.Any())
                return;

            // Same argument list as the Excel path, except that the twelfth position takes
            // kardexSaveProcess from the caller.
            NewCalculationEngineConfiguration calculationConfig = CreateCalculationEngineConfiguration(true, true, true,
              true, true, true, true, true, true, false, CalculationSaveProcessEumeration.AlwaysDelete, kardexSaveProcess, true,
              true, true, true, true, false, CalculationLoadTypeEumeration.JustLoadRequestedParams, false);

            EmployeeCalculationProcessor reqLoaderComp = new EmployeeCalculationProcessor(
                        GetDalnoroEmployeeUnitOfWork(), GetGenericUnitOfWork(), GetSecurityUnitOfWork(),
                        employeesIdList, startDatePersian, endDatePersian, calculationConfig);

            // The calculation runs here with the configuration built above, including the caller's
            // kardexSaveProcess value.
            List<NewCalculationEmployeeWorkData> workData = reqLoaderComp.ProcessCalculation();
        }
        #endregion
    }
}
