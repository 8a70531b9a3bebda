/*
 * Handles a form post that bulk-saves or bulk-deletes records for a chosen set of employees over a
 * Persian date range. It first stores the employee selection in the user profile, then builds an
 * employee predicate from either an explicit JSON list of employee numbers or a grid filter
 * string, and validates the two dates. The submitButton value then picks the morMamService save or
 * delete call, and both share the same predicate and date range. Validation errors and exceptions
 * from the service both end up in ModelState and are returned as JSON.
 */
using AutoMapper;
using Dalnoro.Common.Predicate;
using Dalnoro.SharedConcepts;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.Web.Models;
using Dalnoro.Web.Properties;
using MD.PersianDateTime;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading.Tasks;
using System.Web.Mvc;

namespace Dalnoro.Web.Controllers
{
    public partial class MorMamController : BaseController
    {
        [HttpPost]
        [ValidateAntiForgeryToken]
        public async Task<ActionResult> MorMamBulkReport(MorMamKardexManagementModel model, string submitButton)
        {
            SelectedEmployeesModel selectedEmployeeModel = new SelectedEmployeesModel()
            {
                EmployeeFilteringString = model.SelectedEmployeesFiltering
            };
            // A count of zero or less only records an error here; the request keeps going until
            // the ModelState check, so later validation errors are reported together with it.
            int count = await userProfileService.SaveSelectedEmployeesPredicate(selectedEmployeeModel, model.SelectedEmployeesEmpNoInJsonFormat);
            if (count <= 0)
                ModelState.AddModelError("", string.Format(Resources.NotSelectedErrorMessage, Resources.Personnel1));

            // When no employee numbers are resolved below, no Contains condition is added, so the
            // predicate stays as this initial criteria.
            ServicePredicateBuilder<DtoEmployee> mainEmployeePredicate = new ServicePredicateBuilder<DtoEmployee> { Criteria = Criteria<DtoEmployee>.True() };
            List<int> selectedEmployees = new List<int>();
            // The JSON list takes precedence; the filter string is consulted only when the JSON
            // text is null, empty or whitespace.
            if (!string.IsNullOrWhiteSpace(model.SelectedEmployeesEmpNoInJsonFormat))
            {
                selectedEmployees = JsonConvert.DeserializeObject<List<int>>(model.SelectedEmployeesEmpNoInJsonFormat);
            }
            else if (!string.IsNullOrWhiteSpace(model.SelectedEmployeesFiltering))
            {
                model.SelectedEmployeesFiltering = model.SelectedEmployeesFiltering.Replace(".", "");
                List<string> ignoredProperties = new List<string>();
                SortCondition<DtoEmployeeSummaryInformation> objSortCondition = MdsGridViewHelper.CreateGridViewCriteria<DtoEmployeeSummaryInformation>(model.SelectedEmployeesFiltering, "", 0, 0, ignoredProperties);
                // The filter is turned into sort criteria and the service returns the matching
                // employee numbers, which feed the same Contains condition as the JSON list.
                selectedEmployees = await employeeService.EmployeeGetListEmployeeNumberWithSummaryPredicateAsync(objSortCondition);
            }
            if (selectedEmployees.Count > 0)
            {
                mainEmployeePredicate.Criteria = mainEmployeePredicate.Criteria.And(q => q.Emp_No, OperatorEnum.Contains, selectedEmployees);
            }

            PersianDateTime fromDate, toDate;
            bool fromDateOk = PersianDateTime.TryParse(model.FromDateFormatted, out fromDate, "\\/|-");
            bool toDateOk = PersianDateTime.TryParse(model.ToDateFormatted, out toDate, "\\/|-");
            // The TryParse results are not consulted; this order check and the two MinValue checks
            // are what reject unusable dates, and all three can add errors in one request.
            if (fromDate > toDate)
                ModelState.AddModelError("", string.Format(Resources.ThisDateMustBeLesserThanThatDateErrorMessage, Resources.FromDate, Resources.ToDate));
            if (fromDate <= PersianDateTime.MinValue)
                ModelState.AddModelError("", string.Format(Resources.RequiredValidationErrorMessage, Resources.FromDate));
            if (toDate <= PersianDateTime.MinValue)
                ModelState.AddModelError("", string.Format(Resources.RequiredValidationErrorMessage, Resources.ToDate));

            // Stops before any service call, returning every accumulated error, including the
            // empty-selection error.
            if (!ModelState.IsValid)
                return Json(GetModelStateErrors(ModelState));

            // Matching is case-insensitive; any value other than submit or delete skips both
            // branches and returns the current, already valid, ModelState errors.
            if (string.Equals(submitButton, "submit", StringComparison.OrdinalIgnoreCase))
            {
                try
                {
                    Stopwatch stopwatch = new Stopwatch();
                    stopwatch.Start();
                    DtoMorMamSaveResult data = await morMamService.MorMamSaveBulkAsync(mainEmployeePredicate, fromDate.GetAsDateTime(), toDate.GetAsDateTime(), (CardNumberEnumeration)model.CardNo, SignInUserId.Value);
                    stopwatch.Stop();
                    TimeSpan elapsedTime = stopwatch.Elapsed;

                    // GroupBy on LinkCard keeps each key once, so saved records with LinkCard 5, 5
                    // and 8 yield [5, 8].
                    List<int> employeeWithAttendance = data.WithAttendanceMorMams.GroupBy(g => g.LinkCard).Select(a => a.Key).ToList();
                    // Summary information is loaded only for employees that appear in the save
                    // result, ordered by employee number.
                    var employeeInformation = employeeService.EmployeeGetListSummaryInformation(employeeWithAttendance).OrderBy(q => q.Emp_No);
                    return Json(new
                    {
                        success = true,
                        message = Resources.SuccessOperationMessage,
                        employeeInformation = employeeInformation
                    });
                }
                catch (Exception ex)
                {
                    // The exception is turned into ModelState errors, which the final return sends
                    // back as JSON.
                    WebExceptionHelper.FillModelStateWithExceptionMessages(ex, ModelState);
                }
            }
            else if (string.Equals(submitButton, "delete", StringComparison.OrdinalIgnoreCase))
            {
                try
                {
                    // The delete uses the same predicate, dates and card number as the save but
                    // passes no signed-in user id.
                    var data = await morMamService.MorMamDeleteBulkAsync(mainEmployeePredicate, fromDate.GetAsDateTime(), toDate.GetAsDateTime(), (CardNumberEnumeration)model.CardNo);

                    return Json(new
                    {
                        success = true,
                        message = $"{data.MorMamCount} {Resources.License} {Resources.For} {data.EmployeeCount} {Resources.Personnel} {Resources.Delete1}".ToCurrentCultureNumber()
                    });
                }
                catch (Exception ex)
                {
                    WebExceptionHelper.FillModelStateWithExceptionMessages(ex, ModelState);
                }
            }
            // Reached after a caught service exception or an unrecognized submit button value.
            return Json(GetModelStateErrors(ModelState));
        }
    }
}
