using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;

namespace Dalnoro.Web.Controllers
{
    // Stays out of the build: another version's. FilterEzReasons matches the selection against
    // DtoEzReason.Index and reads CachedParams.AllEzReasons, a member and a getter that this version's
    // DtoEzReason (Id, ReasonCode, Title) and CachedParams (set-only) do not have.
    public partial class DalnoroReportsController
    {
        private static List<Dalnoro.SharedConcepts.Dto.DtoEzReason> FilterEzReasons(string comaSepratedSelectedIndices)
        {
            // An empty selection means all cached leave reasons, not none.
            if (string.IsNullOrWhiteSpace(comaSepratedSelectedIndices))
                return CachedParams.AllEzReasons.ToList();
            else
            {
                List<Dalnoro.SharedConcepts.Dto.DtoEzReason> selectedReasons = new List<Dalnoro.SharedConcepts.Dto.DtoEzReason>();
                // The input is a JSON array of reason indices, matched against DtoEzReason.Index
                // rather than list positions.
                var Selecteds = JsonConvert.DeserializeObject<List<int>>(comaSepratedSelectedIndices);
                // An empty JSON array returns an empty list, unlike an empty string, which returns
                // every reason.
                if (Selecteds.Count > 0)
                    selectedReasons = CachedParams.AllEzReasons.Where(ezreason => Selecteds.Contains(ezreason.Index)).ToList();
                return selectedReasons;
            }
        }
    }

    // Also another version's, from DalnoroReportsController.2.cs: the daily Karkard report pages post a
    // DtoCCPaterRepDetails (with File_types, AppConfig, the model's PolicyType and Group1..3) to
    // ReportController.GetCCPaterReportAsync, and fill DailyKarkardReportModel, whose card lists read
    // KarkardCardType/KarkardCardNo; none of these stand in any part.
    public partial class DalnoroReportsController
    {
        /// <summary>
        /// Viewing and editing share permission 131111 on both the form and its post.
        /// </summary>
        [AuthorizeUserAttribute(Permissions = new[] { 131111 }, ViewAndEditAreEquals = true)]
        public ActionResult Karkard()
        {
            DailyKarkardReportModel model = CreateDefaultReportModel<DailyKarkardReportModel>();
            InitializeKarkardReportOptions(model);
            return View(model);
        }

