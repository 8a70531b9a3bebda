/*
 * Applies a bulk overtime operation to a chosen set of employees: it either saves overtime amounts
 * over a date range or deletes overtime records within one. The employees come from an explicit
 * JSON list of employee numbers, or otherwise from a grid filter string resolved through
 * employeeService. That set becomes one Emp_No criterion on a predicate builder that both branches
 * pass to oversService. Errors collect in ModelState from the selection check, the date checks and
 * any service exception, and are returned as JSON.
 */
using AutoMapper;
using Dalnoro.Common.Predicate;
using Dalnoro.SharedConcepts;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;
using Dalnoro.Web.Models;
using MD.PersianDateTime;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Web.Mvc;

namespace Dalnoro.Web.Controllers
{
    public partial class OverWorkController : BaseController
    {
        /// <summary>
        /// AsyncTimeout is in milliseconds, so the action may run for up to five minutes.
        /// </summary>
        [HttpPost]
        [ValidateAntiForgeryToken]
        [AsyncTimeout(300000)]
        public async Task<JsonResult> SubmitDeleteBulk(OverWorkGroupSubmissionModel model, string command)
        {
            var selectedEmployees = new SelectedEmployeesModel
                {EmployeeFilteringString = model.SelectedEmployeesFiltering};

            // The selection is saved through userProfileService, and the returned count decides
            // whether a "not selected" error is recorded.
            var selectedEmployeesCount = await userProfileService.SaveSelectedEmployeesPredicate(selectedEmployees,
                model.SelectedEmployeesEmpNoInJsonFormat);

            // This error does not return at once. Both command branches check ModelState.IsValid
            // later, so an empty selection stops them before any service call.
            if (selectedEmployeesCount <= 0)
                ModelState.AddModelError("",
                    string.Format(Properties.Resources.NotSelectedErrorMessage, Properties.Resources.Personnel1));

            // The criteria starts from True(). Without a selected employee list it stays
            // unrestricted by employee number.
            var predicateBuilder = new ServicePredicateBuilder<DtoEmployeeSummaryInformation>
                {Criteria = Criteria<DtoEmployeeSummaryInformation>.True()};

            var empNo = new List<int>();

            // An explicit JSON list takes precedence over the filter string. For example,
            // "[101,205]" yields two employee numbers and the filter is ignored.
            if (!string.IsNullOrWhiteSpace(model.SelectedEmployeesEmpNoInJsonFormat))
            {
                empNo = JsonConvert.DeserializeObject<List<int>>(model.SelectedEmployeesEmpNoInJsonFormat);
            }
            else if (!string.IsNullOrWhiteSpace(model.SelectedEmployeesFiltering))
            {
                // All dots are stripped from the filter before it is turned into criteria, so
                // "a.b" becomes "ab".
                model.SelectedEmployeesFiltering = model.SelectedEmployeesFiltering.Replace(".", "");
                // This version's helper takes the filter as it comes (no date-conversion options) and sets no page.
                var criteria = MdsGridViewHelper.CreateGridViewCriteria<DtoEmployeeSummaryInformation>(model.SelectedEmployeesFiltering, "", 0, 0, new List<string>());
                empNo = await employeeService.EmployeeGetListEmployeeNumberWithSummaryPredicateAsync(criteria);
            }

            // An empty list adds no condition, so the predicate is not narrowed to an empty set of
            // employees.
            if (empNo.Count > 0)
            {
                predicateBuilder.Criteria = predicateBuilder.Criteria
                    .And(q => q.Emp_No, OperatorEnum.Contains, empNo);
            }

            // The command match ignores case, so "Submit" and "SUBMIT" both take this branch.
            if (string.Equals(command, "submit", StringComparison.OrdinalIgnoreCase))
            {
                // convert hour format to integer (minute)
                var submitOverTime =
                    DalnoroDateAndTimeMethods.ConvertTimeDurationStringToInt(model.OverTimeFormatted);
                var beforeTimeOverTime =
                    DalnoroDateAndTimeMethods.ConvertTimeDurationStringToInt(model
                        .BeforeTimeOverTimeFormatted);
                var afterTimeOverTime =
                    DalnoroDateAndTimeMethods.ConvertTimeDurationStringToInt(model
                        .AfterTimeOverTimeFormatted);

                // parse persian dates
                var tryParseFromDate = PersianDateTime.TryParse(model.SubmitFromDateFormatted, out var fromDate, @"\/|-");
                // Both dates use a pattern that accepts either a slash or a hyphen as the
                // separator. The TryParse return values are not consulted; only the resulting
                // dates are checked.
                var tryParseToDate = PersianDateTime.TryParse(model.SubmitToDateFormatted, out var toDate, @"\/|-");

                // date validation
                if (fromDate > toDate)
                    ModelState.AddModelError("",
                        string.Format(Properties.Resources.ThisDateMustBeLesserThanThatDateErrorMessage, Properties.Resources.FromDate, Properties.Resources.ToDate));
                // A date equal to PersianDateTime.MinValue is reported as a missing required
                // value.
                if (fromDate == PersianDateTime.MinValue)
                    ModelState.AddModelError("",
                        string.Format(Properties.Resources.RequiredValidationErrorMessage, Properties.Resources.FromDate));
                if (toDate == PersianDateTime.MinValue)
                    ModelState.AddModelError("",
                        string.Format(Properties.Resources.RequiredValidationErrorMessage, Properties.Resources.ToDate));

                // This returns every collected error together, including the earlier selection
                // error.
                if (!ModelState.IsValid)
                    return Json(GetModelStateErrors(ModelState));

                try
                {
                    // The Persian dates are converted to Gregorian before they reach the service,
                    // along with the three durations in minutes.
                    await oversService.OversSaveBulkAsync(predicateBuilder,
                        fromDate.ToGregorianDateTime(), toDate.ToGregorianDateTime(), submitOverTime,
                        beforeTimeOverTime, 0, afterTimeOverTime);
                    return Json(new { Success = true, Message = Properties.Resources.SuccessOperationMessage });
                }
                catch (Exception e)
                {
                    // The exception is not rethrown. Its messages go into ModelState and reach the
                    // client through the final return.
                    WebExceptionHelper.FillModelStateWithExceptionMessages(e, ModelState);
                }

            }
            else if (string.Equals(command, "delete", StringComparison.OrdinalIgnoreCase))
            {
                // parse persian dates
                var tryParseFromDate =
                    PersianDateTime.TryParse(model.DeleteFromDateFormatted, out var fromDate, @"\/|-");
                var tryParseToDate =
                    PersianDateTime.TryParse(model.DeleteToDateFormatted, out var toDate, @"\/|-");

                // date validation
                if (fromDate > toDate)
                    ModelState.AddModelError("",
                        string.Format(Properties.Resources.ThisDateMustBeLesserThanThatDateErrorMessage, Properties.Resources.FromDate, Properties.Resources.ToDate));
                // These are the same required-date checks as in the submit branch, applied to the
                // delete-range fields.
                if (fromDate == PersianDateTime.MinValue)
                    ModelState.AddModelError("",
                        string.Format(Properties.Resources.RequiredValidationErrorMessage, Properties.Resources.FromDate));
                if (toDate == PersianDateTime.MinValue)
                    ModelState.AddModelError("",
                        string.Format(Properties.Resources.RequiredValidationErrorMessage, Properties.Resources.ToDate));

                if (!ModelState.IsValid)
                    return Json(GetModelStateErrors(ModelState));

                try
                {
                    var result = await oversService.OversDeleteInIntervalAsync(predicateBuilder, 
                        fromDate.ToGregorianDateTime(), toDate.ToGregorianDateTime());
                    // The message joins six parts with spaces. With OverCount 12 and EmployeeCount
                    // 3 it reads "12 {License} {For} 3 {Personnel} {Delete1}" before being passed
                    // through ToCurrentCultureNumber.
                    return Json(new
                    {
                        Success = true,
                        Message = string.Format("{0} {1} {2} {3} {4} {5}", result.OverCount, Properties.Resources.License, Properties.Resources.For, result.EmployeeCount, Properties.Resources.Personnel, Properties.Resources.Delete1).ToCurrentCultureNumber()
                    });
                }
                catch (Exception e)
                {
                    WebExceptionHelper.FillModelStateWithExceptionMessages(e, ModelState);
                }
                
            }

            // This is reached after a caught service exception, or when the command is neither
            // submit nor delete. In the latter case ModelState may hold only the selection error
            // or nothing at all.
            return Json(GetModelStateErrors(ModelState));
        }
    }
}
