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

    // Also another version's, from DalnoroReportsController.ReportModelSetup.cs: the daily Karkard report pages post a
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

    // Also another version's, from DalnoroReportsController.SpecialPropertyReport.cs: the employees-with-a-special-property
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






    // From DalnoroReportsController.ViewerEvent.cs: their [AuthorizeUser] names a user-function id of another
    // version's constant class
    // (PermissionItems.ReportDailyWorkingFlowOverTimeByReason/ByRequestStatus); no part holds it.
    public partial class DalnoroReportsController
    {
        /// <summary>
        /// گزارش خلاصه عملکرد بر اساس علت اضافه کاری
        /// </summary>
        [AuthorizeUser(Permissions = new[] { (int)PermissionItems.ReportDailyWorkingFlowOverTimeByReason }, ViewAndEditAreEquals = true)]
        public ActionResult WFOverTimeByReason()
        {
            // The GET action builds a default model and fills its lists. It never runs the report
            // itself, because running happens only through the POST redirect.
            var model = CreateDefaultReportModel<BaseReportModel>();

            InitBaseReportLists(model);

            // This report shows no separation choices on the first load, so the list is cleared
            // after InitBaseReportLists.
            model.SeparationItems = null;

            return View(model);
        }

        /// <summary>
        /// گزارش خلاصه عملکرد بر اساس علت اضافه کاری
        /// </summary>
        [ValidateAntiForgeryToken()]
        [AuthorizeUser(Permissions = new[] { (int)PermissionItems.ReportDailyWorkingFlowOverTimeByReason }, ViewAndEditAreEquals = true)]
        [HttpPost]
        public async Task<ActionResult> WFOverTimeByReason(BaseReportModel model, string command)
        {
            // Only the filtering string and the two hourly-contract flags go into the saved
            // predicate. The daily-contract flags are passed to the viewer separately in the
            // redirect.
            var selectedEmployees = new SelectedEmployeesModel()
            {
                EmployeeFilteringString = model.SelectedEmployeesFiltering ?? "",
                ContainsHourlyContract = model.ContainsHourlyContract,
                OnlyHourlyContract = model.OnlyHourlyContract
            };
            // The employee selection is saved to the user's profile before validation. It is saved
            // even when the form is then reshown or fails, and the record count it returns decides
            // whether any personnel are selected. A null filtering string is sent as empty text.
            var predicateRecordCount = await userProfileService.SaveSelectedEmployeesPredicate(selectedEmployees,
                model.SelectedEmployeesEmpNoInJsonFormat);

            // A count of zero or less adds a model-level error, so ModelState becomes invalid and
            // the form is reshown below instead of running the report.
            if (predicateRecordCount <= 0)
                ModelState.AddModelError("", string.Format(Resources.NotSelectedErrorMessage, Resources.Personnel1));

            // Both a "Refresh1" command and an invalid form redisplay the page instead of running
            // the report, so the lists are rebuilt here. Posted form values do not carry list
            // contents back, and a view rendered without them would have empty dropdowns.
            if (command == "Refresh1" || !ModelState.IsValid)
            {
                InitBaseReportLists(model);

                // On redisplay this report offers the full sortable-and-separable list, while the
                // first GET sets SeparationItems to null. A refresh therefore shows separation
                // choices that the initial page did not.
                model.SeparationItems = SortingAndSeparation1ProfileModel.SortableAndSeparable;
                return View(model);
            }



            //گزارش خلاصه عملکرد بر اساس علت اضافه کاری را اجرا میکند
            return RedirectToAction("ViewerEvent", new
            {
                IsDaysAreaSelected = model.IsDaysAreaSelected,
                IsNightsAreaSelected = model.IsNightsAreaSelected,
                DaysSelected = model.DaysSelected,
                NightsSelected = model.NightsSelected,
                InComplete = model.InComplete,
                DoReportBasedOnSelectedContractType = model.DoReportBasedOnSelectedContractType,
                ContainsHourlyContract = model.ContainsHourlyContract,
                OnlyHourlyContract = model.OnlyHourlyContract,
                ContainsDailyContract = model.ContainsDailyContract,
                OnlyDailyContract = model.OnlyDailyContract,
                DetailReport = model.DetailReport,
                WithLaveInformation = model.WithLaveInformation,
                WithEzReasonInformation = model.WithEzReasonInformation,
                WithPersonnelState = model.WithPersonnelState,
                StartDate = model.DateRange.StartDate,
                EndDate = model.DateRange.EndDate,
                RoundingApprovalState = model.RoundingApprovalState,
                ApprovalState = model.ApprovalState,
                ApprovalStateDate = model.DateRange1.StartDate,
                ReportType = "WFOverTimeByReason",
                UserLang = GetCulture(),
                WithTransAmount = model.WithTransAmount,
                NaturalRoundingApprovalState = model.NaturalRoundingApprovalState,
                NaturalApprovalState = model.NaturalApprovalState,
                NonContinualCards = model.SelectableCards2_1SelectedValues,
                ContinualCards = model.SelectableCards1SelectedValues,
                ContinualAndNonContinualCards = model.SelectableCards2SelectedValues,
                ShowBack = false,
                SummaryGroupingKind = GetSummaryGroupingKind(model.GroupingNo, model.GroupingState),
                SummarySeparationKind = GetSummarySeparationKind(model.SeparationNo, model.SeparationState,
                model.GroupingNo, model.GroupingState),
                MinGrp = model.GroupingRange.StartSelectedText,
                MaxGrp = model.GroupingRange.EndSelectedText,
                MinSec = model.SeparationRange.StartSelectedText,
                MaxSec = model.SeparationRange.EndSelectedText,
                StartingPageNumber = model.StartingPageNumber,
                DetailReportStartingPageNumber = model.DetailReportStartingPageNumber,
                DateFrom = model.DateRange.StartText,
                DateTo = model.DateRange.EndText,
                ApprovalStateSpecifiedByUser = model.ApprovalState != ApprovalState.NotSpecified,
                ApproveStateDate = model.DateRange1.StartText,
                SelectedCardOptionsInPage1 = model.SelectableCards1SelectedValues,
                SelectedCardOptionsInPage2 = model.SelectableCards2SelectedValues,
                SelectedCardOptionsInPage2_1 = model.SelectableCards2_1SelectedValues,
            });
        }

        /// <summary>
        /// گزارش خلاصه عملکرد بر اساس وضعیت درخواست
        /// </summary>
        [AuthorizeUser(Permissions = new[] { (int)PermissionItems.ReportDailyWorkingFlowOverTimeByRequestStatus }, ViewAndEditAreEquals = true)]
        public ActionResult WFOverTimeByRequestStatus()
        {
            // Same setup as the overtime-by-reason page, but with its own separation list set
            // below.
            var model = CreateDefaultReportModel<BaseReportModel>();

            InitBaseReportLists(model);

            // Only "none" and "by section" are offered as separation for this report. The POST
            // action rebuilds this exact list when it reshows the form.
            model.SeparationItems = new List<KeyValuePair<int, string>>
            {
                new KeyValuePair<int, string>((int) SeparationNo.Nothing, Resources.None1),
                new KeyValuePair<int, string>((int) SeparationNo.BasedOnPosition, Resources.Section)
            };

            return View(model);
        }

        /// <summary>
        /// گزارش خلاصه عملکرد بر اساس وضعیت درخواست
        /// </summary>
        [ValidateAntiForgeryToken()]
        [AuthorizeUser(Permissions = new[] { (int)PermissionItems.ReportDailyWorkingFlowOverTimeByRequestStatus }, ViewAndEditAreEquals = true)]
        [HttpPost]
        public async Task<ActionResult> WFOverTimeByRequestStatus(BaseReportModel model, string command)
        {

            // Built the same way as in the overtime-by-reason POST. The hourly-contract flags are
            // part of the saved selection.
            var selectedEmployees = new SelectedEmployeesModel()
            {
                EmployeeFilteringString = model.SelectedEmployeesFiltering ?? "",
                ContainsHourlyContract = model.ContainsHourlyContract,
                OnlyHourlyContract = model.OnlyHourlyContract
            };
            // As in the overtime-by-reason POST, the selection is stored first, and a count of
            // zero or less means no personnel were chosen.
            var predicateRecordCount = await userProfileService.SaveSelectedEmployeesPredicate(selectedEmployees,
                model.SelectedEmployeesEmpNoInJsonFormat);

            // This error is what turns an empty employee selection into a redisplay of the form.
            if (predicateRecordCount <= 0)
                ModelState.AddModelError("", string.Format(Resources.NotSelectedErrorMessage, Resources.Personnel1));

            // Same rule as the overtime-by-reason report: "Refresh1" or any model error, including
            // the empty employee selection added above, reshows the form with its lists rebuilt
            // instead of redirecting to the viewer.
            if (command == "Refresh1" || !ModelState.IsValid)
            {
                InitBaseReportLists(model);

                // This list must match the one built in the GET action, so a redisplayed form
                // offers the same two separation choices as the first page: none, or by section.
                model.SeparationItems = new List<KeyValuePair<int, string>>
                {
                    new KeyValuePair<int, string>((int) SeparationNo.Nothing, Resources.None1),
                    new KeyValuePair<int, string>((int) SeparationNo.BasedOnPosition, Resources.Section)
                };
                return View(model);
            }

            //گزارش خلاصه عملکرد بر اساس وضعیت درخواست را اجرا میکند
            return RedirectToAction("ViewerEvent", new
            {
                IsDaysAreaSelected = model.IsDaysAreaSelected,
                IsNightsAreaSelected = model.IsNightsAreaSelected,
                DaysSelected = model.DaysSelected,
                NightsSelected = model.NightsSelected,
                InComplete = model.InComplete,
                DoReportBasedOnSelectedContractType = model.DoReportBasedOnSelectedContractType,
                ContainsHourlyContract = model.ContainsHourlyContract,
                OnlyHourlyContract = model.OnlyHourlyContract,
                ContainsDailyContract = model.ContainsDailyContract,
                OnlyDailyContract = model.OnlyDailyContract,
                DetailReport = model.DetailReport,
                WithLaveInformation = model.WithLaveInformation,
                WithEzReasonInformation = model.WithEzReasonInformation,
                WithPersonnelState = model.WithPersonnelState,
                StartDate = model.DateRange.StartDate,
                EndDate = model.DateRange.EndDate,
                RoundingApprovalState = model.RoundingApprovalState,
                ApprovalState = model.ApprovalState,
                ApprovalStateDate = model.DateRange1.StartDate,
                ReportType = "WFOverTimeByRequestStatus",
                UserLang = GetCulture(),
                WithTransAmount = model.WithTransAmount,
                NaturalRoundingApprovalState = model.NaturalRoundingApprovalState,
                NaturalApprovalState = model.NaturalApprovalState,
                NonContinualCards = model.SelectableCards2_1SelectedValues,
                ContinualCards = model.SelectableCards1SelectedValues,
                ContinualAndNonContinualCards = model.SelectableCards2SelectedValues,
                ShowBack = false,
                SummaryGroupingKind = GetSummaryGroupingKind(model.GroupingNo, model.GroupingState),
                SummarySeparationKind = GetSummarySeparationKind(model.SeparationNo, model.SeparationState,
                    model.GroupingNo, model.GroupingState),
                MinGrp = model.GroupingRange.StartSelectedText,
                MaxGrp = model.GroupingRange.EndSelectedText,
                MinSec = model.SeparationRange.StartSelectedText,
                MaxSec = model.SeparationRange.EndSelectedText,
                StartingPageNumber = model.StartingPageNumber,
                DetailReportStartingPageNumber = model.DetailReportStartingPageNumber,
                DateFrom = model.DateRange.StartText,
                DateTo = model.DateRange.EndText,
                ApprovalStateSpecifiedByUser = model.ApprovalState != ApprovalState.NotSpecified,
                ApproveStateDate = model.DateRange1.StartText,
                SelectedCardOptionsInPage1 = model.SelectableCards1SelectedValues,
                SelectedCardOptionsInPage2 = model.SelectableCards2SelectedValues,
                SelectedCardOptionsInPage2_1 = model.SelectableCards2_1SelectedValues,
            });
        }
    }




    // From DalnoroReportsController.SelectiveKarkard.cs: they carry [WebUserAuthorizationFilter], another product's
    // filter that no part declares.
    public partial class DalnoroReportsController
    {
        [WebUserAuthorizationFilter()]
        public async Task<ActionResult> SelectiveSections(SelectiveSectionsReportModel SelectiveSectionsReportModel, string ErrorKey)
        {
            var loadTask = GenerateReportAsync(SelectiveSectionsReportModel);
            InitializeSelectionModel(SelectiveSectionsReportModel);

            PersianDateTime[] persianDateTimes = GetMonthRange(
               SelectiveSectionsReportModel.StartYear,
               SelectiveSectionsReportModel.StartMonth,
               SelectiveSectionsReportModel.EndYear,
               SelectiveSectionsReportModel.EndMonth);

            SelectiveSectionsReportModel.StartPersianDateTime =
                persianDateTimes[0];

            SelectiveSectionsReportModel.EndPersianDateTime =
                persianDateTimes[1];

            if (SelectiveSectionsReportModel.EndPersianDateTime >
                SelectiveSectionsReportModel.StartPersianDateTime.AddMonths(12))
            {
                ModelState.AddModelError("", Resources.SelectedDateMustBeLessThank12MonthsErrorMessage);
            }

            List<KarkardReportsColumns> reportsColumns =
                DeserializeSelection<List<KarkardReportsColumns>>(
                    SelectiveSectionsReportModel.SelectedKarkardReportsColumns1InJsonFormat,
                    WebUserProfileSettingCodesEnumeration.SelectiveSectionsReportColumns);

            await loadTask;

            if (!ModelState.IsValid)
                return View(SelectiveSectionsReportModel);

            ApplyReportOutputOptions(ErrorKey, SelectiveSectionsReportModel);
            TempData[ReportTempDataKey] = SelectiveSectionsReportModel;

            return View(SelectiveSectionsReportModel);
        }

        [WebUserAuthorizationFilter()]
        public async Task<ActionResult> YearlyPresenceAbsence(YearlyPresenceAbsenceReportModel YearlyPresenceAbsenceReportModel, string ErrorKey)
        {
            var loadTask = GenerateReportAsync(YearlyPresenceAbsenceReportModel);
            PrepareReportModel(YearlyPresenceAbsenceReportModel);

            var reportTask = GenerateReportAsync(
                    YearlyPresenceAbsenceReportModel.IsReportContinuous,
                    YearlyPresenceAbsenceReportModel.GroupById,
                    YearlyPresenceAbsenceReportModel.SortDirectionId,
                    YearlyPresenceAbsenceReportModel.SortItemId,
                    null
                  );

            await loadTask;
            await reportTask;

            if (!ModelState.IsValid)
                return View(YearlyPresenceAbsenceReportModel);

            ApplyReportOutputOptions(ErrorKey, YearlyPresenceAbsenceReportModel);
            TempData[ReportTempDataKey] = YearlyPresenceAbsenceReportModel;

            return View(YearlyPresenceAbsenceReportModel);
        }

        [WebUserAuthorizationFilter()]
        public async Task<ActionResult> YearlyOperationKarkard(YearlyOperationKarkardReportModel YearlyOperationKarkardReportModel, string ErrorKey)
        {
            var loadTask = GenerateReportAsync(YearlyOperationKarkardReportModel);
            PrepareReportModel(YearlyOperationKarkardReportModel);

            var reportTask = GenerateReportAsync(
                    YearlyOperationKarkardReportModel.IsReportContinuous,
                    YearlyOperationKarkardReportModel.GroupById,
                    YearlyOperationKarkardReportModel.SortDirectionId,
                    YearlyOperationKarkardReportModel.SortItemId,
                    null
                  );

            await loadTask;
            await reportTask;

            if (!ModelState.IsValid)
                return View(YearlyOperationKarkardReportModel);

            ApplyReportOutputOptions(ErrorKey, YearlyOperationKarkardReportModel);
            TempData[ReportTempDataKey] = YearlyOperationKarkardReportModel;

            return View(YearlyOperationKarkardReportModel);
        }
    }

    // From DalnoroReportsController.OverWorkPresenceReports.cs: a repeat of .MazadMorKardexReports's RemainKardexReport
    // (same parameter types, another body); .MazadMorKardexReports's, with the human-resources bounds, is kept.
    public partial class DalnoroReportsController
    {
        public async Task<ActionResult> RemainKardexReport(RemainKardexReportModel model, string reportKey, bool flagSetting)
        
        {
            // The load runs alongside the checks below, as in EzafeInDateReport.
            Task loadTask = GenerateReportAsync(model);
            PrepareRemainKardexModel(model);

            PersianDateTime date;
            bool isValidDate = PersianDateTime.TryParse(model.DateFormatted, out date, @"\/|-");
            // Only a date exactly equal to MinValue is rejected here, whereas EzafeInDateReport
            // also rejects earlier dates.
            if (date == PersianDateTime.MinValue)
                ModelState.AddModelError("", String.Format(Dalnoro.Web.Properties.Resources.RequiredValidationErrorMessage, Dalnoro.Web.Properties.Resources.Date));
            else
                model.PersianDateTime = date;

            var maxTimeTotalMinutes = DalnoroDateAndTimeMethods.ConvertTimeDurationStringToInt(model.MaxTimeFormatted);
            var minTimeTotalMinutes = DalnoroDateAndTimeMethods.ConvertTimeDurationStringToInt(model.MinTimeFormatted);
            if (minTimeTotalMinutes == default(int))
                minTimeTotalMinutes = (int)MinTime.StartOfDay;
            // Over-work counts as illegal only when AllowIllegalOverWorks is exactly 1. Any other
            // value clears the flag.
            model.IllegalOverWorks = (model.AllowIllegalOverWorks == 1);
            if (!maxTimeTotalMinutes.HasValue || !minTimeTotalMinutes.HasValue)
                ModelState.AddModelError("", String.Format(Dalnoro.Web.Properties.Resources.RequiredValidationErrorMessage, Dalnoro.Web.Properties.Resources.Time));
            else
            {
                model.MaxTimeTotalMinutes = DalnoroDateAndTimeMethods.ConvertTimeDurationToMinutes(maxTimeTotalMinutes.Value);
                model.MinTimeTotalMinutes = DalnoroDateAndTimeMethods.ConvertTimeDurationToMinutes(minTimeTotalMinutes.Value);
            }

            // flagSetting from the request is passed straight through to report generation.
            Task generateTask = GenerateReportAsync(model.IsReportContinuous, model.GroupById, model.SortDirectionId, model.SortItemId, flagSetting);

            await loadTask;
            await generateTask;

            if (!ModelState.IsValid)
                return View(model);

            ApplyReportOutputOptions(reportKey, model);
            TempData[ReportTempDataKey] = model;

            return View(model);
        }
    }


    // From DalnoroReportsController.ControlSelectiveKarkard.cs: a repeat of .SelectiveKarkard's SelectiveKarkard post
    // (same parameter types) that hands on to a method no part holds (SelectiveReport2Daily...Unique);
    // .SelectiveKarkard's is kept.
    public partial class DalnoroReportsController
    {
        [HttpPost]
        [ValidateAntiForgeryToken]
        [AuthorizeUser(Permissions = [131713], ViewAndEditAreEquals = true)]
        public async Task<ActionResult> SelectiveKarkard(SelectiveKarkardReportModel model, string command)
        {
            // As in Control, only this command saves the model for the viewer.
            if (command == Strings.ViewPrintReload)
                TempData[ReportTempDataKey] = model;

            return await SelectiveReport2DailyMonthlyMashoolSarasha3Ushta2Farda1Hagimbe1Sung1Jald2Nist2Unique(model);
        }
    }


    // From DalnoroReportsController.KarkardSummary.cs: another version's:
    // KarkerdReports.GetDailyWork/GetDailyWorkInOneDay/karkardMonthlyReportId,
    // SecurityContext.FillReportAccessWithStateAsync, AdjustMyReportIntervalValue and the models'
    // StartPersianDate/CreateErrorMessageModel stand in no part.
    public partial class DalnoroReportsController
    {
        [AuthorizeUser(Permissions = new[] { 131111 }, ViewAndEditAreEquals = true)]
        [HttpPost]
        public ActionResult KarkardStimulsoftReport()
        {
            // TempData is read once here, so the parameters stored by the form post are consumed
            // by this viewer request. If the viewer asks again or nothing was stored, this is
            // null.
            var reportParam = (DailyKarkardReportModel)this.TempData[ReportTempDataKey];

            // With no stored parameters, an empty snapshot is returned so the viewer still gets a
            // valid report result.
            if (reportParam is null)
            {
                var report = new StiReport();
                return StiMvcViewer.GetReportSnapshotResult(report);

            }
            
            var predicate = BuildSelectedEmployeesPredicate(reportParam);


            if (reportParam.ReportManualKarkardEmployees)
            {
                // When manual work is requested, the rows are narrowed to days whose fixed status
                // is the missioner state.
                predicate.Criteria.And(q => q.Fix_Kar, OperatorEnum.Equal, (short)DtoDailyKarkardStatusContext.Missioner);
            }


            // Column titles are always repeated on every page for the daily report.
            var karkerdReports = new KarkerdReports(SecurityContext.GetCurrentUserForReport, reportParam.Print, reportParam.PrintReportHeaderTitleOnlyOnce, false, "", "",
                true, false, "");
            var dto = FilterBranchCards(reportParam.SelectedReportItems1InJsonFormat);
            StiReport report1;



            // When start and end fall on the same calendar date, the single-day layout is used.
            // This layout also honours the option to show only persons with movement.
            if (reportParam.StartPersianDateTime.Date == reportParam.EndPersianDateTime.Date)
            {
                report1 = karkerdReports.GetDailyWorkInOneDay(predicate, reportParam.StartPersianDateTime, dto,
                    SecurityContext.HasAnyWritingPermission(131111) == true,
                    reportParam.ShowSummaryStatus, reportParam.ReportShiftNumber, reportParam.ReportOnlyPersonsWithMovement, Resources.Menu_131111,
                    FormatDateRange(reportParam.StartPersianDateTime, reportParam.EndPersianDateTime),
                    false, reportParam.ReportsOrderByItemEnum, reportParam.SortDirectionEnum == SortDirection.Ascending,
                    false);
            }
            else
            {
                report1 = karkerdReports.GetDailyWork(predicate,
                    reportParam.StartPersianDateTime, reportParam.EndPersianDateTime, dto,
                    SecurityContext.HasAnyWritingPermission(131111) == true,
                    reportParam.ShowSummaryStatus, reportParam.ReportShiftNumber, Resources.Menu_131111, "" + Resources.FromDate + " " + reportParam.StartPersianDateTime.ToShortDateString() + " " + Resources.ToDate + " " + reportParam.EndPersianDateTime.ToShortDateString(),
                    false, reportParam.ReportsOrderByItemEnum, reportParam.SortDirectionEnum == SortDirection.Ascending, false);
            }

            // The report is printed on the server side. The viewer then gets an empty snapshot, so
            // nothing is rendered in the browser as well.
            if (reportParam.Print)
            {
                report1.Print(false);
                var report = new StiReport();
                return StiMvcViewer.GetReportSnapshotResult(report);
            }
            else
                return StiMvcViewer.GetReportSnapshotResult(report1);
        }

        [ValidateAntiForgeryToken]
        [AuthorizeUser(Permissions = new[] { 131112 }, ViewAndEditAreEquals = true)]
        [HttpPost]
        public async Task<ActionResult> KarkardSummary(KarkardSummaryReportModel model, string command)
        {
            // The interval adjustment is reset before the parameters are stored for the viewer.
            this.AdjustMyReportIntervalValue.Value = 0;
            var temp = model;
            temp.StartPersianDateTime = new PersianDateTime(model.StartPersianDate).DateTime;
            // One day is added so the end date is exclusive and covers the whole last selected
            // day. For example, an end date of 1402/05/10 becomes midnight at the start of
            // 1402/05/11.
            temp.EndPersianDateTime = new PersianDateTime(model.EndPersianDate).DateTime.AddDays(1);
            if (ModelState.IsValid == false)
            {
                foreach (var modelValue in ModelState.Values)
                {
                    foreach (var error in modelValue.Errors)
                    {
                        temp.CreateErrorMessageModel(error.ErrorMessage);
                    }
                }

                PrepareKarkardSummaryModel(temp);
                // The model and temp are the same object, so the view gets the collected error
                // messages and rebuilt option lists.
                return View(model);
            }

            else
            {
                // Report access is filled before the parameters are stored, so the following
                // viewer request sees it.
                await SecurityContext.FillReportAccessWithStateAsync(KarkerdReports.karkardMonthlyReportId);
                TempData[ReportTempDataKey] = temp;


                // The download command loads the report template for the viewer. Any other command
                // returns an empty JSON object, and the client is left to request the viewer
                // itself.
                if (command == Resources.PrintDownload)
                {
                    var report = new StiReport();
                    report.Load(Server.MapPath($"~/Content/StimulReportTemplate/{nameof(KarkardSummary)}.mrt"));
                    return StiMvcViewer.FetchReportResult(report);
                }
                else
                {
                 

                    // Only the success of the post matters to the caller, so the payload is empty.
                    var result = new
                    {
                    };
                    return new JsonResult { Data = result };
                }

            }
        }

        [ValidateAntiForgeryToken]
        [AuthorizeUser(Permissions = new[] { 131113 }, ViewAndEditAreEquals = true)]
        [HttpPost]
        public async Task<ActionResult> HourlyContractEmployees(HourlyContractEmployeesReportModel model,
            string command)
        {
            var temp = model;
            temp.StartPersianDateTime = new PersianDateTime(model.StartPersianDate).DateTime;
            // One day is added so the end date is exclusive and the whole last selected day is
            // included.
            temp.EndPersianDateTime = new PersianDateTime(model.EndPersianDate).DateTime.AddDays(1);
            if (ModelState.IsValid == false)
            {
                foreach (var modelValue in ModelState.Values)
                {
                    foreach (var error in modelValue.Errors)
                    {
                        temp.CreateErrorMessageModel(error.ErrorMessage);
                    }
                }

                PrepareHourlyContractModel(temp);
                // The view gets the same instance as temp, including the error messages added
                // above.
                return View(model);
            }

            else
            {
                // The monthly work report identifier is also used for access on this screen.
                await SecurityContext.FillReportAccessWithStateAsync(KarkerdReports.karkardMonthlyReportId);
                TempData[ReportTempDataKey] = temp;


                if (command == Resources.PrintDownload)
                {
                    var report = new StiReport();
                    report.Load(Server.MapPath($"~/Content/StimulReportTemplate/{nameof(HourlyContractEmployees)}.mrt"));
                    return StiMvcViewer.FetchReportResult(report);
                }

                else
                    return Json(new
                    {
                    });
            }
        }
    }

    // From DalnoroReportsController.KarkardPureEzafe.cs: another version's: the *ReportToFile helpers,
    // CustomException, SecurityContext.IsEnglish/IsThemeRtl/Use*ReportAddingImageLogo,
    // KarkerdReports.GetSummaryStatusForHourlyContract and PersianDateTime.FarsiToGregorianDateTime
    // stand in no part.
    public partial class DalnoroReportsController
    {
        [AuthorizeUser(Permissions = new[] { 131113 }, ViewAndEditAreEquals = true)]
        public ActionResult HourlyContractEmployeesStimulsoftReport()
        {
            // The model arrives through TempData under ReportTempDataKey, so it can be read once
            // only; a refresh or a direct visit finds null here.
            HourlyContractEmployeesReportModel model = (HourlyContractEmployeesReportModel)TempData[ReportTempDataKey];
            
            // With no model there is nothing to run, so an empty report goes back and the viewer
            // still gets a valid snapshot instead of an error.
            if (model == null)
            {
                var emptyReport = new StiReport();
                return StiMvcViewer.GetReportSnapshotResult(emptyReport);
            }

            // Defaults are no grouping and ordering by organisation post code number; this report
            // takes neither from the form, so these values decide its layout unless the rule below
            // applies.
            var groupOption = ReportsGroupByItemEnum.None;
            var sortOption = ReportsOrderByItemEnum.OrganizationPostCodeNo;
            
            // اگر نوع گزارش خلاصه کارکرد است و یا خروجی گزارش با گروه بندی انجام می شود مقدار 
            // گزارش گروه بندی بر روی واحد تنظیم می گردد
            if (model.ReportType == (short)HourlyContractReportTypes.SummaryReportEzafehMonthly || model.GroupingBySection)
                groupOption = ReportsGroupByItemEnum.Section;

            // Every report in this controller takes its employee filter from the same selection
            // fields on the model; the predicate is named for company contractors but limits the
            // rows to the chosen employees.
            ServicePredicateBuilder<DtoEmployeeSummaryInformation> companyContractorPredicate =
                BuildSelectedEmployeesPredicate(model);

            // The empty strings and the logo flags are passed the same way in every report here;
            // model.Print is passed too, so the report object knows whether it is built for the
            // printer.
            var reports = new KarkerdReports(SecurityContext.GetCurrentUserForReport, model.Print,
                SecurityContext.IsThemeRtl, SecurityContext.IsEnglish, "", "", SecurityContext.UseSummaryReportAddingImageLogo, SecurityContext.UseEmployeeInSummaryReportAddingImageLogo, "");

            // Dates entered in the Persian calendar are turned into Gregorian before the query,
            // while the subtitle keeps the Persian text the user typed. Write access is checked
            // for the hourly contract monthly summary permission only, and the flag is handed to
            // the report rather than blocking it.
            StiReport report = 
                reports.GetSummaryStatusForHourlyContract(
                    companyContractorPredicate,
                    model.StartPersianDateTime.FarsiToGregorianDateTime(),
                    model.EndPersianDateTime.FarsiToGregorianDateTime(),
                    SecurityContext.HasAnyWritingPermission(new[] { (int)PermissionNames.HourlyContractMonthlySummary_WritePermission })
                    , (model.ReportType == (short)HourlyContractReportTypes.SummaryReportEzafehMonthly), model.BreakfastLunchDinnerOptional,
                    Resources.Menu_131113,
                    $"{Resources.From} {model.StartPersianDateTime} {Resources.EndDate} {model.EndPersianDateTime }", model.IsReportContinuous == true,
                    groupOption, sortOption, (int)model.SortDirectionEnum == (int)SortDirection.Ascending);


            // When printing, the report goes straight to the printer and the viewer is given an
            // empty report, so nothing appears on screen.
            if (model.Print)
            {
                report.Print(true);
                //چون گزارش باید نمایش داده نشود، گزارش خالی برگردانده می شود
                var emptyReport = new StiReport();
                return StiMvcViewer.GetReportSnapshotResult(emptyReport);
            }
            else
                return StiMvcViewer.GetReportSnapshotResult(report);
        }

        [HttpPost]
        [AuthorizeUser(Permissions = new[] { 131114 }, ViewAndEditAreEquals = true)]
        public async Task<ActionResult> KarkardPure(KarkardPureReportModel model, string command)
        {
            if (!ModelState.IsValid)
            {
                PrepareSortingOptions(model);
                return View(model);
            }

            // The command value comes from the button that was pressed; any other value is treated
            // as tampered data and raises an error instead of falling through.
            switch (command)
            {
                case "Report":
                    // This call's result is thrown away and the page is shown again; the viewer
                    // loads the report through its own request.
                    KarkardPureStimulsoftReport();
                    return View(model);
                case "Pdf":
                    // The third argument is false for every output type of this report.
                    await KarkardPureReportToFile(model, ReportType.Pdf, false);
                    return View(model);
                case "Excel":
                    await KarkardPureReportToFile(model, ReportType.Excel, false);
                    return View(model);
                case "Print":
                    await KarkardPureReportToFile(model, ReportType.Print, false);
                    return View(model);
                default:
                    throw new CustomException(Resources.Error_DataInconsistency);
            }
        }

        [AuthorizeUser(Permissions = new[] { 131114 }, ViewAndEditAreEquals = true)]
        [HttpPost]
        public ActionResult KarkardPureStimulsoftReport()
        {
            KarkardPureReportModel model = (KarkardPureReportModel) TempData[ReportTempDataKey];
            if (model == null)
            {
                var emptyReport = new StiReport();
                return StiMvcViewer.GetReportSnapshotResult(emptyReport);
            }

            ServicePredicateBuilder<DtoEmployeeSummaryInformation> companyContractorPredicate =
                BuildSelectedEmployeesPredicate(model);

            var reports = new KarkerdReports(SecurityContext.GetCurrentUserForReport, model.Print,
                SecurityContext.IsThemeRtl, SecurityContext.IsEnglish, "", "", SecurityContext.UseSummaryReportAddingImageLogo, SecurityContext.UseEmployeeInSummaryReportAddingImageLogo, "");

            StiReport report = 
                reports.GetHozourTime(
                    companyContractorPredicate,
                    model.StartPersianDateTime.FarsiToGregorianDateTime(), model.EndPersianDateTime.FarsiToGregorianDateTime(),
                    model.PresenceInOfficeTime, model.PresenceInOfficeTimePlusHourlyMission, model.PresenceInOverWorkTime,
                    model.PresenceInIllegalOverWorkTime, model.TotalPresenceWithoutHourlyMission, model.TotalPresencePlusHourlyMission,
                    Resources.Menu_131114,
                    $"{Resources.From} {model.StartPersianDateTime} {Resources.EndDate} {model.EndPersianDateTime }",
                    model.IsReportContinuous == true, model.ReportsGroupByItemEnum, model.ReportsOrderByItemEnum, (int)model.SortDirectionEnum == (int)SortDirection.Ascending);

            if (model.Print)
            {
                report.Print(true);
                //چون گزارش باید نمایش داده نشود، گزارش خالی برگردانده می شود
                var emptyReport = new StiReport();
                return StiMvcViewer.GetReportSnapshotResult(emptyReport);
            }
            else
                return StiMvcViewer.GetReportSnapshotResult(report);
        }

        /// <summary>
        /// This action and EzafeInDate check the anti-forgery token; the KarkardPure post does not
        /// have this attribute.
        /// </summary>
        [ValidateAntiForgeryToken]
        [AuthorizeUser(Permissions = new[] { 131115 }, ViewAndEditAreEquals = true)]
        [HttpPost]
        public async Task<ActionResult> EmployeeInEzafe(EmployeeInEzafeReportModel model, string command)
        {
            if (!ModelState.IsValid)
            {
                PrepareSortingOptions(model);
                return View(model);
            }

            switch (command)
            {
                case "Report":
                    EmployeeInEzafeStimulsoftReport();
                    return View(model);
                case "Pdf":
                    await EmployeeInEzafeReportToFile(model, ReportType.Pdf);
                    return View(model);
                case "Excel":
                    await EmployeeInEzafeReportToFile(model, ReportType.Excel);
                    return View(model);
                case "Print":
                    await EmployeeInEzafeReportToFile(model, ReportType.Print);
                    return View(model);
                default:
                    throw new CustomException(Resources.Error_DataInconsistency);
            }
        }

        [AuthorizeUser(Permissions = new[] { 131115 }, ViewAndEditAreEquals = true)]
        public ActionResult EmployeeInEzafeStimulsoftReport()
        {
            EmployeeInEzafeReportModel model = (EmployeeInEzafeReportModel) TempData[ReportTempDataKey];
            if (model == null)
            {
                var emptyReport = new StiReport();
                return StiMvcViewer.GetReportSnapshotResult(emptyReport);
            }

            ServicePredicateBuilder<DtoEmployeeSummaryInformation> companyContractorPredicate =
                BuildSelectedEmployeesPredicate(model);

            var reports = new KarkerdReports(SecurityContext.GetCurrentUserForReport, model.Print,
                SecurityContext.IsThemeRtl, SecurityContext.IsEnglish, "", "", SecurityContext.UseSummaryReportAddingImageLogo, SecurityContext.UseEmployeeInSummaryReportAddingImageLogo, "");

            // This report covers one moment, a date and a time, rather than a range; its subtitle
            // is only the Persian date text.
            StiReport report = 
                reports.GetEmployeeInEzafe(
                    companyContractorPredicate, model.PersianDateTime.FarsiToGregorianDateTime(), model.Time,
                    Resources.Menu_131115, "" + model.PersianDateTime,
                    model.IsReportContinuous == true, model.ReportsGroupByItemEnum, model.ReportsOrderByItemEnum, (int)model.SortDirectionEnum == (int)SortDirection.Ascending);

            if (model.Print)
            {
                report.Print(true);
                //چون گزارش باید نمایش داده نشود، گزارش خالی برگردانده می شود
                var emptyReport = new StiReport();
                return StiMvcViewer.GetReportSnapshotResult(emptyReport);
            }
            else
                return StiMvcViewer.GetReportSnapshotResult(report);
        }

        [ValidateAntiForgeryToken]
        [AuthorizeUser(Permissions = new[] { 131116 }, ViewAndEditAreEquals = true)]
        [HttpPost]
        public async Task<ActionResult> EzafeInDate(EzafeInDateReportModel model, string command)
        {
            if (!ModelState.IsValid)
            {
                PrepareSortingOptions(model);
                return View(model);
            }

            switch (command)
            {
                case "Report":
                    EzafeInDateStimulsoftReport();
                    return View(model);
                case "Pdf":
                    await EzafeInDateReportToFile(model, ReportType.Pdf);
                    return View(model);
                case "Excel":
                    await EzafeInDateReportToFile(model, ReportType.Excel);
                    return View(model);
                case "Print":
                    await EzafeInDateReportToFile(model, ReportType.Print);
                    return View(model);
                default:
                    throw new CustomException(Resources.Error_DataInconsistency);
            }
        }
    }

    // From DalnoroReportsController.OverWorkPresenceKardex.cs: another version's: AjaxControlResult, GetPredicateForPost,
    // the models' PrintReport and
    // KarkerdReports.GetOvers/GetListForAttendance/GetRemainKardex/GetReportMvcResult stand in no
    // part.
    public partial class DalnoroReportsController
    {
        [ValidateAntiForgeryToken]
        [AuthorizeUser(ViewAndEditAreEquals = true, Permissions = new[] { 131117 })]
        [HttpPost]
        public async Task<ActionResult> OverWorkLicenses(OverWorkLicensesReportModel model, string command)
        {
            AjaxControlResult<OverWorkLicensesReportModel> jsonObj = new AjaxControlResult<OverWorkLicensesReportModel>(false, "");

            ServicePredicateBuilder<DtoEmployeeSummaryInformation> predicate = await GetPredicateForPost(model);

            KarkerdReports reports = new KarkerdReports(SecurityContext.GetCurrentUserForReport, model.PrintReport, false, false, "", "", false, false, "");
            var report = reports.GetOvers(predicate, model.StartPersianDateTime.ToShortDateString(), model.EndPersianDateTime.ToShortDateString());

            if (report != null)
            {
                // The model is kept in TempData so the following viewer request can rebuild the
                // same report; without it the viewer returns an empty snapshot.
                TempData[ReportTempDataKey] = model;

                // The JSON result tells the client to open the viewer, which then calls the
                // matching StimulsoftReport action.
                return Json(reports.GetReportMvcResult(model.PrintReport));
            }
            else
            {
                jsonObj.Message = Resources.UnknownError;
                return Json(jsonObj);
            }
        }

        [ValidateAntiForgeryToken]
        [AuthorizeUser(ViewAndEditAreEquals = true, Permissions = new[] { 131118 })]
        [HttpPost]
        public async Task<ActionResult> PresenceAbsence(PresenceAbsenceReportModel model, string command)
        {
            // On a first post the month is set to the current Persian month and mission days,
            // holidays, incomplete movements and vacations are all marked, overriding whatever the
            // form sent.
            if (ViewBag.IsPostBack != true)
            {
                model.Month = PersianDateTime.Now.Month;
                model.SpecifyMissionDays = true;
                model.SpecifyHolidays = true;
                model.SpecifyIncompleteMovement = true;
                model.SpecifyVacations = true;
            }

            AjaxControlResult<PresenceAbsenceReportModel> jsonObj = new AjaxControlResult<PresenceAbsenceReportModel>(false, "");


            // The same defaults are already applied above under the same condition, so this block
            // only re-asserts them before the predicate is built.
            if (ViewBag.IsPostBack != true)
            {
                model.Month = PersianDateTime.Now.Month;
                model.SpecifyMissionDays = true;
                model.SpecifyHolidays = true;
                model.SpecifyIncompleteMovement = true;
                model.SpecifyVacations = true;

            }

            ServicePredicateBuilder<DtoEmployeeSummaryInformation> predicate = await GetPredicateForPost(model);

            KarkerdReports reports = new KarkerdReports(SecurityContext.GetCurrentUserForReport, model.PrintReport, false, false, "", "", false, false, "");
            var report = reports.GetListForAttendance(predicate, model.StartPersianDateTime.ToShortDateString(),
                model.EndPersianDateTime.ToShortDateString(), model.SpecifyHolidays, model.SpecifyMissionDays, model.SpecifyVacations
                , model.SpecifyIncompleteMovement, model.ShowAttendance, model.ReportMultiMonthsOperationColumns, model.ReportAllCompeletePersonel);

            if (report != null)
            {
                // The model is stored in TempData only when a report was produced; the viewer
                // action reads it once, and a second request without a new post finds it gone and
                // gets an empty report.
                TempData[ReportTempDataKey] = model;

                return Json(reports.GetReportMvcResult(model.PrintReport));
            }
            else
            {
                jsonObj.Message = Resources.UnknownError;
                return Json(jsonObj);
            }
        }

        [AuthorizeUser(ViewAndEditAreEquals = true, Permissions = new[] { 131118 })]
        public ActionResult PresenceAbsenceStimulsoftReport()
        {

            PresenceAbsenceReportModel model = TempData[ReportTempDataKey] as PresenceAbsenceReportModel;

            if (model == null)
            {
                StiReport emptyReport = new StiReport();
                return StiMvcViewer.GetReportSnapshotResult(emptyReport);
            }

            ServicePredicateBuilder<DtoEmployeeSummaryInformation> predicate = BuildSelectedEmployeesPredicate(model);

            KarkerdReports reports = new KarkerdReports(SecurityContext.GetCurrentUserForReport, model.Print, false, false, "", "", false, false, "");
            var report = reports.GetListForAttendance(predicate, model.StartPersianDateTime.ToShortDateString(),
                model.EndPersianDateTime.ToShortDateString(), model.SpecifyHolidays, model.SpecifyMissionDays, model.SpecifyVacations
                ,
                model.SpecifyIncompleteMovement,
                model.ShowAttendance,
                model.ReportMultiMonthsOperationColumns,
                model.ReportAllCompeletePersonel,
                Resources.Menu_131118, FormatDateRange(model.StartPersianDateTime, model.EndPersianDateTime), model.IsReportContinuous, model.ReportsGroupByItemEnum, model.ReportsOrderByItemEnum, (int)model.SortDirectionEnum == 0, false);
            // Printing sends the report out and hands the viewer an empty snapshot in its place.
            if (model.Print)
            {
                report.Print(false);
                StiReport report1 = new StiReport();
                return StiMvcViewer.GetReportSnapshotResult(report1);
            }

            return StiMvcViewer.GetReportSnapshotResult(report);
        }

        [ValidateAntiForgeryToken]
        [AuthorizeUser(ViewAndEditAreEquals = true, Permissions = new[] { 131211 })]
        [HttpPost]
        public async Task<ActionResult> RemainKardex(RemainKardexReportModel model, string command, bool allReport = false)
        {
            AjaxControlResult<RemainKardexReportModel> jsonObj = new AjaxControlResult<RemainKardexReportModel>(false, "");

            ServicePredicateBuilder<DtoEmployeeSummaryInformation> predicate = null;
            // When allReport is set, no employee predicate is built and null is passed to
            // GetRemainKardex, so the report is not narrowed to selected employees.
            if (!allReport)
                predicate = await GetPredicateForPost(model);

            KarkerdReports reports = new KarkerdReports(SecurityContext.GetCurrentUserForReport, model.PrintReport, false, false, "", "", false, false, "");

            var report = reports.GetRemainKardex((!allReport) ? predicate : null, model.PersianDateTime.ToShortDateString(), model.MinTimeTotalMinutes,
               model.MaxTimeTotalMinutes);

            if (report != null)
            {
                // TempData holds the model for one follow-up read by the report viewer request.
                TempData[ReportTempDataKey] = model;

                return Json(reports.GetReportMvcResult(model.PrintReport));
            }
            else
            {
                jsonObj.Message = Resources.UnknownError;
                return Json(jsonObj);
            }
        }
    }

    // From DalnoroReportsController.MazadMor.cs: another version's:
    // MorMamReports.GetRemainKardexAtSpecificDate, ParamFile and PersianDateTime.ToDateTimeSql stand
    // in no part.
    public partial class DalnoroReportsController
    {
        /// <summary>
        /// بازگرداندن یک پاسخ حاوی گزارش  مانده ی کارت تردد
        /// </summary>
        [AuthorizeUser(Permissions = new int[] { 131211 }, ViewAndEditAreEquals = true)]
        public ActionResult RemainKardexStimulsoftReport()
        {
            var reportModel = (RemainKardexReportModel)TempData[ReportTempDataKey];

            // Without a model in TempData an empty report is returned so the viewer still renders.
            if (reportModel == default(RemainKardexReportModel))
            {
                StiReport reportNil = new StiReport();

                return StiMvcViewer.GetReportSnapshotResult(reportNil);
            }

            var filter = BuildSelectedEmployeesPredicate(reportModel);

            MorMamReports report = new MorMamReports(SecurityContext.GetCurrentUserForReport, reportModel.Print, ParamFile.IsExemptFromVacation, ParamFile.IsExemptFromMission, "1", "1", ParamFile.IsLunchInTransit, ParamFile.IsRestInTransit, "1");

            StiReport finalReport = report.GetRemainKardexAtSpecificDate(filter, reportModel.PersianDateTime.ToDateTimeSql(), Resources.Menu_131211, $"{Resources.Date} {reportModel.PersianDateTime.ToShortDateString()}", reportModel.MinTimeTotalMinutes, reportModel.MaxTimeTotalMinutes, (reportModel.IsReportContinuous ? 1 : 0) == 1, reportModel.ReportsGroupByItemEnum, reportModel.ReportsOrderByItemEnum, reportModel.SortDirectionEnum == SortDirection.Descending);

            if (reportModel.Print)
            {
                // In print mode the report goes straight to the printer and the viewer receives
                // only an empty report.
                finalReport.Print(false);
                StiReport reportPrint = new StiReport();
                return StiMvcViewer.GetReportSnapshotResult(reportPrint);
            }

            return StiMvcViewer.GetReportSnapshotResult(finalReport);
        }
    }



    // From DalnoroReportsController.ShiftsAndGroups.cs: another version's: SetTempData/GetRouteValues,
    // ReportContinuousStateEnum, DtoGroup.GroupNo and KarkerdReports.GetHozourTimeInDay's form stand
    // in no part.
    public partial class DalnoroReportsController
    {
        [HttpPost, ValidateAntiForgeryToken, AuthorizeUser(Permissions = new[] { 131412 }, ViewAndEditAreEquals = true)]
        public async Task<ActionResult> MonthlyTimeShift(MonthlyTimeShiftReportModel model, string command)
        {
            // The model is saved before the redirect so the report action can read it back from
            // TempData.
            await SetTempData(model);

            // Only these three report types lead to the Stimulsoft report; any other type falls
            // through and returns no view result.
            if (model.ReportType == ReportsType5Enum.ShowExceptionalLeave || model.ReportType == ReportsType5Enum.OnlyIncomplete ||
                model.ReportType == ReportsType5Enum.InCompleteContinuouslyDaysTogether)
            {
                return RedirectToAction("MonthlyTimeShiftStimulsoftReport", GetRouteValues(model));
            }

            return null;
        }

        [HttpPost, ValidateAntiForgeryToken, AuthorizeUser(Permissions = new[] { 131511 }, ViewAndEditAreEquals = true)]
        public async Task<ActionResult> EmployeesInGroups(EmployeesInGroupsReportModel model, string command)
        {
            await SetTempData(model);
            return RedirectToAction("EmployeesInGroupsStimulsoftReport", GetRouteValues(model));
        }

        [AuthorizeUser(Permissions = new[] { 131511 }, ViewAndEditAreEquals = true)]
        public ActionResult EmployeesInGroupsStimulsoftReport()
        {
            StiReport report = new StiReport();

            // TempData holds the model only for the redirect that follows the POST; a direct visit
            // or a refresh finds nothing, and the viewer then gets an empty report instead of an
            // exception.
            if (!(TempData[ReportTempDataKey] is EmployeesInGroupsReportModel modelCached)) return StiMvcViewer.GetReportSnapshotResult(report);
            var predicate = BuildSelectedEmployeesPredicate(modelCached);
            var predicateGroup = ServicePredicateBuilderHelper.GetPredicateOfSelectedGroups(modelCached.SelectedGroupsFiltering, modelCached.SelectedGrpNoesInJsonFormat);
            List<DtoGroup> groups = groupService.GroupGetList(predicateGroup);

            // Apart from the current user and the print flag, the arguments are fixed empty or
            // false values and are the same as those passed to the other report classes here.
            Dalnoro.Report.EmployeeReports empReport = new Dalnoro.Report.EmployeeReports(SecurityContext.GetCurrentUserForReport, modelCached.Print, false, false, "",
                "", false, false, "");

            // The report is limited to the group numbers that passed the group filter. Descending
            // sort is sent as true; continuous mode prints without page breaks, otherwise a new
            // page starts at each sorting break.
            StiReport specialGroupReport = empReport.GetSpecialGroup(predicate, groups.Select(y => y.GroupNo).ToList(), Resources.Menu_131511, "", (modelCached.IsReportContinuous) ? (int)ReportContinuousStateEnum.ContinuouslyPage : (int)ReportContinuousStateEnum.NextPageBySorting, modelCached.ReportsGroupByItemEnum, modelCached.ReportsOrderByItemEnum,
                (modelCached.SortDirectionEnum == SortDirection.Descending) ? true : false);
            // Without print, the built report is shown in the viewer; with print, it is printed
            // and the still-empty report object from the start is returned.
            if (!modelCached.Print)
                return StiMvcViewer.GetReportSnapshotResult(specialGroupReport);

            specialGroupReport.Print(modelCached.Print);
            return StiMvcViewer.GetReportSnapshotResult(report);
        }

        [HttpPost, ValidateAntiForgeryToken, AuthorizeUser(Permissions = new[] { 131512 }, ViewAndEditAreEquals = true)]
        public async Task<ActionResult> PresentEmployeesApartFromShifts(PresentEmployeesApartFromShiftsReportModel model, string command)
        {
            await SetTempData(model);
            return RedirectToAction("PresentEmployeesApartFromShiftsStimulsoftReport", GetRouteValues(model));
        }

        [AuthorizeUser(Permissions = new[] { 131512 }, ViewAndEditAreEquals = true)]
        public ActionResult PresentEmployeesApartFromShiftsStimulsoftReport()
        {
            // A direct cast, so a missing entry yields null and is handled below, while a model of
            // another type stored under the same key would throw.
            PresentEmployeesApartFromShiftsReportModel modelCached = (PresentEmployeesApartFromShiftsReportModel)TempData[ReportTempDataKey];
            if (modelCached == null)
            {
                StiReport report1 = new StiReport();
                return StiMvcViewer.GetReportSnapshotResult(report1);
            }
            var predicate = BuildSelectedEmployeesPredicate(modelCached);
            Dalnoro.Report.KarkerdReports kaRe = new Dalnoro.Report.KarkerdReports(SecurityContext.GetCurrentUserForReport, modelCached.Print, false, false, "",
                "", false, false, "");
            // Persian start and end dates are converted to Gregorian for the query, and "hh:mm"
            // duration strings to integers, e.g. "00:01" becomes the value for one minute.
            StiReport report = kaRe.GetHozourTimeInDay(predicate, modelCached.StartPersianDateTime.ConvertToGeorgianDate(), modelCached.EndPersianDateTime.ConvertToGeorgianDate(), (modelCached.MinShiftHozour).ConvertTimeDurationStringToInt(),
                (modelCached.MaxShiftHozour).ConvertTimeDurationStringToInt(), (modelCached.MinEzafeHozour).ConvertTimeDurationStringToInt(),
                (modelCached.MaxEzafeHozour).ConvertTimeDurationStringToInt(), Resources.Menu_131512,
                FormatDateRange(modelCached.StartPersianDateTime, modelCached.EndPersianDateTime), (modelCached.IsReportContinuous) ? (int)ReportContinuousStateEnum.ContinuouslyPage : (int)ReportContinuousStateEnum.NextPageBySorting, modelCached.ReportsGroupByItemEnum,
                modelCached.ReportsOrderByItemEnum, (modelCached.SortDirectionEnum == SortDirection.Descending) ? true : false);
            // When printing, the report goes to the printer here and the viewer receives an empty
            // report, so the page never renders the printed content a second time.
            if (modelCached.Print)
            {
                report.Print(modelCached.Print);
                StiReport report1 = new StiReport();

                return StiMvcViewer.GetReportSnapshotResult(report1);
            }

            return StiMvcViewer.GetReportSnapshotResult(report);
        }
    }

    // From DalnoroReportsController.EmployeeDateSitIn.cs: another version's: MvcStiExportFormat,
    // AuthorizeUserAttribute.AccessTo* flags, EnumEmployeeStatisticsField,
    // PersianDateTime.To8CharsShortDateString, KarkerdReports.GetEmployeeHozourInInterval and the
    // Resources.OK/NotHappenDescription/TillLower strings stand in no part.
    public partial class DalnoroReportsController
    {
        [AuthorizeUserAttribute(Permissions = new int[] { 131317 }, ViewAndEditAreEquals = true)]
        public ActionResult PersencePersonnelsInIntervalStimulsoftReport()
        {
            Stimulsoft.Report.StiReport report = new Stimulsoft.Report.StiReport();
            // TempData holds the model for one read only, so a refresh or direct visit finds null
            // here and gets an empty report rather than an exception.
            PersencePersonnelsInIntervalReportModel model = (PersencePersonnelsInIntervalReportModel)TempData[ReportTempDataKey];
            if (model is null)
                return StiMvcViewer.GetReportSnapshotResult(report);
            // Narrows the report to the employees chosen on the form.
            ServicePredicateBuilder<DtoEmployeeSummaryInformation> predicate = BuildSelectedEmployeesPredicate(model);

            // The third argument compares the PDF export format's numeric value with 100, so it is
            // true unless that enum value equals 100.
            KarkerdReports reports = new KarkerdReports(
                    SecurityContext.GetCurrentUserForReport,
                    model.Print,
                    (int)MvcStiExportFormat.Pdf == 100 ? false : true,
                    AuthorizeUserAttribute.AccessToUserCompany(),
                    "",
                    "",
                    AuthorizeUserAttribute.AccessToKarGroup(),
                    AuthorizeUserAttribute.AccessToExportExcel(),
                    "");

            // A ReportType of 2 is passed as the flag selecting the single-date form of the
            // report; other values use the interval form.
            Stimulsoft.Report.StiReport PersencePersonnelsInInterval = reports.GetEmployeeHozourInInterval
            (predicate,
            model.PersianDateTime.To8CharsShortDateString(),
            model.MinTime1,
            model.MaxTime1,
            (short)model.ReportType == 2,
            AuthorizeUserAttribute.AccessToHideEmpNo(),
             Resources.Menu_131317,
             FormatDateRange(model.StartPersianDateTime, model.EndPersianDateTime),
             model.IsReportContinuous,
             model.ReportsGroupByItemEnum,
             model.ReportsOrderByItemEnum,
             model.SortDirectionEnum == SortDirection.Descending
             );

            // Print false means show the report in the viewer; true means print it and return an
            // empty snapshot.
            if (model.Print == false)
                return StiMvcViewer.GetReportSnapshotResult(PersencePersonnelsInInterval);
            else
            {
                // Prints the built report directly instead of showing it; the viewer then gets an
                // empty report so nothing is displayed twice.
                PersencePersonnelsInInterval.Print((int)MvcStiExportFormat.Pdf == 100);
                return StiMvcViewer.GetReportSnapshotResult(report);
            }
        }

        [HttpPost]
        [AuthorizeUserAttribute(Permissions = new int[] { 131612 }, ViewAndEditAreEquals = true)]
        [ValidateAntiForgeryToken()]
        public async Task<ActionResult> PractitionerEmployeesBaseOnEmploymentType(PractitionerEmployeesBaseOnEmploymentTypeReportModel model, string command)
        {
            if (ModelState.IsValid)
            {
                // The model goes through TempData so the redirected report action can read it
                // once; TempData.Add throws if the key is already present in this request.
                TempData.Add(ReportTempDataKey, model);
                return RedirectToAction("PractitionerEmployeesBaseOnEmploymentTypeStimulsoftReport");
            }
            else
            {
                // Don't allow null value
                if (model.CollectionOfEmployeeStatisticsField == null)
                    model.CollectionOfEmployeeStatisticsField = new long[] { EnumEmployeeStatisticsField.None };
                return View(model);
            }
        }

        [AuthorizeUserAttribute(Permissions = new int[] { 131612 }, ViewAndEditAreEquals = true)]
        public ActionResult PractitionerEmployeesBaseOnEmploymentTypeStimulsoftReport()
        {
            PractitionerEmployeesBaseOnEmploymentTypeReportModel model = (PractitionerEmployeesBaseOnEmploymentTypeReportModel)TempData[ReportTempDataKey];
            if (model is null)
            {
                Stimulsoft.Report.StiReport report = new Stimulsoft.Report.StiReport();
                return StiMvcViewer.GetReportSnapshotResult(report);
            }
            // Only employment types picked on the form, as given by the filter mode and the JSON
            // selection, are included in the statistics.
            ServicePredicateBuilder<DtoEmpType> predicate = ServicePredicateBuilderHelper.GetPredicateOfSelectedEmpTypes(model.SelectedEmpTypesFiltering, model.SelectedEmpTypesInJsonFormat);
            List<DtoEmpTypeSummaryInformation> empTypeSummaryInformations = empTypeService.EmpTypeSummaryInformationGetList(predicate);

            EmployeeReports reports = new EmployeeReports(
                    SecurityContext.GetCurrentUserForReport,
                    model.Print,
                    AuthorizeUserAttribute.AccessToUserCompany(),
                    AuthorizeUserAttribute.AccessToCreatePDF(),
                    "",
                    "",
                    AuthorizeUserAttribute.AccessToKarGroup(),
                    AuthorizeUserAttribute.AccessToExportExcel(),
                    "");

            Stimulsoft.Report.StiReport emptTypeStiReport = reports.GetStatistics
            (firstDate: model.PersianDateTime.To8CharsShortDateString(),
            empTypes: empTypeSummaryInformations,
            reportTitle: Dalnoro.Web.Properties.Resources.Menu_131612,
            desc: Dalnoro.Web.Properties.Resources.Date + " " + model.PersianDateTime.ToShortDateString(),
            fieldEnumeration: (DalnoroDefinitions.EmployeeStatisticsFieldEnumeration)model.EmployeeStatisticsFieldsSum,
            title: "");

            if (model.Print)
            {
                // The comparison is always true, so Print always receives true.
                emptTypeStiReport.Print(MvcStiExportFormat.Pdf == MvcStiExportFormat.Pdf);
                Stimulsoft.Report.StiReport report = new Stimulsoft.Report.StiReport();
                return StiMvcViewer.GetReportSnapshotResult(report);
            }
            else
                return StiMvcViewer.GetReportSnapshotResult(emptTypeStiReport);
        }

        [HttpPost]
        [AuthorizeUserAttribute(Permissions = new int[] { 131614 }, ViewAndEditAreEquals = true)]
        [ValidateAntiForgeryToken()]
        public async Task<ActionResult> EmployeesInSpecificDate(EmployeesInSpecificDateReportModel model, string command)
        {
            if (ModelState.IsValid)
            {
                // Only the OK button shows the report on screen; any other command value is
                // treated as print.
                if (command == Dalnoro.Web.Properties.Resources.OK)
                {
                    model.Print = false;
                    // StartPersianDateTime is set to the chosen date so the report model holds one
                    // date as both the chosen date and the start.
                    model.StartPersianDateTime = model.PersianDateTime;
                    TempData.Add(ReportTempDataKey, model);
                    return RedirectToAction("EmployeesInSpecificDateStimulsoftReport");
                }
                else
                {
                    model.Print = true;
                    model.StartPersianDateTime = model.PersianDateTime;
                    TempData.Add(ReportTempDataKey, model);
                    return RedirectToAction("EmployeesInSpecificDateStimulsoftReport");
                }
            }
            else
            {
                // This repeats FillEmployeeDateReportItems so the redisplayed form has its sorting
                // and grouping lists again after failed validation.
                PersianDateTime persianDateTime = PersianDateTime.Now;
                DtoParamFile ParamFile = CachedParams.GetParamFile
                    (persianDateTime.Year,
                    persianDateTime.Month);
                model.SortingItems = new List<KeyValuePair<int, string>>()
                {
                    new KeyValuePair<int, string>((int)ReportsOrderByItemEnum.EmpNo,CachedParams.EmpNoTitle),
                    new KeyValuePair<int, string>((int)ReportsOrderByItemEnum.FamilyAndName,Resources.FamilyAndName),
                    new KeyValuePair<int, string>((int)ReportsOrderByItemEnum.FullName,Resources.FullName)
                };
                if (ParamFile.NationCodeView)
                    model.SortingItems.Add(new KeyValuePair<int, string>((int)ReportsOrderByItemEnum.NationCode, Resources.NationalId));

                model.SeparationItems = new List<KeyValuePair<int, string>>()
                {
                    new KeyValuePair<int, string>((int)ReportsGroupByItemEnum.None, Resources.None1),
                    new KeyValuePair<int, string>((int)ReportsGroupByItemEnum.Employee, Resources.Personnel),
                    new KeyValuePair<int, string>((int)ReportsGroupByItemEnum.Section, Resources.Section),
                    new KeyValuePair<int, string>((int)ReportsGroupByItemEnum.Grade, Resources.Grade_No),
                    new KeyValuePair<int, string>((int)ReportsGroupByItemEnum.Position, Resources.Pos_No),
                    new KeyValuePair<int, string>((int)ReportsGroupByItemEnum.EmpType, Resources.Emp_Type),
                };
                return View(model);
            }
        }

        [AuthorizeUserAttribute(Permissions = new int[] { 131614 }, ViewAndEditAreEquals = true)]
        public ActionResult EmployeesInSpecificDateStimulsoftReport()
        {
            EmployeesInSpecificDateReportModel model = (EmployeesInSpecificDateReportModel)TempData[ReportTempDataKey];
            if (model is null)
            {
                Stimulsoft.Report.StiReport report = new Stimulsoft.Report.StiReport();
                return StiMvcViewer.GetReportSnapshotResult(report);
            }
            // Constructor arguments match the other employee reports here: the current user, print
            // mode, and the user's company, PDF, group and Excel access.
            EmployeeReports employeeReports = new EmployeeReports(
                    SecurityContext.GetCurrentUserForReport,
                    model.Print,
                    AuthorizeUserAttribute.AccessToUserCompany(),
                    AuthorizeUserAttribute.AccessToCreatePDF(),
                    "",
                    "",
                    AuthorizeUserAttribute.AccessToKarGroup(),
                    AuthorizeUserAttribute.AccessToExportExcel(),
                    "");

            // The date goes in 8-character form for the data query and in short form, after the
            // Date label, for the heading.
            Stimulsoft.Report.StiReport Practitioner = employeeReports.GetPractitioner(
                model.PersianDateTime.To8CharsShortDateString(),
                Dalnoro.Web.Properties.Resources.Menu_131614,
                Dalnoro.Web.Properties.Resources.Date + " " + model.PersianDateTime.ToShortDateString(),
                model.IsReportContinuous,
                model.ReportsGroupByItemEnum,
                model.ReportsOrderByItemEnum,
                model.SortDirectionEnum == SortDirection.Descending
                );
            if (model.Print)
            {
                Practitioner.Print(MvcStiExportFormat.Pdf == MvcStiExportFormat.Pdf);
                Stimulsoft.Report.StiReport report = new Stimulsoft.Report.StiReport();
                return StiMvcViewer.GetReportSnapshotResult(report);
            }
            else
                return StiMvcViewer.GetReportSnapshotResult(Practitioner);
        }

        [HttpPost]
        [AuthorizeUserAttribute(Permissions = new int[] { 131615 }, ViewAndEditAreEquals = true)]
        [ValidateAntiForgeryToken()]
        public async Task<ActionResult> SitInEmployee(SitInEmployeeReportModel model, string command)
        {
            if (ModelState.IsValid)
            {
                // Like EmployeesInSpecificDate, OK shows the report and any other command prints
                // it.
                if (command == Dalnoro.Web.Properties.Resources.OK)
                {
                    model.Print = false;
                    TempData.Add(ReportTempDataKey, model);
                    return RedirectToAction("SitInEmployeeStimulsoftReport");

                }
                else
                {
                    model.Print = true;
                    TempData.Add(ReportTempDataKey, model);
                    return RedirectToAction("SitInEmployeeStimulsoftReport");
                }
            }
            else
            {
                // An invalid post rebuilds the lists; because the request is a postback, the
                // user's report type and date stay as sent.
                FillSitInEmployeeReportItems(model);
                return View(model);
            }
        }

        [AuthorizeUserAttribute(Permissions = new int[] { 131615 }, ViewAndEditAreEquals = true)]
        public ActionResult SitInEmployeeStimulsoftReport()
        {
            SitInEmployeeReportModel model = (SitInEmployeeReportModel)TempData[ReportTempDataKey];
            if (model is null)
            {
                Stimulsoft.Report.StiReport report = new Stimulsoft.Report.StiReport();
                return StiMvcViewer.GetReportSnapshotResult(report);
            }
            // With ReportType 2 the title shows one date; otherwise it shows the start and end
            // dates joined by the "till" text, both followed by the not-happened description.
            string PersianDateTitle = (short)model.ReportType == 2 ?
                model.StartPersianDateTime.To8CharsShortDateString() + ' ' + Resources.NotHappenDescription :
                model.StartPersianDateTime.To8CharsShortDateString() + ' ' + Resources.TillLower + ' ' + model.EndPersianDateTime.To8CharsShortDateString() + ' ' + Resources.NotHappenDescription;
            EmployeeReports employeeReports = new EmployeeReports(
                    SecurityContext.GetCurrentUserForReport,
                    model.Print,
                    AuthorizeUserAttribute.AccessToUserCompany(),
                    AuthorizeUserAttribute.AccessToCreatePDF(),
                    "",
                    "",
                    AuthorizeUserAttribute.AccessToKarGroup(),
                    AuthorizeUserAttribute.AccessToExportExcel(),
                    "");
            Stimulsoft.Report.StiReport SitInEmployee = employeeReports.GetListForNotEmployeeInInterval
            (
            predicate: new ServicePredicateBuilder<DtoEmployee>() { Criteria = Criteria<DtoEmployee>.True() },
            firstDate: (((short)model.ReportType == 2) ? model.PersianDateTime : model.StartPersianDateTime).To8CharsShortDateString(),
            lastDate: model.EndPersianDateTime.To8CharsShortDateString(),
            typeIsDate: (short)model.ReportType == 2,
                Resources.Menu_131615,
             PersianDateTitle,
             model.IsReportContinuous,
            model.ReportsGroupByItemEnum,
            model.ReportsOrderByItemEnum,
            model.SortDirectionEnum == SortDirection.Descending
             );

            if (model.Print)
            {
                SitInEmployee.Print(MvcStiExportFormat.Pdf == MvcStiExportFormat.Pdf);
                Stimulsoft.Report.StiReport report = new Stimulsoft.Report.StiReport();
                return StiMvcViewer.GetReportSnapshotResult(report);
            }
            else
                return StiMvcViewer.GetReportSnapshotResult(SitInEmployee);
        }
    }


    // From DalnoroReportsController.ControlSelectiveKarkard.cs: another version's: BranchCardModel.CardNumber, the models'
    // ReportCardNumber, DtoEmployeeSummaryInformation.SecNo/GroupNo/EmpNo,
    // KarkerdReports.GetSummaryInfoPerMonth/GetControlPersonelKarkerd and the generated
    // Strings/MashoolSarasha... names stand in no part.
    public partial class DalnoroReportsController
    {
        /// <summary>
        /// Reads its input from TempData rather than from the request body; the model must have
        /// been stored under ReportTempDataKey by a POST action before the viewer calls here.
        /// </summary>
        [AuthorizeUser(Permissions = [131711], ViewAndEditAreEquals = true)]
        [HttpPost]
        public ActionResult PerformanceStimulsoftReport()
        {
            // TempData is consumed on read, so a second viewer request (refresh, export) without a
            // new POST finds null and gets an empty report.
            var model = (PerformanceReportModel?)TempData[ReportTempDataKey];
            if (model == null)
            {
                var reportert = new Stimulsoft.Report.StiReport();
                return StiMvcViewer.GetReportSnapshotResult(reportert);
            }

            PopulatePerformanceModel(model);

            // The card is looked up once here, but the report call below looks it up again with
            // First; both must use the same card number or the title and the mapped card can
            // disagree.
            var branchCard = CachedParams.AllActiveCards.FirstOrDefault(x => x.CardNumber == (int)model.ReportCardNumber);

            if (branchCard == null)
            {
                var reporterts = new Stimulsoft.Report.StiReport();
                return StiMvcViewer.GetReportSnapshotResult(reporterts);
            }

            // Only the chosen employees are passed on; the grouping switch then turns them into
            // section, group or employee numbers.
            var filter = BuildSelectedEmployeesPredicate(model);

            var employees = employeeService.EmployeeGetListSummaryInformationWithNoFilter(filter);

            List<int> empIds;
            KarkerdGroupingFieldEnumeration groupingField;
            // Under Group, employees without a GroupNo are dropped, so a selection where nobody
            // has a group produces an empty id list. Section and group numbers can repeat across
            // employees and are passed as they stand.
            switch (model.ReportsGroupByItemEnum)
            {
                case ReportsGroupByItemEnum.Section:
                    empIds = employees.Select(i => i.SecNo).ToList();
                    groupingField = KarkerdGroupingFieldEnumeration.BySection;
                    break;
                case ReportsGroupByItemEnum.Group:
                    empIds = employees.Where(i => i.GroupNo.HasValue).Select(i => i.GroupNo.Value).ToList();
                    groupingField = KarkerdGroupingFieldEnumeration.ByGroup;
                    break;
                default:
                    empIds = employees.Select(i => i.EmpNo).ToList();
                    groupingField = KarkerdGroupingFieldEnumeration.ByEmployee;
                    break;
            }

            var reports = new KarkerdReports(SecurityContext.GetCurrentUserForReport, model.Print, false, false, "", "", false, false, "");
            // The last argument is true only for ascending (A_to_Z) order; the enums are compared
            // as ints, so their numeric values must stay aligned.
            var report = reports.GetSummaryInfoPerMonth(model.StartYear, model.StartMonth, model.EndYear, model.EndMonth, empIds, groupingField, KarkerdFunctionEnumeration.PerformanceGrading, mapper.Map<BranchCardModel, DtoBranchCard>(CachedParams.AllActiveCards.First(x => x.CardNumber == (int)model.ReportCardNumber)), string.Format("{0} - {1}", Resources.Menu_131711, branchCard.Title), FormatMonthRange(model.StartPersianDateTime, model.EndPersianDateTime), model.IsReportContinuous, model.ReportsGroupByItemEnum, model.ReportsOrderByItemEnum, (int)model.SortDirectionEnum == (int)SortDirection.Ascending);
            // When printing, the report goes straight to the printer and the viewer receives an
            // empty report instead of the document.
            if (model.Print)
            {
                report.Print(false);
                var reporterts = new Stimulsoft.Report.StiReport();
                return StiMvcViewer.GetReportSnapshotResult(reporterts);
            }
            return StiMvcViewer.GetReportSnapshotResult(report);
        }

        [HttpPost]
        [ValidateAntiForgeryToken]
        [AuthorizeUser(Permissions = [131712], ViewAndEditAreEquals = true)]

        public async Task<ActionResult> Control(ControlReportModel model, string command)
        {
            // The model is stored only for the view/print/reload command; other commands leave the
            // viewer's TempData untouched.
            if (command == Strings.ViewPrintReload)
                TempData[ReportTempDataKey] = model;

            return await MashoolSarasha1DailyMehrMahEsfand2Sok1Unique(model);
        }

        [AuthorizeUser(Permissions = [131712], ViewAndEditAreEquals = true)]
        [HttpPost]
        public ActionResult ControlStimulsoftReport()
        {
            var model = (ControlReportModel?)TempData[ReportTempDataKey];
            if (model == null)
            {
                var reporterts = new Stimulsoft.Report.StiReport();
                return StiMvcViewer.GetReportSnapshotResult(reporterts);
            }

            InitBaseReportLists(model);

            // Unlike the performance report, the card number here comes from
            // SelectedKarkardFactor, and the same value is later cast to CardNumberEnumeration.
            var branchCard = CachedParams.AllActiveCards.FirstOrDefault(x => x.CardNumber == model.SelectedKarkardFactor);

            if (branchCard == null)
            {
                var reporterts = new Stimulsoft.Report.StiReport();
                return StiMvcViewer.GetReportSnapshotResult(reporterts);
            }

            // Day 1 of the chosen Persian month is used only to get the year and month name for
            // the report subtitle; an invalid year or month fails here.
            var persianDateTime = new PersianDateTime(model.Year, model.Month, 1);

            var filter = BuildSelectedEmployeesPredicate(model);

            var reports = new KarkerdReports(SecurityContext.GetCurrentUserForReport, model.Print, false, false, "", "", false, false, "");
            // This report is never grouped and is always ordered by employee number ascending,
            // whatever the form holds; MaxTime, MinTime and the control-factor sorting decide the
            // rows shown.
            var report = reports.GetControlPersonelKarkerd(filter, model.Year, model.Month, (CardNumberEnumeration)model.SelectedKarkardFactor, null, model.MaxTime, model.MinTime, model.SortByControlsFactors, model.DescendingSorting, Resources.Menu_131712, ExtensionMethods.ToCurrentCultureNumber(string.Format("{0} {1} - {2} {3}", Resources.Year, persianDateTime.Year, Resources.Month, persianDateTime.MonthName)), false, ReportsGroupByItemEnum.None, ReportsOrderByItemEnum.EmpNo, true);

            if (model.Print)
            {
                report.Print(false);
                var reporterts = new Stimulsoft.Report.StiReport();
                return StiMvcViewer.GetReportSnapshotResult(reporterts);
            }
            return StiMvcViewer.GetReportSnapshotResult(report);
        }
    }

    // From DalnoroReportsController.SelectiveSections.cs: another version's: JsonKarkardReportsColumnParser,
    // KarkerdReports.GetSummaryInfo, KarkerdTableTypeEnumeration, the GroupBy* grouping names and
    // DtoEmployeeSummaryInformation.SectionId/BranchId/WorkGroupId/PayGroupTypeId stand in no part.
    public partial class DalnoroReportsController
    {
    /// <summary>
    /// Builds the monthly work-performance report for the selected employees. The model arrives
    /// through TempData, so a missing or expired entry yields an empty report instead of an error.
    /// </summary>
    [AuthorizeUser(Permissions = new[] { 131713 }, ViewAndEditAreEquals = true)]
    [HttpPost]
    public ActionResult SelectiveKarkardStimulsoftReport()
    {
      var model = TempData[ReportTempDataKey] as SelectiveKarkardReportModel;
      if (model == null)
        return StiMvcViewer.GetReportSnapshotResult(new StiReport());

      var karkardReportsColumns = JsonKarkardReportsColumnParser(model.SelectedKarkardReportsColumns1InJsonFormat);

      var predicate = BuildSelectedEmployeesPredicate(model);
      List<DtoEmployeeSummaryInformation> dtoEmployeeSummaryInformations = employeeService.EmployeeGetListSummaryInformationWithNoFilter(predicate);

      List<int> sectionIds;
      KarkerdGroupingFieldEnumeration karkerdGrouping;

      // sectionIds holds whatever id the chosen grouping uses (section, branch, work group or pay
      // group), not only section ids. karkerdGrouping must match it so the summary reads the list
      // by the right field.
      switch (model.ReportsGroupByItemEnum)
      {
        case ReportsGroupByItemEnum.GroupByNothing:
          sectionIds = dtoEmployeeSummaryInformations.Select(o => o.SectionId).ToList();
          karkerdGrouping = KarkerdGroupingFieldEnumeration.SectionId;
          break;
        case ReportsGroupByItemEnum.GroupByBranch:
          sectionIds = dtoEmployeeSummaryInformations.Select(o => o.BranchId).ToList();
          karkerdGrouping = KarkerdGroupingFieldEnumeration.BranchId;
          break;
        case ReportsGroupByItemEnum.GroupByWorkGroup:
          // Employees with no work group are dropped here, so they do not appear in a work-group
          // report at all.
          sectionIds = dtoEmployeeSummaryInformations.Where(o => o.WorkGroupId.HasValue)
            .Select(o => o.WorkGroupId.Value).ToList();
          karkerdGrouping = KarkerdGroupingFieldEnumeration.WorkGroupId;
          break;
        // Any unrecognised grouping value falls back to pay-group grouping.
        case ReportsGroupByItemEnum.GroupByPayGroup:
        default:
          sectionIds = dtoEmployeeSummaryInformations.Select(o => o.PayGroupTypeId).ToList();
          karkerdGrouping = KarkerdGroupingFieldEnumeration.PaygroupTypeId;
          break;
      }

      KarkerdReports karkerdReports = new KarkerdReports(SecurityContext.GetCurrentUserForReport, model.Print, false, false, "",
                                                            "", false, false, "");
      var reportTitle = "";

      reportTitle = "گزارش عملکرد ماهیانه پرسنل";
      var reportSubTitle = FormatMonthRange(model.StartPersianDateTime, model.EndPersianDateTime);
      // With exactly one column selected, its title is added to the subtitle. With zero or several
      // columns the subtitle is only the month range.
      if (karkardReportsColumns?.Count == 1)
      {
        reportSubTitle = $"{reportSubTitle} {karkardReportsColumns.FirstOrDefault().Title}";
      }

      // Only the year and month of each Persian date are passed, so the day part of the selection
      // never affects the range.
      StiReport report = karkerdReports.GetSummaryInfo(karkardReportsColumns, model.StartPersianDateTime
          .Year, model.StartPersianDateTime.Month, model.EndPersianDateTime.Year, model.EndPersianDateTime.Month, sectionIds,
          karkerdGrouping, KarkerdFunctionEnumeration.Summation, reportTitle, reportSubTitle,
          model.IsReportContinuous == true ? true : false, model.ReportsGroupByItemEnum, model.ReportsOrderByItemEnum, false);

      // When printing, the report goes to the printer and the viewer gets an empty report, so
      // nothing is also shown in the browser.
      if (model.Print)
      {
        report.Print(false);
        return StiMvcViewer.GetReportSnapshotResult(new StiReport());
      }

      return StiMvcViewer.GetReportSnapshotResult(report);
    }

    [AuthorizeUser(Permissions = new[] { 131714 }, ViewAndEditAreEquals = true)]
    [HttpPost]
    public ActionResult SelectiveSectionsStimulsoftReport()
    {
      var model = TempData[ReportTempDataKey] as SelectiveSectionsReportModel;
      if (model == null)
        return StiMvcViewer.GetReportSnapshotResult(new StiReport());

      List<int> selectedValues = new List<int>();
      var karkardReportsColumns = JsonKarkardReportsColumnParser(model.SelectedKarkardReportsColumns1InJsonFormat);

      // A blank selection leaves the list empty rather than failing in the JSON parser.
      if (!string.IsNullOrWhiteSpace(model.SelectedSectionNumbersInJsonFormat))
        selectedValues = JsonConvert.DeserializeObject<List<int>>(model.SelectedSectionNumbersInJsonFormat);


      KarkerdReports karkerdReports = new KarkerdReports(SecurityContext.GetCurrentUserForReport, model.Print, false, false, "",
                                                              "", false, false, "");

      // Section ids are passed with an unspecified grouping field. The employee-monthly-data
      // report type switches the function to the per-employee monthly summation, and every other
      // type uses the plain summation.
      StiReport report = karkerdReports.GetSummaryInfo(karkardReportsColumns, model.StartYear
          , model.StartMonth, model.EndYear, model.EndMonth, selectedValues,
          KarkerdGroupingFieldEnumeration.UnSpecified, ((KarkerdTableTypeEnumeration)model.ReportType == KarkerdTableTypeEnumeration.EmployeeMonthlyData ? KarkerdFunctionEnumeration.EmpMonthlySummation : KarkerdFunctionEnumeration.Summation), Resources.Menu_131714,
          FormatMonthRange(model.StartPersianDateTime, model.EndPersianDateTime), false,
           ReportsGroupByItemEnum.GroupByNothing, ReportsOrderByItemEnum.OrderByEmployee, false);

      if (model.Print)
      {
        report.Print(false);
        return StiMvcViewer.GetReportSnapshotResult(new StiReport());
      }

      return StiMvcViewer.GetReportSnapshotResult(report);
    }
    }

    // From DalnoroReportsController.YearlyReports.cs: another version's: StimulsoftReportResult,
    // GetYearly*Report, the models' IsSaham and
    // KarkerdReports.GetListForAttendanceYearlly/GetSummaryInfoPerYear stand in no part.
    public partial class DalnoroReportsController
    {
        [ValidateAntiForgeryToken]
        [AuthorizeUser(Permissions = new int[] { 131715 }, ViewAndEditAreEquals = true)]
        [HttpPost]
        public async System.Threading.Tasks.Task<ActionResult> YearlyPresenceAbsence(YearlyPresenceAbsenceReportModel model, string command)
        {
            StimulsoftReportResult action;

            action = await GetYearlyPresenceAbsenceReport(model, command);

            // The model is stored for the viewer's follow-up request; clearing it to null when no
            // report was built stops a stale model from an earlier request being rendered.
            TempData[ReportTempDataKey] = action == null ? null : action.Model;

            if (!ModelState.IsValid || action == null)
                return View(model);

            return action;
        }

        [AuthorizeUser(Permissions = new int[] { 131715 }, ViewAndEditAreEquals = true)]
        [HttpPost]
        public ActionResult YearlyPresenceAbsenceStimulsoftReport()
        {
            // The model only arrives via TempData set by the matching POST action; TempData is
            // read once, so a second viewer request (refresh, page change) finds null and gets an
            // empty report instead of throwing.
            var model = TempData[ReportTempDataKey] as YearlyPresenceAbsenceReportModel;
            if (model == null)
            {
                var emptyReport = new Stimulsoft.Report.StiReport();
                return StiMvcViewer.GetReportSnapshotResult(emptyReport);
            }

            var searchPredicate = BuildSelectedEmployeesPredicate(model);

            KarkerdReports karkerdReports = new KarkerdReports(SecurityContext.GetCurrentUserForReport, model.Print, false, false, "", "", model.IsSaham, false, "");

            // Grouping and ordering are fixed to the enum value 1 here, unlike the yearly work
            // summary, which takes them from the model.
            var stiReport = karkerdReports.GetListForAttendanceYearlly(searchPredicate, model.Year, Properties.Resources.Menu_131715, Properties.Resources.Year + " " + model.Year.ToCurrentCultureNumber(), false, (ReportsGroupByItemEnum)1, (ReportsOrderByItemEnum)1, false);

            // When printing is requested the report goes to the printer on the server and the
            // viewer receives a blank report, so the pages are not also shown on screen.
            if (model.Print)
            {
                stiReport.Print(false);

                var report = new Stimulsoft.Report.StiReport();
                return StiMvcViewer.GetReportSnapshotResult(report);
            }

            return StiMvcViewer.GetReportSnapshotResult(stiReport);
        }

        [ValidateAntiForgeryToken]
        [AuthorizeUser(Permissions = new int[] { 131716 }, ViewAndEditAreEquals = true)]
        [HttpPost]
        public async System.Threading.Tasks.Task<ActionResult> YearlyOperationKarkard(YearlyOperationKarkardReportModel model, string command)
        {
            StimulsoftReportResult action;

            action = await GetYearlyOperationKarkardReport(model, command);

            TempData[ReportTempDataKey] = action == null ? null : action.Model;

            if (!ModelState.IsValid || action == null)
                return View(model);

            return action;
        }

        /// <summary>
        /// Mirrors the presence/absence viewer action: missing TempData yields an empty report, and
        /// printing returns a blank snapshot after sending the report to the printer.
        /// </summary>
        [AuthorizeUser(Permissions = new int[] { 131716 }, ViewAndEditAreEquals = true)]
        [HttpPost]
        public ActionResult YearlyOperationKarkardStimulsoftReport()
        {
            var model = TempData[ReportTempDataKey] as YearlyOperationKarkardReportModel;
            if (model == null)
            {
                var emptyReport = new Stimulsoft.Report.StiReport();
                return StiMvcViewer.GetReportSnapshotResult(emptyReport);
            }

            var searchPredicate = BuildSelectedEmployeesPredicate(model);

            KarkerdReports karkerdReports = new KarkerdReports(SecurityContext.GetCurrentUserForReport, model.Print, false, false, "", "", model.IsSaham, false, "");

            // Branch cards are passed as null; the sort direction becomes true only for ascending
            // order, and continuous layout only when the nullable flag is exactly true.
            var stiReport = karkerdReports.GetSummaryInfoPerYear(searchPredicate, (System.Collections.Generic.List<DtoBranchCard>)null, model.Year, Properties.Resources.Menu_131716, Properties.Resources.Year + " " + model.Year.ToCurrentCultureNumber(), model.IsReportContinuous == true, model.ReportsGroupByItemEnum, model.ReportsOrderByItemEnum, model.SortDirectionEnum == SortDirection.Ascending);

            if (model.Print)
            {
                stiReport.Print(false);

                var report = new Stimulsoft.Report.StiReport();
                return StiMvcViewer.GetReportSnapshotResult(report);
            }

            return StiMvcViewer.GetReportSnapshotResult(stiReport);
        }
    }


    // From DalnoroReportsController.OverWorkPresenceReports.cs: it reads MinTime.StartOfDay, an enumeration no part holds.
    public partial class DalnoroReportsController
    {
        


        public async Task<ActionResult> EzafeInDateReport(EzafeInDateReportModel model, string errorKey)
        
        {
            // The report load starts before any input is checked and runs alongside the validation
            // below, sharing the same model. It is awaited only after the date and time fields
            // have been filled in.
            Task loadTask = GenerateReportAsync(model);
            PrepareSortingOptions(model);

            PersianDateTime date;
            // The pattern accepts either a slash or a dash as the date separator. The check below
            // looks only at the resulting value, not at the parse result.
            bool isValidDate = PersianDateTime.TryParse(model.DateFormatted, out date, @"\/|-");
            if (date <= PersianDateTime.MinValue)
                ModelState.AddModelError("", String.Format(Dalnoro.Web.Properties.Resources.RequiredValidationErrorMessage, Dalnoro.Web.Properties.Resources.Date));
            else
                model.PersianDateTime = date;

            var maxTimeTotalMinutes = DalnoroDateAndTimeMethods.ConvertTimeDurationStringToInt(model.MaxTimeFormatted);
            var minTimeTotalMinutes = DalnoroDateAndTimeMethods.ConvertTimeDurationStringToInt(model.MinTimeFormatted);
            // A null duration compares unequal to zero here (lifted comparison), so only a parsed
            // zero is replaced with the start-of-day value. A null minimum stays null and is
            // reported below.
            if (minTimeTotalMinutes == default(int))
                minTimeTotalMinutes = (int)MinTime.StartOfDay;
            // This report always treats over-work as illegal; RemainKardexReport instead takes
            // this from AllowIllegalOverWorks.
            model.IllegalOverWorks = true;
            // A missing bound on either side adds one time error, and then neither minute field on
            // the model is set.
            if (!maxTimeTotalMinutes.HasValue || !minTimeTotalMinutes.HasValue)
                ModelState.AddModelError("", String.Format(Dalnoro.Web.Properties.Resources.RequiredValidationErrorMessage, Dalnoro.Web.Properties.Resources.Time));
            else
            {
                model.MaxTimeTotalMinutes = DalnoroDateAndTimeMethods.ConvertTimeDurationToMinutes(maxTimeTotalMinutes.Value);
                model.MinTimeTotalMinutes = DalnoroDateAndTimeMethods.ConvertTimeDurationToMinutes(minTimeTotalMinutes.Value);
            }

            // This generate call passes null for the last argument; only RemainKardexReport
            // forwards a caller value.
            Task generateTask = GenerateReportAsync(model.IsReportContinuous, model.GroupById, model.SortDirectionId, model.SortItemId, null);

            await loadTask;
            await generateTask;

            // Invalid input returns at once. Output options and the TempData copy are applied only
            // when no errors were recorded.
            if (!ModelState.IsValid)
                return View(model);

            // errorKey is the key used for the output options of this report.
            ApplyReportOutputOptions(errorKey, model);
            TempData[ReportTempDataKey] = model;

            return View(model);
        }
    }

    // From DalnoroReportsController.MazadMorKardexReports.cs: it compares the month with
    // MonthRecordStatusEnumeration.Month, an enumeration no part holds.
    public partial class DalnoroReportsController
    {
        [HttpPost]
        public async Task<ActionResult> KardexEsthReport(KardexEsthReportModel model, string reportName)
        {
            var task = GenerateReportAsync(model);

            SetKardexEsthOptions(model);

            // The third argument is true only when Month is below the Month status code. The
            // returned array holds the start date at index 0 and the end date at index 1.
            var dates = GetPersianDateRange(model.StartDate, model.EndDate, (model.Month < (byte)MonthRecordStatusEnumeration.Month), WebUserProfileSettingCodesEnumeration.StartDateOfKardex);

            model.StartPersianDateTime = dates[0];

            model.EndPersianDateTime = dates[1];

            ViewBag.StartDateOfKardex = PersianDateTime.Parse(model.StartDate).ToShortDateInt();

            var reportTask = GenerateReportAsync(model.IsReportContinuous, model.GroupById, model.SortDirectionId, model.SortItemId, null);

            await task;
            await reportTask;

            if (!ModelState.IsValid)
                return View(model);

            ApplyReportOutputOptions(reportName, model);
            TempData[ReportTempDataKey] = model;
            return View(model);
        }
    }

    // From DalnoroReportsController.VacationOrMissionReport.cs: they compare the month with eMonthType.Hamal, an
    // enumeration no part holds, and call a four-argument GetMonthRange(string, string, bool, int).
    public partial class DalnoroReportsController
    {
        /// <summary>
        /// Starts loading report data and does not wait for it, so it runs alongside the option
        /// filling and date conversion below. It is awaited before ModelState is read.
        /// </summary>
        public async Task<ActionResult> DailyVacationMissionReport(DailyVacationMissionReportModel model, string errorMessage)
        {
            var loadTask = LoadReportDataAsync(model);

            SetDailyVacationMissionOptions(model);

            // The month flag is true only when Month is below the numeric value of
            // eMonthType.Hamal. Index 0 of the result is the range start and index 1 is the end.
            var persianDates = GetMonthRange(model.StartDate, model.EndDate, (model.Month < (int)eMonthType.Hamal) ? true : false, 0);
            model.StartPersianDateTime = persianDates[0];
            model.EndPersianDateTime = persianDates[1];

            bool? pIsReportContinuous = model.IsReportContinuous;
            int? pGroupById = model.GroupById;
            int? pSortDirectionId = model.SortDirectionId;
            int? pSortItemId = model.SortItemId;

            // Passed as null, which leaves the Excel export choice unset for this build.
            bool? IsExcelExportButtonOrParameter = null;
            var reportTask = GenerateReportAsync(pIsReportContinuous, pGroupById, pSortDirectionId, pSortItemId, IsExcelExportButtonOrParameter);

            var lSelectedCardNos1 = DeserializeSelection<List<Int16>>(model.SelectedCardNos1InJsonFormat, WebUserProfileSettingCodesEnumeration.SelectedCardNos);

            await loadTask;
            await reportTask;
            // Both branches return the same view. Only the valid branch applies the output
            // options and stores the model in TempData.
            if (ModelState.IsValid == false)
                return View(model);

            else
            {
                
                // The message and model go to ApplyReportOutputOptions first, so the model stored
                // in TempData under ReportTempDataKey already carries those options.
                ApplyReportOutputOptions(errorMessage, model);
                TempData[ReportTempDataKey] = model;
                return View(model);
            }
        }

        public async Task<ActionResult> PersentAgentsOrDischargedEmployeesReport(PersentAgentsOrDischargedEmployeesReportModel Model, string ReportName)
        {
            var loadTask = LoadReportDataAsync(Model);
            PopulateEmployeeReportOptions(Model);

            // Month is converted only when it is above zero. Otherwise StartPersianDateTime and
            // EndPersianDateTime keep whatever values the model was bound with.
            if (Model.Month > 0)
            {
                // The flag here follows the same rule as the other reports: true only when Month
                // is below eMonthType.Hamal.
                var persianDates = GetMonthRange(Model.StartDate, Model.EndDate, (Model.Month < (int)eMonthType.Hamal) ? true : false, 0);
                Model.StartPersianDateTime = persianDates[0];
                Model.EndPersianDateTime = persianDates[1];
            }
            bool? pIsReportContinuous = Model.IsReportContinuous;
            int? pGroupById = Model.GroupById;
            int? pSortDirectionId = Model.SortDirectionId;
            int? pSortItemId = Model.SortItemId;

            bool? IsExcelExportButtonOrParameter = null;
            var dataTask = GenerateReportAsync(pIsReportContinuous, pGroupById, pSortDirectionId, pSortItemId, IsExcelExportButtonOrParameter);

            var lSelectedCardNos1 = DeserializeSelection<List<Int16>>(Model.SelectedCardNos1InJsonFormat, WebUserProfileSettingCodesEnumeration.SelectedCardNos);

            // Waits for the data load before validation decides which branch runs.
            await loadTask;
            await dataTask;
            if (ModelState.IsValid == false)
                return View(Model);

            else
            {
                // ReportName takes the place of the message argument that the other report pages
                // pass.
                ApplyReportOutputOptions(ReportName, Model);
                TempData[ReportTempDataKey] = Model;
                return View(Model);
            }
        }

        public async Task<ActionResult> KardexEsthInIntervalReport(KardexEsthInIntervalReportModel Model, string ReportTitle)
        {
            var loadTask = LoadReportDataAsync(Model);
            SetKardexEsthInIntervalOptions(Model);

            // Index 0 of dateRange is the start date and index 1 is the end date.
            var dateRange = GetMonthRange(Model.StartDate, Model.EndDate, (Model.Month < (int)eMonthType.Hamal) ? true : false, 0);
            Model.StartPersianDateTime = dateRange[0];
            Model.EndPersianDateTime = dateRange[1];

            bool? pIsReportContinuous = Model.IsReportContinuous;
            int? pGroupById = Model.GroupById;
            int? pSortDirectionId = Model.SortDirectionId;
            int? pSortItemId = Model.SortItemId;

            bool? IsExcelExportButtonOrParameter = null;
            var reportTask = GenerateReportAsync(pIsReportContinuous, pGroupById, pSortDirectionId, pSortItemId, IsExcelExportButtonOrParameter);

            await loadTask;
            await reportTask;
            if (ModelState.IsValid == false)
                return View(Model);

            else
            {
                
                // ReportTitle is passed where the other pages pass an error message.
                ApplyReportOutputOptions(ReportTitle, Model);
                TempData[ReportTempDataKey] = Model;
                return View(Model);
            }
        }
    }



    // From DalnoroReportsController.UsedYearlyVacationsReport.cs: they pass
    // WebUserProfileDefaultValueEnumeration.YearlyHolidaysDefinitionRefValue, an enumeration no part
    // holds, as the range's default.
    public partial class DalnoroReportsController
    {
        [Authorize, HttpPost, ValidateAntiForgeryToken]
        public async Task<ActionResult> MonthlyMovementsTrubleshootingReport(MonthlyMovementsTrubleshootingReportModel model, string reportName = nameof(MonthlyMovementsTrubleshootingReport))
        {
            // Report generation starts before the synchronous preparation below and is awaited
            // only after it, so the two overlap; awaiting here would run them one after the other.
            var loadTask = GenerateReportAsync(model);

            PrepareReportModel(model);

            // The third argument is true only for Month values up to 12. The last two arguments
            // are the profile setting code for the yearly holidays definition and the default used
            // with it.
            MD.PersianDateTime.PersianDateTime[] persianDates = GetPersianDateRange(
                model.StartDate,
                model.EndDate,
                model.Month < 13,
                DalnoroDefinitions.WebUserProfileSettingCodesEnumeration.YearlyHolidaysDefinitionRefValue,
                DalnoroDefinitions.WebUserProfileDefaultValueEnumeration.YearlyHolidaysDefinitionRefValue
                );

            // The range comes back as a two-element array: index 0 is the start and index 1 is the
            // end.
            model.StartPersianDateTime = persianDates[0];

            model.EndPersianDateTime = persianDates[1];

            // The selected card numbers arrive as JSON and are read as a list of short values. The
            // setting code ties this selection to this report form.
            DeserializeSelection<List<short>>(
                model.SelectedCardNos1InJsonFormat,
                DalnoroDefinitions.WebUserProfileSettingCodesEnumeration.LastAppAccountingCardNumbersInMonthlyMovementsTrubleshootingReportFormRefValue
                );

            await loadTask;

            // On valid input, the output options are applied and the model is put in TempData
            // under ReportTempDataKey so the next request can read it back, and the form is shown
            // again.
            if (ModelState.IsValid)
            {
                ApplyReportOutputOptions(reportName, model);

                TempData[ReportTempDataKey] = model;

                return View(model);
            }

            return View(model);
        }

        [Authorize, HttpPost, ValidateAntiForgeryToken]
        public async Task<ActionResult> DailyMovementsTrubleshootingReport(DailyMovementsTrubleshootingReportModel model, string reportName = nameof(DailyMovementsTrubleshootingReport))
        {
            var loadTask = GenerateReportAsync(model);

            PopulateTroubleshootingModel(model);

            MD.PersianDateTime.PersianDateTime[] persianDates = GetPersianDateRange(
                model.StartDate,
                model.EndDate,
                model.Month < 13,
                DalnoroDefinitions.WebUserProfileSettingCodesEnumeration.YearlyHolidaysDefinitionRefValue,
                DalnoroDefinitions.WebUserProfileDefaultValueEnumeration.YearlyHolidaysDefinitionRefValue
                );

            model.StartPersianDateTime = persianDates[0];

            model.EndPersianDateTime = persianDates[1];

            // Besides sorting, this call also passes the continuous-report flag and the grouping
            // choice. The hourly and yearly-vacation reports pass null for both.
            var saveTask = GenerateReportAsync(model.IsReportContinuous, model.GroupById, model.SortDirectionId, model.SortItemId, null);

            // Unlike the monthly and hourly reports, this form's selection is read as
            // SelectableCards2Model items rather than short card numbers.
            DeserializeSelection<List<SelectableCards2Model>>(
                model.SelectedCardNos2InJsonFormat,
                DalnoroDefinitions.WebUserProfileSettingCodesEnumeration.LastAppAccountingCardNumbersInDailyMovementsTrubleshootingReportFormRefValue
                );

            await loadTask;
            await saveTask;

            if (ModelState.IsValid)
            {
                ApplyReportOutputOptions(reportName, model);

                TempData[ReportTempDataKey] = model;

                return View(model);
            }
            return View(model);
        }

        [Authorize, HttpPost, ValidateAntiForgeryToken]
        public async Task<ActionResult> HourlyMormamWithoutReturnReport(HourlyMormamWithoutReturnReportModel model, string reportName = nameof(HourlyMormamWithoutReturnReport))
        {
            var loadTask = GenerateReportAsync(model);

            ConfigureHourlyMormamWithoutReturnSorting(model);

            MD.PersianDateTime.PersianDateTime[] persianDates = GetPersianDateRange(
                model.StartDate, 
                model.EndDate, 
                model.Month < 13, 
                DalnoroDefinitions.WebUserProfileSettingCodesEnumeration.YearlyHolidaysDefinitionRefValue, 
                DalnoroDefinitions.WebUserProfileDefaultValueEnumeration.YearlyHolidaysDefinitionRefValue);

            model.StartPersianDateTime = persianDates[0];

            model.EndPersianDateTime = persianDates[1];

            // Only sort direction and sort item are passed; continuity and grouping are null for
            // this report.
            var saveTask = GenerateReportAsync(null, null, model.SortDirectionId, model.SortItemId, null);

            DeserializeSelection<List<short>>(
                model.SelectedCardNos1InJsonFormat, 
                DalnoroDefinitions.WebUserProfileSettingCodesEnumeration.LastAppAccountingCardNumbersInHourlyMormamNoReturnReportFormRefValue
                );

            await loadTask;
            await saveTask;

            if (ModelState.IsValid)
            {
                ApplyReportOutputOptions(reportName, model);

                TempData[ReportTempDataKey] = model;

                return View(model);
            }

            return View(model);
        }
    }

    // From DalnoroReportsController.KarkardMultiMonths.cs: their [AuthorizeUser] names a user-function id of another
    // version's constant class (UserPermissionEnum.R_KarkerdModiriyatChart1,
    // R_PartTimeKarkardSummaryInfo, R_KarkerdModiriyatChart_WF_*) that no part holds; their report
    // titles give no id either (the part-time summary is titled with the selective Karkard report's
    // Menu_131713).
    public partial class DalnoroReportsController
    {
        [AuthorizeUser(Permissions = new[] { (int)UserPermissionEnum.R_KarkerdModiriyatChart1 }, ViewAndEditAreEquals = true)]
        public ActionResult KarkardChart()
        {
            // The chart opens on working-hours data shown as a column chart, split by short day
            // name.
            var model = this.CreateDefaultReportModel<KarkardChartReportModel>();
            model.ReportType = ReportsType6Enum.Karkard;
            model.ChartType = ChartType1Enum.ColumnChart;
            model.ChartSeparation = ChartSeperationEnum.DayNameShortName;
            return View(model);
        }

        [AuthorizeUser(Permissions = new[] { (int)UserPermissionEnum.R_PartTimeKarkardSummaryInfo }, ViewAndEditAreEquals = true)]
        public ActionResult PartTimeKarkardSummaryInfo()
        {
            var model = this.CreateDefaultReportModel<PartTimeKarkardSummaryInfoReportModel>();
            InitPartTimeKarkardSummaryLists(model);
            return View(model);
        }

        [ValidateAntiForgeryToken]
        [AuthorizeUser(Permissions = new[] { (int)UserPermissionEnum.R_PartTimeKarkardSummaryInfo }, ViewAndEditAreEquals = true)]
        [HttpPost]
        public async Task<ActionResult> PartTimeKarkardSummaryInfo(PartTimeKarkardSummaryInfoReportModel model, string command)
        {
            if (command == "PartTimeKarkardSummaryInfoSubmit" && ModelState.IsValid)
            {
                TempData[ReportTempDataKey] = model;
                return RedirectToAction("PartTimeKarkardSummaryInfoStimulsoftReport");
            }

            return View(model);
        }

        [AuthorizeUser(Permissions = new[] { (int)UserPermissionEnum.R_PartTimeKarkardSummaryInfo }, ViewAndEditAreEquals = true)]
        public ActionResult PartTimeKarkardSummaryInfoStimulsoftReport()
        {
            var model = (PartTimeKarkardSummaryInfoReportModel)TempData[ReportTempDataKey];
            if (model == null)
            {
                var report = new StiReport();
                return StiMvcViewer.GetReportSnapshotResult(report);
            }

            // This is set again here because the model comes back from the form, and this report
            // must always be limited to hourly contracts.
            model.OnlyHourlyContract = true;
            var builder = BuildSelectedEmployeesPredicate(model);

            // The list follows the order of the checks below, so the report items come out in that
            // order. If no box is ticked, the list stays empty and is passed on that way.
            var reportList = new List<PartTimeKarkardItemEnumeration>();
            if (model.Karkard)
                reportList.Add(PartTimeKarkardItemEnumeration.Karkard);
            if (model.Hozoor)
                reportList.Add(PartTimeKarkardItemEnumeration.Hozoor);
            if (model.S_Mam)
                reportList.Add(PartTimeKarkardItemEnumeration.Mamooriat);
            if (model.R_Mam)
                reportList.Add(PartTimeKarkardItemEnumeration.MamooriatTime);
            if (model.S_Mor)
                reportList.Add(PartTimeKarkardItemEnumeration.Morkhasi);
            if (model.R_Mor)
                reportList.Add(PartTimeKarkardItemEnumeration.MorkhasiTimeEstefade);


            var reports = new KarkerdReports(SecurityContext.GetCurrentUserForReport, model.Print, (model.Hidden == (short)YesNoEnum.Yes), (model.ManagerReportCondition == (short)YesNoEnum.Yes), "", "", (model.ShowNationCode == (short)YesNoEnum.Yes), (model.ReportShowType == (short)YesNoEnum.Yes), "");
            // Unlike the multi-month report, the start and end years come from the chosen dates,
            // so this range can cross a year boundary.
            var reportResult = reports.GetPartTimeKarkardSummaryInfo(builder, model.StartPersianDateTime.Year, model.StartPersianDateTime.Month, model.EndPersianDateTime.Year, model.EndPersianDateTime.Month, reportList, Resources.Menu_131713, FormatMonthRange(model.StartPersianDateTime, model.EndPersianDateTime), model.IsReportContinuous, model.ReportsGroupByItemEnum, model.ReportsOrderByItemEnum, ((int)model.SortDirectionEnum == (int)ReportsOrderByDirectionItemEnum.Ascending));
            if (model.Print)
            {
                reportResult.Print(_Client.PrintWithPageDialog);
                var report = new StiReport();
                return StiMvcViewer.GetReportSnapshotResult(report);
            }
            return StiMvcViewer.GetReportSnapshotResult(reportResult);
        }

        [AuthorizeUser(Permissions = new[] { (int)UserPermissionEnum.R_KarkerdModiriyatChart_WF_Req }, ViewAndEditAreEquals = true)]
        public ActionResult WFRequest()
        {
            var model = this.CreateDefaultReportModel<WorkflowReportModel>();
            InitBaseReportLists(model);
            // The approval filter starts as Empty, so the form opens with no approval state
            // preselected.
            model.FinalApproved = FinalApprovedEnum.Empty;
            return View(model);
        }

        [AuthorizeUser(Permissions = new[] { (int)UserPermissionEnum.R_KarkerdModiriyatChart_WF_ReqNotAccept }, ViewAndEditAreEquals = true)]
        public ActionResult WFRequestNotAccept()
        {
            var model = this.CreateDefaultReportModel<WorkflowReportModel>();
            InitBaseReportLists(model);
            // This screen differs from WFRequest only in its permission and in starting with
            // AcceptCode set to NotMatch.
            model.AcceptCode = AcceptCodeEnum.NotMatch;
            return View(model);
        }

        [AuthorizeUser(Permissions = new[] { (int)UserPermissionEnum.R_KarkerdModiriyatChart_WF_TOM }, ViewAndEditAreEquals = true)]
        public ActionResult WFTurnoverManager()
        {
            var model = this.CreateDefaultReportModel<BaseReportModel>();
            InitBaseReportLists(model);
            return View(model);
        }

        [AuthorizeUser(Permissions = new[] { (int)UserPermissionEnum.R_KarkerdModiriyatChart_WF_ReqCount }, ViewAndEditAreEquals = true)]
        public ActionResult WFRequestCount()
        {
            var model = this.CreateDefaultReportModel<BaseReportModel>();
            InitBaseReportLists(model);
            return View(model);
        }
    }

    // From DalnoroReportsController.ShiftAttendance.cs: a repeat of .ShiftAttendanceReports's AttendanceInSpecificHour
    // post (same parameter types) that only hands the model to the viewer; .ShiftAttendanceReports's, which reads and
    // checks the date and hour, is kept.
    public partial class DalnoroReportsController
    {
        [ValidateAntiForgeryToken]
        [AuthorizeUser(Permissions = new[] { 131316 }, ViewAndEditAreEquals = true)]
        [HttpPost]
        public async Task<ActionResult> AttendanceInSpecificHour(AttendanceInSpecificHourReportModel model, string command)
        {
            // Only the Stimulsoft command is handled; the model travels to the report action
            // through TempData.
            if (command == Dalnoro.Web.Enums.ViewType.Stimulsoft.ToString())
            {
                const string reportTempDataName = ReportTempDataKey;
                TempData[reportTempDataName] = model;
                return Json(new { IsSucceed = true, RedirectAddress = Url.Action(nameof(AttendanceInSpecificHourStimulsoftReport), new { reportTempDataName }) });
            }

            throw new ArgumentException(Dalnoro.Web.Properties.Resources.InvalidRequest);
        }
    }

    // From DalnoroReportsController.KardexEsthVacation.cs: another version's: MorMamReports.GetKardex stands in no part.
    public partial class DalnoroReportsController
    {
        [AuthorizeUser(Permissions =
                new[] { 131213 },
            ViewAndEditAreEquals = true)]
        public ActionResult KardexEsthStimulsoftReport()
        {
            KardexEsthReportModel model = (KardexEsthReportModel)TempData[DalnoroReportsController.ReportTempDataKey];
            if (model == null)
            {
                //فقط برای جلوگیری از خطا در هنگام صدور گزارش به صورت اتوماتیک  
                var nilReport = new StiReport();
                return StiMvcViewer.GetReportSnapshotResult(nilReport);
            }
            var predicate = BuildSelectedEmployeesPredicate(model);
            var mmReport = new MorMamReports(SecurityContext.GetCurrentUserForReport, model.Print, false, false, "",
               "", false, false, "");
            // Dates go to the report as integers built from the Persian start and end; the title
            // is the menu text and the subtitle is the formatted range.
            var report = mmReport.GetKardex(predicate,
                model.StartPersianDateTime.ToDateTimeInt(),
                model.EndPersianDateTime.ToDateTimeInt(), Resources.Menu_131213,
                FormatDateRange(model.StartPersianDateTime, model.EndPersianDateTime),
                (model.IsReportContinuous? 1 : 0) ==
                1, (ReportsGroupByItemEnum)model.ReportsGroupByItemEnum,
                model.ReportsOrderByItemEnum, (int)model.SortDirectionEnum == (int)SortDirection.Descending);
            if (model.Print)
            {
                report.Print(false);
                var nilReport = new StiReport();
                return StiMvcViewer.GetReportSnapshotResult(nilReport);
            }
            return StiMvcViewer.GetReportSnapshotResult(report);
        }
    }

    // From DalnoroReportsController.VacationOrDischarged.cs: another version's: MorMamReports.GetKardexForCards,
    // GetCardsInformation, GetCardSortCriteriaOfModel/GetCardsBySortCriteria, and the models'
    // InitStartDate/InitEndDate, CardNos, SortByEnum and barcode/PDF options stand in no part.
    public partial class DalnoroReportsController
    {
        [AuthorizeUser(Permissions = new int[] { 131215 }, ViewAndEditAreEquals = true)]
        public ActionResult DailyVacationMissionStimulsoftReport()
        {
            var reportModel = TempData[ReportTempDataKey] as DailyVacationMissionReportModel;
            // TempData is read once, so a refresh or a direct visit finds no model here; an empty
            // report is returned instead of failing, and the viewer shows a blank snapshot.
            if (ReferenceEquals(reportModel, null))
            {
                Stimulsoft.Report.StiReport empReport = new Stimulsoft.Report.StiReport();
                return StiMvcViewer.GetReportSnapshotResult(empReport);
            }
            ServicePredicateBuilder<DtoEmployeeSummaryInformation> empPb = BuildSelectedEmployeesPredicate(reportModel);
            var cards = GetCardsInformation(reportModel.CardTypes, reportModel.SelectedCardNos1InJsonFormat);

            Dalnoro.Report.MorMamReports report = new Dalnoro.Report.MorMamReports(SecurityContext.GetCurrentUserForReport, reportModel.Print,
                reportModel.IsBarcodePrintMode, reportModel.IsPrefixAndSuffixTextDesign,
                "", "", reportModel.UseHandWorkLog, reportModel.ShowSameRecordsInMultipleRow,
                reportModel.FlowsInFilePdf);
            // Dates are passed as short integer dates here, while the other two reports pass
            // PersianDateTime values; the report method decides which form it accepts.
            Stimulsoft.Report.StiReport empReport = report.GetKardexForCards(empPb, cards,
                                                                             reportModel.StartPersianDateTime.ToShortDateInt(),
                                                                reportModel.EndPersianDateTime.ToShortDateInt(),
                                                                reportModel.ColumnFor,
                                                                Resources.Menu_131215,
                                                                FormatDateRange(reportModel.StartPersianDateTime,
                                                                    reportModel.EndPersianDateTime),
                                                                reportModel.IsReportContinuous == true,
                                                                reportModel.ReportsGroupByItemEnum,
                                                                reportModel.ReportsOrderByItemEnum,
                                                                reportModel.SortDirectionEnum == SortDirection.Ascending);
            // Print is compared with true so that a null value falls through to the on-screen
            // viewer.
            if (reportModel.Print == true)
            {
                // The false argument prints without showing a print dialog, which matters because
                // this runs inside a web request with no user at the server.
                empReport.Print(false);
                // When printing, the report goes to the printer on the server side and the viewer
                // gets an empty report, so the page does not render the same pages a second time.
                Stimulsoft.Report.StiReport report1 = new Stimulsoft.Report.StiReport();
                return StiMvcViewer.GetReportSnapshotResult(report1);
            }
            else
            {
                return StiMvcViewer.GetReportSnapshotResult(empReport);
            }

        }

        [ValidateAntiForgeryToken]
        [AuthorizeUser(Permissions = new int[] { 131216 }, ViewAndEditAreEquals = true)]
        [HttpPost]
        public async System.Threading.Tasks.Task<ActionResult> EmployeesInVacationOrMission(EmployeesInVacationOrMissionReportModel model, string command)
        {
            // The initial dates are kept from the first post so later postbacks can still see the
            // range the form opened with.
            if (model.InitStartDate == null) model.InitStartDate = model.StartPersianDateTime;
            if (model.InitEndDate == null) model.InitEndDate = model.EndPersianDateTime;
            // This marks the request as a postback, which stops the option filler from overwriting
            // the date the user picked.
            ViewBag.IsPostBack = true;
            // Only the card list refresh command does work here; any other command just redisplays
            // the form with the posted values.
            if (command == "RefreshCardNosDataSource")
            {
                // PageNo is one-based on the form, while the lookup takes a zero-based page, so
                // page 1 becomes 0.
                model.CardNosDataSource =
                    await GetCardsBySortCriteria(model.SortByEnum, GetCardSortCriteriaOfModel(model),
                        model.CardTypes,
                        model.CardNos, model.FilterValue, model.IsWorkStatus, model.PageNo - 1, model.SelectedId);
            }
            return View(model);
        }

        [AuthorizeUser(Permissions = new int[] { 131216 }, ViewAndEditAreEquals = true)]
        public ActionResult EmployeesInVacationOrMissionStimulsoftReport()
        {
            var reportModel = TempData[ReportTempDataKey] as EmployeesInVacationOrMissionReportModel;
            if (ReferenceEquals(reportModel, null))
            {
                Stimulsoft.Report.StiReport empReport = new Stimulsoft.Report.StiReport();
                return StiMvcViewer.GetReportSnapshotResult(empReport);
            }
            ServicePredicateBuilder<DtoEmployeeSummaryInformation> empPb = BuildSelectedEmployeesPredicate(reportModel);
            var cards = GetCardsInformation(reportModel.CardTypes, reportModel.SelectedCardNos1InJsonFormat);

            Dalnoro.Report.MorMamReports report = new Dalnoro.Report.MorMamReports(SecurityContext.GetCurrentUserForReport, reportModel.Print,
                reportModel.IsBarcodePrintMode, reportModel.IsPrefixAndSuffixTextDesign,
                "", "", reportModel.UseHandWorkLog, reportModel.ShowSameRecordsInMultipleRow,
                reportModel.FlowsInFilePdf);
            // The same day is passed as both start and end, so this report covers a single date:
            // who is on leave or mission that day.
            Stimulsoft.Report.StiReport empReport = report.GetPersonelInMorMam(empPb, cards,
                                                                reportModel.PersianDate,
                                                                reportModel.PersianDate,
                                                                Resources.Menu_131216,
                                                                Resources.At + " " + Resources.Date + " " + reportModel.PersianDate.ToShortDateString(),
                                                                reportModel.IsReportContinuous == true,
                                                                reportModel.ReportsGroupByItemEnum,
                                                                reportModel.ReportsOrderByItemEnum,
                                                                reportModel.SortDirectionEnum == SortDirection.Ascending
                                                                );
            if (reportModel.Print == true)
            {
                empReport.Print(false);
                // The same print rule applies: after server printing an empty snapshot goes back
                // to the viewer.
                Stimulsoft.Report.StiReport report1 = new Stimulsoft.Report.StiReport();
                return StiMvcViewer.GetReportSnapshotResult(report1);
            }
            else
            {
                return StiMvcViewer.GetReportSnapshotResult(empReport);
            }

        }

        [ValidateAntiForgeryToken]
        [AuthorizeUser(Permissions = new int[] { 131217 }, ViewAndEditAreEquals = true)]
        [HttpPost]
        public async System.Threading.Tasks.Task<ActionResult> PersentAgentsOrDischargedEmployees(PersentAgentsOrDischargedEmployeesReportModel model, string command)
        {
            // The initial range is captured the same way as in the leave and mission form.
            if (model.InitStartDate == null) model.InitStartDate = model.StartPersianDateTime;
            if (model.InitEndDate == null) model.InitEndDate = model.EndPersianDateTime;
            ViewBag.IsPostBack = true;
            if (command == "RefreshCardNosDataSource")
            {
                model.CardNosDataSource =
                    await GetCardsBySortCriteria(model.SortByEnum, GetCardSortCriteriaOfModel(model),
                        model.CardTypes,
                        model.CardNos, model.FilterValue, model.IsWorkStatus, model.PageNo - 1, model.SelectedId);
            }
            return View(model);
        }

        [AuthorizeUser(Permissions = new int[] { 131217 }, ViewAndEditAreEquals = true)]
        public ActionResult PersentAgentsOrDischargedEmployeesStimulsoftReport()
        {
            var reportModel = TempData[ReportTempDataKey] as PersentAgentsOrDischargedEmployeesReportModel;
            if (ReferenceEquals(reportModel, null))
            {
                Stimulsoft.Report.StiReport empReport = new Stimulsoft.Report.StiReport();
                return StiMvcViewer.GetReportSnapshotResult(empReport);
            }
            ServicePredicateBuilder<DtoEmployeeSummaryInformation> empPb = BuildSelectedEmployeesPredicate(reportModel);
            var cards = GetCardsInformation(reportModel.CardTypes, reportModel.SelectedCardNos1InJsonFormat);

            Dalnoro.Report.MorMamReports report = new Dalnoro.Report.MorMamReports(SecurityContext.GetCurrentUserForReport, reportModel.Print,
                reportModel.IsBarcodePrintMode, reportModel.IsPrefixAndSuffixTextDesign,
                "", "", reportModel.UseHandWorkLog, reportModel.ShowSameRecordsInMultipleRow,
                reportModel.FlowsInFilePdf);
            // Presence or discharge is reported over the whole chosen range, with the range text
            // built by FormatDateRange for the header.
            Stimulsoft.Report.StiReport empReport = report.GetWithAttendance(empPb, cards,
                                                                reportModel.StartPersianDateTime,
                                                                reportModel.EndPersianDateTime,
                                                                Resources.Menu_131217,
                                                                FormatDateRange(reportModel.StartPersianDateTime,
                                                                    reportModel.EndPersianDateTime),
                                                                reportModel.IsReportContinuous == true,
                                                                reportModel.ReportsGroupByItemEnum,
                                                                reportModel.ReportsOrderByItemEnum,
                                                                reportModel.SortDirectionEnum == SortDirection.Ascending);
            if (reportModel.Print == true)
            {
                empReport.Print(false);
                // When printing, the viewer again receives an empty report, so the output goes
                // only to the printer.
                Stimulsoft.Report.StiReport report1 = new Stimulsoft.Report.StiReport();
                return StiMvcViewer.GetReportSnapshotResult(report1);
            }
            else
            {
                return StiMvcViewer.GetReportSnapshotResult(empReport);
            }

        }
    }

    // From DalnoroReportsController.HourlyPermitsVacations.cs: another version's: GetDtoBranchCardByCardNos and
    // KarkerdReports.GetHourlyCertification stand in no part.
    public partial class DalnoroReportsController
    {
        [AuthorizeUser(Permissions = new[] { 131218 }, ViewAndEditAreEquals = true)]
        public ActionResult HourlyPermitsInIntervalStimulsoftReport()
        {
            // TempData keeps the model for one read only. A reload, or opening this action
            // directly, finds nothing here and gets the empty report below.
            var model = (HourlyPermitsInIntervalReportModel)TempData[ReportTempDataKey];

            // With no model there are no filters to build a query from, so an empty report
            // snapshot is returned.
            if (model == null)
            {
                var report = new StiReport();
                return StiMvcViewer.GetReportSnapshotResult(report);
            }

            var parentPredicate = BuildSelectedEmployeesPredicate(model);

            // The card filter is resolved from the posted JSON list of card numbers and the chosen
            // card types before the report is built.
            List<DtoBranchCard> selectedCards = GetDtoBranchCardByCardNos(model.CardTypes, model.SelectedCardNos1InJsonFormat, true);

            var klkardReport = new KarkerdReports(SecurityContext.GetCurrentUserForReport, model.Print,
                                                       true, false, string.Empty, string.Empty, false, false, "");

            // The Persian start and end dates are converted to DateTime for the query. The same
            // pair is formatted separately for the report's date range caption.
            var resultForReport = klkardReport.GetHourlyCertification(parentPredicate, model.StartPersianDateTime.ToDateTime(),
                                                                         model.EndPersianDateTime.ToDateTime(), selectedCards, model.StartTime,
                                                                         model.EndTime, Resources.Menu_131218, FormatDateRange(model.StartPersianDateTime, model.EndPersianDateTime),
                                                                         model.IsReportContinuous, model.ReportsGroupByItemEnum, model.ReportsOrderByItemEnum,
                                                                         model.SortDirectionEnum == SortDirection.Ascending);

            // When Print is set, the report is printed by Print(false) and the viewer gets an
            // empty snapshot, so the report is not also shown on screen.
            if (model.Print)
            {
                resultForReport.Print(false);
                var report = new StiReport();
                return StiMvcViewer.GetReportSnapshotResult(report);
            }
            return StiMvcViewer.GetReportSnapshotResult(resultForReport);

        }
    }

    // From DalnoroReportsController.MonthlyMovementsTrubleshooting.cs: another version's: DtoBranchCard.Card_No_Or_OrderCode and
    // KarkerdReports.GetMonthlyTroubleshooting stand in no part.
    public partial class DalnoroReportsController
    {
        [AuthorizeUser(Permissions = new int[] { 131312 }, ViewAndEditAreEquals = true)]
        public ActionResult MonthlyMovementsTrubleshootingStimulsoftReport()
        {
            // TempData holds the model for one read, so refreshing the viewer finds null and gets
            // an empty snapshot instead of an exception.
            var model = TempData[ReportTempDataKey] as MonthlyMovementsTrubleshootingReportModel;
            if(model is null)
            {
                var report1 = new Stimulsoft.Report.StiReport();
                return StiMvcViewer.GetReportSnapshotResult(report1);
            }
            var servicePredicateBuilder = BuildSelectedEmployeesPredicate(model);
            var karkerdReports = new KarkerdReports(SecurityContext.GetCurrentUserForReport, model.Print);
            //تکمیل لیست کارتهای شعب بر اساس ورودی ها
            var selectableCards2Model = JsonConvert.DeserializeObject<List<SelectableCards2Model>>(model.SelectedCardNos2InJsonFormat);
            var dtoBranchCards = Mapper.Map<List<DtoBranchCard>>(selectableCards2Model).Where(w => w != null).ToList();
            foreach (var item in selectableCards2Model)
            {
                // Matching ignores case, so a card number that differs only in letter case from a
                // mapped card updates that card instead of adding a second entry.
                var branchCard = dtoBranchCards.FirstOrDefault(f => f.Card_No_Or_OrderCode.ToLower() == item.CardNo.ToLower());
                if (branchCard is null)
                {
                    // Cards that the mapper turned into null, or that no mapped card matches,
                    // still get an entry here, so every selected card reaches the report.
                    branchCard = new DtoBranchCard() { BoolValue = item.BoolValue, Card_No = item.CardNo };
                    dtoBranchCards.Add(branchCard);
                }
                branchCard.MinSumForMonth = item.MinSumValueTimeFormatted.ConvertTimeDurationStringToInt();
                branchCard.BoolValue = item.BoolValue;
                branchCard.Count = item.Number;
                // Daily cards take their limits as plain integers; a value that does not parse
                // leaves the limit at zero. Other cards take them as time durations converted to
                // an integer.
                if (item.IsDaily)
                {
                    int.TryParse(item.MinValue, out int minValue);
                    int.TryParse(item.MaxValue, out int maxValue);
                    branchCard.IntergerMinValue = minValue;
                    branchCard.IntergerMaxValue = maxValue;
                }
                else
                {
                    branchCard.IntergerMinValue = item.MinValue.ConvertTimeDurationStringToInt();
                    branchCard.IntergerMaxValue = item.MaxValue.ConvertTimeDurationStringToInt();
                }
            }
            // Only the first branch card is passed on, so the order of the selected-cards JSON
            // decides which card the report uses; an empty selection makes First throw.
            var report = karkerdReports.GetMonthlyTroubleshooting(servicePredicateBuilder,
                                                                        model.StartPersianDateTime.ToDateTime(),
                                                                        model.EndPersianDateTime.ToDateTime(),
                                                                        dtoBranchCards.First(), string.Concat(new[]
                                                                        {
                                                                            Resources.Menu_131312,
                                                                            " ", Environment.NewLine, Environment.NewLine, " ",
                                                                            FormatDateRange(model.StartPersianDateTime, model.EndPersianDateTime)
                                                                        }),
                                                                        model.ReportManualKarkardEmployees, model.ReportFullTimeKarkardEmployees, model.ReportTitle ?? "", model.IsReportContinuous,
                                                                        model.ReportsGroupByItemEnum, model.ReportsOrderByItemEnum, model.SortDirectionEnum == SortDirection.Ascending);
            // When printing, the report is sent to the printer here and the viewer is handed an
            // empty report, so its content is not shown twice.
            if (model.Print)
            {
                report.Print();
                var report1 = new Stimulsoft.Report.StiReport();
                return StiMvcViewer.GetReportSnapshotResult(report1);
            }

            return StiMvcViewer.GetReportSnapshotResult(report);
        }
    }

    // From DalnoroReportsController.ShiftAttendance.cs: another version's: ViewType.Stimulsoft, CreateJson,
    // Resources.InvalidRequest, the report-title helpers (GroupingPartTitle, SubUnitTitle,
    // IsZDarContent...), ReportsIsContinuousEnum/ReportsIsAutoPrintEnum and
    // KarkerdReports.GetEmployeeHozourInInterval stand in no part.
    public partial class DalnoroReportsController
    {
        [ValidateAntiForgeryToken]
        [AuthorizeUser(Permissions = new[] { 131513 }, ViewAndEditAreEquals = true)]
        [HttpPost]
        public async Task<ActionResult> EmployeesInShift(EmployeesInShiftReportModel model, string command)
        {
            // Only the Stimulsoft command is handled. The model is parked in TempData and the
            // client is sent to the report action, which reads it on the next request; any other
            // command throws.
            if (command == nameof(ViewType.Stimulsoft))
            {
                const string reportTempDataName = ReportTempDataKey;
                TempData[reportTempDataName] = model;
                return CreateJson(new { IsSucceed = true, RedirectAddress = Url.Action(nameof(EmployeesInShiftStimulsoftReport), new { reportTempDataName }) });
            }

            throw new ArgumentException(Resources.InvalidRequest);
        }

        [AuthorizeUser(Permissions = new[] { 131513 }, ViewAndEditAreEquals = true)]
        public async Task<ActionResult> EmployeesInShiftStimulsoftReport()
        {
            // The model is read under this key, so it must match the key the POST action stored it
            // under.
            const string reportTempDataName = "ReportTempDataName";
            var model = TempData[reportTempDataName] as EmployeesInShiftReportModel;
            // The model is null when the TempData entry was already consumed or expired, or holds
            // another model type; an empty report is shown instead of failing.
            if (model == null)
                return Dalnoro.Common.Helper.StimulsoftReportHelper.CreateEmptyStimulsoftReport();

            var officeId = SecurityContext.User.OfficeId;
            List<int> organizationPostIds;
            List<DtoEmpCurPost> dtoEmpCurPostsForEditRecord;
            // The post IDs and current-post list come back through out parameters and are not used
            // by this report; only the filter is passed on.
            var serviceFilter = CreateFilterForGetEmployeeSummaryInformations(officeId, null, model, out organizationPostIds, out dtoEmpCurPostsForEditRecord);

            var report = new EmpGrpReports(SecurityContext.GetCurrentUserForReport, model.Print,
                IsZDarContent, IsZAssignLocDescInColumn, SubUnitTitle, GroupingPartTitle, IsFilterByActiveEmplyeesOnly, IsJobDescInColumn, "");
            // Keep retains the TempData entry past this request; without it the entry is dropped
            // once read here, and a later request for the same report would get no model and fall
            // back to the empty report.
            TempData.Keep(reportTempDataName);
            StiReport finalReport = report.GetInInterval(serviceFilter,
                model.FromPersianDateTime.PersianDateTimeToStringPersian(),
                model.ToPersianDateTime.PersianDateTimeToStringPersian(), ReportTtl,
                ReportTitleHelper.ReportDateAndTime(model.FromPersianDateTime, model.ToPersianDateTime),
                model.ReportType == ReportsType2Enum.ByDate, (model.IsReportContinuous ? 1 : 0) == (int)ReportsIsContinuousEnum.Continuous);

            // When printing, the report goes straight to the printer and the viewer receives an
            // empty report.
            if (model.Print)
            {
                // The argument is true exactly when the Automatic member's value is nonzero;
                // changing that enum value changes whether the print dialog is skipped.
                finalReport.Print(Convert.ToBoolean((int)ReportsIsAutoPrintEnum.Automatic));
                // After printing, an empty report is returned so the viewer does not render the
                // same report a second time.
                return Dalnoro.Web.Helper.StimulsoftReportHelper.CreateEmptyStimulsoftReport();
            }
            return Dalnoro.Web.Helper.StimulsoftReportHelper.CreateStimulsoftReport(finalReport);
        }

        [ValidateAntiForgeryToken]
        [AuthorizeUser(Permissions = new[] { 131514 }, ViewAndEditAreEquals = true)]
        [HttpPost]
        public async Task<ActionResult> MovedEmployeesInShifts(MovedEmployeesInShiftsReportModel model, string command)
        {
            // Only the Stimulsoft command is handled; the model travels to the report action
            // through TempData.
            if (command == nameof(ViewType.Stimulsoft))
            {
                const string reportTempDataName = ReportTempDataKey;
                TempData[reportTempDataName] = model;
                return CreateJson(new { IsSucceed = true, RedirectAddress = Url.Action(nameof(MovedEmployeesInShiftsStimulsoftReport), new { reportTempDataName }) });
            }

            throw new ArgumentException(Resources.InvalidRequest);
        }

        [AuthorizeUser(Permissions = new[] { 131514 }, ViewAndEditAreEquals = true)]
        public ActionResult MovedEmployeesInShiftsStimulsoftReport()
        {
            // A missing or mismatched model yields an empty viewer snapshot rather than an error.
            var model = TempData[ReportTempDataKey] as MovedEmployeesInShiftsReportModel;
            if (model == null)
                return StiMvcViewer.GetReportSnapshotResult(new StiReport());

            ServicePredicateBuilder<DtoEmployeeSummaryInformation> serviceFilter = BuildSelectedEmployeesPredicate(model);

            var report = new EmpGrpReports(SecurityContext.GetCurrentUserForReport, model.Print,
                IsZDarContent, IsZAssignLocDescInColumn, SubUnitTitle, GroupingPartTitle,
                IsFilterByActiveEmplyeesOnly, IsJobDescInColumn, "");
            // The last argument is true only for the Continuous layout; ByDate selects a per-date
            // layout.
            StiReport finalReport = report.GetInInterval(serviceFilter,
                model.StartPersianDateTime.PersianDateTimeToStringPersian(),
                model.EndPersianDateTime.PersianDateTimeToStringPersian(),
                Resources.Menu_131514,
                FormatDateRange(model.StartPersianDateTime, model.EndPersianDateTime),
                model.ReportType == ReportsType2Enum.ByDate, (model.IsReportContinuous ? 1 : 0) == (int)ReportsIsContinuousEnum.Continuous);
            // When printing, the report goes straight to the printer and the viewer receives an
            // empty snapshot.
            if (model.Print)
            {
                finalReport.Print(Convert.ToBoolean((int)ReportsIsAutoPrintEnum.Automatic));
                return StiMvcViewer.GetReportSnapshotResult(new StiReport());
            }

            return StiMvcViewer.GetReportSnapshotResult(finalReport);
        }

        [AuthorizeUser(Permissions = new[] { 131316 }, ViewAndEditAreEquals = true)]
        public ActionResult AttendanceInSpecificHourStimulsoftReport()
        {
            // A missing or mismatched model yields an empty viewer snapshot rather than an error.
            var model = TempData[ReportTempDataKey] as AttendanceInSpecificHourReportModel;
            if (model == null)
                return StiMvcViewer.GetReportSnapshotResult(new StiReport());

            ServicePredicateBuilder<DtoEmployeeSummaryInformation> serviceFilter = BuildSelectedEmployeesPredicate(model);

            var report = new KarkerdReports(SecurityContext.GetCurrentUserForReport, model.Print,
                IsZDarContent, IsZAssignLocDescInColumn, SubUnitTitle, GroupingPartTitle,
                IsFilterByActiveEmplyeesOnly, IsJobDescInColumn, "");
            // The same hour is passed as both start and end, so the interval collapses to a single
            // instant on the chosen date.
            StiReport finalReport = report.GetEmployeeHozourInInterval(serviceFilter,
                        model.PersianDateTime.PersianDateTimeToStringPersian(), model.Time, model.Time,
                        model.ReportType == ReportsType4Enum.ByOrderingViewDateForEachId,
                        model.ReportPersonnelsWithExitPermit, Resources.Menu_131316,
                        model.PersianDateTime.ToString(),
                        (model.IsReportContinuous ? 1 : 0) == (int)ReportsIsContinuousEnum.Continuous,
                        model.ReportsGroupByItemEnum, model.ReportsOrderByItemEnum,
                        model.SortDirectionEnum == SortDirection.Ascending);
            // When printing, the report goes straight to the printer and the viewer receives an
            // empty snapshot.
            if (model.Print)
            {
                finalReport.Print(Convert.ToBoolean((int)ReportsIsAutoPrintEnum.Automatic));
                return StiMvcViewer.GetReportSnapshotResult(new StiReport());
            }
            else
                return StiMvcViewer.GetReportSnapshotResult(finalReport);
        }
    }

    // From DalnoroReportsController.KarkardMultiMonths.cs: another version's: YesNoEnum, the model's
    // Provisional/Hidden/ManagerReportCondition/ReportShowType/ShowNationCode,
    // ReportsOrderByDirectionItemEnum and _Client stand in no part.
    public partial class DalnoroReportsController
    {
        [AuthorizeUser(Permissions = new[] { 131718 }, ViewAndEditAreEquals = true)]
        public ActionResult KarkardMultiMonths()
        {
            var model = this.CreateDefaultReportModel<KarkardMultiMonthsReportModel>();
            // The form opens with the provisional option set to No and the report type set to all
            // information.
            model.Provisional = (short)YesNoEnum.No;
            model.ReportType = ReportsType1Enum.AllInformation;
            InitKarkardMultiMonthsLists(model);
            return View(model);
        }

        [AuthorizeUser(Permissions = new[] { 131718 }, ViewAndEditAreEquals = true)]
        public ActionResult KarkardMultiMonthsStimulsoftReport()
        {
            // The model is handed over only through TempData from the POST action, so it is
            // present for one read after that redirect; a direct visit or refresh finds null.
            var model = (KarkardMultiMonthsReportModel)TempData[ReportTempDataKey];
            // Without a model the viewer still needs a report, so an empty StiReport is returned
            // instead of an error.
            if (model == null)
            {
                var report = new StiReport();
                return StiMvcViewer.GetReportSnapshotResult(report);
            }

            var builder = BuildSelectedEmployeesPredicate(model);

            // Each YesNoEnum field becomes a bool by comparing it with Yes, so any value other
            // than Yes counts as false.
            var reports = new KarkerdReports(SecurityContext.GetCurrentUserForReport, model.Print, (model.Hidden == (short)YesNoEnum.Yes), (model.ManagerReportCondition == (short)YesNoEnum.Yes), "", "", (model.ShowNationCode == (short)YesNoEnum.Yes), (model.ReportShowType == (short)YesNoEnum.Yes), "");
            // The same Year is passed as both start and end year, so the range can only cover
            // months within one year. The last flag is true only when the chosen sort direction is
            // Ascending.
            var reportResult = reports.GetPerMonth(builder, model.Year, model.StartMonth, model.Year, model.EndMonth, (int)model.Provisional, (short)model.ReportType == (short)ReportsType1Enum.AllInformation, model.KasrkarInMinutes, Resources.Menu_131718, FormatMonthRange(model.StartPersianDateTime, model.EndPersianDateTime), model.IsReportContinuous, model.ReportsGroupByItemEnum, model.ReportsOrderByItemEnum, ((int)model.SortDirectionEnum == (int)ReportsOrderByDirectionItemEnum.Ascending));
            // When printing, the report is sent to the printer through the print dialog and the
            // viewer gets an empty report, so the page shows nothing besides the print.
            if (model.Print)
            {
                reportResult.Print(_Client.PrintWithPageDialog);
                var report = new StiReport();
                return StiMvcViewer.GetReportSnapshotResult(report);
            }

            return StiMvcViewer.GetReportSnapshotResult(reportResult);
        }
    }

    // From DalnoroReportsController.KardexEsthVacation.cs: they send the browser on to KardexEsthStimulsoftReport and
    // DailyVacationMissionStimulsoftReport, which are out above (MorMamReports.GetKardex,
    // GetKardexForCards).
    public partial class DalnoroReportsController
    {
        [ValidateAntiForgeryToken]
        [AuthorizeUser(Permissions =
                new[] { 131213 },
            ViewAndEditAreEquals = true)]
        [HttpPost]
        public async Task<ActionResult> KardexEsth(KardexEsthReportModel model, string command)
        {
            TempData[ReportTempDataKey] = model;
            if (command == "process")
            {
                return await Task.Run(() =>
                {
                    return Redirect(nameof(KardexEsthStimulsoftReport));
                });
            }
            return null;
        }

        [ValidateAntiForgeryToken]
        [AuthorizeUser(Permissions =
                new[] { 131215 },
            ViewAndEditAreEquals = true)]
        [HttpPost]
        public async Task<ActionResult> DailyVacationMission(DailyVacationMissionReportModel model, string command)
        {
            // Saves the posted model for the next request; the report action named in the redirect
            // has to read it from TempData.
            TempData[ReportTempDataKey] = model;
            if (command == "process")
            {
                return await Task.Run(() =>
                {
                    return Redirect(nameof(DailyVacationMissionStimulsoftReport));
                });
            }
            return null;
        }
    }

    // From DalnoroReportsController.MonthlyMovementsTrubleshooting.cs: it sends the browser on to
    // MonthlyMovementsTrubleshootingStimulsoftReport, out above
    // (KarkerdReports.GetMonthlyTroubleshooting).
    public partial class DalnoroReportsController
    {
        [ValidateAntiForgeryToken]
        [AuthorizeUser(Permissions = new int[] { 131312 }, ViewAndEditAreEquals = true)]
        [HttpPost]
        public async Task<ActionResult> MonthlyMovementsTrubleshooting(MonthlyMovementsTrubleshootingReportModel model, string command)
        {
            // The model travels through TempData and a redirect, so the viewer action can build
            // the report on its own GET request.
            TempData[ReportTempDataKey] = model;
            return RedirectToAction(nameof(MonthlyMovementsTrubleshootingStimulsoftReport));
        }
    }

    // From DalnoroReportsController.TradodModify.cs: the change report's viewer reads the selection as
    // ReportLogDataFileTypeEnumeration.Finger/Card and asks ApplicationEnum.Dalnoro1392; this
    // version's enumeration holds the kinds of change (Insert, Delete, ChangeTime...) and no
    // finger/card members.
    public partial class DalnoroReportsController
    {
        [AuthorizeUser(Permissions = new[] { 131313 }, ViewAndEditAreEquals = true)]
        public ActionResult TradodModifyStimulsoftReport()
        {
            // TempData is read only once, so refreshing the viewer after this request finds no
            // model.
            TradodModifyReportModel model
                                  = TempData[ReportTempDataKey] as TradodModifyReportModel;

            // Without report data in TempData, the viewer gets an empty report instead of an
            // error.
            if ( model == null )
                return StiMvcViewer.GetReportSnapshotResult( new StiReport() );

            List<byte> data = new List<byte>();
            // The selection arrives as a JSON array of bytes; when it is blank, the empty list
            // keeps the loop below from running.
            if (!string.IsNullOrWhiteSpace(model.SelectedTradodModifyTypeInJsonFormat))
                data = JsonConvert
                    .DeserializeObject<List<byte>>(model.SelectedTradodModifyTypeInJsonFormat);
            // Finger is the seed, so an empty or missing selection still searches Finger records,
            // and OR-ing only ever adds types, never removes one.
            ReportLogDataFileTypeEnumeration cmSearchType
                 = ReportLogDataFileTypeEnumeration.Finger;

            // Every listed byte is cast to the enum; a value that is neither Finger nor Card (for
            // example 7) widens the search to both types instead of being dropped.
            foreach (byte state in data)
                switch ((ReportLogDataFileTypeEnumeration) state)
                {
                    case ReportLogDataFileTypeEnumeration.Finger:
                        cmSearchType |= ReportLogDataFileTypeEnumeration.Finger;
                        break;
                    case ReportLogDataFileTypeEnumeration.Card:
                        cmSearchType |= ReportLogDataFileTypeEnumeration.Card;
                        break;
                    default:
                        cmSearchType |= ReportLogDataFileTypeEnumeration.Finger;
                        cmSearchType |= ReportLogDataFileTypeEnumeration.Card;
                        break;
                }

            ServicePredicateBuilder<DtoEmployeeSummaryInformation> predicate
                 = BuildSelectedEmployeesPredicate(model);

            DataFileReports dataFileReports = new DataFileReports
                ( SecurityContext.GetCurrentUserForReport
                , model.Print
                , false, false, "", ""
                , false
                , false, ""
                );

            ApplicationEnum app
                 = ApplicationEnum.Dalnoro1392;

            StiReport stiReport
                 = dataFileReports.GetChanges(predicate
                                      , model.StartPersianDateTime
                                      , model.EndPersianDateTime
                                      , cmSearchType, app
                                      , Properties.Resources.Menu_131313
                                      , FormatDateRange(model.StartPersianDateTime
                                                        , model.EndPersianDateTime)
                                       , model.IsReportContinuous
                                      , model.ReportsGroupByItemEnum
                                      , model.ReportsOrderByItemEnum, false
                                       );
            // A printed report goes straight to the printer, and the viewer is given an empty
            // report so the page does not show it a second time.
            if (model.Print)
            {
                stiReport.Print
                    ( false );
                return StiMvcViewer.GetReportSnapshotResult( new StiReport() );
            }

            return StiMvcViewer.GetReportSnapshotResult
                ( stiReport );
        }
    }

    // From DalnoroReportsController.MovementsTradodReports.cs: it fills the form through PrepareTradodInIntervalReport
    // (DalnoroReportsController.TradodInIntervalReport.cs, out: ReportOrder, ShiftSelectType,
    // TradodType and ReportDataFileType of another version).
    public partial class DalnoroReportsController
    {
        [System.Web.Mvc.HttpPost]
        public async Task<ActionResult> TradodInIntervalReport (TradodInIntervalReportModel model, string reportTitle)
        {
            // The interval report covers a single day, so the end date is forced to the start date
            // before the report task or the date-range lookup reads the model.
            model.EndDate = model.StartDate;

            var _Task = GenerateReportAsync (model);

            this.PrepareTradodInIntervalReport (model);

            var _Task3 = GenerateReportAsync (
                model.IsReportContinuous,
                model.GroupById,
                model.SortDirectionId,
                model.SortItemId,
                model.PrintReportHeaderTitleOnlyOnce);

            var _DatePair = this.GetPersianDateRange (model.StartDate, model.EndDate, model.Month < EmbeddedDataReader.ReadInt32 (54336), DalnoroDefinitions.WebUserProfileSettingCodesEnumeration.TradodInIntervalReportEmbeddedReportFileFullName, EmbeddedDataReader.ReadInt32 (54344));

            model.StartPersianDateTime = _DatePair [0];
            model.EndPersianDateTime = _DatePair [1];

            // The hour pair follows the same order, start first and end second, and is parsed from
            // the formatted form fields.
            var _TimePair = this.ParseHourRange (model.StartTimeFormatted, model.EndTimeFormatted);

            model.StartTime = _TimePair [0];
            model.EndTime = _TimePair [1];

            await _Task;

            if ((this.ModelState.IsValid ? 1 : 0) == EmbeddedDataReader.ReadInt32 (54372))
                return this.View (model);

            ApplyReportOutputOptions (reportTitle, model);

            this.TempData [ReportTempDataKey] = model;

            return this.View (model);
        }
    }
}
