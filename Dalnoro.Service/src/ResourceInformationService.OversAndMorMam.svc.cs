/*
 * Exposes WCF service operations for Over records (always passed to the component as the
 * VerticalOver data type) and for Mor_Mam records. Each operation opens its own DalnoroEntities
 * context and builds an OversComponent or MorMamComponent on it with GetSharedParameters(); both
 * are disposed when the nested using blocks end, so nothing is shared between calls. Incoming DTO
 * predicates are cast to entity predicates and handed to the component, and the entities it
 * returns are mapped back to DTOs. Every operation that takes both a start and an end date passes
 * only their date parts, and all of them except the interval delete first refuse a start that is
 * not before the end.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Activation;
using System.Data.Entity.Validation;
using Dalnoro.Business.Dalnoro.Dto;
using Dalnoro.Business.Dalnoro.EntityComponents;
using Dalnoro.Business.Dalnoro.HelperAndUtilities;
using Dalnoro.Common.Predicate;
using Dalnoro.Data;
using Dalnoro.Framework.BusinessBase.Dalnoro.Dto;
using Dalnoro.SharedConcepts;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;
using MD.PersianDateTime;






namespace Dalnoro.Service
{
    public partial class ResourceInformationService : IResourceInformationService, global::ServiceShared.WcfCustomization.IActivityLogger
    {
        #region Over
        /// <summary>
        /// Deletes the VerticalOver records of the employees that the predicate selects, within the
        /// given dates. isStatisticsOnly is passed through to the component unchanged. The response
        /// splits employees into three lists: those whose records were not deleted, those with a
        /// payroll and those with a payroll draft. Unlike the read operations in this region, it
        /// does not check that the start date is before the end date.
        /// </summary>
        [global::ServiceShared.WcfCustomization.DoLogging(EnableLogging = true,
            LogEverything = true,
            ActionType = ActionTypeEnumeration.Add,
            EntityType = EntityTypeEnumeration.VerticalOver)]
        [global::ServiceShared.WcfCustomization.ApplicationAndUserInformationRequired]
        [global::ServiceShared.WcfCustomization.PersianTextRequired]
        public DtoOverDeleteInIntervalResult OversOutOfworkDeleteInInterval(ServicePredicateBuilder<DtoEmployeeSummaryInformation> predicate, DateTime startDate, DateTime endDate, bool isStatisticsOnly)
        {
            // Validation runs before the context is created, so invalid input fails without
            // opening a database context.
            predicate.VallidateInput();
            using (var dbContext = new DalnoroEntities())
            using (var overComponent = new OversComponent(dbContext, GetSharedParameters()))
            {
                // Both dates lose their time part, so a start at 15:30 becomes midnight of that
                // same day. The employee predicate is cast to EmployeeSummaryInformation before it
                // reaches the component.
                OverDeleteInIntervalResult operationResult = overComponent.OversOutOfworkDeleteInInterval(predicate.Cast<EmployeeSummaryInformation>(), OverDataTypeEnumeration.VerticalOver, startDate.Date, endDate.Date, isStatisticsOnly);
                #region return result
                // Builds the DTO field by field: each of the three EmployeesOverInInterval lists
                // is mapped separately to its DTO list.
                DtoOverDeleteInIntervalResult result = new DtoOverDeleteInIntervalResult();
                result.SetEmployeesNotDeleted(operationResult.EmployeesNotDeleted.Map<List<EmployeesOverInInterval>, List<DtoEmployeesOverInInterval>>());
                result.SetEmployeesWithPayroll(operationResult.EmployeesWithPayroll.Map<List<EmployeesOverInInterval>, List<DtoEmployeesOverInInterval>>());
                result.SetEmployeesWithPayrollDraft(operationResult.EmployeesWithPayrollDraft.Map<List<EmployeesOverInInterval>, List<DtoEmployeesOverInInterval>>());
                return result; 
                #endregion
            }
        }

        /// <summary>
        /// Deletes VerticalOver records by their ids. The list goes to the component as received,
        /// without a null check or validation at this level.
        /// </summary>
        [global::ServiceShared.WcfCustomization.DoLogging(EnableLogging = true,
            LogEverything = true,
            ActionType = ActionTypeEnumeration.Add,
            EntityType = EntityTypeEnumeration.VerticalOver)]
        [global::ServiceShared.WcfCustomization.ApplicationAndUserInformationRequired]
        public void OversOutOfworkDeleteById(List<int> ids)
        {
            using (var dbContext = new DalnoroEntities())
            using (var overComponent = new OversComponent(dbContext, GetSharedParameters()))
            {
                // The data type argument limits the deletion to the VerticalOver kind of record.
                overComponent.OversOutOfworkDeleteById(ids, OverDataTypeEnumeration.VerticalOver);
            }
        }

        [global::ServiceShared.WcfCustomization.DoLogging(EnableLogging = true,
            LogEverything = true,
            ActionType = ActionTypeEnumeration.Read,
            EntityType = EntityTypeEnumeration.VerticalOver)]
        [global::ServiceShared.WcfCustomization.ApplicationAndUserInformationRequired]
        [global::ServiceShared.WcfCustomization.PersianTextRequired]
        public List<DtoOver> OversGetList(ServicePredicateBuilder<DtoOver> predicate)
        {
            // A null predicate is rejected with an ErrorProcessFailed exception before any context
            // is opened.
            if (predicate == null)
                throw ExceptionHelper.CreateDalnoroException(OperationResultStatus.ErrorProcessFailed, "در تابع سرویس برای پیدا کردن ورودی هایی که باید تغییر کنند آرگومان نال گرفته شده");
            using (var dbContext = new DalnoroEntities())
            using (var overComponent = new OversComponent(dbContext, GetSharedParameters()))
            {
                // Unlike OversGetCount, this does not call VallidateInput; the cast predicate goes
                // straight to the component. The resulting list of Over entities is mapped as a
                // whole to a list of DtoOver.
                return Dalnoro.Service.Mapping.Mapper.Map<List<Over>, List<DtoOver>>(overComponent.OversGetList(predicate.Cast<Over>()));
            }
        }

        [global::ServiceShared.WcfCustomization.DoLogging(EnableLogging = true,
            LogEverything = true,
            ActionType = ActionTypeEnumeration.Read,
            EntityType = EntityTypeEnumeration.VerticalOver)]
        [global::ServiceShared.WcfCustomization.ApplicationAndUserInformationRequired]
        [global::ServiceShared.WcfCustomization.PersianTextRequired]
        public int OversGetCount(ServicePredicateBuilder<DtoOver> predicate)
        {
            if (predicate == null)
                throw ExceptionHelper.CreateDalnoroException(OperationResultStatus.ErrorProcessFailed, "در تابع سرویس برای پیدا کردن ورودی هایی که باید تغییر کنند آرگومان نال گرفته شده");
            // The callback raises the maximum record count to int.MaxValue, so a record limit
            // carried by the predicate does not cut the count short.
            predicate.VallidateInput(p => p.SetMaxRecordCount(int.MaxValue));
            using (var dbContext = new DalnoroEntities())
            using (var overComponent = new OversComponent(dbContext, GetSharedParameters()))
            {
                return overComponent.OversGetCount(predicate.Cast<Over>());
            }
        }

        [global::ServiceShared.WcfCustomization.DoLogging(EnableLogging = true,
            LogEverything = true,
            ActionType = ActionTypeEnumeration.Read,
            EntityType = EntityTypeEnumeration.VerticalOver)]
        [global::ServiceShared.WcfCustomization.ApplicationAndUserInformationRequired]
        [global::ServiceShared.WcfCustomization.PersianTextRequired]
        public List<DtoOver> OversGetListForEmployeesInInterval(ServicePredicateBuilder<DtoEmployeeSummaryInformation> predicate, DateTime startDate, DateTime endDate)
        {
            // The dates are compared after their time parts are removed. Starts of 08:00 and 17:00
            // on the same day therefore compare as equal and are refused, so the interval must
            // cross at least one day boundary.
            if (startDate.Date >= endDate.Date)
                throw ExceptionHelper.CreateDalnoroException(OperationResultStatus.ErrorProcessFailed, " تاریخ شروع نمی تواند از تاریخ پایان بزرگتر و یا مساوي آن باشد.");
            using (var dbContext = new DalnoroEntities())
            using (var overComponent = new OversComponent(dbContext, GetSharedParameters()))
            {
                // The employee predicate selects the employees. The component returns their
                // VerticalOver records between the two date-only bounds.
                var result = overComponent.OversGetListForEmployeesInInterval(predicate.Cast<EmployeeSummaryInformation>(), startDate.Date, endDate.Date, OverDataTypeEnumeration.VerticalOver);
                return Dalnoro.Service.Mapping.Mapper.Map<List<Over>, List<DtoOver>>(result);
            }
        }

        [global::ServiceShared.WcfCustomization.DoLogging(EnableLogging = true,
            LogEverything = true,
            ActionType = ActionTypeEnumeration.Read,
            EntityType = EntityTypeEnumeration.VerticalOver)]
        [global::ServiceShared.WcfCustomization.ApplicationAndUserInformationRequired]
        [global::ServiceShared.WcfCustomization.PersianTextRequired]
        public int OversGetCountForEmployeesInInterval(ServicePredicateBuilder<DtoEmployeeSummaryInformation> predicate, DateTime startDate, DateTime endDate)
        {
            // Same date rule as the list operation, so the count and the list accept the same
            // intervals.
            if (startDate.Date >= endDate.Date)
                throw ExceptionHelper.CreateDalnoroException(OperationResultStatus.ErrorProcessFailed, " تاریخ شروع نمی تواند از تاریخ پایان بزرگتر و یا مساوي آن باشد.");
            using (var dbContext = new DalnoroEntities())
            using (var overComponent = new OversComponent(dbContext, GetSharedParameters()))
            {
                // Returns a single count over all selected employees, using the same VerticalOver
                // data type as the list operation.
                return overComponent.OversGetCountForEmployeesInInterval(predicate.Cast<EmployeeSummaryInformation>(), startDate.Date, endDate.Date, OverDataTypeEnumeration.VerticalOver);
            }
        }

        [global::ServiceShared.WcfCustomization.DoLogging(EnableLogging = true,
            LogEverything = true,
            ActionType = ActionTypeEnumeration.Read,
            EntityType = EntityTypeEnumeration.VerticalOver)]
        [global::ServiceShared.WcfCustomization.ApplicationAndUserInformationRequired]
        [global::ServiceShared.WcfCustomization.PersianTextRequired]
        public List<KeyValuePair<int, int>> OversGetCountForEmployeesInIntervalSepratedByEmployee(ServicePredicateBuilder<DtoEmployeeSummaryInformation> predicate, DateTime startDate, DateTime endDate)
        {
            // Same-day or reversed intervals are refused before the predicate is validated.
            if (startDate.Date >= endDate.Date)
                throw ExceptionHelper.CreateDalnoroException(OperationResultStatus.ErrorProcessFailed, " تاریخ شروع نمی تواند از تاریخ پایان بزرگتر و یا مساوي آن باشد.");
            // The predicate is validated here, which the plain list and count interval operations
            // do not do.
            predicate.VallidateInput();
            using (var dbContext = new DalnoroEntities())
            using (var overComponent = new OversComponent(dbContext, GetSharedParameters()))
            {
                // No data type argument is passed here, unlike the other interval operations. The
                // component returns the integer pairs as they are, without mapping.
                return overComponent.OversGetCountForEmployeesInIntervalSepratedByEmployee(predicate.Cast<EmployeeSummaryInformation>(), startDate.Date, endDate.Date);
            }
        }

        /// <summary>
        /// محاسبه خلاصه اطلاعات  در ورودي هاي قابل نمايش در نتايج پرسنل
        /// </summary>
        /// <param name="predicate">امکان فیلتر کردن نتیجه جستجوی پرسنل</param>
        /// <param name="startDate">تاریخ آغاز جستجو</param>
        /// <param name="endDate">تاریخ پایان جستجو</param>
        /// <param name="groupingField">فیلد مورد نظر جهت گروه بندی</param>
        /// <returns>اطلاعات آماری در ورودی های پرسنل</returns>
        [global::ServiceShared.WcfCustomization.DoLogging(EnableLogging = true,
            LogEverything = true,
            ActionType = ActionTypeEnumeration.Read,
            EntityType = EntityTypeEnumeration.VerticalOver)]
        [global::ServiceShared.WcfCustomization.ApplicationAndUserInformationRequired]
        [global::ServiceShared.WcfCustomization.PersianTextRequired]
        public List<DtoOverSummaryInfo> OversCalculateSummaryInfo(ServicePredicateBuilder<DtoEmployeeSummaryInformation> predicate, DateTime startDate, DateTime endDate, GeoupingFieldForOverSumEnumeration groupingField)
        {
            // Refuses a start date that is not before the end date, comparing date parts only, as
            // the other interval reads do.
            if (startDate.Date >= endDate.Date)
                throw ExceptionHelper.CreateDalnoroException(OperationResultStatus.ErrorProcessFailed, " تاریخ شروع نمی تواند از تاریخ پایان بزرگتر و یا مساوي آن باشد.");
            using (var dbContext = new DalnoroEntities())
            using (var overComponent = new OversComponent(dbContext, GetSharedParameters()))
            {
                // groupingField is passed to the component unchanged and decides how the sums are
                // grouped.
                var result = overComponent.OversCalculateSummaryInfo(predicate.Cast<EmployeeSummaryInformation>(), startDate.Date, endDate.Date, groupingField);
                // Each SumOfOversWithFiledGroupingResult is mapped to a DtoOverSummaryInfo.
                return result.Map<List<SumOfOversWithFiledGroupingResult>, List<DtoOverSummaryInfo>>();
            }
        }
        #endregion

        #region MorMam
        /// <summary>
        /// Saves one Mor_Mam record. Its id and its ModelEntityState together decide whether it is
        /// updated, deleted, merged or added. The saved entity comes back mapped to a DTO.
        /// </summary>
        [global::ServiceShared.WcfCustomization.DoLogging(EnableLogging = true,
            LogEverything = true,
            ActionType = ActionTypeEnumeration.Save,
            EntityType = EntityTypeEnumeration.Mor_Mam)]
        [global::ServiceShared.WcfCustomization.ApplicationAndUserInformationRequired]
        [global::ServiceShared.WcfCustomization.PersianTextRequired]
        public DtoMor_Mam MorMamSave(DtoMor_Mam entity)
        {
            // A null entity is rejected before validation, so VallidateInput is never reached with
            // null.
            if (entity == null)
                throw ExceptionHelper.CreateDalnoroException(OperationResultStatus.ErrorProcessFailed, "در تابع سرویس برای ذخیره مور و مام  آرگومان نال گرفته شده");
            // The DTO is validated before the context is created, so input that fails validation
            // does not open a database context.
            entity.VallidateInput();
            using (var dbContext = new DalnoroEntities())
            using (var morMamComponent = new MorMamComponent(dbContext, GetSharedParameters()))
            {
                // The branch depends only on whether the id has a value. For example, a record
                // with id 12 whose state is neither Modified nor Deleted goes to Merge.
                int? id = entity.GetId();
                if (id.HasValue)
                {
					// With an id, a Modified state goes to Update, a Deleted state goes to Delete
					// and every other state goes to Merge.
					return Dalnoro.Service.Mapping.Mapper.Map<Mor_Mam, DtoMor_Mam>(entity.GetState() == ModelEntityState.Modified?
                                                            morMamComponent.Update(Dalnoro.Service.Mapping.Mapper.Map<DtoMor_Mam, Mor_Mam>(entity)): 
                                                            entity.GetState() == ModelEntityState.Deleted?
                                                            morMamComponent.Delete(Dalnoro.Service.Mapping.Mapper.Map<DtoMor_Mam, Mor_Mam>(entity)):
                                                            morMamComponent.Merge(Dalnoro.Service.Mapping.Mapper.Map<DtoMor_Mam, Mor_Mam>(entity)));
                }
                else
				{
				    // Without an id, every state except Deleted is added as a new record. An id-less
				    // entity marked Deleted goes to Delete, and the mapped return value of Delete is
				    // what the caller receives.
				    return Dalnoro.Service.Mapping.Mapper.Map<Mor_Mam, DtoMor_Mam>(entity.GetState() != ModelEntityState.Deleted? 
                                        morMamComponent.Add(Dalnoro.Service.Mapping.Mapper.Map<DtoMor_Mam, Mor_Mam>(entity)): 
                                        morMamComponent.Delete(Dalnoro.Service.Mapping.Mapper.Map<DtoMor_Mam, Mor_Mam>(entity)));
				}	
            }
        }

        /// <summary>
        /// Adds a list of Mor_Mam records in one component call. The response separates
        /// successfully saved records from those that produced warnings.
        /// </summary>
        [global::ServiceShared.WcfCustomization.DoLogging(EnableLogging = true,
            LogEverything = true,
            ActionType = ActionTypeEnumeration.Save,
            EntityType = EntityTypeEnumeration.Mor_Mam)]
        [global::ServiceShared.WcfCustomization.ApplicationAndUserInformationRequired]
        [global::ServiceShared.WcfCustomization.PersianTextRequired]
        public DtoMorMamSaveResult MorMamAddList(List<DtoMor_Mam> entities)
        {
            // A null list is rejected before any validation or database work.
            if (entities == null)
                throw ExceptionHelper.CreateDalnoroException(OperationResultStatus.ErrorProcessFailed, "در تابع سرویس برای ذخیره مور و مام فکس  آرگومان نال گرفته شده");  
            // Every entity is validated before the context is opened, so validation of all entries
            // happens before any of them reaches AddList.
            entities.ForEach(p => p.VallidateInput());                    
            using (var dbContext = new DalnoroEntities())
            using (var morMamComponent = new MorMamComponent(dbContext, GetSharedParameters()))
            {
                // The whole list is mapped to Mor_Mam entities and handed to AddList at once. The
                // component returns a MorMamSaveResult that holds two record lists.
                MorMamSaveResult result = morMamComponent.AddList(Dalnoro.Service.Mapping.Mapper.Map<List<DtoMor_Mam>, List<Mor_Mam>>(entities));
                #region return result
                // Despite its name, dbResult is the DTO sent back to the caller. Each of its two
                // lists is mapped back from Mor_Mam entities.
                DtoMorMamSaveResult dbResult = new DtoMorMamSaveResult();
                dbResult.SetSuccessfullyRecord(Dalnoro.Service.Mapping.Mapper.Map<List<Mor_Mam>, List<DtoMor_Mam>>(result.GetSuccessfullyRecords()));
                dbResult.SetWarningRecord(Dalnoro.Service.Mapping.Mapper.Map<List<Mor_Mam>, List<DtoMor_Mam>>(result.GetWarningRecords()));
                return dbResult;
                #endregion return result
            }            
        }
        #endregion 

    }	
}
