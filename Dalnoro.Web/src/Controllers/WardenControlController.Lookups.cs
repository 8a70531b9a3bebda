/*
 * Serves the warden-control lookups as partial views or JSON: the action list, the section list,
 * and one request's flow with its reviews. The action and section lists are chosen by the current
 * user's role. Users whose general or workflow access domain is Admin get the unrestricted lists.
 * Wardens get lists scoped to their warden id. Any other user gets an empty list. Each service
 * result is mapped to a view model before rendering.
 */
namespace Dalnoro.Web.Controllers
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Net;
    using System.Web.Mvc;

    using Assets.ClientsServices;
    using Dalnoro.Common.Predicate;

    using Dalnoro.SharedConcepts;
    using Dalnoro.SharedConcepts.DalnoroDefinitions;
    using Dalnoro.SharedConcepts.Dto;
    using Dalnoro.SharedConcepts.DtoMobile;
    using Dalnoro.SharedConcepts.WorkflowDto;
    using Dalnoro.Web.Models;
    using Dalnoro.Web.Models.ViewModels;



    public partial class WardenControlController : BaseController
    {
        public JsonResult InvertIsWardenCheck(int requestId)
        {
            var result = workflowService.InvertIsWardenCheck(requestId);
            return Json(requestId, JsonRequestBehavior.AllowGet);
        }

        #region get

        public ActionResult GetActions()
        {
            List<DtoWorkflowAction> result = new List<DtoWorkflowAction>();
            // Either access domain being Admin is enough for the full list. Because this check
            // runs before the warden check, an admin who is also a warden gets the admin list.
            if (SecurityContext.CurrentUser.AccessDomain == (int)AccessDomainEnumeration.Admin || (SecurityContext.CurrentUser.WF_AccessDomain == (int)WfAccessDomainEnumeration.Admin))
            {
                result = workflowService.GetActiveActionsForAdmin();
            }
            else if (SecurityContext.WFCurrentUser.IsWarden)
            {
                int id = SecurityContext.WFCurrentUser.Warden.Id;
                result = workflowService.GetActionInfoEmpRoleAction(id, false);
            }

            // When neither branch matched, the empty list maps to an empty view model, so the
            // partial still renders.
            var viewModel = mapper.Map<List<DtoWorkflowAction>, List<WorkflowActionViewModel>>(result);
            return PartialView(viewModel);
        }

        public ActionResult GetSections()
        {

            var result = new List<DtoSectionSummaryInformation>();
            // A True criterion applies no filter, and results are ordered by Sec_No. Only the
            // admin branch uses this predicate.
            var predicate = new ServicePredicateBuilder<DtoSection>
            {
                Criteria = Criteria<DtoSection>.True(),

                SortCondition = SortCondition<DtoSection>.OrderBy(x => x.Sec_No)
            };
            if (SecurityContext.CurrentUser.AccessDomain == (int)AccessDomainEnumeration.Admin || (SecurityContext.CurrentUser.WF_AccessDomain == (int)WfAccessDomainEnumeration.Admin))
            {
                result = sectionService.SectionSummaryInformationGetList(predicate);
            }
            else if (SecurityContext.WFCurrentUser.IsWarden)
            {
                int wardenId = SecurityContext.WFCurrentUser.Warden.Id;
                result = workflowService.GetSectionsForEmployeeRole(wardenId);
            }

            var viewModel = mapper.Map<List<DtoSectionSummaryInformation>, List<SectionSummaryInformationModel>>(result);
            return PartialView(viewModel);
        }


        public ActionResult GetFlow(int? requestId)
        {
            var viewModel = new FlowViewModel();
            try
            {
                if (!requestId.HasValue)
                {
                    // A missing id returns a 500 status instead of the partial.
                    return new HttpStatusCodeResult(HttpStatusCode.InternalServerError);
                }

                var flow = this.workflowService.GetFlowByRequestId(requestId.Value);
                var reviews = this.workflowService.GetReviewByRequestId(requestId.Value);

                // These null checks keep AddRange from failing if the view model's constructor
                // leaves any of the lists null.
                viewModel.RequestFlows = viewModel.RequestFlows ?? new List<DtoMobileFlow>();

                viewModel.ParallelApproveState = viewModel.ParallelApproveState ?? new List<DtoParallelApproveState>();

                viewModel.MobileReview = viewModel.MobileReview ?? new List<DtoMobileReview>();

                viewModel.RequestFlows.AddRange(flow.RequestFlows);
                viewModel.ParallelApproveState.AddRange(flow.ParallelApproveState);
                viewModel.MobileReview.AddRange(reviews);
            }
            catch (Exception e)
            {
                // If a service call or AddRange throws, the messages are added to ModelState. The
                // partial is still returned with whatever lists were filled before the failure.
                WebExceptionHelper.FillModelStateWithExceptionMessages(e, ModelState);
            }

            return PartialView("_FlowPartial", viewModel);
        }

        #endregion
    }
}
