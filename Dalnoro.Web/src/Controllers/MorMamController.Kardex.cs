/*
 * Handles a posted MorMam kardex form. It runs preparatory steps and reloads the employee's grid.
 * If the model is valid, it maps the form to a DTO with the MorMam house type and saves it. A save
 * redirects back to the same employee, sorting and page, while an invalid model or failed save
 * shows the form again.
 */
using Dalnoro.Common.Predicate;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.Web.Models;
using log4net;
using MD.PersianDateTime;
using System;
using System.Threading.Tasks;
using System.Web.Mvc;
using Stimulsoft.Report;
using Stimulsoft.Report.Export;
using Stimulsoft.Report.Mvc;
using House = Dalnoro.SharedConcepts.EmployeeEnum.Economic.House;
using Dalnoro.Web.Properties;

namespace Dalnoro.Web.Controllers
{
    public partial class MorMamController : BaseController
    {
        [HttpPost]
        [ValidateAntiForgeryToken]
        public async Task<ActionResult> Kardex(MorMamKardexManagementModel data)
        {
            ClearTempDate();

            await RunMorMamKardex(data);

            // The grid is loaded before validation so a redisplayed view still shows it.
            data.GridViewModel =
                                await LoadKardexGridAsync(data.MorMamModel.Emp_No);

            if (!ModelState.IsValid)
                return View(data);

            var srcModel = mapper.Map<MorMamModel, DtoMor_Mam>(data.MorMamModel);
            // Set after mapping, so it overrides any mapped Type value.
            srcModel.Type = (short)EmployeeEnum.Economic.House.MorMam;

            try
            {
                await morMamService.MorMamSaveAsync(srcModel, LoginUser);

                this.TempData["SuccessMessage"] = Resources.SuccessOperationMessage;


                // Redirecting after the post means a browser refresh does not resend the save, and
                // TempData carries the message across the redirect.
                return RedirectToAction("Kardex", new { empNo = data.MorMamModel.Emp_No, sortingType = data.SortingType, page = data.Page });
            }
            catch (Exception ex)
            {
                // Exception messages go into ModelState or TempData, and then the form is shown
                // again with the same data.
                WebExceptionHelper.FillModelStateOrTempDataWithExceptionMessages(ex, ModelState, TempData);
            }

            return View(data);
        }
    }
}
