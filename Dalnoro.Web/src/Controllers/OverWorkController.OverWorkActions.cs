/*
 * Saves overtime records and reports overtime counts for a set of employees. OverWorkActions
 * branches on the command string: "submission" turns a JSON list of per-person entries into
 * DtoOver items and saves them in one bulk call, while "modify" maps a single edited record and
 * saves it through the same bulk call. On success it returns {result = true}; otherwise it returns
 * the collected model-state errors as JSON. CheckOverInSelectedInterval parses a Persian date
 * range and returns the service's per-employee counts for that range.
 */
using AutoMapper;
using Dalnoro.SharedConcepts;
using Dalnoro.Web.Models;
using MD.PersianDateTime;
using Newtonsoft.Json;

using System.Collections.Generic;
using System.Threading.Tasks;
using System.Web.Mvc;
using Dalnoro.Common.Predicate;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;

namespace Dalnoro.Web.Controllers
{
    public partial class OverWorkController : BaseController
    {
        [HttpPost]
        [ValidateAntiForgeryToken]
        public async Task<ActionResult> OverWorkActions(OverworkPermitsViewModel model
            , string command)
        {
            // Any command other than "submission" or "modify" skips both branches and returns the
            // current model-state errors.
            if (command.Equals("submission"))
            {
                if (!ModelState.IsValid) return Json(GetModelStateErrors(ModelState));
                var SubmissionItems = new List<OverWorkSubmissionForOnePersonModel>();
                // Empty or whitespace JSON leaves the list empty, so the bulk save runs with no
                // items.
                if (!string.IsNullOrWhiteSpace(model.Submission.OverWorkSubmissionModelsInJsonFormat))
                    SubmissionItems = JsonConvert.DeserializeObject<List<OverWorkSubmissionForOnePersonModel>>
                        (model.Submission.OverWorkSubmissionModelsInJsonFormat);

                var DtoItems = new List<DtoOver>();
                foreach (var CurrentItem in SubmissionItems)
                {
                    // The TryParse result is ignored; an unusable date is caught only by the
                    // MinValue comparison below.
                    PersianDateTime.TryParse(CurrentItem.OverDateFormatted, out var OverDate);
                    // A bad date records an error, but the item is still built and the loop keeps
                    // going, so every bad item adds its own error.
                    if (OverDate <= PersianDateTime.MinValue)
                        ModelState.AddModelError("", string.Format(Properties.Resources.RequiredValidationErrorMessage,
                            Properties.Resources.Date));
                    var OverDateInt = OverDate.ToShortDateInt();

                    DtoItems.Add(new DtoOver
                    {
                        Emp_No = CurrentItem.EmpNo,
                        AfterTime = DalnoroDateAndTimeMethods.ConvertTimeDurationStringToInt(CurrentItem.AfterTimeOverTimeFormatted),
                        BainTime = null,
                        PrevTime = DalnoroDateAndTimeMethods.ConvertTimeDurationStringToInt(CurrentItem.BeforeTimeOverTimeFormatted),
                        OverTime = DalnoroDateAndTimeMethods.ConvertTimeDurationStringToInt(CurrentItem.OverTimeFormatted),
                        OverDate = OverDateInt
                    });
                }

                // Any date error rejects the whole batch before saving, so no items are saved.
                if (!ModelState.IsValid) return Json(GetModelStateErrors(ModelState));

                try
                {
                    await oversService.OversSaveBulkAsync(DtoItems);
                    return Json(new { result = true });
                }
                catch (System.Exception SaveException)
                {
                    // The exception's messages go into ModelState or TempData, and control falls
                    // through to the final error return.
                    WebExceptionHelper.FillModelStateOrTempDataWithExceptionMessages(SaveException, ModelState, TempData);
                }
            }

            else
            if (command.Equals("modify"))
            {
                // A modified record reuses the bulk save as a one-item list.
                var ModifiedDto = mapper.Map<OverModel, DtoOver>(model.Over);
                try
                {
                    await oversService.OversSaveBulkAsync(new List<DtoOver> { ModifiedDto });
                    return Json(new { result = true });
                }
                catch (System.Exception ModifyException)
                {
                    WebExceptionHelper.FillModelStateOrTempDataWithExceptionMessages(ModifyException, ModelState, TempData);
                }
            }

            return Json(GetModelStateErrors(ModelState));
        }

        public async Task<JsonResult> CheckOverInSelectedInterval(List<int> empnoList, string startDate,
            string endDate)
        {
            try
            {
                // A malformed date throws here; the catch below turns it into a JSON error instead
                // of an unhandled failure.
                var StartDate = PersianDateTime.Parse(startDate);
                var EndDate = PersianDateTime.Parse(endDate);
                var Predicate = new ServicePredicateBuilder<DtoEmployeeSummaryInformation>();
                // Keeps only employees whose Emp_No appears in empnoList.
                Predicate.Criteria = Criteria<DtoEmployeeSummaryInformation>.True().And(q => q.Emp_No,
                    OperatorEnum.DataBaseBaseInIntArray, empnoList);
                var CountsResult = await oversService.OversGetCountForEmployeesInIntervalSepratedByEmployeeAsync(Predicate,
                    StartDate.ToDateTime(), EndDate.ToDateTime());
                return Json(CountsResult);
            }
            catch (System.Exception CountsException)
            {
                return Json(WebExceptionHelper.GetModelErrorOfExceptionForJson(CountsException));
            }
        }
    }
}
