using System.ServiceModel;
using System;
using System.Collections.Generic;
using System.Linq;
using AutoMapper;
using Dalnoro.Common;
using Dalnoro.Common.Predicate;
using Dalnoro.Data;
using Dalnoro.Business;
using Dalnoro.Business.Dalnoro.Dto;
using Dalnoro.Business.Dalnoro.EntityComponents;
using Dalnoro.Business.Workflow.EntityComponents;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.SharedConcepts.WorkflowDto;
using ServiceShared.WcfCustomization;
using MD.PersianDateTime;
using Dalnoro.Business.Shared.Components;
using Dalnoro.Framework;
using Dalnoro.Framework.BusinessBase;
using Dalnoro.ServiceShared.Dto.Shared;
using Dalnoro.SharedConcepts;
using Dalnoro.SharedConcepts.DtoMobile;
using Dalnoro.SharedConcepts.FilterDefinition;
using Dalnoro.SharedConcepts.GeneralDefinitions;
using Dalnoro.SharedConcepts.WorkflowDefinitions;
using ServiceShared;
using WorkflowDto = Dalnoro.SharedConcepts.WorkflowDto;
using WorkflowDefinitions = Dalnoro.SharedConcepts.WorkflowDefinitions;
using GeneralDefinitions = Dalnoro.SharedConcepts.GeneralDefinitions;
using ServiceShared.ServiceLayerShared;
using Dalnoro.SharedConcepts.DtoMobile.Param;
using Dalnoro.SharedConcepts.DalnoroDefinitions.WF;
using DalnoroEntities = Dalnoro.Data.DalnoroEntities;
using Dalnoro.Service.AutoMapper;
using Dalnoro.ServiceShared;
using Dalnoro.Business.Dalnoro.HelperAndUtilities;
using Dalnoro.Framework.BusinessBase.Dalnoro.Dto;
using System.Linq.Expressions;
using Dalnoro.Business.Shared.Cache;
using SharedDto = Dalnoro.SharedConcepts.TransferObjects.Shared;
using Dalnoro.Service;
using DtoMobileResult = Dalnoro.SharedConcepts.DtoMobile.Result;

namespace Dalnoro.Service
{
    /// <summary>
    /// The operations of IWorkFlowService that wait on what is out of the build (007 components and
    /// DTOs still out, or names that stand nowhere); this piece stays out with its contract lines
    /// (IWorkFlowService.Pending.cs).
    /// </summary>
    public partial class WorkFlowService
    {
        // from WorkFlowService.4.cs
        [ApplicationAndUserInformationRequired]
        private List<DtoWorkDataEmployeeWorkInfo> GetWorkProgramsForPeriod(
            ServicePredicateBuilder<DtoWorkflowEmployeeSummaryInformation> predicate, DateTime startDate, DateTime endDate, DataOrganizerConfiguration dataOrganizerConfiguration)
        {
            using (var entitiesContext = DalnoroEntitiesContextManager.GetDalnoroEntitiesContextForCurrentUser())
            using (var employeeComponent =
                WorkflowEmployeeComponentFactory.CreateEmployeeComponent(entitiesContext, CreateSharedParameters()))
            {
                List<int> employeeNumbers = employeeComponent.GetListOfEmployeeNumber(predicate.Cast<WorkflowEmployeeSummaryInformation>());
                // The organizer gets its own shared parameters and does not use entitiesContext,
                // but stays inside its using block so the context and employee component are still
                // open while it runs.
                using (
                    var dataOrganizer = DalnoroEntityComponentFactory.CreateDataOrganizer(employeeNumbers, startDate.DateStart(), endDate.DateEnd(),
                                                                                       CreateSharedParameters(), dataOrganizerConfiguration))
                {
                    // Runs before GetData so the returned work data reflects the time-attendance
                    // edits; reading first would return the data without them.
                    dataOrganizer.EditForTimeAttendance();

                    var items = 
                        AutoMapperManager.CurrentMapper.Map<List<WorkDataEmployeeWorkInfo>,List<DtoWorkDataEmployeeWorkInfo>>(dataOrganizer.GetData().ToList());

                    // The join keeps the order of employeeNumbers, so results follow the order the
                    // predicate query returned; items whose EmployeeNumber is not in the list are
                    // dropped, and an employee with several items yields each of them.
                    return (employeeNumbers.Join(items, i => i, item => item.EmployeeNumber, (i, item) => item)).ToList();
                }
            }
        }

        // from WorkFlow.svc.cs
        /// <summary>
        /// مشخص کردن لیست نوتیفیکشن های کاربر
        /// </summary>
        [ApplicationAndUserInformationRequired, PersianTextRequired]
        public List<DtoNotification> NotificationGetListForEmployeeInDate(ServicePredicateBuilder<DtoNotification> predicate, int employeeNumber, DateTime? date)
        {
            // A null predicate is rejected before any database context is opened, so the caller
            // gets the InputDataInvalid_PredicateIsNull status instead of a failure deeper inside
            // the component.
            if (predicate == null) throw new DalnoroException(OperationResultStatus.InputDataInvalid_PredicateIsNull);
            // Each call builds its own context and component and disposes both on return. With
            // PerCall instances and ConcurrencyMode.Multiple, no state is shared between requests.
            // The component is disposed before the context it was given.
            using (var dataLayer = new DalnoroEntities())
            using (var notificationComponent = new NotificationComponent(dataLayer, CreateSharedParameters()))
            {
                // The mapping runs inside the using block, so it finishes before the context is
                // disposed. The predicate is cast from the DTO type to the Notification entity so
                // the component can apply it to entities. A null date stays a null
                // PersianDateTime, and a given date is converted to PersianDateTime first.
                return Mapper.Map<List<Notification>, List<DtoNotification>>(
                    notificationComponent.NotificationGetListForEmployeeInDate(
                        predicate.Cast<Notification>(),
                        employeeNumber,
                        date == null ? new PersianDateTime?() : new PersianDateTime(date.Value)));
            }
        }

        /// <summary>
        /// مشخص کردن لیست نوتیفیکشن های کاربر
        /// </summary>
        [ApplicationAndUserInformationRequired, PersianTextRequired]
        public List<DtoNotificationSummaryInfo> NotificationGetListSummaryInfoForEmployeeInDate(ServicePredicateBuilder<DtoNotification> predicate, int employeeNumber, DateTime? date)
        {
            // Same checks and lifetime as NotificationGetListForEmployeeInDate, but the component
            // returns NotificationSummaryInfo items, which are mapped to
            // DtoNotificationSummaryInfo.
            if (predicate == null) throw new DalnoroException(OperationResultStatus.InputDataInvalid_PredicateIsNull);
            using (var dataLayer = new DalnoroEntities())
            using (var notificationComponent = new NotificationComponent(dataLayer, CreateSharedParameters()))
            {
                return Mapper.Map<List<NotificationSummaryInfo>, List<DtoNotificationSummaryInfo>>(
                    notificationComponent.NotificationGetListSummaryInfoForEmployeeInDate(
                        predicate.Cast<Notification>(),
                        employeeNumber,
                        date == null ? new PersianDateTime?() : new PersianDateTime(date.Value)));
            }
        }

        /// <summary>
        /// مشخص کردن تعداد نوتیفیکشن های کاربر
        /// </summary>
        [ApplicationAndUserInformationRequired, PersianTextRequired]
        public int NotificationGetCountForEmployeeInDate(ServicePredicateBuilder<DtoNotification> predicate, int employeeNumber, DateTime? date)
        {
            // Returns the count straight from the component, so no mapping is needed. The date is
            // converted the same way as in the list methods.
            if (predicate == null) throw new DalnoroException(OperationResultStatus.InputDataInvalid_PredicateIsNull);
            using (var dataLayer = new DalnoroEntities())
            using (var notificationComponent = new NotificationComponent(dataLayer, CreateSharedParameters()))
            {
                return notificationComponent.NotificationGetCountForEmployeeInDate(
                    predicate.Cast<Notification>(),
                    employeeNumber,
                    date == null ? new PersianDateTime?() : new PersianDateTime(date.Value));
            }
        }

        /// <summary>
        /// مشخص کردن لیست نوتیفیکشن های کاربر
        /// </summary>
        [ApplicationAndUserInformationRequired, PersianTextRequired]
        public List<DtoNotification> NotificationGetList(ServicePredicateBuilder<DtoNotification> predicate)
        {
            // Same as NotificationGetListForEmployeeInDate without the employee number and date
            // arguments.
            if (predicate == null) throw new DalnoroException(OperationResultStatus.InputDataInvalid_PredicateIsNull);
            using (var dataLayer = new DalnoroEntities())
            using (var notificationComponent = new NotificationComponent(dataLayer, CreateSharedParameters()))
            {
                return Mapper.Map<List<Notification>, List<DtoNotification>>(
                    notificationComponent.NotificationGetList(predicate.Cast<Notification>()));
            }
        }

        /// <summary>
        /// مشخص کردن لیست نوتیفیکشن های کاربر
        /// </summary>
        [ApplicationAndUserInformationRequired, PersianTextRequired]
        public List<DtoNotificationSummaryInfo> NotificationGetListSummaryInfo(ServicePredicateBuilder<DtoNotification> predicate)
        {
            // Summary form of NotificationGetList, mapped from NotificationSummaryInfo.
            if (predicate == null) throw new DalnoroException(OperationResultStatus.InputDataInvalid_PredicateIsNull);
            using (var dataLayer = new DalnoroEntities())
            using (var notificationComponent = new NotificationComponent(dataLayer, CreateSharedParameters()))
            {
                return Mapper.Map<List<NotificationSummaryInfo>, List<DtoNotificationSummaryInfo>>(
                    notificationComponent.NotificationGetListSummaryInfo(predicate.Cast<Notification>()));
            }
        }

        /// <summary>
        /// مشخص کردن تعداد نوتیفیکشن های کاربر
        /// </summary>
        [ApplicationAndUserInformationRequired, PersianTextRequired]
        public int NotificationGetCount(ServicePredicateBuilder<DtoNotification> predicate)
        {
            // Returns the count for the cast predicate, with no employee or date arguments.
            if (predicate == null) throw new DalnoroException(OperationResultStatus.InputDataInvalid_PredicateIsNull);
            using (var dataLayer = new DalnoroEntities())
            using (var notificationComponent = new NotificationComponent(dataLayer, CreateSharedParameters()))
            {
                return notificationComponent.NotificationGetCount(predicate.Cast<Notification>());
            }
        }

        /// <summary>
        /// مشخص کردن لیست علل تردد
        /// </summary>
        [PersianTextRequired]
        public List<DtoEzReason> EzReasonGetList(ServicePredicateBuilder<DtoEzReason> predicate)
        {
            // Unlike the methods around it, this read carries only PersianTextRequired and not
            // ApplicationAndUserInformationRequired.
            if (predicate == null) throw new DalnoroException(OperationResultStatus.InputDataInvalid_PredicateIsNull);
            using (var dataLayer = new DalnoroEntities())
            using (var oversComponent = new OversComponent(dataLayer, CreateSharedParameters()))
            {
                return Mapper.Map<List<EzReason>, List<DtoEzReason>>(
                    oversComponent.EzReasonGetList(predicate.Cast<EzReason>()));
            }
        }

