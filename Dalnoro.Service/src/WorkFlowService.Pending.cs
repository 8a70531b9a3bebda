using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using AutoMapper;
using Dalnoro.Business.Dalnoro.EntityComponents;
using Dalnoro.Business.Workflow.EntityComponents;
using Dalnoro.Common;
using Dalnoro.Common.Predicate;
using Dalnoro.Data;
using Dalnoro.SharedConcepts;
using Dalnoro.SharedConcepts.GeneralDefinitions;
using Dalnoro.SharedConcepts.WorkflowDefinitions;
using Dalnoro.SharedConcepts.WorkflowDto;
using Dalnoro.SharedConcepts.DtoMobile;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using ServiceShared.WcfCustomization;
using MD.PersianDateTime;
using DalnoroEntities = Dalnoro.Data.DalnoroEntities;
using System.Linq.Expressions;
using Dalnoro.Business.Dalnoro.HelperAndUtilities;
using Dalnoro.Business.Shared.Cache;
using Dalnoro.Business.Shared.Components;
using Dalnoro.Business.Dalnoro.Dto;
using Dalnoro.Framework;
using Dalnoro.Framework.BusinessBase;
using Dalnoro.ServiceShared.Dto.Shared;
using Dalnoro.SharedConcepts.FilterDefinition;
using ServiceShared;
using WorkflowDto = Dalnoro.SharedConcepts.WorkflowDto;
using WorkflowDefinitions = Dalnoro.SharedConcepts.WorkflowDefinitions;
using GeneralDefinitions = Dalnoro.SharedConcepts.GeneralDefinitions;
using ServiceShared.ServiceLayerShared;
using Dalnoro.SharedConcepts.DtoMobile.Param;
using Dalnoro.SharedConcepts.DalnoroDefinitions.WF;
using SharedDto = Dalnoro.SharedConcepts.TransferObjects.Shared;
using DtoMobileResult = Dalnoro.SharedConcepts.DtoMobile.Result;

namespace Dalnoro.Service
{
    /// <summary>
    /// The operations of the pieces that are partly in (WorkFlowService.cs, .AccessCards,
    /// .CheckSubscriptionCode, .Reviews, .ActionsAndVehicleTypes, .AttachmentsAndSubstitutes,
    /// .EmployeeRoles) that wait on what is out of the build (007 components and DTOs still out, or
    /// names that stand nowhere); this piece stays out with its contract lines
    /// (IWorkFlowService.Pending.cs).
    /// </summary>
    public partial class WorkFlowService
    {
        // from WorkFlowService.cs
        [ApplicationAndUserInformationRequired]
        public DtoSection SectionEdit(DtoSection entity)
        {
            // A null entity is rejected with its own status before ValidateInput runs, so the
            // caller sees a specific section error rather than a general validation failure.
            if (entity == null)
            {
                throw CreateException(OperationResultStatus.SectionInputEntityIsinvalid);
            }
            // Validation happens before a context is opened, so invalid input never reaches the
            // database.
            ValidateInput(entity);

            // Each call opens its own context and component and disposes both on return; with
            // PerCall instancing and Multiple concurrency, no state is shared between requests.
            using (var context = new DalnoroEntities())
            using (var sectionComponent = new SectionComponent(context, CreateSharedParameters()))
            {
                // The DTO is mapped to an entity, saved as an add or a modify, and the saved
                // entity is mapped back, so values set during the save reach the caller.
                return Mapper.Map<Section, DtoSection>(sectionComponent.AddModifySection(Mapper.Map<DtoSection, Section>(entity)));
            }
        }

        [ApplicationAndUserInformationRequired]
        public DtoSectionSummaryInformation SectionGetListForEmployeeSectionHistory(int employeeNumber, DateTime date)
        {
            using (var context = new DalnoroEntities())
            using (var sectionComponent = new SectionComponent(context, CreateSharedParameters()))
            {
                return Mapper.Map<Section, DtoSectionSummaryInformation>(sectionComponent.GetListForEmployeeSectionHistory(employeeNumber, date));
            }
        }

        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public List<DtoSectionSummaryInformation> GetSectionsForEmployeeRole(int empRoleId)
        {
            using (var context = new DalnoroEntities())
            using (var sectionComponent = new SectionComponent(context, CreateSharedParameters()))
            {
                return Mapper.Map<List<Section>, List<DtoSectionSummaryInformation>>(sectionComponent.GetSectionsForEmployeeRole(empRoleId));
            }
        }

        [ApplicationAndUserInformationRequired]
        public int GetManagerNotExecuteRequestCount(int secNo)
        {
            using (var context = new DalnoroEntities())
            using (var sectionComponent = new SectionComponent(context, CreateSharedParameters()))
            {
                // Returns the component's count for the section unchanged; no extra filtering is
                // done here.
                return sectionComponent.GetManagerNotExecuteRequestCount(secNo);
            }
        }

        [ApplicationAndUserInformationRequired]
        public int CountExistParallelRequest(int empNo)
        {
            using (var context = new DalnoroEntities())
            using (var parallelApproveComponent = new WorkflowParallelApproveComponent(context, CreateSharedParameters()))
            {
                // Returns the component's count for the employee as is.
                return parallelApproveComponent.CountExistParallelRequest(empNo);
            }
        }

        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public List<DtoParallelApprove> GetAllActiveCardsWithParallelApprove()
        {
            using (var context = new DalnoroEntities())
            using (var parallelApproveComponent = new WorkflowParallelApproveComponent(context, CreateSharedParameters()))
            {
                // The component already returns DTOs, so no mapping is done here, unlike the
                // section and card methods.
                return parallelApproveComponent.GetAllActiveCardsWithParallelApprove();
            }
        }

        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public DtoParallelApprove InsertParallelApprove(DtoParallelApprove parallelApprove)
        {
            using (var context = new DalnoroEntities())
            using (var parallelApproveComponent = new WorkflowParallelApproveComponent(context, CreateSharedParameters()))
            {
                // The DTO returned by the component is passed straight back, so any values it sets
                // during the insert reach the caller.
                return parallelApproveComponent.InsertParallelApprove(parallelApprove);
            }
        }

        [ApplicationAndUserInformationRequired]
        public bool UpdateParallelApprove(DtoParallelApprove parallelApprove)
        {
            using (var context = new DalnoroEntities())
            using (var parallelApproveComponent = new WorkflowParallelApproveComponent(context, CreateSharedParameters()))
            {
                return parallelApproveComponent.UpdateParallelApprove(parallelApprove);
            }
        }

