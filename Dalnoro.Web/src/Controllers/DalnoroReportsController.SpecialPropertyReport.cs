/*
 * Builds the Stimulsoft report of employees who have a chosen special property, using a model that
 * an earlier request left in TempData. When the model asks for printing, the report is printed and
 * the viewer gets an empty snapshot; otherwise the viewer gets the built report.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Threading.Tasks;
using System.Web.Mvc;
using Dalnoro.Common;
using Dalnoro.Report;
using Dalnoro.Report.Base;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.ServiceProxy;
using Dalnoro.Web.Filters;
using Dalnoro.Web.Models;
using MD.PersianDateTime;
using Stimulsoft.Report.Mvc;
using Stimulsoft.Report;

namespace Dalnoro.Web.Controllers
{
    public partial class DalnoroReportsController : BaseController
    {
        [AuthorizeUser(Permissions = new[] { 131616 }, ViewAndEditAreEquals = true)]
        [HttpPost]
        public ActionResult EmployeesWithSpecialPropertyStimulsoftReport()
        {
            var model = TempData[ReportTempDataKey] as EmployeesWithSpecialPropertyReportModel;

            // A missing TempData entry, or one of another type, yields an empty report instead of
            // an error.
            if (model == null)
            {
                var emptyReport = new StiReport();
                return StiMvcViewer.GetReportSnapshotResult(emptyReport);
            }

            var report = new EmployeeReports(SecurityContext.GetCurrentUserForReport, model.Print, false, false, "", "", true, true, "");

            // The enum item's value is used as a resource key, so the title shows the localized
            // property name.
            var pair = EnumHelper.GetEnumItemValue(typeof(EmployeeSpecialPropertyEnum),
                model.SpecialProperty);



            // The title is the menu caption plus that name in parentheses, the subtitle is the
            // date label plus the short date, and the continuity flag is passed negated.
            var stimulsoftReport = report.GetBySpecialProperty(model.PersianDateTime, model.SpecialProperty,
                Properties.Resources.Menu_131616 + " (" + ResourcesHelper.GetMessageFromResource(pair.Value) + ")",
                Properties.Resources.Date +" " + model.PersianDateTime.ToShortDateString(),
                !model.IsReportContinuous, model.ReportsGroupByItemEnum,
                model.ReportsOrderByItemEnum,
                model.SortDirectionEnum == Dalnoro.Common.Predicate.SortDirection.Descending);

            // In print mode the viewer is still sent an empty snapshot, so the report itself is
            // not displayed.
            if (model.Print)
            {
                stimulsoftReport.Print(false);

                var emptyReport = new StiReport();
                return StiMvcViewer.GetReportSnapshotResult(emptyReport);

            }

            return StiMvcViewer.GetReportSnapshotResult(stimulsoftReport);

        }
    }
}