        /// <summary>
        /// مشخص کردن تعدادعلل تردد
        /// </summary>
        [PersianTextRequired]
        public int EzReasonGetCount(ServicePredicateBuilder<DtoEzReason> predicate)
        {
            // Counts reasons under the same attributes as EzReasonGetList, with only
            // PersianTextRequired.
            if (predicate == null) throw new DalnoroException(OperationResultStatus.InputDataInvalid_PredicateIsNull);
            using (var dataLayer = new DalnoroEntities())
            using (var oversComponent = new OversComponent(dataLayer, CreateSharedParameters()))
            {
                return oversComponent.EzReasonGetCount(predicate.Cast<EzReason>());
            }
        }

        /// <summary>
        /// اضافه کردن علت تردد
        /// </summary>
        [ApplicationAndUserInformationRequired]
        public DtoEzReason EzReasonAdd(DtoEzReason entity)
        {
            // A null entity fails with InputDataInvalid_EzReasonIsNull, before validation and
            // before any database work.
            if (entity == null) throw new DalnoroException(OperationResultStatus.InputDataInvalid_EzReasonIsNull);
            // Validation runs before the context is created, so invalid input throws without
            // opening a connection.
            ValidateInput(entity);
            using (var dataLayer = new DalnoroEntities())
            using (var oversComponent = new OversComponent(dataLayer, CreateSharedParameters()))
            {
                // The DTO is mapped to an EzReason entity for the component. The entity it returns
                // is mapped back so the caller gets the stored form.
                return Mapper.Map<EzReason, DtoEzReason>(
                    oversComponent.EzReasonAdd(
                        Mapper.Map<DtoEzReason, EzReason>(entity)));
            }
        }

        /// <summary>
        /// ویرایش علت تردد
        /// </summary>
        [ApplicationAndUserInformationRequired]
        public DtoEzReason EzReasonEdit(DtoEzReason entity)
        {
            // Same order as EzReasonAdd: null check, then validation, then the context is opened.
            if (entity == null) throw new DalnoroException(OperationResultStatus.InputDataInvalid_EzReasonIsNull);
            ValidateInput(entity);
            using (var dataLayer = new DalnoroEntities())
            using (var oversComponent = new OversComponent(dataLayer, CreateSharedParameters()))
            {
                return Mapper.Map<EzReason, DtoEzReason>(
                    oversComponent.EzReasonEdit(
                        Mapper.Map<DtoEzReason, EzReason>(entity)));
            }
        }

        /// <summary>
        /// حذف علت تردد
        /// </summary>
        [ApplicationAndUserInformationRequired]
        public void EzReasonDelete(int ezReasonId)
        {
            // Only the id is passed through, and the component does the delete.
            using (var dataLayer = new DalnoroEntities())
            using (var oversComponent = new OversComponent(dataLayer, CreateSharedParameters()))
            {
                oversComponent.EzReasonDelete(ezReasonId);
            }
        }

        /// <summary>
        /// Sends an e-mail through UtilityComponent. The component is built with a data layer like
        /// every other component here, so each send also creates and disposes a context.
        /// </summary>
        [ApplicationAndUserInformationRequired]
        public void SendMail(string toAddress, string subject, string body)
        {
            using (var dataLayer = new DalnoroEntities())
            using (var utilityComponent = new UtilityComponent(dataLayer, CreateSharedParameters()))
            {
                utilityComponent.SendMail(toAddress, subject, body);
            }
        }

        /// <summary>
        /// تغییر گروه کد همکار
        /// </summary>
        [ApplicationAndUserInformationRequired]
        public List<DtoEmpGrp> EmpGrpChangeGroupOfEmployee(DtoEmpGrp entity)
        {
            // The DTO is mapped to an EmpGrp entity and handed to the component. The list of
            // EmpGrp records it returns is mapped back to DTOs.
            using (var dataLayer = new DalnoroEntities())
            using (var employeeComponent = new EmployeeComponent(dataLayer, CreateSharedParameters()))
            {
                return Mapper.Map<List<EmpGrp>, List<DtoEmpGrp>>(
                    employeeComponent.EmpGrpChangeGroupOfEmployee(
                        Mapper.Map<DtoEmpGrp, EmpGrp>(entity)));
            }
        }

        /// <summary>
        /// به دست آوردن لیست گروه کد
        /// </summary>
        [ApplicationAndUserInformationRequired, PersianTextRequired]
        public List<DtoGroup> GroupGetList(ServicePredicateBuilder<DtoGroup> predicate)
        {
            // Group list for the cast predicate, mapped to DtoGroup inside the context's lifetime.
            if (predicate == null) throw new DalnoroException(OperationResultStatus.InputDataInvalid_PredicateIsNull);
            using (var dataLayer = new DalnoroEntities())
            using (var groupComponent = new GroupComponent(dataLayer, CreateSharedParameters()))
            {
                return Mapper.Map<List<Group>, List<DtoGroup>>(
                    groupComponent.GroupGetList(predicate.Cast<Group>()));
            }
        }

        /// <summary>
        /// به دست آوردن لیست فایل های داده
        /// </summary>
        [ApplicationAndUserInformationRequired, PersianTextRequired]
        public List<DtoDataFile> DataFileGetList(ServicePredicateBuilder<DtoDataFile> predicate)
        {
            // Data file list for the cast predicate, mapped to DtoDataFile before the context is
            // disposed.
            if (predicate == null) throw new DalnoroException(OperationResultStatus.InputDataInvalid_PredicateIsNull);
            using (var dataLayer = new DalnoroEntities())
            using (var dataFileComponent = new DataFileComponent(dataLayer, CreateSharedParameters()))
            {
                return Mapper.Map<List<DataFile>, List<DtoDataFile>>(
                    dataFileComponent.DataFileGetList(predicate.Cast<DataFile>()));
            }
        }

        // from WorkFlowService.10.cs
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

