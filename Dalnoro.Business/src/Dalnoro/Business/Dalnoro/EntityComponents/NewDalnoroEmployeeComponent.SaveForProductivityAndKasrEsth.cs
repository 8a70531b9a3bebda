/*
 * Saves per-employee productivity, service-share and cooperation-work values received as rows
 * keyed by personnel code and management type. Codes are first resolved to employee ids through a
 * paged employee search, and the received codes are checked against the found ones before anything
 * is written. The center's parameter rows for the current Persian-calendar month decide which
 * management types are processed, and a type with no parameter row is skipped. For each processed
 * type, every matching employee gets a partial entity with its Id and that type's fields, which is
 * written through the repository. The center cache is then reset and branch and calculation dates
 * are saved for the ids touched in that pass.
 */
using Dalnoro.Business.Shared.Components;
using Dalnoro.Common;
using Dalnoro.ServiceShared.Dto.Dalnoro;
using System.Collections.Generic;
using System.Linq;
using MD.PersianDateTime;

using Dalnoro.SharedConcepts.GeneralDefinitions;

using Dalnoro.SharedConcepts.FilterDefinition;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.ServiceShared.Dto;

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class NewDalnoroEmployeeComponent:NewBaseComponent
    {

        /// <summary>
        /// Returns false only for a null or empty list. Otherwise it returns true once the loop
        /// ends, including when no type had a parameter row.
        /// </summary>
        public bool SaveForProductivityAndKasrEsth(System.Collections.Generic.List<NewEmployeeProductivityAndKasrEsth> itemsForSave)
        {
            if (itemsForSave.IsCollectionNullOrEmpty())
                return false;
            ////انتخاب کارکنان با کد پرسنلی موجود گزینه های دریافتی
            List<long> codes = itemsForSave.Select(f => f.Code).Distinct().ToList();
            // The base component builds the paging data and filter. Only the code list is set
            // here, so other filter fields keep whatever those helpers give them.
            var pagingDataEmployee = this.MakePagingData<NewEmployeeFilter, NewEmployeeSortEnumeration>();
            NewEmployeeFilter filter = this.MakePagingFilterData<NewEmployeeFilter>();
           
            filter.CodeListForSearchInManyCenter = codes;
            pagingDataEmployee.FilterData = filter;

            // Each found employee keeps only Code and Id. The Id is what later identifies the row
            // to update.
            var employees = SearchEmployeeByCodeList(ApplyStatusCodeFilterToPagingAlt(pagingDataEmployee), false).Select(e => new { Code = e.Code, Id = e.Id }).ToList();
            ////بررسی اعتبار کدهای دریافتی با برگشت کامل اگر همکی معتبر نباشند

            SharedBusinessMethod.CheckValidityOfCurrentListWithValidList(itemsForSave.Select(f => f.Code).Distinct().ToList(),
                employees.Select(ee => ee.Code).ToList(), OperationResultStatus.UserFaultSituation);
            // The distinct management types drive both the parameter query and the outer loop, so
            // each type is processed at most once. Example: rows with types 1, 1 and 2 give [1,
            // 2].
            List<int> productivityManagment = itemsForSave.Select(p => p.ManagementType).Distinct().ToList();

            // now supplies only the year and month for the parameter lookup. The later timestamps
            // read the clock again.
            PersianDateTime now = StaticGeneralMethods.QueryCurrentDateTime();
            // Parameters are read through the component returned by StartTransaction, which runs
            // before any update below. The lookup uses the current center's id, the distinct
            // types, and the Persian-calendar year and month of now.
            List<NewParamFileMonthly> fileParams = this.StartTransaction().NewParamFileMonthlyComponent.GetParamFileDataByDate(this.DalnoroCenterQueryService.QueryCenterFundamentalDataSummary().DalnoroCenterId, productivityManagment, now.Year, now.Month);

            foreach (int item in productivityManagment)
            {

                // If several parameter rows share a type, the first one is used.
                var param = fileParams.FirstOrDefault(p => p.ManagementType == item);
                // A type with no parameter row for this month is skipped, so its rows are not
                // written and no error is raised here.
                if (param != null)
                {
                    // Picks the found employees that have a row with this type. Example: for rows
                    // (101, type 1) and (205, type 2), the pass for type 1 gets only employee 101.
                    // Codes the search did not find never appear here.
                    var tempEmployeeList = employees.Where(e => itemsForSave.Any(f => f.Code == e.Code && f.ManagementType == item)).ToList();
                    // param.ManagementType equals item here, so the case follows the rows' own
                    // type. Values outside the four cases match no case and write nothing.
                    HospitalProductivityEnumeration chosenMethod = (HospitalProductivityEnumeration)param.ManagementType;
                    switch (chosenMethod)
                    {
                        case HospitalProductivityEnumeration.Product:

                            // Collects the written entities so their ids can be passed on after
                            // the loop.
                            var tempEmployeList = this.CreateEmptyList<NewDalnoroEmployee>();

                            foreach (var employee in tempEmployeeList)
                            {
                                // The row is chosen by code and by this pass's method. If one code
                                // appears in several rows for the same method, the first of them
                                // supplies the values.
                                var toSave = itemsForSave.First(e => e.Code == employee.Code && e.ManagementType == item);
                                // Only Id and the properties set below carry values from the row.
                                // Which properties are stored is named by the field list passed to
                                // UpdateMemberAndTrace.
                                var tempEmployee = new NewDalnoroEmployee() { Id = employee.Id };

                                // GetValueOrDefault turns a missing share into the default of its
                                // type, so a null numeric share becomes zero.
                                tempEmployee.ProductivityExtra = toSave.ProductionSharesExtra.GetValueOrDefault();
                                tempEmployee.ProductivityShift = toSave.ProductionSharesNight.GetValueOrDefault();
                                tempEmployee.ProductShares = toSave.ProductionShares.GetValueOrDefault();
                                tempEmployee.GeneralBonusRatio = toSave.GeneralBonusRatio;
                                tempEmployee.AssistantBonusRatio = toSave.AssistantBonusRatio;
                                tempEmployee.KasrKarKarkerd = toSave.WorkMissingSpecialProductivity;
                               // Each employee is updated on its own with the work-missing field
                               // list, and every result goes through CheckSaveResult with true.
                               var sd= CheckSaveResult(RepositoryManager.UpdateMemberAndTrace(tempEmployee, DataHeaderList.ProductivityAndEsthWorkMissingSpecialProductivityFields), true);
                               tempEmployeList.Add(tempEmployee);
                            }
                            // The center cache is reset after all updates of this pass and before
                            // the dates are saved.
                            this.DalnoroCenterQueryService.ResetCenterCacheDataWithOutPublishBus(this.UnitOfWork);
                            // Dates are saved for every employee updated in this pass, using a
                            // fresh clock reading rather than now.
                            SaveBranchAndCalcDatesForEmployees(tempEmployeList.Select(e => e.Id).ToList(), StaticGeneralMethods.QueryCurrentDateTime());

                            break;

                        case HospitalProductivityEnumeration.Service:

                            var tempEmployeListForService = this.CreateEmptyList<NewDalnoroEmployee>();
                            foreach (var employee in tempEmployeeList)
                            {
                                var toSave = itemsForSave.First(e => e.Code == employee.Code && e.ManagementType == item);
                                var tempEmployee = new NewDalnoroEmployee() { Id = employee.Id };

                                tempEmployee.ProductivityExtra = toSave.ProductionSharesExtra.GetValueOrDefault();
                                tempEmployee.ProductivityShift = toSave.ProductionSharesNight.GetValueOrDefault();
                                tempEmployee.ProductShares = toSave.ProductionShares.GetValueOrDefault();
                                tempEmployee.GeneralBonusRatio = toSave.GeneralBonusRatio;
                                tempEmployee.AssistantBonusRatio = toSave.AssistantBonusRatio;
                                // The in-center service share fills three properties: EsthShares,
                                // SharesEsthForCenter and EsthForOwnCenter. The other-center share
                                // goes only to EsthForAnotherCenter.
                                tempEmployee.EsthShares = toSave.ServiceSharesInCenter.GetValueOrDefault();
                                tempEmployee.SharesEsthForCenter = toSave.ServiceSharesInCenter.GetValueOrDefault();
                                // The clock is read for each employee, so employees in one pass
                                // may get slightly different times.
                                tempEmployee.EsthShiftDate = StaticGeneralMethods.QueryCurrentDateTime();
                                tempEmployee.EsthForOwnCenter = toSave.ServiceSharesInCenter.GetValueOrDefault();
                                tempEmployee.EsthForAnotherCenter = toSave.ServiceSharesInOtherCenter.GetValueOrDefault();
                                tempEmployee.KasrKarKarkerd = toSave.WorkMissingSpecialProductivity;
                                // Service is the only case with two updates per employee. The
                                // first uses ProductivityAndEsthFields and the second the
                                // work-missing field list, in that order.
                                var  tt = CheckSaveResult(RepositoryManager.UpdateMemberAndTrace(tempEmployee, DataHeaderList.ProductivityAndEsthFields), true);
                               var sd = CheckSaveResult(RepositoryManager.UpdateMemberAndTrace(tempEmployee, DataHeaderList.ProductivityAndEsthWorkMissingSpecialProductivityFields), true);
                                tempEmployeListForService.Add(tempEmployee);
                            }
                            this.DalnoroCenterQueryService.ResetCenterCacheDataWithOutPublishBus(this.UnitOfWork);
                            SaveBranchAndCalcDatesForEmployees(tempEmployeListForService.Select(e => e.Id).ToList(), StaticGeneralMethods.QueryCurrentDateTime());
                            break;

                        // Sets everything the Service case sets plus the effective shares. Unlike
                        // Service, it makes a single update with the work-missing field list.
                        case HospitalProductivityEnumeration.EffectiveService:
                            var tempEmployeListForEffectiveService = this.CreateEmptyList<NewDalnoroEmployee>();
                            foreach (var employee in tempEmployeeList)
                            {

                                var toSave = itemsForSave.First(e => e.Code == employee.Code && e.ManagementType == item);
                                var tempEmployee = new NewDalnoroEmployee() { Id = employee.Id };

                                tempEmployee.ProductivityExtra = toSave.ProductionSharesExtra.GetValueOrDefault();
                                tempEmployee.ProductivityShift = toSave.ProductionSharesNight.GetValueOrDefault();
                                tempEmployee.ProductShares = toSave.ProductionShares.GetValueOrDefault();
                                tempEmployee.GeneralBonusRatio = toSave.GeneralBonusRatio;
                                tempEmployee.AssistantBonusRatio = toSave.AssistantBonusRatio;
                                tempEmployee.EsthShares = toSave.ServiceSharesInCenter.GetValueOrDefault();
                                tempEmployee.SharesEsthForCenter = toSave.ServiceSharesInCenter.GetValueOrDefault();
                                tempEmployee.EsthShiftDate = StaticGeneralMethods.QueryCurrentDateTime();
                                tempEmployee.EsthForOwnCenter = toSave.ServiceSharesInCenter.GetValueOrDefault();
                                tempEmployee.EsthForAnotherCenter = toSave.ServiceSharesInOtherCenter.GetValueOrDefault();

                                // The effective in-center share fills both
                                // EffectiveProductivityShares and EffectiveSharesEsthForCenter.
                                // The effective other-center share goes to
                                // EffectiveSharesEsthForAnotherCenters.
                                tempEmployee.EffectiveProductivityShares = toSave.EffectiveServiceSharesInCenter.GetValueOrDefault();
                                tempEmployee.EffectiveSharesEsthForCenter = toSave.EffectiveServiceSharesInCenter.GetValueOrDefault();

                                tempEmployee.EffectiveSharesEsthForAnotherCenters = toSave.EffectiveServiceSharesInOtherCenter.GetValueOrDefault();
                                tempEmployee.KasrKarKarkerd = toSave.WorkMissingSpecialProductivity;
                                var sss = CheckSaveResult(RepositoryManager.UpdateMemberAndTrace(tempEmployee, DataHeaderList.ProductivityAndEsthWorkMissingSpecialProductivityFields), true);
                                tempEmployeListForEffectiveService.Add(tempEmployee);
                            }
                            this.DalnoroCenterQueryService.ResetCenterCacheDataWithOutPublishBus(this.UnitOfWork);

                            SaveBranchAndCalcDatesForEmployees(tempEmployeListForEffectiveService.Select(e => e.Id).ToList(), StaticGeneralMethods.QueryCurrentDateTime());
                            break;
                        // Copies the cooperation-work, director, GuidBonus, Rotbe and supervision
                        // values straight from the row without GetValueOrDefault. It then sets the
                        // same production shares and ratios as the other cases.
                        case HospitalProductivityEnumeration.CooperationWork:

                            var tempEmployeListForCooperationWork = this.CreateEmptyList<NewDalnoroEmployee>();
                            foreach (var employee in tempEmployeeList)
                            {
                                var toSave = itemsForSave.First(e => e.Code == employee.Code && e.ManagementType == item);
                                var tempEmployee = new NewDalnoroEmployee() { Id = employee.Id };

                                tempEmployee.CooperationWorkDempoProductValue = toSave.CooperationWorkDempo;
                                tempEmployee.CooperationWorkFovghDempoProductValue = toSave.CooperationWorkSuperDempo;
                                tempEmployee.CooperationWorkPostShiftInDayProductValue = toSave.CooperationWorkAfterShift;
                                tempEmployee.CooperationWorkPostShiftInNightProductValue = toSave.CooperationWorkNightAfterShift;
                                tempEmployee.DirectorProductivityCommissionValue = toSave.DirectorCommision;
                                tempEmployee.DirectorProductivityOvertimeValue = toSave.DirectorOvertime;
                                tempEmployee.GuidBonusDempoProductValue = toSave.CooperationWorkGuidBonusDempo;
                                tempEmployee.GuidBonusSuperDempoProductValue = toSave.CooperationWorkGuidBonusSuperDempo;
                                tempEmployee.GuidBonusAfterShiftProductValue = toSave.CooperationWorkGuidBonusAfterShift;
                                tempEmployee.GuidBonusNightAfterShiftProductValue = toSave.CooperationWorkGuidBonusNightAfterShift;
                                tempEmployee.RotbeDempoProductValue = toSave.CooperationWorkJobPositionBonusDempo;
                                tempEmployee.RotbeSuperDempoProductValue = toSave.CooperationWorkJobPositionBonusSuperDempo;
                                tempEmployee.RotbeAfterShiftProductValue = toSave.CooperationWorkJobPositionBonusAfterShift;
                                tempEmployee.RotbeNightAfterShiftProductValue = toSave.CooperationWorkJobPositionBonusNightAfterShift;
                                tempEmployee.SupervisionCommissionNormalProductivityValue = toSave.SupervisionCommision;
                                tempEmployee.SupervisionOvertimeProductivityValue = toSave.SupervisionOvertime;

                                tempEmployee.ProductivityExtra = toSave.ProductionSharesExtra.GetValueOrDefault();
                                tempEmployee.ProductivityShift = toSave.ProductionSharesNight.GetValueOrDefault();
                                tempEmployee.ProductShares = toSave.ProductionShares.GetValueOrDefault();
                                tempEmployee.GeneralBonusRatio = toSave.GeneralBonusRatio;
                                tempEmployee.AssistantBonusRatio = toSave.AssistantBonusRatio;

                                tempEmployee.KasrKarKarkerd = toSave.WorkMissingSpecialProductivity;

                              // This case alone uses
                              // CooperationWorkProductivityWorkMissingSpecialProductivityFields,
                              // so the cooperation values above are written only here.
                              var ssss=  CheckSaveResult(RepositoryManager.UpdateMemberAndTrace(tempEmployee, DataHeaderList.CooperationWorkProductivityWorkMissingSpecialProductivityFields), true);
                                tempEmployeListForCooperationWork.Add(tempEmployee);
                            }
                            // As in the other cases, the cache reset and the date save follow this
                            // pass's updates, and each pass resets the cache again.
                            this.DalnoroCenterQueryService.ResetCenterCacheDataWithOutPublishBus(this.UnitOfWork);

                            SaveBranchAndCalcDatesForEmployees(tempEmployeListForCooperationWork.Select(e => e.Id).ToList(), StaticGeneralMethods.QueryCurrentDateTime());

                            break;
                    }
                }
            }
           // True does not mean any row was written, since skipped types and unmatched values of
           // the switch leave nothing saved.
           return true;
        }
    }
}