        [ApplicationAndUserInformationRequired]
        public void DeleteParallelApproveById(int id)
        {
            using (var context = new DalnoroEntities())
            using (var parallelApproveComponent = new WorkflowParallelApproveComponent(context, CreateSharedParameters()))
            {
                // The id goes straight to the component; what happens for an unknown id is decided
                // there.
                parallelApproveComponent.DeleteParallelApprove(id);
            }
        }

        [ApplicationAndUserInformationRequired]
        public void SetSectionParallelApprove(DtoParallelApprove parallelApprove)
        {
            using (var context = new DalnoroEntities())
            using (var parallelApproveComponent = new WorkflowParallelApproveComponent(context, CreateSharedParameters()))
            {
                // Save and remove for a section go through separate component methods from the
                // insert, update and delete by id above.
                parallelApproveComponent.SaveSectionParallelApprove(parallelApprove);
            }
        }

        [ApplicationAndUserInformationRequired]
        public void DeleteParallelApproveForSection(int secNo)
        {
            using (var context = new DalnoroEntities())
            using (var parallelApproveComponent = new WorkflowParallelApproveComponent(context, CreateSharedParameters()))
            {
                parallelApproveComponent.RemoveParallelApproveForSection(secNo);
            }
        }

        [ApplicationAndUserInformationRequired]
        public DtoBranchCard CardEdit(DtoBranchCard entity)
        {
            // A null card is rejected with a card-specific status before validation, in the same
            // way as SectionEdit.
            if (entity == null)
            {
                throw CreateException(OperationResultStatus.CardInputEntityIsinvalid);
            }
            ValidateInput(entity);

            using (var context = new DalnoroEntities())
            using (var cardComponent = new CardComponent(context, CreateSharedParameters()))
            {
                // The component takes and returns a list, so the single card is wrapped in a
                // one-element list and the first result is mapped back; if the component returns
                // an empty list, FirstOrDefault yields null and the mapped result comes from that
                // null.
                return Mapper.Map<BranchCard, DtoBranchCard>(cardComponent
                                 .AddModifyBranchCard(Mapper.Map<List<DtoBranchCard>, List<BranchCard>>(new List<DtoBranchCard> { entity }))
                                 .FirstOrDefault());
            }
        }

        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public List<DtoBranchCard> BranchCardGetList(ServicePredicateBuilder<DtoBranchCard> predicate)
        {
            // The predicate is required; a null predicate would leave no filter to cast to the
            // entity type, so it is rejected up front.
            if (predicate == null)
            {
                throw CreateException(OperationResultStatus.BranchCardPredicateCannotBeNull);
            }

            using (var context = new DalnoroEntities())
            using (var cardComponent = new CardComponent(context, CreateSharedParameters()))
            {
                // The DTO predicate is cast to the BranchCard entity type so the component can
                // filter entities; the results are mapped back to DTOs.
                return Mapper.Map<List<BranchCard>, List<DtoBranchCard>>(cardComponent.GetBranchCardByPredicate(predicate.Cast<BranchCard>()));
            }
        }

        [ApplicationAndUserInformationRequired]
        public List<DtoBranchCard> BranchCardGetCertificationCards(List<int> branchCodes, PermitTypeEnumeration? permitType, bool? isActive)
        {
            using (var context = new DalnoroEntities())
            using (var cardComponent = new CardComponent(context, CreateSharedParameters()))
            {
                // Null permitType and isActive are passed through unchanged; whether null means
                // "no filter" is up to the component.
                return Mapper.Map<List<BranchCard>, List<DtoBranchCard>>(cardComponent.GetBranchCardCertificationCards(branchCodes, permitType, isActive));
            }
        }

        // from WorkFlowService.AccessCards.cs
        [ApplicationAndUserInformationRequired]
        public DtoParamFile ParamFileConfigEdit(DtoParamFile entity)
        {
            // A null entity is rejected with EntityIsNull before a context or component is
            // created.
            if (entity == null)
                throw DalnoroDoEvents.ErrorMessage(OperationResultStatus.EntityIsNull);
            using (DalnoroEntities context = new DalnoroEntities())
            using (ParamFileComponent paramFile = new ParamFileComponent(context, CreateSharedParameters()))
            {
                // The DTO is mapped to a BranchConfig for the edit, and the edited entity is
                // mapped back, so the caller gets the saved values rather than its own input.
                return Mapper.Map<BranchConfig, DtoParamFile>(paramFile.ConfigEdit(Mapper.Map<DtoParamFile, BranchConfig>(entity)));
            }
        }

        [ApplicationAndUserInformationRequired]
        public DtoParamFile ParamFileForYearAndMonthWithNearestReplace(List<int> branchCodes, int persianYear, int persianMonth)
        {
            using (DalnoroEntities context = new DalnoroEntities())
            using (ParamFileComponent paramFile = new ParamFileComponent(context, CreateSharedParameters()))
            {
                PersianDateTime fromDate = new PersianDateTime(persianYear, persianMonth, 1);
                // The last day comes from GetMonthDayCount, not a fixed 30 or 31, so the range
                // covers the whole Persian month; e.g. year 1402, month 12 ends on the day count
                // that method returns for that month.
                PersianDateTime toDate = new PersianDateTime(persianYear, persianMonth, ParamFileComponent.GetMonthDayCount(persianYear, persianMonth));
                var paramFileMonthlies = paramFile.ParamFileMonthlyGetByPersianDateAndBranch(branchCodes, fromDate, toDate);
                var paramFileYearlies = paramFile.ParamFileYearlyGetByPersianDateAndBranch(branchCodes, fromDate, toDate);
                var branchConfigs = paramFile.GetParamFileBranchConfigByBranch(branchCodes);
                // Monthly, yearly and branch-config rows are combined into DTOs and only the first
                // is returned; with several branch codes the rest are dropped, and with no monthly
                // rows the result is null.
                return paramFileMonthlies
                    .ToDtoParamFiles(paramFileYearlies, branchConfigs)
                    .FirstOrDefault();
            }
        }

        [ApplicationAndUserInformationRequired]
        public List<DtoBranchConfigLogo> ParamFileGetLogo(List<int> branchCodes)
        {
            using (DalnoroEntities context = new DalnoroEntities())
            using (ParamFileComponent paramFile = new ParamFileComponent(context, CreateSharedParameters()))
            {
                // Child branches are included only when the ReturnChildern setting is exactly 1;
                // any other value returns logos for the listed branch codes alone.
                return paramFile.Logo_GetListByBranchCodes(branchCodes, ApplicationSetting.Instance.DalnoroConfig.ReturnChildern == 1)
                    .Select(branchLogo => new DtoBranchConfigLogo(branchLogo.Logo, branchLogo.BranchCode))
                    .ToList();
            }
        }