        #region Daily Karkard Report
        [HttpPost]
        [AuthorizeUserAttribute(Permissions = new[] { 131111 }, ViewAndEditAreEquals = true)]
        public async Task<ActionResult> Karkard(DailyKarkardReportModel model, string command)
        {
            // A command that matches none of the three resource strings leaves Print, ExcelOutput
            // and ShowReportViewer exactly as they were posted.
            if (string.Equals(command, ResourcesStrs.Observation, StringComparison.Ordinal))
            {
                model.Print = false;
                model.ExcelOutput = false;
                model.ShowReportViewer = true;
            }
            else if (string.Equals(command, ResourcesStrs.Print, StringComparison.Ordinal))
            {
                model.Print = true;
                model.ExcelOutput = false;
                model.ShowReportViewer = false;
            }
            else if (string.Equals(command, ResourcesStrs.CreateExcelTable, StringComparison.Ordinal))
            {
                model.Print = false;
                model.ExcelOutput = true;
                model.ShowReportViewer = false;
            }

            var details = DtoCCPaterRepDetails.CreateInstance(model);

            details.Year = model.Year;
            details.Month = model.Month;

            // ReportExportTo is Excel whenever Print is false, so the view-only output also
            // carries Excel here, and ViewReport alone decides whether the viewer opens.
            details.ReportExportTo = model.Print ? File_types.Print : File_types.Excel;
            details.SwitchBackOn = AppConfig.Using_Portable;
            details.ViewReport = model.ShowReportViewer;

            // Any summary option or at least one selected employee switches to the column-style
            // header. The selection is read as a camel-case JSON list of ints, so the "[]" default
            // counts as no selection.
            if (model.ShowSummaryStatus ||
                model.ReportOnlyPersonsWithMovement ||
                model.SelectedEmployeesInJsonFormat.FromJson<List<int>>(NewtonsoftNamingStrategyKind.CamelCase).Any())
            {
                details.TopDesc = DtoCCPaterRepDetails.CCPaterTopDescKind.ColumnTopDesc;
                details.ShowSummaryStatus = model.ShowSummaryStatus;
                details.ReportOnlyPersonsWithMovement = model.ReportOnlyPersonsWithMovement;
                details.PrintDescriptionColumn = model.PrintDescriptionColumn;
            }
            else
            {
                details.TopDesc = DtoCCPaterRepDetails.CCPaterTopDescKind.CCTopDesc;
            }

            // The grouping fields are converted from their posted integers by numeric value alone,
            // so the model values must line up with CCPaterGroupingKind.
            details.Grouping = (DtoCCPaterRepDetails.CCPaterGroupingKind)model.PolicyType;
            details.Group1 = (DtoCCPaterRepDetails.CCPaterGroupingKind)model.Group1;
            details.Group2 = (DtoCCPaterRepDetails.CCPaterGroupingKind)model.Group2;
            details.Group3 = (DtoCCPaterRepDetails.CCPaterGroupingKind)model.Group3;

            // Users limited to their own record never get the hourly-contract-only restriction.
            // This must come before the predicate below is built, because the predicate reads
            // OnlyHourlyContract.
            model.OnlyHourlyContract = (SecurityContext.IsOnlySelf) ? false : model.OnlyHourlyContract;
            // This runs after the header decision above and before the predicate. For self-only
            // users, the employee-number selection becomes their own number only, whatever was
            // posted.
            SetCurrentUserEmployeeFilter(model);

            var employeesPredicate = ServicePredicateBuilderHelper.GetSummaryInformationPredicateOfSelectedEmployees(
                model.SelectedEmployeesFiltering, model.SelectedEmployeesEmpNoInJsonFormat,
                model.ContainsHourlyContract, model.OnlyHourlyContract);


            // Only the service messages go back to the client, as JSON that GET requests may also
            // read.
            var result = await ReportController.GetCCPaterReportAsync(details, employeesPredicate);

            object data = new
            {
                message = result.Messages,
            };
            return Json(data, JsonRequestBehavior.AllowGet);
        }
        #endregion

        private void InitializeKarkardReportOptions(DailyKarkardReportModel model)
        {
            var currentDate = PersianDateTime.Now;
            // Sort options depend on the parameter file of the current Persian year and month, not
            // on the report period.
            var paramFile = CachedParams.GetParamFile(currentDate.Year, currentDate.Month);
            model.SortingItems = new List<KeyValuePair<int, string>>()
            {
                new KeyValuePair<int, string>((int)AccessToPage.Employee_EmployeesData, CachedParams.EmpNoTitle),
                new KeyValuePair<int, string>((int)AccessToPage.General_Employee_FamilyAndName, Dalnoro.Web.Properties.Resources.FamilyAndName),
                new KeyValuePair<int, string>((int)AccessToPage.General_Employee_FullName, Dalnoro.Web.Properties.Resources.FullName)
            };
            // National ID sorting is offered only when that parameter file enables the national
            // code.
            if (paramFile.NationCodeView)
                model.SortingItems.Add(new KeyValuePair<int, string>((int)AccessToPage.Contract_Employee_NationalId, Dalnoro.Web.Properties.Resources.NationalId));
            // No separation options are provided, so the list is empty but never null.
            model.SeparationItems = new List<KeyValuePair<int, string>>();

            // The summary, movement-only and description flags are reset only on first load, so
            // values posted back are kept.
            if (!ViewBag.IsPostBack)
            {
                model.ShowSummaryStatus = false;
                model.ReportOnlyPersonsWithMovement = false;
                model.PrintDescriptionColumn = false;
            }
        }
    }

    // Also another version's, from DalnoroReportsController.15.cs: the employees-with-a-special-property
    // page lists its sort and separation items from ReportsNewOrderByItemEnum/ReportsNewGroupByItemEnum
    // (Dalnoro.CyvatraMainData.ReportsNew, which no part declares) and fills its grid from
    // ReportsNewPersonnel and DalnoroGridBl.
    public partial class DalnoroReportsController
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
