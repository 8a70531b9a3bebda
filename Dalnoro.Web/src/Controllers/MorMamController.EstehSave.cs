/*
 * Saves per-employee Esteh durations and moves the Mor Mam date. The GET action seeds an empty
 * JSON array that the page fills in. The POST action turns that JSON into DTOs, passes them to
 * morMamService, and on success redirects back to the GET action. ChangeMorMamDate is an AJAX
 * endpoint that checks the requested date against the param file and a three-month window, then
 * calls paramFileService and answers with true or a ModelError serialized as JSON.
 */
#region

using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Web.Mvc;
using Dalnoro.Common.Predicate;
using Dalnoro.SharedConcepts;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;
using Dalnoro.Web.Models;
using Dalnoro.Web.Properties;
using MD.PersianDateTime;
using Newtonsoft.Json;

#endregion

namespace Dalnoro.Web.Controllers
{
    public partial class MorMamController : BaseController
    {
        #region Esteh

        public async Task<ActionResult> EstehSave()
        {
            var estehSaveViewModel = new EstehSaveViewModel();
            var gridViewModel = await PrepareGridData(1, "", "");
            estehSaveViewModel.GridViewModel = gridViewModel;
            // Starting from an empty JSON array means a later POST deserializes to an empty list
            // instead of failing on missing input.
            estehSaveViewModel.EstehSaveInJsonFormat = "[]";
            PopulateEstehSaveDates(estehSaveViewModel);
            return View(estehSaveViewModel);
        }

        [HttpPost]
        public async Task<ActionResult> EstehSave(EstehSaveViewModel estehSaveViewModel)
        {
            // Dates are filled first because the invalid-model and exception paths below render
            // this same model again.
            PopulateEstehSaveDates(estehSaveViewModel);

            var lstEmployeeEstehSave = new List<DtoEmployeeEstehSave>();

            if (!string.IsNullOrWhiteSpace(estehSaveViewModel.EstehSaveInJsonFormat))
            {
                var singleEsteh = JsonConvert.DeserializeObject<List<EstehSaveJsonFormat>>(estehSaveViewModel.EstehSaveInJsonFormat);

                // Rows with no time or no employee number are dropped rather than failing the
                // whole save.
                foreach (var single in singleEsteh
                    .Where(p => !string.IsNullOrWhiteSpace(p.TimeFormatted) && p.EmpNo != null))
                {
                    var intTimeFormatted = DalnoroDateAndTimeMethods.ConvertTimeDurationStringToInt(single.TimeFormatted);
                    // A time string the converter cannot read is skipped, so that entry is simply
                    // not saved.
                    if (intTimeFormatted == null)
                        continue;

                    lstEmployeeEstehSave.Add(new DtoEmployeeEstehSave
                    {
                        Emp_No = single.EmpNo,
                        Esteh_Save_Main = intTimeFormatted.Value
                    });
                }

            }

            // When the model is invalid, the parsed list is discarded and the view is redisplayed
            // with the dates already populated.
            if (!ModelState.IsValid)
            {
                return View(estehSaveViewModel);
            }

            try
            {
                await morMamService.EmployeeSaveForEstehSaveAsync(lstEmployeeEstehSave);
                TempData["SuccessMessage"] = Resources.SuccessOperationMessage;
                // Redirecting after success keeps a browser refresh from posting the same data
                // again, and TempData carries the message across the redirect.
                return RedirectToAction("EstehSave");
            }
            catch (Exception e)
            {
                // The page is redisplayed with the submitted JSON intact, so the user can resend
                // it.
                WebExceptionHelper.FillModelStateOrTempDataWithExceptionMessages(e, ModelState, TempData);
            }

            return View(estehSaveViewModel);
        }

        #endregion

        #region Mor Mam Methods

        [HttpPost, ValidateInput(false)]
        public async Task<JsonResult> ChangeMorMamDate(string searchKeyJson, string changeMorMamDate, string summaryActionUrl)
        {
            try
            {
                var myNow = PersianDateTime.Now;
                // The param file for the current Persian year and month supplies the main date
                // that acts as the lower bound.
                var myParamFile = CachedParams.GetParamFile(myNow.Year, myNow.Month);
                var mmDateMain = PersianDateTime.Parse(myParamFile.M_M_Date_Main);
                var changeMorMamDateFromView = PersianDateTime.Parse(changeMorMamDate, "\\/|-");

                var morMamEditableDate = PersianDateTime.Now.AddMonths(-3);

                if (changeMorMamDateFromView <= mmDateMain)
                    return Json(new ModelError(string.Format(Resources.ThisDateMustBeBiggerThanThatDateErrorMessage, Resources.M_M_Date, Resources.M_M_Date_Main)));

                // The new date must lie strictly between the main date and three months before
                // now. For example, if today is 1402/06/20 the limit is 1402/03/20, so 1402/03/19
                // passes and 1402/03/20 is rejected.
                if (changeMorMamDateFromView >= morMamEditableDate)
                    return Json(new ModelError(Resources.MmDateMustBeLessThan3ManthsAgo));

                await paramFileService.ChangeKardexDate(changeMorMamDateFromView);

                // Success returns plain true, while validation failures and exceptions return a
                // ModelError, so the client has to tell the two shapes apart.
                return Json(true);
            }
            catch (Exception e)
            {
                return Json(WebExceptionHelper.GetModelErrorOfExceptionForJson(e));
            }

        }

        #endregion
    }
}
