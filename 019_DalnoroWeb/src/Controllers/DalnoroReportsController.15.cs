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
using ReportsNew = Dalnoro.CyvatraMainData.ReportsNew;
using Stimulsoft.Report.Mvc;
using Stimulsoft.Report;

namespace Dalnoro.Web.Controllers
{
    public partial class DalnoroReportsController : BaseController
    {
        private void InitializeReportModel(EmployeesWithSpecialPropertyReportModel model)
        {
            // The special status defaults to Filtered only on the first GET; on postback the
            // user's choice from the form is kept.
            if (!this.ViewBag.IsPostBack)
            {
                //در آغاز ویو پاس داده نمیشود و پیش فرض تنظیم میشود
                model.SpecialProperty = EmployeeSpecialPropertyEnum.Filtered;
            }

            // Parameters are read for the current Persian year and month, not the report date, so
            // the national ID sort option follows today's settings.
            var persianDateTime = PersianDateTime.Now;

            var paramFile = CachedParams.GetParamFile(persianDateTime.Year, persianDateTime.Month);
            model.SortingItems = new List<KeyValuePair<int, string>>
            {
                new KeyValuePair<int, string>((int) ReportsNewOrderByItemEnum.CodePersonal,
                    CachedParams.EmpNoTitle),
                new KeyValuePair<int, string>((int) ReportsNewOrderByItemEnum.CodePersonalAndName,
                    Properties.Resources.FamilyAndName),
                new KeyValuePair<int, string>((int) ReportsNewOrderByItemEnum.CodeName,
                    Properties.Resources.FullName)
            };

            // National ID is offered as a sort key only when the parameter file allows national
            // codes to be shown.
            if (paramFile.NationCodeView)
                model.SortingItems.Add(new KeyValuePair<int, string>((int) ReportsNewOrderByItemEnum.NationalIdentity,
                    Properties.Resources.NationalId));

            model.SeparationItems = new List<KeyValuePair<int, string>>
            {
                new KeyValuePair<int, string>((int) ReportsNewGroupByItemEnum.None, Properties.Resources.None1),
                new KeyValuePair<int, string>((int) ReportsNewGroupByItemEnum.Workunit, Properties.Resources.Section),
                new KeyValuePair<int, string>((int) ReportsNewGroupByItemEnum.Job, Properties.Resources.Group)
            };
        }


        // GET
        [AuthorizeUser(Permissions = new[] { 131616 }, ViewAndEditAreEquals = true)]
        public ActionResult EmployeesWithSpecialProperty()
        {
            var model = CreateDefaultReportModel<EmployeesWithSpecialPropertyReportModel>();

            InitializeReportModel(model);

            return View(model);
        }


        [HttpPost]
        [ValidateAntiForgeryToken]
        [AuthorizeUser(Permissions = new[] { 131616 }, ViewAndEditAreEquals = true)]
        public ActionResult EmployeesWithSpecialProperty(EmployeesWithSpecialPropertyReportModel model, string command)
        {
            // Runs before validation so the sort and grouping lists are filled again when the view
            // is redisplayed with errors.
            InitializeReportModel(model);

            model.PersianDateTime = ParsePersianDate(model.DateFormatted);

            // The returned task is neither awaited nor used by this action.
            var result = GenerateReportAsync(model.IsReportContinuous, model.GroupById, model.SortDirectionId, model.SortItemId, null);

            if (!ModelState.IsValid)
                return View(model);

            ApplyReportOutputOptions(command, model);

            // The viewer action reads the model from here after the view renders the report
            // viewer.
            TempData[ReportTempDataKey] = model;

            return View(model);
        }

        [AuthorizeUser(Permissions = new[] { 131616 }, ViewAndEditAreEquals = true)]
        [HttpPost]
        public ActionResult EmployeesWithSpecialPropertyStimulsoftReport()
        {
            // TempData is the only handoff from the POST action; it is cleared after this read, so
            // a second viewer request for the same report finds no model and gets the empty
            // report.
            var model = TempData[ReportTempDataKey] as EmployeesWithSpecialPropertyReportModel;

            // A missing model yields an empty report rather than an error.
            if (model == null)
            {
                var emptyReport = new StiReport();
                return StiMvcViewer.GetReportSnapshotResult(emptyReport);
            }

            var report = new EmployeeReports(SecurityContext.GetCurrentUserForReport, model.Print, false, false, "", "", true, true, "");

            var pair = EnumHelper.GetEnumItemValue(typeof(EmployeeSpecialPropertyEnum),
                model.SpecialProperty);



            // The title adds the localized status name in parentheses; the grouping flag is the
            // inverse of the continuous-report option.
            var stimulsoftReport = report.GetBySpecialProperty(model.PersianDateTime, model.SpecialProperty,
                Properties.Resources.Menu_131616 + " (" + ResourcesHelper.GetMessageFromResource(pair.Value) + ")",
                Properties.Resources.Date +" " + model.PersianDateTime.ToShortDateString(),
                !model.IsReportContinuous, model.ReportsGroupByItemEnum,
                model.ReportsOrderByItemEnum,
                model.SortDirectionEnum == SortDirectionEnum.Descend);

            if (model.Print)
            {
                // Printing happens on the machine running this code, not in the browser, so the
                // viewer is then given an empty report instead of the printed one.
                stimulsoftReport.Print(false);

                var emptyReport = new StiReport();
                return StiMvcViewer.GetReportSnapshotResult(emptyReport);

            }

            return StiMvcViewer.GetReportSnapshotResult(stimulsoftReport);

        }

        private async Task<MdsKnockoutGridViewModel> GetGridDataAsync(int pageIndex = 1, string tableFilterSet = "",
            string tableSortSet = "")
        {
            var model = new MdsKnockoutGridViewModel();

            // Zero means all rows, as the existing comment notes.
            const int rowCount = 0; //همه

            var personnels = GetEmployeesInfoForSmartGrid(
                new ReportsNewPersonnel(SecurityContext.GetCurrentUserForReport));

            model.GridData = await DalnoroGridBl.GetListData(personnels, rowCount, pageIndex, model.PageCount, model.RowsCount,
                tableFilterSet,
                tableSortSet);

            return model;
        }
    }
}
