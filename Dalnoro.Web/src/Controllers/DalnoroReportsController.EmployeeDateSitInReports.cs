/*
 * Four report actions follow one pattern. Each starts an asynchronous load from the bound model
 * and fills or clears the model's item lists while it is pending. It then turns the formatted
 * Persian date text into typed values on the model, plus an hour range in one action and a
 * start/end interval in another, and awaits the load. If ModelState holds errors, the view is
 * returned with the model unchanged. Otherwise output options are applied from the string argument
 * and the model is stored in TempData under ReportTempDataKey, so the next request can read it.
 */
using Dalnoro.SharedConcepts;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.Web.Models;
using Dalnoro.Web.Properties;
using MD.PersianDateTime;
using System.Threading.Tasks;
using System.Web.Mvc;


namespace Dalnoro.Web.Controllers
{
    public partial class DalnoroReportsController : BaseController
    {

        public async Task<ActionResult> PersencePersonnelsInIntervalReport
            (PersencePersonnelsInIntervalReportModel persencePersonnelsInIntervalReportModel, string errorMessage)
        {
            // Started before the parsing steps and awaited only after them, just ahead of the
            // ModelState check, so the parsing runs while it is pending.
            var loadTask = GenerateReportAsync(persencePersonnelsInIntervalReportModel);

            InitPersencePersonnelsInIntervalItems(persencePersonnelsInIntervalReportModel);

            PersianDateTime plannedDateTime = PersianDateTime.MinValue;
            // The separator argument is the pattern \/|-, so either a slash or a hyphen may split
            // the parts, as in 1402/05/10 or 1402-05-10.
            PersianDateTime.TryParse(persencePersonnelsInIntervalReportModel.DateFormatted, out plannedDateTime, "\\/|-");
            // Failure is detected through the out value, not the returned bool. An unparsed date
            // leaves it at MinValue, which adds a required-date error, so the method later returns
            // the view without applying output options.
            if (plannedDateTime <= PersianDateTime.MinValue)
            {
                ModelState.AddModelError("", string.Format(Resources.RequiredValidationErrorMessage, Resources.Date));
            }
            else
            {
                persencePersonnelsInIntervalReportModel.PersianDateTime = plannedDateTime;
            }

            // The returned pair is read by position: element 0 is the minimum time and element 1
            // the maximum.
            var minMaxTime = ParseHourRange(persencePersonnelsInIntervalReportModel.MinTimeFormatted1, persencePersonnelsInIntervalReportModel.MaxTimeFormatted1);

            persencePersonnelsInIntervalReportModel.MinTime1 = minMaxTime[0];
            persencePersonnelsInIntervalReportModel.MaxTime1 = minMaxTime[1];


            var reportTask = GenerateReportAsync
                (
                   persencePersonnelsInIntervalReportModel.IsReportContinuous,
                    persencePersonnelsInIntervalReportModel.GroupById,
                    persencePersonnelsInIntervalReportModel.SortDirectionId,
                    persencePersonnelsInIntervalReportModel.SortItemId,
                    null
                );

            await loadTask;

            // Checked after the await, so errors added before the await, such as the date error
            // above, are seen here.
            if (!ModelState.IsValid)
            {
                return View(persencePersonnelsInIntervalReportModel);
            }

            ApplyReportOutputOptions(errorMessage, persencePersonnelsInIntervalReportModel);
            // TempData keeps the populated model for the following request. This happens only on
            // the valid path.
            TempData[ReportTempDataKey] = persencePersonnelsInIntervalReportModel;
            return View(persencePersonnelsInIntervalReportModel);

        }

