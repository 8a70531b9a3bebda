/*
 * Wraps the resource information service client so the web layer can query workflow actions. Each
 * method builds a WorkflowActionFilter with IsPermission and IsShow set to true and calls
 * GetAction on the shared client. Failures are passed to TranslateFault from BaseService; if that
 * returns, the list methods give null and the count gives 0.
 */
using System;
using System.Collections.Generic;
using Dalnoro.ServiceProxy.ResourceInformationService;
using Dalnoro.SharedConcepts.GeneralDefinitions;
using Dalnoro.SharedConcepts.WorkflowDefinitions;
using Dalnoro.SharedConcepts.WorkflowDto;

namespace Dalnoro.Web.Assets.ClientsServices
{
    public class WorkflowActionService : BaseService
    {
        private readonly ResourceInformationServiceClient _resourceInformationServiceClient;

        public WorkflowActionService(ResourceInformationServiceClient resourceInformationServiceClient)
        {
            _resourceInformationServiceClient = resourceInformationServiceClient;
        }

        public List<DtoWorkflowAction> GetList(WorkflowActionFilter filter = null,
            List<ActionSort> sorts = null)
        {
            try
            {
                filter = filter ?? new WorkflowActionFilter();
                // When no sorts are given, results come in descending ActionId order. An empty
                // list from the caller is kept as it is, not replaced.
                sorts = sorts ?? new List<ActionSort>
                {
                    new ActionSort
                    {
                        SortType = SortTypeEnum.Descending,
                        Sort = WorkflowActionSortEnumeration.ActionId
                    }
                };

                // These flags overwrite whatever the caller set. A filter passed in by the caller
                // is used directly, so the caller's own instance is changed too.
                filter.IsPermission = true;
                filter.IsShow = true;
                return _resourceInformationServiceClient.GetAction(filter, sorts);
            }
            catch (Exception ex)
            {
                TranslateFault(ex);
            }
            // Reached only if TranslateFault returns without throwing, so callers must handle
            // null.
            return null;
        }

        public int GetCount(WorkflowActionFilter filter = null)
        {
            try
            {
                filter = filter ?? new WorkflowActionFilter();
                // The count is the length of the whole matching list. Order does not matter for a
                // count, so an empty sort list is sent.
                var sorts = new List<ActionSort>();

                filter.IsPermission = true;
                filter.IsShow = true;
                return _resourceInformationServiceClient.GetAction(filter, sorts).Count;
            }
            catch (Exception ex)
            {
                TranslateFault(ex);
            }

            return 0;
        }

        /// <summary>
        /// دریافت اطلاعات اکشن بر اساس شماره های اکشن
        /// </summary>
        /// <param name="actionIds">لیست اکشن های مورد جستجو</param>
        public List<DtoWorkflowAction> GetByActionIds(List<int> actionIds)
        {
            try
            {
                // actionIds is passed through unchecked, so the service decides what null or an
                // empty list means.
                var filter = new WorkflowActionFilter
                {
                    ActionIds = actionIds,
                    IsPermission = true,
                    IsShow = true
                };
                var sort = new List<ActionSort>
                {
                    new ActionSort
                    {
                        SortType = SortTypeEnum.Descending,
                        Sort = WorkflowActionSortEnumeration.ActionId
                    }
                };

                return _resourceInformationServiceClient.GetAction(filter, sort);
            }
            catch (Exception ex)
            {
                TranslateFault(ex);
            }

            return null;
        }
    }
}
