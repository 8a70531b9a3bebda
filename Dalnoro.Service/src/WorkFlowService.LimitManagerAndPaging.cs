/*
 * Inserts a list of workflow limit managers through a component bound to a fresh data context, and
 * builds paging request objects from a filter. The insert opens one DalnoroEntities context per
 * call and hands it to a WorkflowLimitManagerComponent. The component's result is returned, and
 * both objects are disposed when the call ends, the component first.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity.Infrastructure;
using System.ServiceModel;
using Dalnoro.Business.Shared.Cache;
using Dalnoro.Business.Workflow.EntityComponents;
using Dalnoro.Data;
using Dalnoro.Data.Shared;
using Dalnoro.Framework.BusinessBase.Shared;
using Dalnoro.Framework.BusinessBase.Shared.Dto;
using Dalnoro.SharedConcepts;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.DtoMobile;
using Dalnoro.SharedConcepts.GeneralDefinitions;
using Dalnoro.SharedConcepts.WorkflowDefinitions;
using Dalnoro.SharedConcepts.WorkflowDto;
using ServiceShared.WcfCustomization;
using MD.PersianDateTime;
using ServiceShared;

namespace Dalnoro.Service
{
    public partial class WorkFlowService : IWorkFlowService
    {
        #region Workflow Limit Manager

        [PersianTextRequired]
        [ApplicationAndUserInformationRequired]
        public bool InsertLimitManager(List<DtoWorkflowLimitManager> limitManagers)
        {
            using (var context = new DalnoroEntities())
            {
                // The component works on the context opened just above. The nested using blocks
                // dispose it before the context it depends on.
                using (var limitManager = new WorkflowLimitManagerComponent(context, CreateSharedParameters()))
                {
                    // The component's boolean is returned unchanged. If it throws, both using
                    // blocks still dispose before the exception propagates.
                    return limitManager.InsertLimitManager(limitManagers);
                }
            }
        }

        #endregion




        /// <summary>
        /// Make paging object by specific filter 
        /// </summary>
        private static PagingData<TFilterProvider, TEnumerationProvider> CreatePagingData<TFilterProvider, TEnumerationProvider>(TFilterProvider filterRequest, List<SortInfo<TEnumerationProvider>> sortItems, CurrentPageInfo currentPage) where TFilterProvider : class where TEnumerationProvider : struct, IConvertible
        {

            // Each argument is assigned as passed, null included.
            return new PagingData<TFilterProvider, TEnumerationProvider>
            {
                Filter = filterRequest,
                SortItems = sortItems,
                PageInfo = currentPage
            };
        }

        /// <summary>
        /// make paging data object in get paging operation
        /// </summary>
        private static PagingData<TFilterProvider, TEnumerationProvider> CreatePagingData<TFilterProvider, TEnumerationProvider>(TFilterProvider filterRequest) where TFilterProvider : class where TEnumerationProvider : struct, IConvertible
        {

            // SortItems and PageInfo are left at their defaults. TEnumerationProvider does not
            // appear in the parameters, so callers must give both type arguments explicitly.
            return new PagingData<TFilterProvider, TEnumerationProvider>
            {
                Filter = filterRequest
            };
        }
    }
}