        public async Task<ActionResult> EmployeesInSpecificDateReport(EmployeesInSpecificDateReportModel employeesInSpecificDateReportModel, string reportName)
        {
            var loadTask = GenerateReportAsync(employeesInSpecificDateReportModel);

            FillEmployeeDateReportItems(employeesInSpecificDateReportModel);

            // Unlike the first action, no model error is added here when the text does not parse;
            // the parsed result is assigned as returned.
            employeesInSpecificDateReportModel.PersianDateTime = ParsePersianDate(employeesInSpecificDateReportModel.DateFormatted);

            await loadTask;

            if (!ModelState.IsValid)
            {
                return View(employeesInSpecificDateReportModel);
            }

            // The reportName argument takes the place that errorMessage fills in the first action.
            ApplyReportOutputOptions(reportName, employeesInSpecificDateReportModel);
            TempData[ReportTempDataKey] = employeesInSpecificDateReportModel;
            return View(employeesInSpecificDateReportModel);

        }

        public async Task<ActionResult> PractitionerEmployeesBaseOnEmploymentTypeReport(PractitionerEmployeesBaseOnEmploymentTypeReportModel practitionerEmployeesBaseOnEmploymentTypeReportModel, string reportName)
        {
            var loadTask = GenerateReportAsync(practitionerEmployeesBaseOnEmploymentTypeReportModel);

            ClearReportItemLists(practitionerEmployeesBaseOnEmploymentTypeReportModel);

            practitionerEmployeesBaseOnEmploymentTypeReportModel.PersianDateTime = ParsePersianDate(practitionerEmployeesBaseOnEmploymentTypeReportModel.DateFormatted);

            var reportTask = GenerateReportAsync
                (
                   practitionerEmployeesBaseOnEmploymentTypeReportModel.IsReportContinuous,
                    practitionerEmployeesBaseOnEmploymentTypeReportModel.GroupById,
                    practitionerEmployeesBaseOnEmploymentTypeReportModel.SortDirectionId,
                    practitionerEmployeesBaseOnEmploymentTypeReportModel.SortItemId,
                    null
                );

            await loadTask;

            if (!ModelState.IsValid)
            {
                return View(practitionerEmployeesBaseOnEmploymentTypeReportModel);
            }

            ApplyReportOutputOptions(reportName, practitionerEmployeesBaseOnEmploymentTypeReportModel);
            TempData[ReportTempDataKey] = practitionerEmployeesBaseOnEmploymentTypeReportModel;
            return View(practitionerEmployeesBaseOnEmploymentTypeReportModel);

        }

        public async Task<ActionResult> SitInEmployeeReport(SitInEmployeeReportModel sitInEmployeeReportModel, string reportName)
        {
            var loadTask = GenerateReportAsync(sitInEmployeeReportModel);

            FillSitInEmployeeReportItems(sitInEmployeeReportModel);

            // Both sides are cast to short, so the comparison is on the numeric values of the two
            // enums.
            if ((short)sitInEmployeeReportModel.ReportType == (short)ReportType8Enum.SitInEmployeesInInterval)
            {
                // Month < 7 passes true for months 1 to 6 and false from 7 on. For example, Month
                // 6 gives true and Month 7 gives false. Element 0 of the result is the start and
                // element 1 the end.
                var persianDateTimes = GetPersianDateRange(sitInEmployeeReportModel.StartDate, sitInEmployeeReportModel.EndDate, (sitInEmployeeReportModel.Month < 7), WebUserProfileSettingCodesEnumeration.C_MAX_PAYMENT_YEAR);
                sitInEmployeeReportModel.StartPersianDateTime = persianDateTimes[0];
                sitInEmployeeReportModel.EndPersianDateTime = persianDateTimes[1];
            }
            else
            {
                // Any other report type uses a single date rather than an interval.
                sitInEmployeeReportModel.PersianDateTime = ParsePersianDate(sitInEmployeeReportModel.DateFormatted);
            }

            await loadTask;

            if (!ModelState.IsValid)
            {
                return View(sitInEmployeeReportModel);
            }

            ApplyReportOutputOptions(reportName, sitInEmployeeReportModel);
            TempData[ReportTempDataKey] = sitInEmployeeReportModel;
            return View(sitInEmployeeReportModel);

        }

    }
}
