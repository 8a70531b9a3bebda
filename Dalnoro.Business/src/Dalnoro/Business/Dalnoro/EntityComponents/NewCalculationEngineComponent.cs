/*
 * Builds a per-employee calculation summary table for a Persian date range. SummaryStatus narrows
 * the employee paging request, loads the matching employees and hands their ids to an
 * EmployeeCalculationProcessor. That processor is configured from application keys and the
 * caller's flags. Its card data is then joined in BuildCalculationTable with the branch cards that
 * match the requested card numbers for the client's account.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Dalnoro.Common;
using Dalnoro.Data.Repositories;
using Dalnoro.Data.Shared;
using Dalnoro.ServiceShared;
using ServiceShared;
using Dalnoro.ServiceShared.Dto.Dalnoro;
using Dalnoro.SharedConcepts.FilterDefinition;
using Dalnoro.SharedConcepts.GeneralDefinitions;
using Dalnoro.Business.Shared.Components;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto;
using Dalnoro.Business.Shared.Cache;
using MD.PersianDateTime;
using Singletons;

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class NewCalculationEngineComponent : NewBaseComponent
    {
        /// <summary>
        /// Adds no state of its own; the repository factories and shared call parameters are kept
        /// by NewBaseComponent and reused below to create repositories and the processor.
        /// </summary>
        public NewCalculationEngineComponent(IDalnoroRepositoryFactory dalnoroRepositoryFactory, 
                                          ISharedRepositoryFactory sharedRepositoryFactory, 
                                          SharedParameters currentCallSharedParameter)
            : base(dalnoroRepositoryFactory, sharedRepositoryFactory, currentCallSharedParameter)
        {
        }

        /// <summary>
        /// Returns null when the filtered page holds no employees, and throws for a null fields
        /// list. Otherwise it returns the table built from calculated card data and the selected
        /// branch cards.
        /// </summary>
        public DataTable SummaryStatus(PagingData<NewEmployeeFilter, NewEmployeeSortEnumeration> searchInfo, 
                                       List<CardNumberEnumeration> fields, PersianDateTime startDatePersian, PersianDateTime endDatePersian
                                      , bool isView, bool kardexSaveProcess, bool reportIsCutPersonel)
        {
            // Each repository is created with this component as context, so they share its call
            // parameters.
            var dalnoroEmployeeRepository = DalnoroRepositoryFactory.GeneralInstance.CreateRepository<NewDalnoroEmployeeComponent>(this);
            var dalnoroCardComponent = DalnoroRepositoryFactory.GeneralInstance.CreateRepository<NewCardComponent>(this);
            var sharedAccountComponent = SharedRepositoryFactory.GeneralInstance.CreateRepository<NewSharedAccountComponent>(this);

            // Any nonzero key value counts as enabled; for example, a value of 2 gives true and 0
            // gives false.
            var reportIsByJointCutPersonel = ApplicationKeysHelper.AppJobReminderPosibility(DalnoroApplicationsKeys.ReportIsByJointCutPersonel) != 0;

            if (SharedParameter.IsNotNull())
            {
                // When an organ type is set on the call, the flag is read from ReportIsCutPersonel
                // instead, replacing the value just read.
                if (this.SharedParameter.CurrentOrganType.IsNotNull())
                {
                    reportIsByJointCutPersonel = ApplicationKeysHelper.AppJobReminderPosibility(DalnoroApplicationsKeys.ReportIsCutPersonel) != 0;
                }
            }



            // The filtered paging object replaces searchInfo, so the later paging step and the
            // employee query both see the employee-type filter.
            searchInfo = NewDalnoroEmployeeComponent.ApplyEmpTypeFilterToPagingAlt(searchInfo);
            // Uses the caller's reportIsCutPersonel flag, not the key-derived flag above, which
            // only reaches the calculation configuration.
            this.ApplyEmployeePaging(searchInfo, reportIsCutPersonel, startDatePersian, endDatePersian);
            
            // This check runs after searchInfo has already been filtered and paged, so those two
            // calls happen even when fields is null.
            if (fields == null)
            {
                throw ApiExceptionRepository.GeneralInstance.CreateApiException(OperationResultStatus.NullParameter);
            }

            // ToList materialises the lazy query once, so the id projection below does not query
            // again.
            var employeesPaging = dalnoroEmployeeRepository.ListSummaryQueryByLazy(searchInfo).ToList();
            
            var employeeIds = employeesPaging.Select(x => x.NewDalnoroEmployeeInformationId).ToList();

            // A page with no employees yields null rather than an empty table, and no calculation
            // is run.
            if (employeeIds.IsCollectionNullOrEmpty())
            {
                return null;
            }

            // Every boolean argument follows the same nonzero-means-true rule. isView chooses the
            // save process, so true gives FromView and false gives FromCalculationEngine.
            // UseSumVacationAmountValue is converted to decimal, CalculationLoadType is cast to
            // its enumeration, and one argument is passed as null.
            var config = new NewCalculationEngineConfiguration(startDatePersian, endDatePersian, DalnoroApplicationsKeys.DoNotShowCalculationEmployer != 0 ? true : false, 
                                                                        DalnoroApplicationsKeys.DoNotShowCalculationEmployee != 0 ? true : false,
                                                                        DalnoroApplicationsKeys.ShowCalculationItemInformationTables != 0 ? true : false,
                                                                        DalnoroApplicationsKeys.ShowHourMinutesInTables != 0 ? true : false,
                                                                        DalnoroApplicationsKeys.DoNotShowEndContractVacation != 0 ? true : false,
                                                                        DalnoroApplicationsKeys.DoNotShowBeginContractVacation != 0 ? true : false,
                                                                        DalnoroApplicationsKeys.DoNotShowPreviouseContractVacation != 0 ? true : false,
                                                                        DalnoroApplicationsKeys.UseSumVacationAmount != 0 ? true : false,
                                                                        DalnoroApplicationsKeys.UseSumVacationAmountValue.ConvertToDecimal(),
                                                                        DalnoroApplicationsKeys.DoNotShowEmployeePermissionAmount != 0 ? true : false,
                                                                        DalnoroApplicationsKeys.CompletePackageCost != 0 ? true : false,
                                                                        (isView ? CalculationSaveProcessEumeration.FromView : CalculationSaveProcessEumeration.FromCalculationEngine),
                                                                        kardexSaveProcess, reportIsByJointCutPersonel, 
                                                                        DalnoroApplicationsKeys.IsShowOtherEarnings != 0 ? true : false,
                                                                        DalnoroApplicationsKeys.ShowZeroEarningAndDreductons != 0 ? true : false,
                                                                        DalnoroApplicationsKeys.DoNotShowAnnualAddPercent != 0 ? true : false,
                                                                        DalnoroApplicationsKeys.CalculationKeyDaysCompelition != 0 ? true : false,
                                                                        null,
                                                                        DalnoroApplicationsKeys.SumPeridsBenefitTitle != 0 ? true : false, 
                                                                        (CalculationLoadTypeEumeration)(DalnoroApplicationsKeys.CalculationLoadType),
                                                                        DalnoroApplicationsKeys.HasCalculationVariableDeductionsAccount != 0 ? true : false
                                                                        );


            // The processor receives only the ids of the current page, so its calculation covers
            // only that page.
            var instance = new EmployeeCalculationProcessor(DalnoroRepoFactory, SharedRepoFactory, SharedParameter, employeeIds, startDatePersian, endDatePersian, config);

            // The card data from this call is the only calculation input to the table built at the
            // end.
            var cardDatas = instance.ProcessCalculation();
            
            #region Get Database Accounts And Other Semintive accounts

            var clientInformation = sharedAccountComponent.GetClientInformation();

            // Cards are limited to the client's account and to the requested card numbers, which
            // decide the table's selected accounts.
            var selectedAccounts = dalnoroCardComponent.SearchBranchCardsByBranchAndNumbers(clientInformation.Account, fields).ToList();

            #endregion
            

            // Joins the calculated card data with the selected branch cards into the returned
            // DataTable.
            var result = BuildCalculationTable(cardDatas, selectedAccounts);
            
            return result;
        }

    }
}