        /// <summary>
        /// Unlike the other operations this carries no application or user attribute, so it can be
        /// called without that information; it still builds shared parameters for the component.
        /// </summary>
        public DtoDalnoroConfig ParamFileGetDalnoroConfig()
        {
            using (DalnoroEntities context = new DalnoroEntities())
            using (ParamFileComponent paramFile = new ParamFileComponent(context, CreateSharedParameters()))
            {
                // The stored configuration row is mapped first, then these fields are overwritten
                // from the application settings, so for them the settings win over the database.
                // Moving the assignments above the Map call would lose them.
                var kare = Mapper.Map<DalnoroConfig, DtoDalnoroConfig>(paramFile.GetById());
                kare.ComputerSalary = ApplicationSetting.Instance.DalnoroConfig.ComputerSalary;
                kare.ArrayKarkard = ApplicationSetting.Instance.DalnoroConfig.ArrayKarkard;
                kare.IsMonthlySalary = ApplicationSetting.Instance.DalnoroConfig.IsMonthlySalary;
                kare.SanadHeader = ApplicationSetting.Instance.DalnoroConfig.SanadHeader;
                kare.SanadVariz = ApplicationSetting.Instance.DalnoroConfig.SanadVariz;
                kare.SanadBardasht = ApplicationSetting.Instance.DalnoroConfig.SanadBardasht;
                kare.IsStrongEmployee = ApplicationSetting.Instance.DalnoroConfig.IsStrongEmployee;
                kare.SanadCalculable = ApplicationSetting.Instance.DalnoroConfig.SanadCalculable;
                return kare;
            }
        }

        [ApplicationAndUserInformationRequired]
        public DtoUser UserEdit(DtoUser entity)
        {
            if (entity == null)
                throw DalnoroDoEvents.ErrorMessage(OperationResultStatus.EntityIsNull);
            // Property validation runs before any context is opened, so an invalid entity fails
            // without touching the database.
            DtoValidation.ValidateProperties(entity);
            using (DalnoroEntities context = new DalnoroEntities())
            using (AccountComponent account = new AccountComponent(context, CreateSharedParameters()))
            {
                return Mapper.Map<User, DtoUser>(account.Edit(Mapper.Map<DtoUser, User>(entity)));
            }
        }

        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public List<DtoUser> UserGetList(ServicePredicateBuilder<DtoUser> predicate)
        {
            // A null predicate is rejected up front, since it is cast to the entity type below.
            if (predicate == null)
                throw DalnoroDoEvents.ErrorMessage(OperationResultStatus.PredicateIsNull);
            using (DalnoroEntities context = new DalnoroEntities())
            using (AccountComponent account = new AccountComponent(context, CreateSharedParameters()))
            {
                // The DTO predicate is cast to the User entity type so the filter runs against
                // stored users; the list is then mapped back to DTOs.
                return Mapper.Map<List<User>, List<DtoUser>>(account.GetListByFilter(predicate.Cast<User>()));
            }
        }

        /// <summary>
        /// Only application information is required here, because the caller is not yet a verified
        /// user. Anything other than Successful, including every failure status, becomes false.
        /// </summary>
        [ApplicationRequired]
        public bool UserVerifyInUsernamePasswordModeBoolean(string username, string password)
        {
            using (DalnoroEntities context = new DalnoroEntities())
            using (AccountComponent account = new AccountComponent(context, CreateSharedParameters()))
                return account.VerifyInUsernamePasswordMode(username, password) == OperationResultStatus.Successful;
        }

        /// <summary>
        /// Same check as the Boolean variant, but the status is returned so the caller can tell the
        /// failure reasons apart.
        /// </summary>
        [ApplicationRequired]
        public OperationResultStatus UserVerifyInUsernamePasswordModeStatus(string username, string password)
        {
            using (DalnoroEntities context = new DalnoroEntities())
            using (AccountComponent account = new AccountComponent(context, CreateSharedParameters()))
                return account.VerifyInUsernamePasswordMode(username, password);
        }

        // from WorkFlowService.CheckSubscriptionCode.cs
        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public List<DtoShift> ShiftGetList(ServicePredicateBuilder<DtoShift> predicate)
        {
            if (predicate == null)
                throw new DalnoroServiceException(OperationResultStatus.ErrorInvalidPredicateBuilder);

            // The context is created per call and disposed after the component, so no entity state
            // survives between requests.
            using (var dalnoroEntities = new DalnoroEntities())
            {
                // The component is disposed before the context, in reverse order of creation. The
                // shared parameters are built fresh on every call.
                using (var shiftComponent = new ShiftComponent(dalnoroEntities, CreateSharedParameters()))
                    return Mapper.Map<List<DtoShift>>(shiftComponent.GetList(predicate.Cast<Shift>()));
            }
        }

        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public List<DtoCalculationEmployeeDayAttendance> KarkerdEmployeeWithCertificateWithoutReturn(ServicePredicateBuilder<DtoEmployeeSummaryInformation> predicate, DateTime startDate, DateTime endDate,
            List<CardNumberEnumeration> cards)
        {
            // Unlike the other list methods, a missing predicate here returns null instead of
            // throwing. Callers must handle a null result.
            if (predicate == null)
            {
                return null;
            }
            using (var dalnoroEntities = new DalnoroEntities())
            {
                using (var engine = new CalculationEngineComponent(dalnoroEntities, CreateSharedParameters()))
                    return engine.CalculateKarkerdDailyWithCertificateWithoutReturn(predicate.Cast<EmployeeSummaryInformation>(), startDate.Date, endDate.Date,cards);
            }
        }

        /// <summary>
        /// This builds the feature switches from cached flags only. It needs no database context
        /// and carries no user-information attribute, so it can be called before a user is known.
        /// </summary>
        public DtoSoftwareInformation GetSoftwareInformation()
        {
            var dto = new DtoSoftwareInformation();
            dto.EnablePasswordFieldForEmployee(CacheComponent.IsPasswordEnabled);
            dto.EnableStartDateField(CacheComponent.IsDateRestricted);
            dto.EnableEnterExitGates(CacheComponent.ModernAssistance3);
            dto.EnableEditableCalendar(CacheComponent.ModernAssistance4);
            dto.EnableShiftCountField(CacheComponent.ModernAssistance5);
            dto.EnableProjectField(CacheComponent.ModernAssistance6);
            dto.EnableBranchField(CacheComponent.ModernAssistance7);
            dto.EnableNationalCodeField(CacheComponent.IntegrationModule2);
            dto.EnableInsuranceNumberField(CacheComponent.IntegrationModule3);
            // Month editing depends on two flags together: whether the previous month is open, and
            // whether recalculating an open month is permitted.
            dto.EnableEditMonth(CacheComponent.IsPreviousMonthOpen, CacheComponent.HasOpenMontReCalculatePermission);
            dto.ExportToExecl(CacheComponent.ExportToExecl);
            dto.ShowForboddenReportStatus(CacheComponent.InsertForbiddenReportStatus);
            return dto;
        }

