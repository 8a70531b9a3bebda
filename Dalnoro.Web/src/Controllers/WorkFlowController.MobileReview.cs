/*
 * Serves the workflow's mobile review screen as two JSON endpoints backed by workflowWcfService.
 * One loads a request's flow history and parallel approval states and turns each row into a
 * dictionary with Persian-formatted dates and localized status titles. The other inserts or
 * updates a review. Both check workflow access first. On an exception, both write it into
 * ModelState/TempData and return those errors with m_SuccessResult false.
 */
using System;
using System.Collections.Generic;
using System.Web.Mvc;
using Dalnoro.SharedConcepts.DtoMobile;
using Dalnoro.Web.Models;
using System.Threading.Tasks;
using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;
using Dalnoro.Web.Properties;

namespace Dalnoro.Web.Controllers
{
    public partial class WorkFlowController : BaseController
    {
        /// <summary>
        /// Answers with review.requestFlow and review.parallelFlow arrays; the dictionary keys
        /// become the JSON property names the client reads.
        /// </summary>
        public async Task<JsonResult> SearchParallelByPersonalNumber(int RequestId)
        {
            // Runs before any service call, so a caller without workflow access never reaches the
            // service.
            if (this.HasWFAccess() == false)
                return AccessDeniedWFJsonResult();

            var isSuccess = true;

            try
            {
                var requestFlow = workflowWcfService.GetFlowByRequestId(RequestId);

                var flowRows = new List<Dictionary<Object, Object>>();

                foreach (var currentFlow in requestFlow.RequestFlows)
                {
                    // A null Nsatet shows as Resources.NotChecked; otherwise its string value is
                    // used as the resource key for the title.
                    flowRows.Add(new Dictionary<Object, Object>() {
                        { "EMP_NO", currentFlow.EMP_NO},
                        { "FromEmpName", currentFlow.FromEmpName},
                        { "FromSection", currentFlow.FromSection},
                        { "PosTitle", currentFlow.PosTitle},
                        { "DateMoveUp", currentFlow.DateMoveUp.ToPersian().ToString().ToCurrentCultureNumber() },
                        { "Nsatet", currentFlow.Nsatet },
                        { "NsatetTitle", currentFlow.Nsatet.HasValue? ResourcesHelper.GetMessageFromResource(currentFlow.Nsatet.ToString()):Resources.NotChecked},
                    });
                }

                var approveRows = new List<Dictionary<Object, Object>>();

                foreach (var currentApprove in requestFlow.ParallelApproveState)
                {
                    approveRows.Add(new Dictionary<Object, Object>() {
                        { "ParallelEmpNo", currentApprove.ParallelEmpNo},
                        { "ParallelFullName", currentApprove.ParallelFullName},
                        { "RequestID", currentApprove.RequestID},
                        { "Card_No", currentApprove.Card_No},
                        { "Sec_No", currentApprove.Sec_No},
                        { "StartDate", currentApprove.StartDate.ToPersian().ToString().ToCurrentCultureNumber() },
                        { "Finalize", currentApprove.Finalize },
                        { "FinalizeTitle", currentApprove.Finalize?Resources.AcceptRequest:Resources.RequiresApproval },
                        { "Modi_Date", currentApprove.Modi_Date.ToPersian().ToString().ToCurrentCultureNumber() },
                        { "Duration", currentApprove.Duration},
                        { "IsDay", currentApprove.IsDay},
                        { "CardType", currentApprove.CardType},
                        { "CardTitle", currentApprove.CardTitle},
                        { "SectionTitle", currentApprove.SectionTitle},
                        { "IsParallelForCard", currentApprove.IsParallelForCard}
                    });
                }

                // A successful call returns here from inside the try, so the return after the
                // catch only runs after a failure.
                return Json(new { m_SuccessResult = isSuccess, review = new { requestFlow = flowRows, parallelFlow = approveRows } }, JsonRequestBehavior.AllowGet);
            }
            catch (Exception caughtException)
            {
                isSuccess = false;
                // Copies the exception's messages into ModelState, which GetModelStateErrors later
                // reads for the error payload.
                WebExceptionHelper.FillModelStateOrTempDataWithExceptionMessages(caughtException, ModelState, TempData);
            }

            return Json(new
            {
                error = GetModelStateErrors(ModelState),
                m_SuccessResult = isSuccess
            }, JsonRequestBehavior.AllowGet);

        }


        public async Task<JsonResult> SaveMobileReview(DtoMobileReviewForSave reviewModel)
        {
            if (this.HasWFAccess() == false)
                return AccessDeniedWFJsonResult();

            var isSuccess = true;

            // A null model or RequestID of 0 is rejected before any service call, with a fixed
            // resource message instead of ModelState errors.
            if (reviewModel == null || reviewModel.RequestID == 0)
            {
                return Json(new
                {
                    error = Resources.InvalidDtoMobileReviewForSaveModel,
                    m_SuccessResult = false
                });
            }

            try
            {
                // An Id of 0 marks a new review and goes to InsertReview; any other Id goes to
                // UpdateReview, and the returned value is sent back as review.
                var savedId = reviewModel.Id == 0 ? workflowWcfService.InsertReview(reviewModel) : workflowWcfService.UpdateReview(reviewModel);
                return Json(new { m_SuccessResult = isSuccess, review = savedId });
            }
            catch (Exception saveException)
            {
                isSuccess = false;
                WebExceptionHelper.FillModelStateOrTempDataWithExceptionMessages(saveException, ModelState, TempData);
            }

            // Unlike the search endpoint, these responses do not pass AllowGet.
            return Json(new
            {
                error = GetModelStateErrors(ModelState),
                m_SuccessResult = isSuccess
            });
        }
    }
}
