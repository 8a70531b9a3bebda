namespace Dalnoro.Service
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.ServiceModel;
    using global::AutoMapper;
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
    using global::ServiceShared.WcfCustomization;

    [HandleServiceException]
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.PerCall, Namespace = "http://www.workflowvendor.example/WorkFlowService", ConcurrencyMode = ConcurrencyMode.Multiple, Name = "IWorkFlowService")]
    public partial class WorkFlowService : IWorkFlowService
    {
        public WorkFlowService()
        {
        }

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

        //Working with Section Parallel approve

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

        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public List<DtoWorkflowCardType> WorkflowCardTypeGetList(WorkflowCardTypeFilter filter, CurrentPageInfo pageInfo, List<WorkflowCardTypeSort> sorts)
        {
            using (var context = new DalnoroEntities())
            using (var workflowCartComponent = new WorkflowCardComponent(context, CreateSharedParameters()))
            {
                // Sorts are copied one by one from the service-level WorkflowCardTypeSort list
                // into SortInfo entries, keeping the caller's order; the first entry in the list
                // is passed first, so it sorts first.
                var paging = new PagingData<WorkflowCardTypeFilter, WorkflowCardTypeSortEnumeration>();
                paging.Filter = filter;
                paging.PageInfo = pageInfo;

                // A null or empty sort list leaves paging.SortItems unset, and the component applies
                // its own ordering; only a list with at least one entry builds a SortItems collection.
                if (CollectionHelper.IsCollectionNullOrEmpty(sorts))
                {
                    // Returns straight away without building any sort list.
                    return workflowCartComponent.SearchInWorkflowCardType(paging);
                }

                // A fresh list is assigned here because SortItems has not been set on a new PagingData
                // before this point.
                paging.SortItems = new List<SortInfo<WorkflowCardTypeSortEnumeration>>();
                foreach (var sortInfo in sorts)
                {
                    var sortInfoForAdding = new SortInfo<WorkflowCardTypeSortEnumeration>();
                    sortInfoForAdding.SortItemEnum = sortInfo.Sort;
                    sortInfoForAdding.SortType = sortInfo.SortType;
                    paging.SortItems.Add(sortInfoForAdding);
                }
                return workflowCartComponent.SearchInWorkflowCardType(paging);
            }
        }

        [ApplicationAndUserInformationRequired]
        public List<DtoMobileWfCardType> WorkflowCardTypeGetAll()
        {
            using (var context = new DalnoroEntities())
            using (var workflowCartComponent = new WorkflowCardComponent(context, CreateSharedParameters()))
            {
                // The mobile card type DTOs are returned as the component builds them, with no
                // paging.
                return workflowCartComponent.GetAllCardsWorkFlow();
            }
        }

        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public bool UpdateWorkflowCardType(DtoWorkflowCardType wfCardType)
        {
            using (var context = new DalnoroEntities())
            using (var workflowCartComponent = new WorkflowCardComponent(context, CreateSharedParameters()))
            {
                return workflowCartComponent.UpdateWorkflowCardType(wfCardType);
            }
        }

        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public List<DtoMobileCard> GetValidCards(int empNo, bool isDay)
        {
            using (var context = new DalnoroEntities())
            using (var workflowCartComponent = new WorkflowCardComponent(context, CreateSharedParameters()))
            {
                // empNo and isDay are passed through unchanged; the component decides which cards
                // count as valid.
                return workflowCartComponent.GetValidCards(empNo, isDay);
            }
        }
    }//end of class WorkFlowService
}//end of namespace Dalnoro.Service