        [ApplicationAndUserInformationRequired]
        public List<DtoShortMessageSendResult> SendMessage(List<DtoShortMessage> messages)
        {
            using (var shortMessageComponent = new ShortMessageComponent(CreateSharedParameters()))
                return shortMessageComponent.SendMessage(messages);
        }

        [ApplicationAndUserInformationRequired]
        public void SendSms(List<DtoShortMessageContent> shortMessageContents)
        {
            using (var shortMessageComponent = new ShortMessageComponent(CreateSharedParameters()))
                shortMessageComponent.SendSms(shortMessageContents);
        }

        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public List<DtoMessage> MessageGetList(ServicePredicateBuilder<DtoMessage> predicate, bool GetUnread = true)
        {
            if (predicate == null)
                throw new DalnoroServiceException(OperationResultStatus.ErrorInvalidPredicateBuilder);

            // GetUnread narrows the criteria to messages whose ReadDate equals an empty value,
            // i.e. not yet read.
            if (GetUnread)
            {
                var criteria = predicate.GetCriteria();
                criteria = criteria.And<DateTime?>(x => x.ReadDate, OperatorEnum.EqualTo, string.Empty);

            }

            using (var dalnoroEntities = new DalnoroEntities())
            {
                using (var messageComponent = new MessageComponent(dalnoroEntities, CreateSharedParameters()))
                {
                    // Entities are mapped to DTOs while the context is still open, so lazy-loaded
                    // members resolve before disposal.
                    var result = Mapper.Map<List<DtoMessage>>(messageComponent.GetList(predicate.Cast<Message>()));

                    // An empty or null list is returned as is, with no cache access.
                    if (CollectionHelper.IsCollectionNullOrEmpty(result))
                    {
                        return result;
                    }

                    // Messages without a sender number keep their SenderName as mapped and are
                    // left out of the name lookup.
                    var empNo = result.Where(p => p.SenderEmployeeNumber != null).Select(p => p.SenderEmployeeNumber);
                    // If no message has a sender, the cache is not touched.
                    if (CollectionHelper.IsCollectionNullOrEmpty(empNo))
                    {
                        return result;
                    }

                    var cache = DalnoroCacheManager.Create();
                    // The cache is filtered against empNo, which is a deferred query over result.
                    // Only sender numbers that actually occur are fetched, so one cache lookup
                    // covers all messages.
                    var emps = cache.Select<EmployeeCache>(p => empNo.Contains(p.Emp_No));

                    // Every message with a sender number must match exactly one cached employee.
                    // Single throws if the cache holds none or more than one entry for that
                    // number, and the whole call then fails.
                    result.Where(p => p.SenderEmployeeNumber != null).ToList().ForEach(p => p.SenderName = emps.Where(m => m.Emp_No == p.SenderEmployeeNumber).Single().EmployeeName);

                    return result;
                }
            }
        }

        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public int MessageGetCount(ServicePredicateBuilder<DtoMessage> predicate)
        {
            if (predicate == null)
                throw new DalnoroServiceException(OperationResultStatus.ErrorInvalidPredicateBuilder);

            using (var dalnoroEntities = new DalnoroEntities())
            {
                using (var messageComponent = new MessageComponent(dalnoroEntities, CreateSharedParameters()))
                    return messageComponent.GetCount(predicate.Cast<Message>());
            }
        }

        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public DtoMessage MessageAdd(DtoMessage entity)
        {
            using (var dalnoroEntities = new DalnoroEntities())
            {
                using (var messageComponent = new MessageComponent(dalnoroEntities, CreateSharedParameters()))
                    return Mapper.Map<Message, DtoMessage>(messageComponent.Add(Mapper.Map<Message>(entity)));
            }
        }

        [ApplicationAndUserInformationRequired]
        public void MarkMessageAsRead(long messageId)
        {
            using (var dalnoroEntities = new DalnoroEntities())
            {
                using (var messageComponent = new MessageComponent(dalnoroEntities, CreateSharedParameters()))
                    messageComponent.MarkMessageAsRead(messageId);
            }
        }

        [ApplicationAndUserInformationRequired]
        public void MessageDelete(long messageId)
        {
            using (var dalnoroEntities = new DalnoroEntities())
            {
                using (var messageComponent = new MessageComponent(dalnoroEntities, CreateSharedParameters()))
                    messageComponent.MessageDelete(messageId);
            }
        }

        [ApplicationAndUserInformationRequired]
        public List<DtoEmployeeHozour> EmployeeCheckHozour(List<int> employeeNumbers, DateTime date)
        {
            using (var dalnoroEntities = new DalnoroEntities())
            {
                using (var calculationEngine = new CalculationEngineComponent(dalnoroEntities, CreateSharedParameters()))
                    return calculationEngine.EmployeeCheckHozour(employeeNumbers, date.Date);
            }
        }

        [ApplicationAndUserInformationRequired]
        public DtoEmployeePersentAbsentCount EmployeeCheckHozourCount(List<int> employeeNumbers, DateTime date)
        {
            using (var dalnoroEntities = new DalnoroEntities())
            {
                using (var calculationEngine = new CalculationEngineComponent(dalnoroEntities, CreateSharedParameters()))
                    return calculationEngine.EmployeeCheckHozourCount(employeeNumbers, date.Date);
            }
        }