        // from WorkFlowService.11.cs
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

        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public int LocationGetCount(LocationFilter filter)
        {
            using (DalnoroEntities entities = new DalnoroEntities())
            {
                using (LocationComponent component = new LocationComponent(entities, CreateSharedParameters()))
                {
                    // The count takes only the filter, with no paging or sorting, so it can be
                    // paired with LocationGetList to compute the page count.
                    return component.GetCount(filter);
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

        [ApplicationAndUserInformationRequired]
        public bool LocationDelete(int id)
        {
            using (DalnoroEntities entities = new DalnoroEntities())
            {
                using (LocationComponent component = new LocationComponent(entities, CreateSharedParameters()))
                {
                    return component.Delete(id);
                }
            }
        }

        /// <summary>
        /// Nothing is returned, so a failed insert reaches the client only as a service fault.
        /// </summary>
        [ApplicationAndUserInformationRequired]
        public void InsertEmpLoc(List<DtoEmpLoc> employeeLocations)
        {
            using (DalnoroEntities entities = new DalnoroEntities())
            {
                using (LocationComponent component = new LocationComponent(entities, CreateSharedParameters()))
                {
                    component.InsertEmpLoc(employeeLocations);
                }
            }
        }

        /// <summary>
        /// The ids are passed to the component unchanged. Any handling of an empty or duplicated
        /// list is left to it.
        /// </summary>
        [ApplicationAndUserInformationRequired]
        public List<DtoEmpLoc> GetLocationAuthorizedEmployee(List<int> ids)
        {
            using (DalnoroEntities entities = new DalnoroEntities())
            {
                using (LocationComponent component = new LocationComponent(entities, CreateSharedParameters()))
                {
                    return component.GetLocationAuthorizedEmployee(ids);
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

        // from WorkFlowService.12.cs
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

        // from WorkFlowService.2.cs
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

        // from WorkFlowService.3.cs
        [ApplicationRequired]
        public DtoUser UserVerifyInUsernamePasswordMode(string username, string password)
        {
            var entityContext = new DalnoroEntities();
            try
            {
                var accountComponent = new AccountComponent(entityContext, CreateSharedParameters());
                try
                {
                    var resultStatus = accountComponent.UserVerifyInClassicMode(username, password);
                    if (resultStatus != OperationResultStatus.Successful)
                        throw new FaultException<Fault>(resultStatus);

                    var mapper = AutoMapperProvider.MapperProvider;
                    const string EntitiesPath = "UserFunctions";

                    var result = mapper.Map<User, DtoUser>(accountComponent.UserGetByUsername(username, new List<string>
                                                                                                       {
                                                                                                           EntitiesPath,
                                                                                                           "ViewEmployee",
                                                                                                           "Section"
                                                                                                       }));

                    return result;
                }
                finally
                {
                    if (accountComponent != null)
                        accountComponent.Dispose();
                }
            }
            finally
            {
                if (entityContext != null)
                    entityContext.Dispose();
            }
        }

        [ApplicationRequired]
        public bool UserVerifyInActiveDirectoryModeBoolean(string username)
        {
            var entityContext = new DalnoroEntities();
            try
            {
                var accountComponent = new AccountComponent(entityContext, CreateSharedParameters());
                try
                {
                    return accountComponent.UserVerifyInActiveDirectoryMode(username) == OperationResultStatus.Successful;
                }
                finally
                {
                    if (accountComponent != null)
                        accountComponent.Dispose();
                }
            }
            finally
            {
                if (entityContext != null)
                    entityContext.Dispose();
            }
        }

        [ApplicationRequired]
        public OperationResultStatus UserVerifyInActiveDirectoryModeStatus(string username)
        {
            var entityContext = new DalnoroEntities();
            try
            {
                var accountComponent = new AccountComponent(entityContext, CreateSharedParameters());
                try
                {
                    return accountComponent.UserVerifyInActiveDirectoryMode(username);
                }
                finally
                {
                    if (accountComponent != null)
                        accountComponent.Dispose();
                }
            }
            finally
            {
                if (entityContext != null)
                    entityContext.Dispose();
            }
        }

        [ApplicationRequired]
        public DtoUser UserVerifyInActiveDirectoryMode(string username)
        {
            var entityContext = new DalnoroEntities();
            try
            {
                var accountComponent = new AccountComponent(entityContext, CreateSharedParameters());
                try
                {
                    var resultStatus = accountComponent.UserVerifyInActiveDirectoryMode(username);
                    if (resultStatus != OperationResultStatus.Successful)
                        throw new FaultException<Fault>(resultStatus);

                    var mapper = AutoMapperProvider.MapperProvider;
                    const string EntitiesPath = "UserFunctions";

                    var result = mapper.Map<User, DtoUser>(accountComponent.UserGetByUsername(username, new List<string>
                                                                                                       {                                                                                                           
                                                                                                           EntitiesPath,
                                                                                                           "ViewEmployee",
                                                                                                           "Section"
                                                                                                       }));

                    return result;
                }
                finally
                {
                    if (accountComponent != null)
                        accountComponent.Dispose();
                }
            }
            finally
            {
                if (entityContext != null)
                    entityContext.Dispose();
            }
        }

        [ApplicationAndUserInformationRequired]
        public void UserChangePassword(string username, string password)
        {
            var entityContext = new DalnoroEntities();
            try
            {
                var accountComponent = new AccountComponent(entityContext, CreateSharedParameters());
                try
                {
                    accountComponent.UserChangePassword(username, password);
                }
                finally
                {
                    if (accountComponent != null)
                        accountComponent.Dispose();
                }
            }
            finally
            {
                if (entityContext != null)
                    entityContext.Dispose();
            }
        }

        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public void ChangePasswordByUser(string username, string oldPassword, string newPassword)
        {
            var entityContext = new DalnoroEntities();
            try
            {
                var accountComponent = new AccountComponent(entityContext, CreateSharedParameters());
                try
                {
                    accountComponent.ChangePasswordByUser(username, oldPassword, newPassword);
                }
                finally
                {
                    if (accountComponent != null)
                        accountComponent.Dispose();
                }
            }
            finally
            {
                if (entityContext != null)
                    entityContext.Dispose();
            }
        }

        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public List<DtoUserExtendedInformation> UserExtendedInformationGetList(ServicePredicateBuilder<DtoUser> predicate)
        {
            if (predicate == null)
                return new List<DtoUserExtendedInformation>();

            var entityContext = new DalnoroEntities();

            try
            {
                var accountComponent = new AccountComponent(entityContext, CreateSharedParameters());
                try
                {
                    var lstResult = accountComponent.UserExtendedInformationGetListByFilter(predicate.Cast<User>());
                    return AutoMapperProvider.MapperProvider.Map<List<UserExtendedInformation>, List<DtoUserExtendedInformation>>(lstResult);
                }
                finally
                {
                    if (accountComponent != null)
                        accountComponent.Dispose();
                }
            }
            finally
            {
                if (entityContext != null)
                    entityContext.Dispose();
            }
        }

        [ApplicationRequired]
        public DtoUser UserGetByUsername(string username)
        {
            var entityContext = new DalnoroEntities();
            try
            {
                var accountComponent = new AccountComponent(entityContext, CreateSharedParameters());
                try
                {
                    const string EntityPath = "UserFunctions";

                    var mapper = AutoMapperProvider.MapperProvider;
                    var result = mapper.Map<User, DtoUser>(accountComponent.UserGetByUsername(username, new List<string>                                                                                                   
                                                                                                       {
                                                                                                           EntityPath,
                                                                                                           "ViewEmployee"
                                                                                                       }));

                    result.HasViewPicture = accountComponent.HasViewPicture(username);

                    return result;
                }
                finally
                {
                    if (accountComponent != null)
                        accountComponent.Dispose();
                }
            }
            finally
            {
                if (entityContext != null)
                    entityContext.Dispose();
            }
        }

        [ApplicationRequired]
        public DtoWFUser GetDataByUserName(string userName)
        {
            var result = UserGetByUsername(userName);

            if (result != null)
            {
                var entityContext = new DalnoroEntities();
                try
                {
                    var accountComponent = new AccountComponent(entityContext, CreateSharedParameters());
                    try
                    {
                        var paramFileComponent = new ParamFileComponent(entityContext, CreateSharedParameters());
                        try
                        {
                            var wfResulat = accountComponent.GetMobileUserDefaultInformation(result);
                            wfResulat.ShowAttendance = accountComponent.GetMobileUserAttendanceInformation(wfResulat);

                            var paramFileComponent1 = paramFileComponent;
                            var lstBranchPK = new List<int>();
                            lstBranchPK.AddRange(result.GetResultBranchConfigID());
                            var drShowMobile = paramFileComponent1.GetBranchConfigGetList(lstBranchPK).FirstOrDefault();
                            wfResulat.ShowMobile = AccountComponent.GetMobileUserBranchInformation(drShowMobile);

                            return wfResulat;
                        }
                        finally
                        {
                            if (paramFileComponent != null)
                                paramFileComponent.Dispose();
                        }
                    }
                    finally
                    {
                        if (accountComponent != null)
                            accountComponent.Dispose();
                    }
                }
                finally
                {
                    if (entityContext != null)
                        entityContext.Dispose();
                }
            }
            return null;
        }

        [ApplicationAndUserInformationRequired]
        public DtoUserActivity UserActivitySave(DtoUserActivity entity)
        {
            if (entity == null)
                throw new FaultException<Fault>(OperationResultStatus.NullReferenceException);

            UserActivityCheckDisplayTime(entity);

            var entityContext = new DalnoroEntities();
            try
            {
                var accountComponent = new AccountComponent(entityContext, CreateSharedParameters());
                try
                {
                    var data = AutoMapperProvider.MapperProvider.Map<DtoUserActivity, UserActivity>(entity);
                    var result = accountComponent.UserActivityAdd(data);
                    entity = AutoMapperProvider.MapperProvider.Map<UserActivity, DtoUserActivity>(result);
                    return entity;
                }
                finally
                {
                    if (accountComponent != null)
                        accountComponent.Dispose();
                }
            }
            finally
            {
                if (entityContext != null)
                    entityContext.Dispose();
            }
        }

        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public List<DtoUserActivity> UserActivityGetList(ServicePredicateBuilder<DtoUserActivity> predicate)
        {
            if (predicate == null)
                throw new FaultException<Fault>(OperationResultStatus.NullReferenceException);
            var entityContext = new DalnoroEntities();
            try
            {
                var accountComponent = new AccountComponent(entityContext, CreateSharedParameters());
                try
                {
                    return accountComponent.UserActivityGetList(predicate.Cast<UserActivity>());
                }
                finally
                {
                    if (accountComponent != null)
                        accountComponent.Dispose();
                }
            }
            finally
            {
                if (entityContext != null)
                    entityContext.Dispose();
            }
        }

        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public List<DtoWorkflowEmployeeSummaryInformation> EmployeeGetList(ServicePredicateBuilder<DtoWorkflowEmployeeSummaryInformation> predicate)
        {
            var entityContext = new DalnoroEntities();
            try
            {
                var workflowEmployeeComponent = new WorkflowEmployeeComponent(entityContext, CreateSharedParameters());
                try
                {
                    var result = workflowEmployeeComponent.GetListWithFilter(predicate.Cast<WorkflowEmployeeSummaryInformation>());
                    return AutoMapperProvider.MapperProvider.Map<List<WorkflowEmployeeSummaryInformation>, List<DtoWorkflowEmployeeSummaryInformation>>(result);
                }
                finally
                {
                    if (workflowEmployeeComponent != null)
                        workflowEmployeeComponent.Dispose();
                }
            }
            finally
            {
                if (entityContext != null)
                    entityContext.Dispose();
            }
        }

        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public List<DtoWorkflowEmployeeSummaryInformation> EmployeeGetListNotActiveApplied(ServicePredicateBuilder<DtoWorkflowEmployeeSummaryInformation> predicate, bool? sysActive, bool? isCut)
        {
            var entityContext = new DalnoroEntities();
            try
            {
                var workflowEmployeeComponent = new WorkflowEmployeeComponent(entityContext, CreateSharedParameters());
                try
                {
                    var result = workflowEmployeeComponent.GetEmployeesByFilterNotActiveAndApplied(predicate.Cast<WorkflowEmployeeSummaryInformation>(), sysActive, isCut);
                    return AutoMapperProvider.MapperProvider.Map<List<WorkflowEmployeeSummaryInformation>, List<DtoWorkflowEmployeeSummaryInformation>>(result);
                }
                finally
                {
                    if (workflowEmployeeComponent != null)
                        workflowEmployeeComponent.Dispose();
                }
            }
            finally
            {
                if (entityContext != null)
                    entityContext.Dispose();
            }
        }

        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public List<int> EmployeeGetEmployeeNumber(ServicePredicateBuilder<DtoWorkflowEmployeeSummaryInformation> predicate)
        {
            var entityContext = new DalnoroEntities();
            try
            {
                var workflowEmployeeComponent = new WorkflowEmployeeComponent(entityContext, CreateSharedParameters());
                try
                {
                    var result = workflowEmployeeComponent.EmployeeGetListByEmployeeNumber(predicate.Cast<WorkflowEmployeeSummaryInformation>());
                    return result;
                }
                finally
                {
                    if (workflowEmployeeComponent != null)
                        workflowEmployeeComponent.Dispose();
                }
            }
            finally
            {
                if (entityContext != null)
                    entityContext.Dispose();
            }
        }

        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public List<int> EmployeeGetEmployeeNumbersDalnoroSecurity(ServicePredicateBuilder<DtoWorkflowEmployeeSummaryInformation> predicate, bool? sysActive, bool? isCut)
        {
            var entityContext = new DalnoroEntities();
            try
            {
                var workflowEmployeeComponent = new WorkflowEmployeeComponent(entityContext, CreateSharedParameters());
                try
                {
                    var result = workflowEmployeeComponent.EmployeeGetListByEmployeeNumber(predicate.Cast<WorkflowEmployeeSummaryInformation>(), sysActive, isCut);
                    return result;
                }
                finally
                {
                    if (workflowEmployeeComponent != null)
                        workflowEmployeeComponent.Dispose();
                }
            }
            finally
            {
                if (entityContext != null)
                    entityContext.Dispose();
            }
        }

        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public List<int> EmployeeGetEmployeeNumberNotActiveApplied(ServicePredicateBuilder<DtoWorkflowEmployeeSummaryInformation> predicate, bool? sysActive, bool? isCut)
        {
            var entityContext = new DalnoroEntities();
            try
            {
                var workflowEmployeeComponent = new WorkflowEmployeeComponent(entityContext, CreateSharedParameters());
                try
                {
                    var result = workflowEmployeeComponent.EmployeeGetEmployeeNumberNotActiveApplied(predicate.Cast<WorkflowEmployeeSummaryInformation>(), sysActive, isCut);
                    return result;
                }
                finally
                {
                    if (workflowEmployeeComponent != null)
                        workflowEmployeeComponent.Dispose();
                }
            }
            finally
            {
                if (entityContext != null)
                    entityContext.Dispose();
            }
        }

        // from WorkFlowService.4.cs
        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public int EmployeeGetCount(ServicePredicateBuilder<DtoWorkflowEmployeeSummaryInformation> predicate)
        {
            // Each call opens its own context for the current user and disposes it on return, so
            // no entity state is shared between calls.
            using (var entitiesContext = new DalnoroEntities())
            using (var employeeComponent =
                WorkflowEmployeeComponentFactory.CreateEmployeeComponent(entitiesContext, CreateSharedParameters()))
            {
                // The predicate is cast from the DTO type to the business type so the component
                // can run it as a query on its own entities.
                return employeeComponent.EmployeeGetCount(predicate.Cast<WorkflowEmployeeSummaryInformation>());
            }
        }

        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public int EmployeeGetCountNotActiveApplied(ServicePredicateBuilder<DtoWorkflowEmployeeSummaryInformation> predicate,
                                                    bool? sysActive, bool? isCut)
        {
            using (var entitiesContext = new DalnoroEntities())
            using (var employeeComponent =
                WorkflowEmployeeComponentFactory.CreateEmployeeComponent(entitiesContext, CreateSharedParameters()))
            {
                // sysActive and isCut are nullable and passed on unchanged; the component decides
                // what a null filter means.
                return employeeComponent.EmployeeGetCountNotActiveApplied(predicate.Cast<WorkflowEmployeeSummaryInformation>(),
                                                                          sysActive, isCut);
            }
        }

        [ApplicationAndUserInformationRequired]
        public void EmployeeExtendedInfoSaveForSignatureImg(List<DtoEmployeeSignatureImg> entities)
        {
            using (var entitiesContext = new DalnoroEntities())
            using (var employeeComponent =
                new EmployeeComponent(entitiesContext, CreateSharedParameters()))
            {
                // The DTO list is mapped to entity objects before saving, so the component only
                // sees EmployeeSignatureImg values.
                employeeComponent.EmployeeExtendedInfoSaveForSignatureImg(AutoMapperProvider.MapperProvider.Map
                    <List<DtoEmployeeSignatureImg>, List<EmployeeSignatureImg>>(entities));
            }
        }

        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public List<DtoEmployeeWorkDataSummaryInfo> EmployeeGetWorkProgramSummaryInfo(List<int> employeeNumbers, DateTime startDate, DateTime endDate)
        {
            using (var entitiesContext = new DalnoroEntities())
            using(var calculationEngineComponent = new CalculationEngineComponent(entitiesContext,CreateSharedParameters()))
            {
                // The range is widened to whole days: startDate from the start of its day and
                // endDate to the end of its day, so a call with both dates on the same day covers
                // that full day.
                return calculationEngineComponent.EmployeeGetWorkProgramSummaryInfo(employeeNumbers, startDate.DateStart(), endDate.DateEnd());    
            }
        }

        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public List<DtoWorkDataEmployeeWorkInfo> EmployeeGetWorkProgram(
            ServicePredicateBuilder<DtoWorkflowEmployeeSummaryInformation> predicate, DateTime startDate, DateTime endDate)
        {
            // Uses the default configuration apart from the IsAlaki setting of the service
            // provider.
            return
                GetWorkProgramsForPeriod(predicate, startDate, endDate, new DataOrganizerConfiguration(ServiceProvider.IsAlaki));
        }

        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public List<DtoWorkDataEmployeeWorkInfo> EmployeeGetDayRelatedDataWithoutOversAndEmpYearSpec(
            ServicePredicateBuilder<DtoWorkflowEmployeeSummaryInformation> predicate, DateTime startDate, DateTime endDate)
        {
            // Fixed configuration: only the first flag is set and the load type is
            // WithoutOversAndEmpYearSpec, so callers cannot change which data is loaded.
            var dataOrganizerConfiguration =
                new DataOrganizerConfiguration(true,false,false,false,false,
                    LoadTypeEnumeration.WithoutOversAndEmpYearSpec, ServiceProvider.IsAlaki);
            return GetWorkProgramsForPeriod(predicate, startDate, endDate,
                                             dataOrganizerConfiguration);
        }

        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public List<DtoWorkDataEmployeeWorkInfo> EmployeeGetDayRelatedDataWithConfig(
            ServicePredicateBuilder<DtoWorkflowEmployeeSummaryInformation> predicate,DateTime startDate,DateTime endDate, DtoDataOrganizerConfiguration config)
        {
            // Each caller flag is passed through with LoadTypeEnumeration.Custom; config must not
            // be null or this line throws before any data is read.
            var dataOrganizerConfiguration =
                new DataOrganizerConfiguration(config.IsForTimeAttendance, config.IsForAbsent, config.IsForPayment, config.Confirm, config.ConsiderOwnWage,
                    LoadTypeEnumeration.Custom, ServiceProvider.IsAlaki);
            return GetWorkProgramsForPeriod(predicate, startDate, endDate,
                                             dataOrganizerConfiguration);
        }

        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public List<DtoWorkflowEmployeeSummaryInformation> GetEmployeeInfoWithManagerAndClerical()
        {
            using (var entitiesContext = new DalnoroEntities())
            using (var employeeComponent =
                WorkflowEmployeeComponentFactory.CreateEmployeeComponent(entitiesContext, CreateSharedParameters()))
            {
                // Takes no predicate; the component decides which employees are returned.
                return
                    AutoMapperProvider.MapperProvider.Map<List<WorkflowEmployeeSummaryInformation>, List<DtoWorkflowEmployeeSummaryInformation>>(
                        employeeComponent.GetEmployeeInfoWithManagerAndClerical());
            }
        }

        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public DtoWorkflowEmployeeSummaryInformation EmployeeGetWithoutSecurity(long cardSerialNumber)
        {
            using (var entitiesContext = new DalnoroEntities())
            using (var employeeComponent = new EmployeeComponent(entitiesContext, CreateSharedParameters()))
            {
                var predicate = new ServicePredicateBuilder<Employee>();

                // Matches on the device card id only; no other filter is added to the predicate.
                predicate.And(x => x.UserDeviceCardId == cardSerialNumber);

                // FirstOrDefault takes the first employee with this device card id; when none
                // matches the mapper gets null, and the caller receives whatever mapping null
                // produces.
                return
                    AutoMapperProvider.MapperProvider.Map<Employee, DtoWorkflowEmployeeSummaryInformation>(
                        employeeComponent.EmployeeGetWithoutSecurity(predicate).FirstOrDefault());
            }
        }

        [PersianTextRequired]
        [ApplicationAndUserInformationRequired]
        public List<DtoWorkflowEmployeeSummaryInformation> EmployeeGetEmployeesWithTemplateInfo(
            ServicePredicateBuilder<DtoEmployeeSummaryInformation> predicate, int producerNo)
        {
            using (var entitiesContext = new DalnoroEntities())
            using (var employeeComponent = new EmployeeComponent(entitiesContext, CreateSharedParameters()))
            {
                // The component returns DTO summary objects, and they are mapped to the workflow
                // DTO type here.
                return
                    AutoMapperProvider.MapperProvider.Map<List<DtoEmployeeSummaryInformation>, List<DtoWorkflowEmployeeSummaryInformation>>(
                        employeeComponent.EmployeeGetEmployeesWithTemplateInfo(predicate.Cast<EmployeeSummaryInformation>(), producerNo));
            }
        }

        [ApplicationAndUserInformationRequired]
        public List<DtoProductSummaryInformation> GetIPTProducts()
        {
            using (var entitiesContext = new DalnoroEntities())
            using (var productComponent = DalnoroEntityComponentFactory.CreateProductComponent(entitiesContext, CreateSharedParameters()))
            {
                return
                    AutoMapperProvider.MapperProvider.Map<List<ProductSummaryInformation>, List<DtoProductSummaryInformation>>(
                        productComponent.GetIPTProducts());
            }
        }

        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public int EmployeeSaveDeviceCardId(List<DtoEmployeeSummaryInformation> summaryInformation)
        {
            // Rejects a null or empty list before opening a database context, so no connection is
            // made for an empty save.
            if (CollectionHelper.IsCollectionNullOrEmpty(summaryInformation))
                throw new DalnoroServiceException(OperationResultStatus.InputParametersNull);

            using (var entitiesContext = new DalnoroEntities())
            using (var employeeComponent =
                new EmployeeComponent(entitiesContext, CreateSharedParameters()))
            {
                // Returns the count produced by the component's save of the mapped list.
                return employeeComponent.EmployeeSaveDeviceCardId(
                    AutoMapperProvider.MapperProvider.Map<List<DtoEmployeeSummaryInformation>, List<EmployeeSummaryInformation>>(summaryInformation));
            }
        }

        [ApplicationAndUserInformationRequired]
        public DtoEmployeeFileList EmployeeFileGetFilesAndEmailInfo(int employeeNumber)
        {
            using (var entitiesContext = new DalnoroEntities())
            using (var employeeComponent =
                new EmployeeComponent(entitiesContext, CreateSharedParameters()))
            {
                // fileInfo is used without a null check; the component is expected to return an
                // object for any employee number.
                var fileInfo = employeeComponent.EmployeeFileGetFilesAndEmailInfo(employeeNumber);

                var dtoEmployeeFileList = new DtoEmployeeFileList();

                dtoEmployeeFileList.EmailAddress = fileInfo.EmailAddress;

                // Files and Messages are assigned as they come from the component, with no mapping
                // step.
                dtoEmployeeFileList.Files = fileInfo.Files;
                dtoEmployeeFileList.Messages = fileInfo.Messages;

                return dtoEmployeeFileList;
            }
        }

        // from WorkFlowService.5.cs
		[PersianTextRequired]
		[ApplicationAndUserInformationRequired]
		public List<DtoMor_Mam> MorMamGetListForDailyMorMamOverlappedWithInterval(
			ServicePredicateBuilder<DtoEmployeeSummaryInformation> predicate, DateTime startDate, DateTime endDate)
		{
			// A null filter is rejected as a fault before any context is opened.
			if (predicate == null)
			{
				throw CreateException(OperationResultStatus.StorageEntityHasNotAnyValue);
			}

			SharedParameters sharedParameters = this.CreateSharedParameters();

			// The nested usings dispose the component first and then the context it works on.
			using (DalnoroEntities dalnoroEntities = new DalnoroEntities())
			{
				using (
					MorMamComponent morMamComponent = new MorMamComponent(dalnoroEntities, sharedParameters))
				{
					// Start and end are converted to Persian dates before querying. Records that
					// overlap the interval are returned mapped to DTOs.
					return
						Mapper.Map<List<Mor_Mam>, List<DtoMor_Mam>>(
							morMamComponent.GetListForDailyMorMamOverlappedWithInterval(
								predicate.Cast<EmployeeSummaryInformation>(),
								startDate.ToPersianDateTime(), endDate.ToPersianDateTime(), true));
				}
			}
		}

		[PersianTextRequired]
		[ApplicationAndUserInformationRequired]
		public List<DtoKardex> MorMamGetKardex(ServicePredicateBuilder<DtoEmployeeSummaryInformation> predicate,
			DateTime? startDate, DateTime? endDate)
		{
			// A null filter is rejected before any context is opened, in the same way as the
			// overlap listing.
			if (predicate == null)
			{
				throw CreateException(OperationResultStatus.StorageEntityHasNotAnyValue);
			}

			// A missing start or end date is passed on as null instead of a default date, so the
			// component receives an open bound.
			PersianDateTime? pStartDate = null;
			if (startDate != null)
			{
				pStartDate = startDate.Value.ToPersianDateTime();
			}

			PersianDateTime? pEndDate = null;
			if (endDate != null)
			{
				pEndDate = endDate.Value.ToPersianDateTime();
			}

			SharedParameters sharedParameters = this.CreateSharedParameters();

			using (DalnoroEntities dalnoroEntities = new DalnoroEntities())
			{
				using (
					MorMamComponent morMamComponent = new MorMamComponent(dalnoroEntities, sharedParameters))
				{
					return
						Mapper.Map<List<Kardex>, List<DtoKardex>>(
							morMamComponent.GetKardex(predicate.Cast<EmployeeSummaryInformation>(), pStartDate, pEndDate))
							.ToList();
				}
			}
		}

		[ApplicationAndUserInformationRequired]
		public DtoMobileRemainKardexInformation MorMamGetRemainKardexByEmpNo(int persianDateTimeInt, int empNo)
		{
			using (var dalnoroEntities = new DalnoroEntities())
			{
				using (var morMamComponent = new MorMamComponent(dalnoroEntities, this.CreateSharedParameters()))
				{
					// Both components share the same context, but each one gets its own set of
					// shared parameters.
					using (var employeeComponent = new EmployeeComponent(dalnoroEntities, this.CreateSharedParameters()))
					{
						// Fetches one day's remaining balance. The day is passed as an
						// integer-encoded Persian date.
						var remainKardexData = morMamComponent.GetRemainKardexOneDay(persianDateTimeInt, empNo);
						var employee = employeeComponent.GetEmpNames(new ServicePredicateBuilder<EmployeeSummaryInformation>().And(
							row => row.Emp_No,
							OperatorEnum.In, 
							new List<int>
										 {
											 empNo
										 }));

						// If no employee matches the number, the balance is returned without
						// employee summary information rather than failing.
						if (employee.IsCollectionNotNullOrEmpty())
						{
							remainKardexData.EmployeeSummaryInformation = Mapper.Map<EmployeeSummaryInformation, DtoEmployeeSummaryInformation>(employee.First());
						}

						return remainKardexData;
					}
				}
			}
		}

		[ApplicationAndUserInformationRequired]
		public List<DtoAttendanceInformation> DataFileSaveAttendance(List<DtoAttendanceInformation> entities)
		{
			// Only a null list is rejected. An empty list is still mapped and sent to the
			// component.
			if (entities == null)
			{
				throw CreateException(OperationResultStatus.InvalidPassedValueForMethodParameters);
			}

			using (DalnoroEntities dalnoroEntities = new DalnoroEntities())
			{
				using (DataFileComponent dataFileComponent = new DataFileComponent(dalnoroEntities, this.CreateSharedParameters()))
				{
					return
						Mapper.Map<List<AttendanceInformation>, List<DtoAttendanceInformation>>(
							dataFileComponent.SaveAttendance(Mapper.Map<List<DtoAttendanceInformation>, List<AttendanceInformation>>(entities)));
				}
			}
		}

		[ApplicationAndUserInformationRequired]
		public void SaveDataFileRecordsMonitoringSystem(List<DtoDataFile> entities)
		{
			if (entities == null)
			{
				throw CreateException(OperationResultStatus.InvalidPassedValueForMethodParameters);
			}

			// The flag is set on the DTOs before mapping so that every mapped entity passed to
			// Save carries it. An empty list still reaches Save.
			foreach (DtoDataFile dtoDataFile in entities)
			{
				dtoDataFile.FromMonitoringSystem = true;
			}

			using (DalnoroEntities dalnoroEntities = new DalnoroEntities())
			{
				using (DataFileComponent dataFileComponent = new DataFileComponent(dalnoroEntities, this.CreateSharedParameters()))
				{
					SaveDataFileResult saveDataFileResult = dataFileComponent.Save(Mapper.Map<List<DtoDataFile>, List<DataFile>>(entities));
				}
			}
		}

		[PersianTextRequired]
		[ApplicationAndUserInformationRequired]
		public List<DtoDataFile> DataFileGetListForEmployeeNumbersInInterval(List<int> employeeNumbers,
			DateTime startDate, DateTime endDate)
		{
			SharedParameters sharedParameters = this.CreateSharedParameters();

			using (DalnoroEntities dalnoroEntities = new DalnoroEntities())
			{
				using (
					DataFileComponent dataFileComponent = new DataFileComponent(dalnoroEntities, sharedParameters))
				{

					return
						Mapper.Map<List<DataFile>, List<DtoDataFile>>(
							dataFileComponent.GetListForEmployeeNumbersInInterval(employeeNumbers, startDate.ToPersianDateTime(),
								endDate.ToPersianDateTime()));
				}
			}
		}

		/// <summary>
		/// Looks up the clock-in record for one employee closest to the given time. The tolerance
		/// is in seconds and is applied on both sides of the time. For example, a time of 08:00:00
		/// with a tolerance of 300 searches 07:55:00 to 08:05:00. Returns null when nothing falls
		/// inside that window.
		/// </summary>
		[ApplicationAndUserInformationRequired]
		public DtoDataFile DataFileFindNeareastDataFile(int employeeNumber, DateTime date, int tolerance)
		{
			var sameDate = date;
			var nMinToleranceBySecond = tolerance;

			// Both bounds are computed in the Persian calendar and converted back to DateTime for
			// the query.
			var start = sameDate.ToPersianDateTime().AddSeconds(-nMinToleranceBySecond);
			var end = sameDate.ToPersianDateTime().AddSeconds(nMinToleranceBySecond);

			var predicate =
				new Criteria<DtoWorkflowEmployeeSummaryInformation>().And(row => row.Emp_No, OperatorEnum.Equal,
					employeeNumber);

			var res = this.DtoWorkflowEmployeeSummaryInformationGetListForWorkflow(new ServicePredicateBuilder<DtoWorkflowEmployeeSummaryInformation>(predicate), start.ToDateTime(),
				end.ToDateTime());

			if (!res.IsCollectionNullOrEmpty())
			{
				// Records are ranked by their absolute distance in seconds from the requested
				// time, so a record before it and one after it count the same. OrderBy is a stable
				// sort, so among equally distant records the first one in the returned list wins.
				return
					res.OrderBy(row => Math.Abs(date.ToPersianDateTime().Subtract(row.Date_Time.ToPersianDateTime()).TotalSeconds))
						.First();
			}

			return null;
		}

		/// <summary>
		/// The incoming DTOs are mapped to entities, saved in one call, and the per-row results are
		/// mapped back.
		/// </summary>
		[ApplicationAndUserInformationRequired]
		public List<DtoOverSaveResult> OversSaveBulk(List<DtoOver> overDataForSave)
		{
			using (var dalnoroEntities = new DalnoroEntities())
			{
				using (var overs = new OversComponent(dalnoroEntities, this.CreateSharedParameters()))
				{

					return Mapper.Map<List<OverSaveResult>, List<DtoOverSaveResult>>(
						overs.SaveBulk(Mapper.Map<List<DtoOver>, List<Dalnoro.Data.Over>>(overDataForSave)));
				}
			}
		}

		/// <summary>
		/// Applies the same overtime values to every employee matched by the filter, over the given
		/// date range. Null values are passed through as they are.
		/// </summary>
		[ApplicationAndUserInformationRequired, PersianTextRequired]
		public List<DtoOverSaveResult> OversSaveBulkWithPredicate(ServicePredicateBuilder<DtoEmployeeSummaryInformation> predicate, DateTime startDate, DateTime endDate, int? overTime, int? prevTime, int? bainTime, int? afterTime)
		{
			predicate.CheckForNull();

			using (var dalnoroEntities = new DalnoroEntities())
			{
				using (var overs = new OversComponent(dalnoroEntities, this.CreateSharedParameters()))
				{

					return Mapper.Map<List<OverSaveResult>, List<DtoOverSaveResult>>(
						overs.SaveBulk(predicate.Cast<EmployeeSummaryInformation>(), startDate.ToPersianDateTime(), endDate.ToPersianDateTime(), overTime, prevTime, bainTime, afterTime));
				}
			}
		}

		/// <summary>
		/// Single-employee form of the bulk save, with the same date conversion and null handling
		/// for the time values.
		/// </summary>
		[ApplicationAndUserInformationRequired, PersianTextRequired]
		public List<DtoOverSaveResult> OversSaveForEmployeeInInterval(int employeeNumber, DateTime startDate, DateTime endDate, int? overTime, int? prevTime, int? bainTime, int? afterTime)
		{
			using (var dalnoroEntities = new DalnoroEntities())
			{
				using (var overs = new OversComponent(dalnoroEntities, this.CreateSharedParameters()))
				{

					return Mapper.Map<List<OverSaveResult>, List<DtoOverSaveResult>>(
						overs.SaveForEmployeeInInterval(employeeNumber, startDate.ToPersianDateTime(), endDate.ToPersianDateTime(), overTime, prevTime, bainTime, afterTime));
				}
			}
		}

        // from WorkFlowService.6.cs
        [ApplicationAndUserInformationRequired]
        public void OversDelete(int id)
        {
            // The context and component are disposed when the call ends, so each call works on its
            // own context.
            using (var db = new DalnoroEntities())
            using (var serviceComponent = new OversComponent(db, CreateSharedParameters()))
            {
                OversComponent component=serviceComponent;
                // The delete helper takes a list of ids, so the single id is wrapped in a one-item
                // list.
                List<int> inputValues = ServicePredicateHelper.GetEmptyIdListContainer();
                ServicePredicateHelper.AddIdToGenericIntListContainer(inputValues, id);
                // The record type is passed explicitly and decides which kind of record the helper
                // deletes.
                ServiceComponentHelper.DeleteByIdEntity(component, inputValues, OverDataTypeEnumeration.OutOfWork );
            }
        }

        [ApplicationAndUserInformationRequired]
        public List<DtoOverSaveResult> OversOutOfWorkSaveBulk(List<DtoOver> overDataForSave)
        {
            // The incoming DTOs are mapped to entities, saved as one batch, and one result comes
            // back per saved item, mapped back to DTOs.
            using (var db = new DalnoroEntities())
            using (var serviceComponent = new OversComponent(db, CreateSharedParameters()))
                return Mapper.Map<List<OverSaveResult>, List<DtoOverSaveResult>>
                (serviceComponent.OversOutOfWorkSaveBulk(Mapper.Map<List<DtoOver>, List<Over>>(overDataForSave)));
        }

        /// <summary>
        /// Unlike the list and count methods, this one does not check the date interval before
        /// saving.
        /// </summary>
        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public List<DtoOverSaveResult> OversOutOfworkSaveBulkWithPredicate(ServicePredicateBuilder<DtoEmployeeSummaryInformation> predicate, DateTime startDate, DateTime endDate, int outOfWork)
        {
            // Bulk saving by filter requires a filter on employee properties. This throws before
            // any database work, so an empty filter never reaches the component.
            predicate.ThrowIfEmployeeProperyIsUsedWhereClauseNull();
            using (var db = new DalnoroEntities())
            using (var serviceComponent = new OversComponent(db, CreateSharedParameters()))
            return Mapper.Map<List<OverSaveResult>, List<DtoOverSaveResult>>
            (serviceComponent.OversOutOfworkSaveBulkWithPredicate( predicate.Cast<EmployeeSummaryInformation>(), startDate.AsTime(),endDate.AsTime(), outOfWork));
        }

        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public List<DtoOverSaveResult> OversOutOfworkSaveForEmployeeInInterval(int employeeNumber, DateTime startDate, DateTime endDate, int outOfWork)
        {
            // No interval or employee check is made here. Any validation is left to the component.
            using (var db = new DalnoroEntities())
            using (var serviceComponent = new OversComponent(db, CreateSharedParameters()))
            return Mapper.Map<List<OverSaveResult>, List<DtoOverSaveResult>>
            (serviceComponent.OversOutOfworkSaveForEmployeeInInterval(employeeNumber, startDate.AsTime(), endDate.AsTime(), outOfWork));
        }

        [ApplicationAndUserInformationRequired]
        public void OversOutOfWorkDelete(int id)
        {
            using (var db = new DalnoroEntities())
            using (var serviceComponent = new OversComponent(db, CreateSharedParameters()))
            {
                OversComponent component=serviceComponent;
                // The single id is wrapped in a one-item list because the delete helper takes a
                // list.
                List<int> inputValues = ServicePredicateHelper.GetEmptyIdListContainer();
                ServicePredicateHelper.AddIdToGenericIntListContainer(inputValues, id);
                ServiceComponentHelper.DeleteByIdEntity(component, inputValues, OverDataTypeEnumeration.OutOfWork);
            }
        }

        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public List<DtoOver> OversGetList(ServicePredicateBuilder<DtoOver> predicate)
        {
            // The predicate is checked for null here because Cast below needs an instance. A null
            // predicate is reported to the caller as an illegal value, not a null reference fault.
            if (predicate == null) throw CreateException(OperationResultStatus.IllegalValueWasGivenToOperationMethod);
            using (var db = new DalnoroEntities())
            using (var serviceComponent = new OversComponent(db, CreateSharedParameters()))
            return Mapper.Map<List<Over>, List<DtoOver>>
            (serviceComponent.OversGetList(predicate.Cast<Over>()));
        }

        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public List<DtoOver> OversGetListForEmployeesInInterval(ServicePredicateBuilder<DtoEmployeeSummaryInformation> predicate, DateTime startDate, DateTime endDate)
        {
            // The dates go by ref, so the helper may change them before they are used below. A
            // true result rejects the interval before any database context is opened.
            if (DateInformationHelper.IsEndDateStampAfterStartDateForSlectStatement(ref startDate, ref endDate))
                throw CreateException(OperationResultStatus.BusinessRuleConflicted_InvalidDateInterval);
            using (var db = new DalnoroEntities())
            using (var serviceComponent = new OversComponent(db, CreateSharedParameters()))
            return Mapper.Map<List<Over>, List<DtoOver>>
            (serviceComponent.OversGetListForEmployeesInInterval(predicate.Cast<EmployeeSummaryInformation>(), startDate.AsTime(), endDate.AsTime(),false));
        }

        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public List<DtoOverSummaryInfo> OversCalculateSummaryInfo(ServicePredicateBuilder<DtoEmployeeSummaryInformation> predicate, DateTime startDate, DateTime endDate, GeoupingFieldForOverSumEnumeration groupingField)
        {
            // Same interval rule as the list query. The dates may be changed by the helper and are
            // passed on in their changed form.
            if (DateInformationHelper.IsEndDateStampAfterStartDateForSlectStatement(ref startDate, ref endDate))
                throw CreateException(OperationResultStatus.BusinessRuleConflicted_InvalidDateInterval);
            using (var db = new DalnoroEntities())
            using (var serviceComponent = new OversComponent(db, CreateSharedParameters()))
            return Mapper.Map<List<SumOfOversWithFiledGroupingResult>, List<DtoOverSummaryInfo>>
            (serviceComponent.OversCalculateSummaryInfo(predicate.Cast<EmployeeSummaryInformation>(), startDate.AsTime(), endDate.AsTime(),groupingField));
        }

        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public int OversGetCountForEmployeesInInterval(ServicePredicateBuilder<DtoEmployeeSummaryInformation> predicate, DateTime startDate, DateTime endDate)
        {
            // Same interval rule as the list query. The dates passed on below are the ones the
            // helper leaves behind.
            if (DateInformationHelper.IsEndDateStampAfterStartDateForSlectStatement(ref startDate, ref endDate))
                throw CreateException(OperationResultStatus.BusinessRuleConflicted_InvalidDateInterval);
            using (var db = new DalnoroEntities())
            using (var serviceComponent = new OversComponent(db, CreateSharedParameters()))
            return serviceComponent.OversGetCountForEmployeesInInterval(predicate.Cast<EmployeeSummaryInformation>(), startDate.AsTime(),endDate.AsTime(), false);
        }

        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public List<KeyValuePair<int, int>> OversGetCountForEmployeesInIntervalSepratedByEmployee(ServicePredicateBuilder<DtoEmployeeSummaryInformation> predicate, DateTime startDate, DateTime endDate)
        {
            // The date check runs before the employee filter check, so a call with both a bad
            // interval and an empty filter reports the interval error.
            if (DateInformationHelper.IsEndDateStampAfterStartDateForSlectStatement(ref startDate, ref endDate))
                throw CreateException(OperationResultStatus.BusinessRuleConflicted_InvalidDateInterval);
            // Counting per employee requires a filter on employee properties. This call throws
            // rather than counting across every employee.
            predicate.ThrowIfEmployeeProperyIsUsedWhereClauseNull();
            using (var db = new DalnoroEntities())
            using (var serviceComponent = new OversComponent(db, CreateSharedParameters()))
            return serviceComponent.OversGetCountForEmployeesInIntervalSepratedByEmployee(predicate.Cast<EmployeeSummaryInformation>(), startDate.AsTime(), endDate.AsTime());
        }

        [ApplicationAndUserInformationRequired]
        public DtoOverTime OverTimeSave(DtoOverTime entity)
        {
            // The saved entity is mapped back and returned, so the caller gets whatever the
            // component sets during the save.
            using (var db = new DalnoroEntities())
            using (var serviceComponent = new OversComponent(db, CreateSharedParameters()))
                return  Mapper.Map<OverTime, DtoOverTime>(serviceComponent.OverTimeSave(Mapper.Map<DtoOverTime, OverTime>(entity)));
        }

        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public int OverTimeDeleteByPredicate(ServicePredicateBuilder<DtoOverTime> predicate)
        {
            // Returns the number the component reports for the predicate-based delete.
            using (var db = new DalnoroEntities())
            using (var serviceComponent = new OversComponent(db, CreateSharedParameters()))
            return serviceComponent.OverTimeDeleteByPredicate(predicate.Cast<OverTime>());
        }

        [ApplicationAndUserInformationRequired]
        public void OverTimeDeleteById(List<int> ids)
        {
            // The ids list is handed over as is. Empty or duplicate ids are left to the component.
            using (var db = new DalnoroEntities())
            using (var serviceComponent = new OversComponent(db, CreateSharedParameters()))
                serviceComponent.OverTimeDeleteById(ids);
        }

        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public List<DtoOverTime> OverTimeGetList(ServicePredicateBuilder<DtoOverTime> predicate)
        {
            // A null predicate is rejected before the context is opened, as in OversGetList.
            if (predicate == null) throw CreateException(OperationResultStatus.IllegalValueWasGivenToOperationMethod);
            using (var db = new DalnoroEntities())
            using (var serviceComponent = new OversComponent(db, CreateSharedParameters()))
            return Mapper.Map<List<OverTime>, List<DtoOverTime>>
            (serviceComponent.OverTimeGetList(predicate.Cast<OverTime>()));
        }

        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public int OverTimeGetCount(ServicePredicateBuilder<DtoOverTime> predicate)
        {
            // A null predicate is rejected before the context is opened, as in OversGetList.
            if (predicate == null) throw CreateException(OperationResultStatus.IllegalValueWasGivenToOperationMethod);
            using (var db = new DalnoroEntities())
            using (var serviceComponent = new OversComponent(db, CreateSharedParameters()))
            return serviceComponent.OverTimeGetCount(predicate.Cast<OverTime>());
        }

        // from WorkFlowService.7.cs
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

        // from WorkFlowService.8.cs
        [ApplicationAndUserInformationRequired]
        public List<DtoEmployeeWorkParameter> EmployeeGetWorkParameters(List<int> employeeNumbers, DateTime startDate, DateTime endDate)
        {
            // Each call opens its own entity context and component. The nested usings dispose the
            // component before the context it was built on.
            using (var entity = new DalnoroEntities())
            using (var component = new CalculationEngineComponent(entity, CreateSharedParameters()))
                return component.EmployeeGetWorkParametersByDateAndEmployeeNumbers(employeeNumbers,
                    startDate.ToDateTime(), endDate.ToDateTime());
        }

        [ApplicationAndUserInformationRequired]
        public List<DtoCalendarStandardFormat> CalendarGetWithInterval(List<int> branchCodes, DateTime startDate, DateTime endDate)
        {
            using (var entity = new DalnoroEntities())
            using (var component = new CalendarComponent(entity, CreateSharedParameters()))
                return Mapper.Map<List<CalendarStandardFormat>, List<DtoCalendarStandardFormat>>(
                    component.GetWithInterval(branchCodes, startDate.ToDateTime(), endDate.ToDateTime()).ToList());
        }

        [ApplicationAndUserInformationRequired]
        public List<DtoCalendarStandardFormat> CalendarGetWithPersianYearAndMonth(List<int> branchCodes, int persianYear, int persianMonth)
        {
            using (var entity = new DalnoroEntities())
            using (var component = new CalendarComponent(entity, CreateSharedParameters()))
            {
                PersianDateTime persianStartDate;
                PersianDateTime persianEndDate;
                // The interval runs from day 1 to the month's real last day. Persian months have
                // 29, 30 or 31 days, so the end day must be computed. For example, month 1 ends on
                // day 31, month 7 ends on day 30, and month 12 ends on day 29 or 30 depending on
                // the leap year.
                GeneralFunctions.ValidatePersianDateValues(out persianStartDate, persianYear, persianMonth, 1);
                GeneralFunctions.ValidatePersianDateValues(out persianEndDate, persianYear, persianMonth,
                    DateHelper.GetPersianLastDayOfMonth(persianYear, persianMonth));

                // The component returns CalendarStandardFormat items, which are materialized with
                // ToList and then mapped by AutoMapper to the DTO list sent over WCF.
                return Mapper.Map<List<CalendarStandardFormat>, List<DtoCalendarStandardFormat>>(
                    component.GetWithInterval(branchCodes, persianStartDate, persianEndDate).ToList());
            }
        }

        [ApplicationAndUserInformationRequired]
        public List<DtoCalendarStandardFormat> CalendarGetWithPersianYear(List<int> branchCodes, int persianYear)
        {
            using (var entity = new DalnoroEntities())
            using (var component = new CalendarComponent(entity, CreateSharedParameters()))
            {
                // This covers the whole Persian year. The start is built from the year alone, and
                // the end is the last day of that same year, so leap years end one day later in
                // Esfand.
                PersianDateTime persianStartDate = new PersianDateTime(persianYear);
                PersianDateTime persianEndDate = new PersianDateTime(persianYear).LastDayOfYear();

                return Mapper.Map<List<CalendarStandardFormat>, List<DtoCalendarStandardFormat>>(
                    component.GetWithInterval(branchCodes, persianStartDate, persianEndDate).ToList());
            }
        }

        [ApplicationAndUserInformationRequired]
        public DayStatusCalenEnumeration CalendarGetDayStatus(List<int> branchCodes, int persianYear, int persianMonth, int persianDay)
        {
            using (var entity = new DalnoroEntities())
            using (var component = new CalendarComponent(entity, CreateSharedParameters()))
            {
                // This is the fallback when the calendar has no entry for the requested day.
                var result = DayStatusCalenEnumeration.Undefined;
                PersianDateTime searchDate;
                GeneralFunctions.ValidatePersianDateValues(out searchDate, persianYear, persianMonth, persianDay);
                // With the same start and end date, the interval query is meant to cover one day.
                // When several branch codes are passed, only the first returned row decides the
                // status. No row for that day yields Undefined.
                var day = component.GetWithInterval(branchCodes, searchDate, searchDate).FirstOrDefault();
                if (day != null)
                    result = day.DayStatus;

                return result;
            }
        }

        /// <summary>
        /// periodStartDate is passed alongside the start and end range and is forwarded unchanged
        /// to the component. The results are grouped by branch code.
        /// </summary>
        [ApplicationAndUserInformationRequired]
        public List<DtoKartableManagerStatistics> GetKartableStatistics(DateTime startDate, DateTime endDate, DateTime periodStartDate, RequestStatisticsType statisticsType)
        {
            using (var entity = new DalnoroEntities())
            using (var component = new RequestComponent(entity, CreateSharedParameters()))
                return component.GetRequestCountForManagerKartableGroupedByBranchCode(startDate, endDate,
                    periodStartDate, statisticsType);
        }

        [ApplicationAndUserInformationRequired]
        public List<DtoOverTimeRequestByEzReason> GetOverTimeRequestByEzReason(DateTime startDate, DateTime endDate, List<int> requestStatuses, List<int> ezReasonIds, DateTime periodStartDate)
        {
            using (var entity = new DalnoroEntities())
            using (var component = new RequestComponent(entity, CreateSharedParameters()))
                return component.GetOverTimeRequestByEzReason(startDate, endDate, requestStatuses,
                    ezReasonIds, periodStartDate);
        }

        [ApplicationAndUserInformationRequired]
        public List<DtoOverTimeRequestRequestStatus> GetOverTimeRequestByRequestStatus(DateTime startDate, DateTime endDate, List<int> requestStatuses, List<int> ezReasonIds, DateTime periodStartDate)
        {
            using (var entity = new DalnoroEntities())
            using (var component = new RequestComponent(entity, CreateSharedParameters()))
                return component.GetOverTimeRequestByRequestStatus(startDate, endDate, requestStatuses,
                    ezReasonIds, periodStartDate);
        }

        [ApplicationAndUserInformationRequired]
        public List<DtoRequestCountByWorkflowCardType> GetRequestCountByWorkflowCardType(DateTime startDate, DateTime endDate, int branchCode)
        {
            using (var entity = new DalnoroEntities())
            using (var component = new RequestComponent(entity, CreateSharedParameters()))
                return component.GetRequestCountByWorkflowCardType(startDate, endDate, branchCode);
        }

        /// <summary>
        /// Unlike GetRequests, this method returns DtoRequest rather than DtoMobileRequest. It
        /// builds the paging and sort object itself instead of passing the raw filter, page info
        /// and sorts through.
        /// </summary>
        [ApplicationAndUserInformationRequired, PersianTextRequired]
        public List<DtoRequest> GetRequest(RequestFilter filter, CurrentPageInfo pageInfo, List<RequestSort> sorts)
        {
            using (var entity = new DalnoroEntities())
            using (var component = new RequestComponent(entity, CreateSharedParameters()))
            {
                // The filter and page info are stored before sorting is configured. The component
                // receives the filter, paging and sorts as a single object.
                var pagingData = new PagingData<RequestFilter, RequestSortEnumeration>();
                pagingData.SetFilter(filter);
                pagingData.SetPageInfo(pageInfo);
                // sortObj is the same instance as pagingData, not a copy, so the sort settings
                // land on the object passed to GetRequest.
                var sortObj = pagingData;
                // The custom sort storage is created only when the caller sends sorts. A null or
                // empty list leaves pagingData without sort storage, so the component's own
                // ordering applies. Sorts are appended in the order given, and the first entry is
                // the primary key.
                if (sorts.IsCollectionNotNullOrEmpty())
                {
                    sortObj.SetSortByStorage(RequestSort.CreateQuery());
                    sortObj.GetSortByStorage().Sorts.AddRange(sorts.Select(s => new SortInfo<RequestSortEnumeration>(s.SortType, s.SortOrder)));
                }            
                return component.GetRequest(sortObj);
            }
        }

        [ApplicationAndUserInformationRequired, PersianTextRequired]
        public List<DtoMobileRequest> GetRequests(RequestFilter filter, CurrentPageInfo pageInfo, List<RequestSort> sorts)
        {
            using (var entity = new DalnoroEntities())
            using (var component = new RequestComponent(entity, CreateSharedParameters()))
                return component.GetRequests(filter, pageInfo, sorts);
        }

        /// <summary>
        /// This is the warden variant of GetRequests. It takes the same filter, page and sort
        /// inputs, and the component applies the warden-specific selection.
        /// </summary>
        [ApplicationAndUserInformationRequired, PersianTextRequired]
        public List<DtoMobileRequest> GetRequestsForWarden(RequestFilter filter, CurrentPageInfo pageInfo, List<RequestSort> sorts)
        {
            using (var entity = new DalnoroEntities())
            using (var component = new RequestComponent(entity, CreateSharedParameters()))
                return component.GetRequestsForWarden(filter, pageInfo, sorts);
        }

        [ApplicationAndUserInformationRequired, PersianTextRequired]
        public int GetRequestCount(RequestFilter filter)
        {
            using (var entity = new DalnoroEntities())
            using (var component = new RequestComponent(entity, CreateSharedParameters()))
                return component.GetRequestCount(filter);
        }

        /// <summary>
        /// This counts with the warden selection. Pair it with GetRequestsForWarden, not
        /// GetRequestCount, when paging a warden list.
        /// </summary>
        [ApplicationAndUserInformationRequired, PersianTextRequired]
        public int GetRequestCountForWarden(RequestFilter filter)
        {
            using (var entity = new DalnoroEntities())
            using (var component = new RequestComponent(entity, CreateSharedParameters()))
                return component.GetRequestCountForWarden(filter);
        }

        /// <summary>
        /// This saves a request from a mobile client. Errors are reported through the DtoResult
        /// messages instead of a WCF fault.
        /// </summary>
        [ApplicationAndUserInformationRequired, PersianTextRequired]
        public DtoResult Insert(DtoMobileRequestForSave dmr)
        {
            using (var entity = new DalnoroEntities())
            using (var component = new RequestComponent(entity, CreateSharedParameters()))
            {
                var result = new DtoResult();

                // Success is recorded only when component.Insert returns without throwing. On any
                // failure the result keeps its initial state apart from the messages set in the
                // catch block.
                try
                {
                    result.SetResultSuccessfully(component.Insert(dmr));
                    result.SetHasDefaultMessage((int) HeaderResourceEnum.InsertResultSuccess != 0);
                }
                catch (Exception exception)
                {
                    // Validation failures carry their own error codes. The first code becomes the
                    // default message resource, and every message is also passed back as a custom
                    // message. Any other exception only returns its messages. No exception leaves
                    // this method, so the client always receives a DtoResult.
                    var inputParameterException = exception as InputParameterValidationException;
                    if (inputParameterException != null)
                    {
                        if (inputParameterException.GetTranslationData().Errors.IsCollectionNotNullOrEmpty())
                            result.SetDefaultMessageResourceEnum((int) inputParameterException.GetTranslationData().Errors.First());
                        result.SetCustomMessages(inputParameterException.GetAllErrorMessages());
                    }
                    else
                        result.SetCustomMessages(exception.GetAllErrorMessages());
                }

                return result;
            }
        }

        [ApplicationAndUserInformationRequired]
        public DtoRequestInfo GetDataById(int requestId)
        {
            using (var entity = new DalnoroEntities())
            using (var component = new RequestComponent(entity, CreateSharedParameters()))
                return component.GetDataById(requestId);
        }

        // from WorkFlowService.9.cs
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
                        result.message = ex.Message + "   " + ex.StackTrace;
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
        public List<DtoMobileReview> GetReview(int requestId)
        {
            using (DalnoroEntities dataContext = new DalnoroEntities())
            using (WorkflowReviewComponent reqCom = new WorkflowReviewComponent(dataContext, CreateSharedParameters()))
            {
                var result = reqCom.GetReview(requestId, true);
                return result;
            }
        }

         [PersianTextRequired]
         [ApplicationAndUserInformationRequired]
        public int InsertReview(DtoMobileReviewForSave dmr)
         {
             using (DalnoroEntities dataContext = new DalnoroEntities())
             using (WorkflowReviewComponent reqCom = new WorkflowReviewComponent(dataContext, CreateSharedParameters()))
             {
                 var result = reqCom.InsertReview(dmr.requestId, dmr.myReview, dmr.isBoss);
                 return result;
             }
         }

        [PersianTextRequired]
        [ApplicationAndUserInformationRequired]
        public int UpdateReview(DtoMobileReviewForSave dmr)
        {
            using (DalnoroEntities dataContext = new DalnoroEntities())
            using (WorkflowReviewComponent reqCom = new WorkflowReviewComponent(dataContext, CreateSharedParameters()))
            {
                var result = reqCom.UpdateReview(dmr.id, dmr.myReview, dmr.isBoss);
                return result;
            }
        }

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

        // from WorkFlowService.svc.cs
        /// <summary>
        /// تعداد پرونده های الکترونیکی کارمند
        /// </summary>
        /// <param name="employeeNumber">شماره کارمند</param>
        /// <returns>تعداد پرونده های کارمند</returns>
        [ApplicationAndUserInformationRequired]
        public int EmployeeFileGetCount(int employeeNumber)
        {
            using(var db = new DalnoroEntities())
            using (var component = new EmployeeComponent(db, this.CreateSharedParameters()))
            {
                return component.EmployeeFileGetCount(employeeNumber);
            }
        }

        /// <summary>
        /// اطلاعات کامل پرونده الکترونیکی کارمند
        /// </summary>
        /// <param name="fileName">نام پرونده</param>
        /// <returns>اطلاعات پرونده</returns>
        [ApplicationAndUserInformationRequired]
        public DtoEmployeeFileInfo EmployeeFileGetEmployeeFile(string fileName)
        {
            using (var db = new DalnoroEntities())
            using (var component = new EmployeeComponent(db, this.CreateSharedParameters()))
            {

                var rawEmployeeFile = component.EmployeeFileGetEmployeeFile(fileName);
                DtoEmployeeFileInfo employeeFile = null;
                // Null from the component means the file was not found, and null is returned to
                // the caller instead of an empty DTO.
                if (rawEmployeeFile != null)
                {
                  
                    employeeFile = new DtoEmployeeFileInfo();
                    ObjectCloner.CopyAllPropertiess(employeeFile, rawEmployeeFile.EmployeeFileInfo);
                    // Definition properties are copied after file properties, so where both
                    // sources have a property of the same name the definition value wins.
                    ObjectCloner.CopyAllPropertiess(employeeFile, rawEmployeeFile.EmployeeFileDefinitionInfo);
                }
                return employeeFile;
            }
        }

        /// <summary>
        /// ارسال فایل سازمانی طبق الگو به کارمند
        /// </summary>
        /// <param name="fileName">نام پرونده</param>
        /// <param name="messageSubject">موضوع ایمیل</param>
        /// <param name="messageBody">متن ایمیل</param>
        [ApplicationAndUserInformationRequired]
        public void EmployeeFileSendFileByEmail(string fileName, string messageSubject, string messageBody)
        {
            using (var db = new DalnoroEntities())
            using (var component = new EmployeeComponent(db, this.CreateSharedParameters()))
            {
                component.EmployeeFileSendFileByEmail(fileName, messageSubject, messageBody);
            }
        }

        /// <summary>
        /// حذف پرونده
        /// </summary>
        /// <param name="fileName">نام پرونده</param>
        [ApplicationAndUserInformationRequired]
        public void EmployeeDeleteFile(string fileName)
        {
            using (var db = new DalnoroEntities())
            using (var component = new EmployeeComponent(db, this.CreateSharedParameters()))
            {
                component.DeleteFile(fileName);
            }
        }

        /// <summary>
        /// بررسی همپوشانی با مرخصی ها و ماموریتهای ثبت شده
        /// </summary>
        /// <param name="employeeNumber">شماره کاربری کارمند</param>
        /// <param name="startDate">شروع</param>
        /// <param name="endDate">پایان</param>
        /// <param name="refNumber">شماره گروه مرخصی/ماموریت - در صورت تکراری بودن</param>
        /// <returns>در صورت وجود مغایرت عدد مثبت و در غیر این صورت نال خواهد بود</returns>
        public long? MorMamCheckOverlap(int employeeNumber, DateTime startDate, DateTime endDate, long refNumber)
        {
            using (var db = new DalnoroEntities())
            using (var component = new MorMamComponent(db, CreateSharedParameters()))
            {
                // Dates are converted to Persian short-date integers before the overlap check, so
                // any time-of-day part of startDate and endDate is dropped and only whole days are
                // compared.
                return component.CheckOverlap(employeeNumber, startDate.PersianDateTime().ToShortDateInt(), endDate.PersianDateTime().ToShortDateInt(), refNumber);
            }
        }

        /// <summary>
        /// محاسبه زمان مصرفی با احتساب روزهای تعطیل و شیفت و غیره
        /// </summary>
        /// <param name="employeeNumber">شماره کارمند</param>
        /// <param name="morMamCardNumber">کارت مورد نظر</param>
        /// <param name="startDate">تاریخ شروع</param>
        /// <param name="endDate">تاریخ پایان</param>
        /// <returns>زمان محاسبه شده بر حسب ثانیه</returns>
        [ApplicationAndUserInformationRequired]
        public int MorMamCalculateDailyTime(int employeeNumber, CardNumberEnumeration morMamCardNumber, DateTime startDate, DateTime endDate)
        {
            using (var db = new DalnoroEntities())
            using (var component = new MorMamComponent(db, CreateSharedParameters()))
            {
                // Unlike the overlap check, the full Persian date-time values are passed, so time
                // of day can affect the computed seconds.
                return component.CalculateDailyTime(employeeNumber, morMamCardNumber, startDate.PersianDateTime(), endDate.PersianDateTime());
            }
        }

        /// <summary>
        /// محاسبه مقدار مصرف مرخصی و ماموریت بر اساس کد مربوطه. در صورت عدم ارائه کارمند خاص، همه کارمندان جواب داده می شوند
        /// </summary>
        /// <param name="employeePredicate">کارمند مورد نظر برای محاسبه مصرف کارت. اگر خالی باشد همه کارمندان جواب داده می شوند</param>
        /// <param name="persianStartDate">تاریخ شروع</param>
        /// <param name="persianEndDate">تاریخ خاتمه</param>
        /// <param name="card">کارت مورد نظر برای محاسبه</param>
        /// <returns>آرایه ای از اطلاعات مصرف کارمندان</returns>
        [PersianTextRequired]
        [ApplicationAndUserInformationRequired]
        public List<DtoEmployeeSummaryInformation> MorMamCalculateUsedTimeByCardNo(ServicePredicateBuilder<DtoEmployeeSummaryInformation> employeePredicate, int persianStartDate, int persianEndDate, CardNumberEnumeration card)
        {
            using (var db = new DalnoroEntities())
            using (var employeeComponent = new EmployeeComponent(db, this.CreateSharedParameters()))
            using (var component = new MorMamComponent(db, CreateSharedParameters()))
            {

                // The predicate is cast to the summary entity and the result mapped back to DTOs
                // before being handed to the calculation, which takes DTOs rather than entities.
                var mappedParameter = Mapper.Map<List<DtoEmployeeSummaryInformation>>(employeeComponent.GetEmployeeSummaryInformation(employeePredicate.Cast<Data.EmployeeSummaryInformation>()));

                return component.CalculateUsedTimeByCardNo(mappedParameter, persianStartDate, persianEndDate, card);
            }
        }

        /// <summary>
        /// دریافت مانده کاردکس مرخصی ماموریت بر اساس پارامتر و تاریخ داده شده 
        /// </summary>
        /// <param name="employeeNumbers">لیست کارمند مورد جستجو</param>
        /// <param name="date">تاریخ مورد جستجو</param>
        [ApplicationAndUserInformationRequired]
        public List<DtoRemainKardexInformation> MorMamGetRemainKardexAtSpecificDate(List<int> employeeNumbers, DateTime date)
        {
            var predicate = ServicePredicate.CreateBuilder<DtoEmployeeSummaryInformation>();

            // The In operator filters on the given numbers; an empty list yields a predicate that
            // matches no employee number.
            predicate.And(p => p.Emp_No, OperatorEnum.In, employeeNumbers);

           return this.MorMamGetRemainKardexAtSpecificDateForPredicate(predicate, date);
        }

        /// <summary>
        /// دریافت مانده کاردکس مرخصی ماموریت بر اساس پارامتر و تاریخ داده شده 
        /// </summary>
        /// <param name="predicate">پردیکیت</param>
        /// <param name="date">تاریخ مورد جستجو</param>
        [PersianTextRequired]
        [ApplicationAndUserInformationRequired]
        public List<DtoRemainKardexInformation> MorMamGetRemainKardexAtSpecificDateForPredicate(ServicePredicateBuilder<DtoEmployeeSummaryInformation> predicate, DateTime date)
        {
            // The predicate is required; without it the report would not know which employees to
            // include.
            if (predicate == null)
                throw CreateException(OperationResultStatus.K_Report_Null_Predicate_Error);
          
            // One shared parameter set is created and passed to both components so they work under
            // the same request context and the same database context.
            var sharedParameters = CreateSharedParameters();
        
            using (var db = new DalnoroEntities())
            using (var employeeComponent = new EmployeeComponent(db, sharedParameters))
            using (var component = new MorMamComponent(db, sharedParameters))
            {

                var mappedEmployeeParameters = Mapper.Map<List<DtoEmployeeSummaryInformation>>(employeeComponent.GetEmployeeSummaryInformation(predicate.Cast<Data.ViewEmployee>()));
                // Both queries take the same predicate, cast to different entity types, so the
                // employee list and the kardex rows are filtered by the same conditions; a kardex
                // row with no matching employee aborts the whole call with a not-found fault.
                var mappedRemainKardexes = Mapper.Map<List<DtoRemainKardexInformation>>(component.GetRemainKardex(predicate.Cast<Data.EmployeeSummaryInformation>(),date.PersianDateTime()));
                foreach (var remainKardex in mappedRemainKardexes)
                {
                    // Lookup is a linear scan per kardex row, so the cost grows with employees
                    // times rows; duplicates by Emp_No resolve to the first employee found.
                    var employeeData = mappedEmployeeParameters.FirstOrDefault(p => p.Emp_No == remainKardex.Emp_No);
                    if (employeeData == null)
                        throw CreateFautlException(OperationResultStatus.K_ObjectNotFound, "Dto.EmployeeSummaryInformation::EmployeeNumber".GetResourceForService() + " ({0})".FormatString(remainKardex.Emp_No));

                    remainKardex.MapEmployeeSpecifications(employeeData);
                }
                return mappedRemainKardexes;
            }
        }

        /// <summary>
        /// ذخیره داده های مرخصی ماموریت
        /// </summary>
        /// <param name="entity">داده</param>
        /// <returns>داده ذخیره شده</returns>
        [ApplicationAndUserInformationRequired]
        public DtoMor_Mam MorMamSave(DtoMor_Mam entity)
        {
            // Null is rejected up front because validation and mapping below would otherwise
            // dereference it.
            if (entity == null)
                throw CreateException(OperationResultStatus.K_Report_NullParameterError);

            // Validation runs before any database context is opened, so invalid input fails
            // without touching the database.
            entity.ValidateDtoEntity();

            using (var db = new DalnoroEntities())
            using (var component = new MorMamComponent(db, CreateSharedParameters()))
            {
               // A non-null Row_Num marks an existing record and routes to Update; a null Row_Num
               // creates a new record. The returned DTO is the mapped result of the component
               // call, not the input entity.
               return entity.Row_Num != null ? 
                            component.Update(Mapper.Map<Data.Mor_Mam>(entity)).Map<DtoMor_Mam>() : 
                            component.Create(Mapper.Map<Data.Mor_Mam>(entity)).Map<DtoMor_Mam>();
            }
        }

        /// <summary>
        /// حذف تعدادی داده
        /// </summary>
        /// <param name="predicate">پردیکیت</param>
        [ApplicationAndUserInformationRequired]
        public void MorMamBulkDelete(ServicePredicateBuilder<DtoMor_Mam> predicate)
        {
            // A null predicate is rejected rather than treated as match-all, so a bulk delete
            // never runs without explicit conditions.
            if (predicate == null)
                throw CreateException(OperationResultStatus.K_Report_Null_Predicate_Error);
          
            using (var db = new DalnoroEntities())
            using (var component = new MorMamComponent(db, CreateSharedParameters()))
            {
                component.BulkDelete(predicate.Cast<Data.Mor_Mam>());
            }
        }

        /// <summary>
        /// دریافت مرخصی ماموریت ها به درخواست و سامانه ی کارگزینی
        /// </summary>
        /// <param name="predicate">پردیکیت</param>
        /// <param name="persianYear">سال</param>
        [PersianTextRequired]
        [ApplicationAndUserInformationRequired]
        public List<DtoPersonelMazadMorInformation> MorMamGetPersonelMazadMor( ServicePredicateBuilder<DtoEmployeeSummaryInformation>  predicate, int persianYear)
        {
            // A null predicate is rejected with the same fault used by the other predicate-based
            // reports.
            if (predicate == null)
                throw CreateException(OperationResultStatus.K_Report_Null_Predicate_Error);
          
            using (var db = new DalnoroEntities())
            using (var component = new ComposerComponent(db, CreateSharedParameters()))
            {

                // The third argument is passed as true for this service path; the result is mapped
                // to DTOs before returning.
                return component.GetPersonelMazadMor(predicate.Cast<Data.EmployeeSummaryInformation>(), persianYear, true).Map<List<DtoPersonelMazadMorInformation>>();
            }
        }

        // from WorkFlowService.9.cs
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

        // from WorkFlowService.svc.cs
        /// <summary>
        /// دریافت مانده کاردکس مرخصی ماموریت بر اساس پارامتر و تاریخ امروز 
        /// </summary>
        /// <param name="employeeNumbers">لیست کارمند مورد جستجو</param>
        [ApplicationAndUserInformationRequired]
        public List<DtoRemainKardexInformation> MorMamGetRemainKardex(List<int> employeeNumbers)
        {
            // Uses the server's local clock, so the balance reflects the service host's current
            // date, converted to the Persian calendar downstream.
            return MorMamGetRemainKardexAtSpecificDate(employeeNumbers, DateTime.Now);
        }
    }
}
