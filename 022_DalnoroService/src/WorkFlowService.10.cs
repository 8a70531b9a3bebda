using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;

using AutoMapper;


using Dalnoro.Business.Dalnoro.Dto;
using Dalnoro.Business.Dalnoro.EntityComponents;
using Dalnoro.Business.Shared.Components;
using Dalnoro.Business.Workflow.EntityComponents;
using Dalnoro.Common;
using Dalnoro.Common.Predicate;
using Dalnoro.Data;
using Dalnoro.Framework;
using Dalnoro.Framework.BusinessBase;
using Dalnoro.ServiceShared.Dto.Shared;
using Dalnoro.SharedConcepts;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.DtoMobile;
using Dalnoro.SharedConcepts.FilterDefinition;
using Dalnoro.SharedConcepts.GeneralDefinitions;
using Dalnoro.SharedConcepts.WorkflowDefinitions;
using Dalnoro.SharedConcepts.WorkflowDto;

using ServiceShared;
using ServiceShared.WcfCustomization;

using SharedDto = Dalnoro.SharedConcepts.TransferObjects.Shared;
using WorkflowDto = Dalnoro.SharedConcepts.WorkflowDto;

using WorkflowDefinitions = Dalnoro.SharedConcepts.WorkflowDefinitions;
using GeneralDefinitions = Dalnoro.SharedConcepts.GeneralDefinitions;
using SystemDefinitions = Dalnoro.SharedConcepts.SystemDefinitions;

namespace Dalnoro.Service
{
    public partial class WorkFlowService : IWorkFlowService
    {
        #region WorkflowAction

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
                        return workflowActionMgr.GetPage(paginator);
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

                    return workflowActionMgr.GetPage(paginator);
                }
            }
        }

        /// <summary>
        /// Both arguments are optional, and null values are passed through unchanged to
        /// GetActiveActions.
        /// </summary>
        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public List<DtoWorkflowAction> GetActiveAction
        (
            long? empNo = null,
            WorkflowDefinitions.RoleEnumeration? role = null
        )
        {
            using (var dataBase = new DalnoroEntities())
            {
                using (var workflowActionMgr =
                    new WorkflowActionComponent
                    (
                        dataBase,
                        CreateSharedParameters()
                    ))
                {
                    return workflowActionMgr.GetActiveActions(empNo, role);
                }
            }
        }

        /// <summary>
        /// Returns the active actions in the admin view, with no employee or role arguments.
        /// </summary>
        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public List<DtoWorkflowAction> GetActiveActionsForAdmin()
        {
            using (var dataBase = new DalnoroEntities())
            {
                using (var workflowActionMgr =
                    new WorkflowActionComponent
                    (
                        dataBase,
                        CreateSharedParameters()
                    ))
                {
                    return workflowActionMgr.GetActiveActionsForAdmin();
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
        public List<DtoVehicleType> VehicleTypeGetList()
        {
            using (var dataBase = new DalnoroEntities())
            {
                // The workflow object component is not disposed here. Only the context is, when
                // the using block ends.
                var workflowMgr =
                    new WorkflowObjectComponent
                    (
                        dataBase,
                        CreateSharedParameters()
                    );

                // The list is returned from inside the using block, before the context is
                // disposed.
                return workflowMgr.GetVehicleTypes();
            }
        }

        [PersianTextRequired]
        [ApplicationAndUserInformationRequired]
        public bool VehicleTypeUpdate(DtoVehicleType vehicleType)
        {
            using (var dataBase = new DalnoroEntities())
            {
                var workflowMgr =
                    new WorkflowObjectComponent
                    (
                        dataBase,
                        CreateSharedParameters()
                    );

                // Returns the component's result unchanged.
                return workflowMgr.UpdateVehicleType(vehicleType);
            }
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

        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public DtoVehicleType VehicleTypeAdd(DtoVehicleType vehicleType)
        {
            using (var dataBase = new DalnoroEntities())
            {
                var workflowMgr =
                    new WorkflowObjectComponent
                    (
                        dataBase,
                        CreateSharedParameters()
                    );

                // Returns the vehicle type as the component gives it back after the add.
                return workflowMgr.AddVehicleType(vehicleType);
            }
        }

        [ApplicationAndUserInformationRequired]
        public List<DtoAttachment> GetAttachmentData(int requestId)
        {
            using (var dataBase = new DalnoroEntities())
            {
                var mgr =
                    new RequestComponent
                    (
                        dataBase,
                        CreateSharedParameters()
                    );

                // Returns the attachments of the request with the given id, called before the
                // context is disposed.
                return mgr.GetAttachmentData(requestId).ToList();
            }
        }
        #endregion
    }
}