        // from WorkFlowService.ActionsAndVehicleTypes.cs
        /// <summary>
        /// Returns one page of workflow actions that match the filter, ordered by the caller's
        /// sorts when any are given.
        /// </summary>
        [ApplicationAndUserInformationRequired]
        public List<DtoWorkflowAction> GetAction
        (
            WorkflowDefinitions.WorkflowActionFilter filter,
            List<WorkflowDefinitions.ActionSort> sorts
        )
        {
            // The context and the component are disposed when the method returns. GetPage runs
            // inside both using blocks, so its results are built while the context is still open.
            using (var dataBase = new DalnoroEntities())
            {
                using (var workflowActionMgr =
                    new WorkflowActionComponent
                    (
                        dataBase,
                        CreateSharedParameters()
                    ))
                {
                    var paginator =
                        new PagingData
                        <WorkflowDefinitions.WorkflowActionFilter,
                        WorkflowDefinitions.WorkflowActionSortEnumeration>();

                    paginator.SetFilter(filter);

                    // A sort of None is set before the sort list is checked, so a call with no
                    // sorts still pages with a defined sort value. The early return below relies
                    // on this.
                    paginator.SetSort(WorkflowDefinitions.WorkflowActionSortEnumeration.None);
                    // A null or empty sort list skips building SortInfoCollection and pages with
                    // the None sort only.
                    if (CollectionHelper.IsCollectionNullOrEmpty(sorts))
                    {
                        return workflowActionMgr.SearchInWorkflowAction(paginator);
                    }

                    // The collection is created fresh here, so only the caller's sorts are
                    // applied, in the order they were given.
                    paginator.SortInfoCollection =
                        new List
                        <GeneralDefinitions.SortInfo
                        <WorkflowDefinitions.WorkflowActionSortEnumeration>>();
                    // Each requested sort becomes one SortInfo: SortDirection maps to Direction
                    // and SortItem to SortByName. Two sorts, for example, give two entries, and
                    // the first one listed is applied first.
                    paginator.SortInfoCollection.AddRange
                    (
                        sorts.Select
                        (
                            x =>
                            new GeneralDefinitions.SortInfo
                            <WorkflowDefinitions.WorkflowActionSortEnumeration>
                            {
                                Direction = x.SortDirection,
                                SortByName = x.SortItem
                            }
                        )
                    );

                    return workflowActionMgr.SearchInWorkflowAction(paginator);
                }
            }
        }

        /// <summary>
        /// Builds an EmployeeMobileData from the DTO inside a context that is disposed when the
        /// method returns.
        /// </summary>
        [ApplicationAndUserInformationRequired]
        public void EmployeeMobileDataInsert(DtoEmployeeMobileData entity)
        {
            using (var dataBase = new DalnoroEntities())
            {
                EmployeeMobileData serviceEntity =
                    new EmployeeMobileDataMapper
                    (
                        CreateEntity(),
                        dataBase,
                        CreateSharedParameters()
                    ).GetAlias(entity);
            }
        }

        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public List<DtoServOpinion> ServOpinionGetList(ServOpinionSearchParams param)
        {
            var servOpinionCom =
                new SurveyComponent
                (
                    CreateRepositoryFactory(),
                    CreateSharedParameters()
                );

            // Filter, sorts and page info all come from param. CountAll is passed on separately to
            // GetOpinions.
            var paginator =
                CreatePagingData
                <ServOpinionFilter, ServOpinionSortEnumeration>
                (
                    param.Filter,
                    param.Sorts,
                    param.PageInfo
                );

            return
                servOpinionCom.GetOpinions
                (
                    paginator,
                    param.CountAll
                );
        }

        /// <summary>
        /// Returns the opinions recorded for one employee number, with no paging.
        /// </summary>
        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public List<DtoServOpinion> ServOpinionForOneEmployee
        (
            long employeeNumber
        )
        {
            var servOpinionCom =
                new SurveyComponent
                (
                    CreateRepositoryFactory(),
                    CreateSharedParameters()
                );

            return
                servOpinionCom.GetOpinionsOfOnePerson
                (
                    employeeNumber
                );
        }

        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public int ServOpinionValueGetCount
        (
            ServOpinionFilter filter
        )
        {
            // This overload takes only the filter, so the count follows the filter alone and is
            // not affected by sorting or paging.
            return
                new SurveyComponent
                (
                    CreateRepositoryFactory(),
                    CreateSharedParameters()
                ).GetOpinionsCount
                (
                    CreatePagingData
                    <ServOpinionFilter, ServOpinionSortEnumeration>
                    (
                        filter
                    )
                );
        }

        /// <summary>
        /// A single call does both insert and update. AddOrUpdateOpinion decides which one applies
        /// to the given entity.
        /// </summary>
        [ApplicationAndUserInformationRequired]
        public void ServOpinionsSave(DtoServOpinion entity)
        {
            new SurveyComponent
            (
                CreateRepositoryFactory(),
                CreateSharedParameters()
            ).AddOrUpdateOpinion(entity);
        }

        /// <summary>
        /// Lists surveys with the given active state for the calling user's structure.
        /// </summary>
        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public List<DtoSurveyServ> SurveyServGetList(bool isActive)
        {
            // The same shared parameters are used for the user lookup and the survey component, so
            // both use the same UserId.
            var sharedParameters = CreateSharedParameters();
            using (var dataBase = new DalnoroEntities())
            {
                using (var accountMgr =
                    new AccountComponent
                    (
                        dataBase,
                        sharedParameters
                    ))
                {
                    // Looks up the calling user by the UserId in the shared parameters.
                    // FirstOrDefault gives null when no user matches.
                    UserExtendedInformation user =
                        accountMgr
                            .CreateUserQuery
                            (
                                new ServicePredicateBuilder<User>()
                                    .And
                                    (
                                        x =>
                                        x.UserId ==
                                        sharedParameters.UserId
                                    )
                            ).FirstOrDefault();

                    var surveyComponent =
                        new SurveyComponent
                        (
                            CreateRepositoryFactory(),
                            sharedParameters
                        );

                    var filter = new SurveyServFilter();

                    filter.SetFieldIsActive(isActive);
                    // When no user was found, the parent structure filter is set to null instead
                    // of throwing, and the list then depends only on the active flag.
                    filter.SetFieldParentStructureId
                    (
                        user?.StructureId ?? (int?)null
                    );

                    // Empty sorts and a default page info are passed, so the ordering and paging
                    // are left to the defaults of CreatePagingData and GetList.
                    var paginator =
                        CreatePagingData
                        <SurveyServFilter, SurveyServSortEnumeration>
                        (
                            filter,
                            new List<GeneralDefinitions.SortInfo<SurveyServSortEnumeration>>(),
                            new CurrentPageInfo()
                        );

                    return surveyComponent.GetList(paginator);
                }
            }
        }

