/*
 * Handles posts from the Peldavia employee management page and the grid searches behind it. An
 * invalid model re-renders the page. A "for all" submit applies one value to every employee
 * matched by the grid's current filter. Any other submit saves only the rows sent as changed JSON.
 * Successful saves redirect with a success message in TempData. Failed saves record their messages
 * and fall through to re-render the page with a freshly loaded grid. SearchPeldaviaEmployee
 * returns grid pages as JSON.
 */
using AutoMapper;
using Autofac.Integration.Mvc;
using Dalnoro.Common;
using Dalnoro.Common.Predicate;
using Dalnoro.Report;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.Resources;
using Dalnoro.Web.Filters;
using Dalnoro.Web.Models;
using Dalnoro.Web.Properties;
using MD.PersianDateTime;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Threading.Tasks;
using System.Web.Mvc;

namespace Dalnoro.Web.Controllers
{
    public partial class EmployeeController : BaseController
    {
        /// <summary>
        /// SubmitCommand is compared ordinally with the "for all" resource text, so null or any
        /// other text, including a differently cased match, takes the per-row path.
        /// </summary>
        [HttpPost]
        [AuthorizeUser]
        [ValidateAntiForgeryToken]
        public async Task<ActionResult> PeldaviaEmployees(EmployeePeldaviaManagementModel ManagementModel, string SubmitCommand = null)
        {
            if (ModelState.IsValid == false)
            {
                // The grid is rebuilt at page 1 with empty sort and filter, so the user's paging
                // and filtering are not restored here.
                ManagementModel.GridViewModel = await LoadEmployeesGridData(1, "", "");
                return View(ManagementModel);
            }
            else if (string.Equals(SubmitCommand, Resources.SubmitForAll, StringComparison.Ordinal))
            {
                // Built from the same filter string the grid uses, so the bulk save targets the
                // rows the user currently sees filtered.
                var PredicateBuilder = MdsGridViewHelper.CreateGridViewCriteria<DtoEmployee>(ManagementModel.GridViewFilteringString);
                // Taking the key from a property expression keeps the save parameter tied to
                // Peldavia_Prsnt under a rename.
                var PeldaviaPropertyName = GenericReflectionHelper<DtoEmployee>.GetPropertyName(q => q.Peldavia_Prsnt);

                var PeldaviaPresent = ManagementModel.EmployeePeldaviaForAll.Peldavia_Prsnt;
                // Only for value 1 is the target narrowed to rows whose Is_Uniq equals 0. Any
                // other value reaches every filtered row.
                if (PeldaviaPresent == 1)
                {
                    PredicateBuilder.Criteria.And(row => row.Is_Uniq, OperatorEnum.Equal, 0);
                }

                // Both save paths store the value through GetPeldaviaPresentationFactor, not the raw
                // submitted number.
                var SaveParameters = new List<KeyValuePair<string, object>> { new KeyValuePair<string, object>(PeldaviaPropertyName, GetPeldaviaPresentationFactor(ManagementModel.EmployeePeldaviaForAll.Peldavia_Prsnt)) };

                try
                {
                    await employeeClient.EmployeeBulkSaveForPeldaviaAsync(PredicateBuilder, SaveParameters);
                    TempData["SuccessMessage"] = string.Format(Resources.SuccessOperationMessage);
                    // Redirecting after success keeps a browser refresh from posting the save
                    // again.
                    return RedirectToAction("PeldaviaEmployees");
                }
                catch (Exception SaveException)
                {
                    // No return here, so control continues to the re-render at the end of the
                    // method.
                    WebExceptionHelper.FillModelStateOrTempDataWithExceptionMessages(SaveException, ModelState, TempData);
                }
            }
            else
            {
                // Clears the "for all" sub-model so the re-rendered form shows its defaults.
                ManagementModel.EmployeePeldaviaForAll = new EmployeePeldaviaModel();

                // Distinct drops repeated entries only as far as PeldaviaModel equality treats them as
                // equal.
                var PeldaviaModels = JsonConvert.DeserializeObject<List<PeldaviaModel>>(ManagementModel.ChangedDataInJsonFormat).Distinct().ToList();

                var PeldaviaDtos = new List<DtoEmployeePeldavia>();

                foreach (var CurrentPeldavia in PeldaviaModels)
                {
                    // Each changed row becomes one DTO keyed by its employee number.
                    var CurrentDto = new DtoEmployeePeldavia
                    {
                        Emp_No = CurrentPeldavia.EmpNo,
                        Peldavia_Prsnt = GetPeldaviaPresentationFactor(CurrentPeldavia.PeldaviaPrsnt)
                    };
                    PeldaviaDtos.Add(CurrentDto);
                }

                try
                {
                    // All collected rows go in a single call.
                    await employeeClient.EmployeeSaveForPeldaviaAsync(PeldaviaDtos);
                    TempData["SuccessMessage"] = string.Format(Resources.SuccessOperationMessage);
                    return RedirectToAction("PeldaviaEmployees");
                }
                catch (Exception EmployeeSaveException)
                {
                    WebExceptionHelper.FillModelStateOrTempDataWithExceptionMessages(EmployeeSaveException, ModelState, TempData);
                }
            }

            // Reached only after a failed save.
            ManagementModel.GridViewModel = await LoadEmployeesGridData(1, "", "");
            return View(ManagementModel);
        }

        [HttpPost]
        [AuthorizeUser]
        [ValidateAntiForgeryToken]
        public async Task<JsonResult> SearchPeldaviaEmployee(int Page, string SortExpression, string FilterExpression)
        {
            // A page of zero or below is clamped to 1. For example, Page = -3 loads page 1.
            var ResultModel = await LoadEmployeesGridData(Page <= 0 ? 1 : Page, SortExpression, FilterExpression);
            return Json(ResultModel);
        }
    }
}
