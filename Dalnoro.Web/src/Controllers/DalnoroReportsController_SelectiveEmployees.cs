/*
 * Produces the Stimulsoft snapshot for the selective employees report from a model stored in
 * TempData. Date fields in the model become integer bounds, which are added as four extra criteria
 * to the summary predicate. The predicate then goes with the chosen columns, grouping and ordering
 * to the report builder. The result is either printed on the server or returned to the viewer.
 */
using System.Web.Mvc;
using Dalnoro.Common;
using Dalnoro.Common.Predicate;
using Dalnoro.Report;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.Web.Filters;
using Dalnoro.Web.Models;
using Dalnoro.Web.Properties;
using MD.PersianDateTime;
using Stimulsoft.Report.Mvc;


namespace Dalnoro.Web.Controllers
{
    public partial class DalnoroReportsController : BaseController
    {
        [AuthorizeUser(Permissions = new[] { 131617 }, ViewAndEditAreEquals = true)]
        [HttpPost]
        public ActionResult SelectiveEmployeesStimulsoftReport()
        {
            var model = TempData[ReportTempDataKey] as SelectiveEmployeesReportModel;

            // With no model under the key, for example when TempData was already consumed, an
            // empty report is returned instead of an error.
            if (model == null)
            {
                var doneReport = new Stimulsoft.Report.StiReport();
                return StiMvcViewer.GetReportSnapshotResult(doneReport);
            }
            // The End_Date bounds default to resource values and the Emp_Date bounds default to
            // today's date, so an empty or unparsable field leaves that bound at its default.
            var inputStartDate = Resources.Personnel_131072;
            var inputEndDate = Resources.Personnel_131076;

            var utmpEndDate = PersianDateTime.Now.ToShortDateInt();
            var utmpStartDate = PersianDateTime.Now.ToShortDateInt();

            PersianDateTime inputEndDateTime;
            PersianDateTime inputEndDateToTime;
            PersianDateTime inputStartDateTime;
            PersianDateTime inputStartDateToTime;

            var endDateParsedSuccessfully = PersianDateTime.TryParse(model.EndDate, out inputEndDateTime);
            var endDateToParsedSuccessfully = PersianDateTime.TryParse(model.EndDateTo, out inputEndDateToTime);
            var startDateParsedSuccessfully = PersianDateTime.TryParse(model.StartDate, out inputStartDateTime);
            var startDateToParsedSuccessfully = PersianDateTime.TryParse(model.StartDateTo, out inputStartDateToTime);

            // A field replaces its default only when it parsed to a value later than
            // PersianDateTime.MinValue. StartDate and StartDateTo set the Emp_Date bounds, and
            // EndDate and EndDateTo set the End_Date bounds; for example, a blank StartDateTo
            // keeps Emp_Date capped at today.
            if (inputStartDateTime > PersianDateTime.MinValue) utmpEndDate = inputStartDateTime.ToShortDateInt();
            if (inputStartDateToTime > PersianDateTime.MinValue) utmpStartDate = inputStartDateToTime.ToShortDateInt();
            if (inputEndDateTime > PersianDateTime.MinValue) inputStartDate = inputEndDateTime.ToShortDateInt();
            if (inputEndDateToTime > PersianDateTime.MinValue) inputEndDate = inputEndDateToTime.ToShortDateInt();

            var predicateBuilder = BuildSelectedEmployeesSummaryPredicate(model);
            // These four criteria are ANDed onto the predicate built from the model, so each bound
            // narrows the result rather than replacing earlier conditions.
            predicateBuilder.Criteria.And(q => q.End_Date, OperatorEnum.GreaterThanOrEqual, inputStartDate);
            predicateBuilder.Criteria.And(q => q.End_Date, OperatorEnum.LessThanOrEqual, inputEndDate);
            predicateBuilder.Criteria.And(q => q.Emp_Date, OperatorEnum.GreaterThanOrEqual, utmpEndDate);
            predicateBuilder.Criteria.And(q => q.Emp_Date, OperatorEnum.LessThanOrEqual, utmpStartDate);

            var report = new EmployeeReports(SecurityContext.GetCurrentUserForReport, model.Print, false, false, "", "", false, false, "");

            var stiReport = report.GetSpecialReport(
                predicateBuilder,
                model.SelectedColumns,
                CachedParams.ActivePersonnelSpecs,
                Resources.Menu_131617,
                "",
                model.IsReportContinuous,
                model.ReportsGroupByItemEnum,
                model.ReportsOrderByItemEnum,
                model.SortDirectionEnum == SortDirectionEnum.Desc);

            // In print mode the report is sent to the printer on the server and the viewer
            // receives an empty snapshot.
            if (model.Print)
            {
                stiReport.Print();
                var doneReport = new Stimulsoft.Report.StiReport();
                return StiMvcViewer.GetReportSnapshotResult(doneReport);
            }
            return StiMvcViewer.GetReportSnapshotResult(stiReport);
        }
    }

}