        /// <summary>
        /// Statistics are built from an empty filter, so they cover every survey, unlike
        /// SurveyServGetList, which limits surveys to the user's structure.
        /// </summary>
        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public List<DtoSurveyServStatistics> SurveyStatisticsServGetList()
        {
            var surveyComponent =
                new SurveyComponent
                (
                    CreateRepositoryFactory(),
                    CreateSharedParameters()
                );

            var paginator =
                CreatePagingData
                <SurveyServFilter, SurveyServSortEnumeration>
                (
                    new SurveyServFilter(),
                    new List<GeneralDefinitions.SortInfo<SurveyServSortEnumeration>>(),
                    new CurrentPageInfo()
                );

            return surveyComponent.GetStatistics(paginator);
        }

        [PersianTextRequired]
        [ApplicationAndUserInformationRequired]
        public int SurveyServGetCount
        (
            bool isActive
        )
        {
            var surveyComponent =
                new SurveyComponent
                (
                     CreateRepositoryFactory(),
                     CreateSharedParameters()
                );

            // Only the active flag is set. Unlike SurveyServGetList, the count is not limited to
            // the user's structure, so it can differ from that list's length.
            var filter = new SurveyServFilter();
            filter.SetFieldIsActive(isActive);

            return
                surveyComponent.GetCount
                (
                    CreatePagingData
                    <SurveyServFilter, SurveyServSortEnumeration>
                    (
                        filter
                    )
                );
        }

        [ApplicationAndUserInformationRequired]
        public DtoSurveyServ SurveyServAdd(DtoSurveyServ entity)
        {
            // The DTO is mapped to a Survey before Add and the result is mapped back, so the
            // caller gets values set during the add in DTO form.
            return
                Mapper.Map<DtoSurveyServ>
                (
                    new SurveyComponent
                    (
                        CreateRepositoryFactory(),
                        CreateSharedParameters()
                    ).Add
                    (
                        Mapper.Map<SharedDto.Survey>
                        (
                            entity
                        )
                    )
                );
        }

        [ApplicationAndUserInformationRequired]
        public DtoSurveyServ SurveyServEdit(DtoSurveyServ entity)
        {
            // Same mapping round trip as SurveyServAdd, so the returned DTO shows the state after
            // the edit.
            return
                Mapper.Map<DtoSurveyServ>
                (
                    new SurveyComponent
                    (
                        CreateRepositoryFactory(),
                        CreateSharedParameters()
                    )
                    .Edit
                    (
                        Mapper.Map<SharedDto.Survey>
                        (
                            entity
                        )
                    )
                );
        }

        [ApplicationAndUserInformationRequired]
        public void SurveyServDelete(int id)
        {
            // Deletes the survey with the given id through a new component for this call.
            new SurveyComponent(CreateRepositoryFactory(), CreateSharedParameters())
                .Delete(id);
        }

        [ApplicationAndUserInformationRequired]
        public void VisitCardDeliver(DtoVisitCard entity)
        {
            // Uses the entity from CreateEntity rather than a DalnoroEntities in a using block, so
            // this method does not dispose it.
            var userMgr =
                new UserComponent
                (
                    CreateEntity(),
                    CreateSharedParameters()
                );

            // Records the delivery of the visit card described by entity.
            userMgr.UpdateVisitCard(entity);
        }

        [ApplicationAndUserInformationRequired]
        public bool VehicleTypeDelete(int id)
        {
            using (var dataBase = new DalnoroEntities())
            {
                var workflowMgr =
                    new WorkflowObjectComponent
                    (
                        dataBase,
                        CreateSharedParameters()
                    );

                // Returns the component's result for the delete unchanged.
                return workflowMgr.DeleteVehicleType(id);
            }
        }

        // from WorkFlowService.AttachmentsAndSubstitutes.cs
        [PersianTextRequired]
        [ApplicationAndUserInformationRequired]
        public DtoResult InsertAttachment(ParamAttachment param)
        {
            // Every outcome of this method is reported through this result object. Exceptions are
            // caught below and never reach the caller as faults.
            DtoResult retVal = new DtoResult();
            try
            {
                DtoAttachment attachment = new DtoAttachment();
                attachment.IsTransferToHris = param.IsTransferToHris;
                attachment.RequestId = param.RequestId;
                attachment.SourceData = param.SourceData;

                // The name check runs before the size and extension are derived, so an empty or
                // whitespace-only name never reaches the database.
                if (string.IsNullOrWhiteSpace(param.FileNameWithExtension))
                {
                    throw new InputParameterValidationException(OperationResultStatus.IncorrectFileName);
                }

                attachment.FileName = param.FileNameWithExtension;
                // If SourceData is null this throws a NullReferenceException. The general catch
                // turns it into an ErrorMessage rather than a validation status.
                attachment.Size = attachment.SourceData.Length;

                // The size is compared in whole kilobytes, so the limit constant is read as
                // kilobytes. Integer division truncates: with a limit of 1024, 1,049,599 bytes
                // gives 1024 and passes, while 1,049,600 gives 1025 and is rejected.
                if (attachment.Size / 1024 > Definitions.MaximumAttachmentFileByteLength)
                {
                    throw new InputParameterValidationException(OperationResultStatus.InvalidAttachmentFileLengthEntered);
                }

                // LastIndexOf returns -1 when there is no dot, so the +1 makes the whole name the
                // extension. "report.tar.gz" gives "gz", and a trailing dot gives an empty
                // extension.
                attachment.Extension = param.FileNameWithExtension.Substring(param.FileNameWithExtension.LastIndexOf('.') + 1);
                using (DalnoroEntities entities = new DalnoroEntities())
                {
                    // This insert calls the stored procedure directly instead of going through
                    // WorkflowAttachmentComponent, so any rules held in that component do not
                    // apply here.
                    var addResult = entities.uspWorkflow_AttachmentInsert(attachment.RequestId, attachment.FileName,
                        attachment.Extension, attachment.Size, attachment.SourceData, attachment.IsTransferToHris);
                    // Only a return value of 0 from the stored procedure counts as success. Any
                    // other value leaves IsSuccess false with no ErrorMessage set.
                    retVal.IsSuccess = addResult == 0;
                }
            }
            catch (Exception ex)
            {
                var inputError = ex as InputParameterValidationException;
                if (inputError != null)
                {
                    // Only the first validation error becomes FailedOperationStatus. If the list
                    // is null or empty, the status keeps its default, but a message is still
                    // built.
                    if (CollectionHelper.IsCollectionNotNullOrEmpty(inputError.Errors))
                    {
                        retVal.FailedOperationStatus = (int)inputError.Errors[0];
                    }
                    // The message is built from the whole error list, so it can describe more
                    // errors than the single status code does.
                    retVal.ErrorMessage = BuildInputValidationErrorMessage(inputError.Errors);
                }
                else
                {
                    // Any other failure, including database errors from the stored procedure, is
                    // reported only as text.
                    retVal.ErrorMessage = BuildErrorMessage(ex);
                }
            }
            return retVal;
        }

        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public List<DtoLocation> LocationGetList(LocationFilter filter, CurrentPageInfo pageInfo, List<SortInfo<LocationSortEnumeration>> sorts)
        {
            using (DalnoroEntities entities = new DalnoroEntities())
            {
                // The component's using block is nested inside the context's, so the component is
                // disposed before the context it was given.
                using (LocationComponent component = new LocationComponent(entities, CreateSharedParameters()))
                {
                    // Filter, sort list and page information are combined into one paging object.
                    // The component receives them together, not as separate arguments.
                    return component.GetList(CreatePagingData<LocationFilter, LocationSortEnumeration>(filter, sorts, pageInfo));
                }
            }
        }

