/*
 * Exposes workflow card types and cards over WCF, with a new service instance for each call and
 * concurrent calls allowed. Every operation opens its own DalnoroEntities context and builds a
 * WorkflowCardComponent over it with CreateSharedParameters. It then makes one call to that
 * component and disposes both objects before returning. No state is shared between operations.
 * Only the card type list reshapes its input, turning the caller's filter, page and sort list into
 * a PagingData request.
 */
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
        /// <summary>
        /// Holds no state: each call gets its own instance and its own context.
        /// </summary>
        public WorkFlowService()
        {
        }

        //Working with Section Parallel approve


        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public List<DtoWorkflowCardType> WorkflowCardTypeGetList(WorkflowCardTypeFilter filter, CurrentPageInfo pageInfo, List<WorkflowCardTypeSort> sorts)
        {
            // The two using blocks dispose in reverse order, so the component is released before
            // the context it was built on.
            using (var context = new DalnoroEntities())
            using (var workflowCartComponent = new WorkflowCardComponent(context, CreateSharedParameters()))
            {
                // Filter and page info are passed through as received, without null checks here.
                var paging = new PagingData<WorkflowCardTypeFilter, WorkflowCardTypeSortEnumeration>();
                paging.Filter = filter;
                paging.PageInfo = pageInfo;

                // A null or empty sort list leaves paging.SortItems unset, and the component applies
                // its own ordering; only a list with at least one entry builds a SortItems collection.
                if (CollectionHelper.IsCollectionNullOrEmpty(sorts))
                {
                    return workflowCartComponent.SearchInWorkflowCardType(paging);
                }

                // A fresh list is assigned here because SortItems has not been set on a new PagingData
                // before this point.
                paging.SortItems = new List<SortInfo<WorkflowCardTypeSortEnumeration>>();
                // Sort entries are copied in the caller's order, and duplicate entries are kept as
                // given.
                foreach (var sortInfo in sorts)
                {
                    // Each request sort item is mapped field by field into the component's
                    // SortInfo type.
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
                // Returns every card type in a single call, with no filter or paging.
                return workflowCartComponent.GetAllWorkflowCardType();
            }
        }

        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public bool UpdateWorkflowCardType(DtoWorkflowCardType wfCardType)
        {
            using (var context = new DalnoroEntities())
            using (var workflowCartComponent = new WorkflowCardComponent(context, CreateSharedParameters()))
            {
                // The boolean result comes from the component and is returned unchanged.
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
                // The employee number and day flag are forwarded as given, with no checks at this
                // layer.
                return workflowCartComponent.GetValidCards(empNo, isDay);
            }
        }
    }//end of class WorkFlowService
}//end of namespace Dalnoro.Service