        [PersianTextRequired]
        [ApplicationAndUserInformationRequired]
        public DtoLocation LocationAdd(DtoLocation entity)
        {
            using (DalnoroEntities entities = new DalnoroEntities())
            {
                using (LocationComponent component = new LocationComponent(entities, CreateSharedParameters()))
                {
                    // The returned DTO comes from the component, not the one passed in, so callers
                    // should use the returned instance after the add.
                    return component.Add(entity);
                }
            }
        }

        [PersianTextRequired]
        [ApplicationAndUserInformationRequired]
        public bool LocationEdit(DtoLocation entity)
        {
            using (DalnoroEntities entities = new DalnoroEntities())
            {
                using (LocationComponent component = new LocationComponent(entities, CreateSharedParameters()))
                {
                    return component.Edit(entity);
                }
            }
        }

        [PersianTextRequired]
        [ApplicationAndUserInformationRequired]
        public bool UpdateSubstitute(DtoSubstitute substitute)
        {
            using (DalnoroEntities entities = new DalnoroEntities())
            {
                using (var component = new WorkflowSubstituteComponent(entities, CreateSharedParameters()))
                {
                    return component.Update(substitute);
                }
            }
        }

        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public DtoSubstitute InsertSubstitute(DtoSubstitute substitute)
        {
            using (DalnoroEntities entities = new DalnoroEntities())
            {
                using (var component = new WorkflowSubstituteComponent(entities, CreateSharedParameters()))
                {
                    return component.Insert(substitute);
                }
            }
        }

        [ApplicationAndUserInformationRequired]
        public bool DeleteSubstitute(int id)
        {
            using (DalnoroEntities entities = new DalnoroEntities())
            {
                using (var component = new WorkflowSubstituteComponent(entities, CreateSharedParameters()))
                {
                    return component.Delete(id);
                }
            }
        }

        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public DtoConferment AddConferment(DtoConferment conferment)
        {
            using (DalnoroEntities entities = new DalnoroEntities())
            {
                using (var component = new WorkflowConfermentComponent(entities, CreateSharedParameters()))
                {
                    return component.Add(conferment);
                }
            }
        }

        [ApplicationAndUserInformationRequired]
        public bool DeleteConferment(int id)
        {
            using (DalnoroEntities entities = new DalnoroEntities())
            {
                using (var component = new WorkflowConfermentComponent(entities, CreateSharedParameters()))
                {
                    return component.Delete(id);
                }
            }
        }

        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public bool UpdateConferment(DtoConferment conferment)
        {
            using (DalnoroEntities entities = new DalnoroEntities())
            {
                using (var component = new WorkflowConfermentComponent(entities, CreateSharedParameters()))
                {
                    return component.Update(conferment);
                }
            }
        }

        // from WorkFlowService.EmployeeRoles.cs
        /// <summary>
        /// The attributes on each operation are applied per method, so a new operation does not
        /// pick them up from the class and has to list the ones it needs.
        /// </summary>
        [PersianTextRequired]
        [ApplicationAndUserInformationRequired]
        public List<DtoWorkflowEmployeeRole> GetAllEmployeeRole(WorkflowEmployeeRoleFilter filter)
        {
            // Each operation opens its own DalnoroEntities and disposes it before returning, so no
            // change tracking or transaction carries over between calls. A client that adds an
            // employee role and then its sections and actions makes separate units of work, and a
            // later failure does not undo an earlier call.
            using(var context = new DalnoroEntities())
            {
                // The component is given the context rather than creating its own. The nested
                // usings dispose the component first, while the context it uses is still open, and
                // the context last.
                using(var component = new WorkflowEmployeeRoleComponent(context, CreateSharedParameters()))
                {
                    // The result is returned from inside both usings, so it must already be loaded
                    // before disposal. The List return type holds the rows in memory, so the
                    // caller never enumerates a query against a disposed context.
                    return component.GetAll(filter);
                }
            }
        }

        [PersianTextRequired]
        [ApplicationAndUserInformationRequired]
        public bool UpdateEmployeeRole(DtoWorkflowEmployeeRole employeeRole)
        {
            using(var context = new DalnoroEntities())
            {
                using(var component = new WorkflowEmployeeRoleComponent(context, CreateSharedParameters()))
                {
                    return component.Update(employeeRole);
                }
            }
        }

        /// <summary>
        /// The DTO returned is the one built by the component. Callers should read values assigned
        /// on insert from this result rather than from the object they sent.
        /// </summary>
        [PersianTextRequired]
        [ApplicationAndUserInformationRequired]
        public DtoWorkflowEmployeeRole AddEmployeeRole(DtoWorkflowEmployeeRole employeeRole)
        {
            using(var context = new DalnoroEntities())
            {
                using(var component = new WorkflowEmployeeRoleComponent(context, CreateSharedParameters()))
                {
                    return component.Add(employeeRole);
                }
            }
        }

        // from WorkFlowService.Reviews.cs
        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public DtoResult Update(DtoMobileRequestForSave dmr)
        {
            DtoResult result = new DtoResult();
            using (DalnoroEntities dataContext = new DalnoroEntities())
            using (RequestComponent reqCom = new RequestComponent(dataContext, CreateSharedParameters()))
            {
                try
                {
                    result.empRowData = reqCom.UpdateRequest(dmr);
                    result.isSuccess = true;
                }
                catch(System.Exception ex)
                {
                    InputParameterValidationException inputException = ex.GetBaseException() as InputParameterValidationException;
                    if (inputException != null)
                    {
                        if (inputException.ValidationErrors.Any())
                        {
                            result.numberErrorResourceString = (int)inputException.ValidationErrors.ToList()[0];
                        }
                        result.message = string.Join(",", inputException.ValidationErrors);
                    }
                    else
                    {
                        result.message = ex.Message;
                    }
                }
                return result;
            }
        }
        [ApplicationAndUserInformationRequired]
        public DtoRequestFlow GetFlow(int requestId)
        {
            using (DalnoroEntities dataContext = new DalnoroEntities())
            using (RequestComponent reqCom = new RequestComponent(dataContext, CreateSharedParameters()))
            {
                DtoRequestFlow result = new DtoRequestFlow();
                result.requestLog = reqCom.GetLogRequest(requestId);
                result.requestFlow = reqCom.GetRequestFlow(requestId);
                return result;
            }
        }
        [ApplicationAndUserInformationRequired]
        public List<Dalnoro.SharedConcepts.WorkflowDto.DtoMoveUpAndParallelForPrint> GetMoveUpAndParallelForPrint(int requestId)
        {
            using (DalnoroEntities dataContext = new DalnoroEntities())
            using (RequestComponent reqCom = new RequestComponent(dataContext, CreateSharedParameters()))
            {
                return reqCom.GetMoveUpAndParallelForPrint(requestId, (int)AcceptCodeEnum.LastAcceptCode);
            }

        }
        [ApplicationAndUserInformationRequired]
        public int DeleteRequest(int requestId)
        {
            using (DalnoroEntities dataContext = new DalnoroEntities())
            using (RequestComponent reqCom = new RequestComponent(dataContext, CreateSharedParameters()))
            {
                return reqCom.DeleteRequest(requestId);
            }
        }
        [ApplicationAndUserInformationRequired]
        public int DeleteGroupRequest(List<int> requestIds)
        {
            using (DalnoroEntities dataContext = new DalnoroEntities())
            using (RequestComponent reqCom = new RequestComponent(dataContext, CreateSharedParameters()))
            {
                int result = 0;
                foreach (var reqId in requestIds)
                {
                    result = result + reqCom.DeleteRequest(reqId);
                }

                return result;
            }
        }
        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public Dalnoro.SharedConcepts.DtoMobile.Result.ChartRequests GetChart(Dalnoro.SharedConcepts.DtoMobile.Param.ParamChartData param)
        {
            using (DalnoroEntities dataContext = new DalnoroEntities())
            using (RequestComponent reqCom = new RequestComponent(dataContext, CreateSharedParameters()))
            {
                return reqCom.GetChartRequests(param.requestKind, param.beginDate, param.endDate, param.fieldStatus);
            }
        }
        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public DtoMobileResult.ManagerRequests GetByManager(Dalnoro.SharedConcepts.DtoMobile.Param.ParamGetRequestByManager param)
        {
            using (DalnoroEntities dataContext = new DalnoroEntities())
            using (RequestComponent reqCom = new RequestComponent(dataContext, CreateSharedParameters()))
            {
                var result = reqCom.GetByManager(param, param.InProgress == 1 ? true : false);
                var dtClosedRow = reqCom.GetClosedRow(string.Join(",", result.requests.Select(x => x.requestId).ToList()));
                foreach (var r in result.requests)
                {
                    r.page = reqCom.GetRequestPage(r, dtClosedRow);
                }
                return result;
            }
        }
        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public List<Dalnoro.SharedConcepts.DtoMobile.DtoManagerSection> GetSectionByManagerEmpNo(Dalnoro.SharedConcepts.DtoMobile.Param.ParamGetRequestByManager param)
        {
            using (DalnoroEntities dataContext = new DalnoroEntities())
            using (RequestComponent reqCom = new RequestComponent(dataContext, CreateSharedParameters()))
            {
                return reqCom.GetSectionByManagerEmpNo(param);
            }
        }
        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public List<Dalnoro.SharedConcepts.DtoMobile.DtoMobileRequestForSaveToDalnoro> SaveToDalnoro(List<Dalnoro.SharedConcepts.DtoMobile.DtoMobileRequestForSaveToDalnoro> requests)
        {
            using (DalnoroEntities dataContext = new DalnoroEntities())
            using (RequestComponent reqCom = new RequestComponent(dataContext, CreateSharedParameters()))
            {
                return reqCom.SaveToDalnoro(requests);
            }
        }
        [ApplicationAndUserInformationRequired]
        public List<DtoMobileRequest> GetEmployeeRequests(int empNo, bool? isFinalApproved = null)
        {
            var finallyApproved = isFinalApproved != null ? (isFinalApproved == true ? FinalApprovedEnum.FinalApprovedOn : FinalApprovedEnum.FinalApprovedOff) :
                FinalApprovedEnum.Both;
            using (DalnoroEntities dataContext = new DalnoroEntities())
            using (RequestComponent reqCom = new RequestComponent(dataContext, CreateSharedParameters()))
            {
                var requestFilter = new RequestFilter();
                requestFilter.empNo = empNo;
                requestFilter.isFinalApproved = finallyApproved;
                RequestFilter filter = requestFilter;
                var query = reqCom.GetEmployeeRequests(filter);

                return query;
            }
        }
        private int InsertRequestWithAcceptCode(int requestId, AcceptCodeEnum acceptCode)
        {
            using (DalnoroEntities dataContext = new DalnoroEntities())
            using (RequestComponent reqCom = new RequestComponent(dataContext, CreateSharedParameters()))
            {
                return reqCom.InsertRequestLogCode(requestId, acceptCode);
            }
        }
        [ApplicationAndUserInformationRequired]
        public bool InvertIsWardenCheck(int requestId)
        {
            using (DalnoroEntities dataContext = new DalnoroEntities())
            using (RequestComponent reqCom = new RequestComponent(dataContext, CreateSharedParameters()))
            {
                return reqCom.InvertIsWardenCheck(requestId);
            }
        }
        [ApplicationAndUserInformationRequired]
        public List<Dalnoro.SharedConcepts.WorkflowDto.DtoRequestsInProgressForManagers> StatisticsRequestsInProgressForManagers()
        {
            using (DalnoroEntities dataContext = new DalnoroEntities())
            using (RequestComponent reqCom = new RequestComponent(dataContext, CreateSharedParameters()))
            {
                return reqCom.StatisticsRequestsInProgressForManagers();
            }
        }
        [ApplicationAndUserInformationRequired]
        public int InsertRevokeRequest(int requestId)
        {
            return InsertRequestWithAcceptCode(requestId, AcceptCodeEnum.Revoke);
        }
        [ApplicationAndUserInformationRequired]
        public int InsertCancelRevokeRequest(int requestId)
        {
            return InsertRequestWithAcceptCode(requestId, AcceptCodeEnum.CancelRevoke);
        }
    }
}
