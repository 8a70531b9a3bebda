using System.Web.Optimization;

namespace Dalnoro.Web
{
	public class BundleConfig
	{
		// For more information on bundling, visit https://go.microsoft.com/fwlink/?LinkId=301862
		public BundleConfig()
		{
		}
		public static string GetBundleString(string bundleName)
		{
			string version =StaticAssets.VersionOfSoftware.Replace(".","_");
			return $"{bundleName}{version}";
		}

		public static void RegisterBundles(BundleCollection bundles)
		{
			bundles.Add(new StyleBundle(GetBundleString("~/Content/SiteCss")).Include(
				"~/Content/bootstrap.css"
				, "~/Content/bootstrap-rtl.css"
				, "~/Content/bootstrap-custom.css"
				, "~/Content/bootstrap-print.css"
				, "~/Content/autocomplete.css"
				, "~/Content/treeview.rtl.css"
				, "~/Content/mds.gridview.css"
				, "~/Content/MdBootstrapPersianDateTimePicker/*.css"
				, "~/Content/Chosen/chosen.css"
				, "~/Content/Chosen/bootstrap-chosen.css"
				, "~/Content/font-awesome.css"
				, "~/Content/ion-rangeSlider/normalize.css"
				, "~/Content/ion-rangeSlider/ion.rangeSlider.css"
				, "~/Content/ion-rangeSlider/ion.rangeSlider.skinNice.css"
				, "~/Content/Site.css"));

			bundles.Add(new StyleBundle(GetBundleString("~/Content/uploader")).Include(
				"~/Content/uploader.css"));

			bundles.Add(new StyleBundle(GetBundleString("~/Content/RangSlider")).Include(
				"~/Content/RangSlider.css"));

			bundles.Add(new StyleBundle(GetBundleString("~/Content/TradodKarkard")).Include(
				"~/Content/ReportsContents/TradodKarkard.css"));

			bundles.Add(new StyleBundle(GetBundleString("~/Content/jquery-ui")).Include(
				"~/Content/jquery-ui/jquery-ui.min.css"));

			bundles.Add(new StyleBundle(GetBundleString("~/Content/strongpassword")).Include(
				"~/Content/strongpassword/strgpwd.css"));

			bundles.Add(new ScriptBundle(GetBundleString("~/bundles/prototypes")).Include(
				"~/Scripts/Mds/mds.prototypes.js"));

			bundles.Add(new ScriptBundle(GetBundleString("~/bundles/signalr")).Include(
				"~/Scripts/jquery.signalR*"));

            bundles.Add(new ScriptBundle(GetBundleString("~/bundles/jquery")).Include(
				"~/Scripts/jquery-{version}.js"));

			bundles.Add(new ScriptBundle(GetBundleString("~/bundles/jquery-ui")).Include(
				"~/Scripts/jquery-ui.min.js"));

			bundles.Add(new ScriptBundle(GetBundleString("~/bundles/jqueryval")).Include(
				"~/Scripts/jquery.validate*"));

			bundles.Add(new ScriptBundle(GetBundleString("~/bundles/bootstrap")).Include(
				"~/Scripts/Mds/jquery.bootstrap.validation.js"
				, "~/Scripts/bootstrap.js"
				, "~/Scripts/respond.js"));

			bundles.Add(new ScriptBundle(GetBundleString("~/bundles/homePage")).Include("~/Scripts/Pages/HomePage.js"));

			bundles.Add(new ScriptBundle(GetBundleString("~/bundles/login")).Include("~/Scripts/Pages/Login.js"));

			bundles.Add(new ScriptBundle(GetBundleString("~/bundles/employee")).Include("~/Scripts/Pages/Employee.js"));
            bundles.Add(new ScriptBundle(GetBundleString("~/bundles/cutEmployee")).Include("~/Scripts/Pages/CutEmployee.js"));
            bundles.Add(new ScriptBundle(GetBundleString("~/bundles/user")).Include("~/Scripts/Pages/User.js"));
			bundles.Add(new ScriptBundle(GetBundleString("~/bundles/strpassword")).Include("~/Scripts/Mds/strongpassword.js"));


			bundles.Add(new ScriptBundle(GetBundleString("~/bundles/usersList")).Include("~/Scripts/Pages/UsersList.js"));
			bundles.Add(new ScriptBundle(GetBundleString("~/bundles/EmployeeAuthenticationMethod")).Include("~/Scripts/Pages/EmployeeAuthenticationMethod.js"));
            bundles.Add(new ScriptBundle(GetBundleString("~/bundles/userAccessTimeGroup")).Include("~/Scripts/Pages/UserAccessTimeGroup.js"));
			bundles.Add(new ScriptBundle(GetBundleString("~/bundles/productivity")).Include("~/Scripts/Pages/Productivity.js"));
			bundles.Add(new ScriptBundle(GetBundleString("~/bundles/productivityEmployees")).Include("~/Scripts/Pages/ProductivityEmployees.js"));
			bundles.Add(new ScriptBundle(GetBundleString("~/bundles/groups")).Include("~/Scripts/Pages/Groups.js"));
			bundles.Add(new ScriptBundle(GetBundleString("~/bundles/shifts")).Include("~/Scripts/Pages/Shifts.js"));
			bundles.Add(new ScriptBundle(GetBundleString("~/bundles/empType")).Include("~/Scripts/Pages/EmpType.js"));
			bundles.Add(new ScriptBundle(GetBundleString("~/bundles/displacementEmployeesInGroups")).Include("~/Scripts/Pages/DisplacementEmployeesInGroups.js"));
			bundles.Add(new ScriptBundle(GetBundleString("~/bundles/section")).Include("~/Scripts/Pages/Section.js"));
			bundles.Add(new ScriptBundle(GetBundleString("~/bundles/sysActiveEmployees")).Include("~/Scripts/Pages/SysActiveEmployees.js"));
			bundles.Add(new ScriptBundle(GetBundleString("~/bundles/fixKarEmployees")).Include("~/Scripts/Pages/FixKarEmployees.js"));
			bundles.Add(new ScriptBundle(GetBundleString("~/bundles/peldaviaEmployees")).Include("~/Scripts/Pages/PeldaviaEmployees.js"));
            bundles.Add(new ScriptBundle(GetBundleString("~/bundles/invalidCards")).Include("~/Scripts/Pages/InvalidCards.js"));
            bundles.Add(new ScriptBundle(GetBundleString("~/bundles/withoutFingerPrint")).Include("~/Scripts/Pages/WithoutFingerPrint.js"));
            bundles.Add(new ScriptBundle(GetBundleString("~/bundles/operationalCards")).Include("~/Scripts/Pages/operationalCards.js"));
            bundles.Add(new ScriptBundle(GetBundleString("~/bundles/jobranEmployees")).Include("~/Scripts/Pages/JobranEmployees.js")); 
            bundles.Add(new ScriptBundle(GetBundleString("~/bundles/specialCalendarEmployees")).Include("~/Scripts/Pages/SpecialCalendarEmployees.js"));
			bundles.Add(new ScriptBundle(GetBundleString("~/bundles/specialGroups")).Include("~/Scripts/Pages/SpecialGroups.js"));
			bundles.Add(new ScriptBundle(GetBundleString("~/bundles/empYearSpec")).Include("~/Scripts/Pages/EmpYearSpec.js"));
			bundles.Add(new ScriptBundle(GetBundleString("~/bundles/empYearSpecValue")).Include("~/Scripts/Pages/EmpYearSpecValue.js"));
			bundles.Add(new ScriptBundle(GetBundleString("~/bundles/calendar")).Include("~/Scripts/Pages/Calendar.js"));
			bundles.Add(new ScriptBundle(GetBundleString("~/bundles/groupCalendar")).Include("~/Scripts/Pages/GroupCalendar.js"));
			bundles.Add(new ScriptBundle(GetBundleString("~/bundles/specialEmployeesCalendar")).Include("~/Scripts/Pages/SpecialEmployeesCalendar.js"));
			bundles.Add(new ScriptBundle(GetBundleString("~/bundles/endDateAndExpireDate")).Include("~/Scripts/Pages/EndDateAndExpireDate.js"));
			bundles.Add(new ScriptBundle(GetBundleString("~/bundles/sample")).Include("~/Scripts/Pages/Sample.js"));
			bundles.Add(new ScriptBundle(GetBundleString("~/bundles/cycleProgram")).Include("~/Scripts/Pages/CycleProgram.js"));
			bundles.Add(new ScriptBundle(GetBundleString("~/bundles/oversLimitationEmployees")).Include("~/Scripts/Pages/OversLimitationEmployees.js"));
			bundles.Add(new ScriptBundle(GetBundleString("~/bundles/decreaseMazad")).Include("~/Scripts/Pages/DecreaseMazad.js"));
			bundles.Add(new ScriptBundle(GetBundleString("~/bundles/parameters")).Include("~/Scripts/Pages/Parameters.js"));
			bundles.Add(new ScriptBundle(GetBundleString("~/bundles/tradod")).Include("~/Scripts/Pages/Tradod.js"));
			bundles.Add(new ScriptBundle(GetBundleString("~/bundles/myCartables")).Include("~/Scripts/Pages/MyCartables.js"));
			bundles.Add(new ScriptBundle(GetBundleString("~/bundles/myRequests")).Include("~/Scripts/Pages/MyRequests.js"));
			bundles.Add(new ScriptBundle(GetBundleString("~/bundles/wfRequests")).Include("~/Scripts/Pages/WFRequests.js"));
			bundles.Add(new ScriptBundle(GetBundleString("~/bundles/requestsArchive")).Include("~/Scripts/Pages/RequestsArchive.js"));
			bundles.Add(new ScriptBundle(GetBundleString("~/bundles/setPermission")).Include("~/Scripts/Pages/SetPermission.js"));
			bundles.Add(new ScriptBundle(GetBundleString("~/bundles/receiveVisitor")).Include("~/Scripts/Pages/ReceiveVisitor.js"));
			bundles.Add(new ScriptBundle(GetBundleString("~/bundles/feedback")).Include("~/Scripts/Pages/Feedback.js"));
			bundles.Add(new ScriptBundle(GetBundleString("~/bundles/tradodInSpecificDay")).Include("~/Scripts/Pages/TradodInSpecificDay.js"));
			bundles.Add(new ScriptBundle(GetBundleString("~/bundles/dailyMorMam")).Include("~/Scripts/Pages/DailyMorMam.js"));
			bundles.Add(new ScriptBundle(GetBundleString("~/bundles/dailyMorMamSubmission")).Include("~/Scripts/Pages/DailyMorMamSubmission.js"));
			bundles.Add(new ScriptBundle(GetBundleString("~/bundles/kardexMorMam")).Include("~/Scripts/Pages/KardexMorMam.js"));
			bundles.Add(new ScriptBundle(GetBundleString("~/bundles/manualIncrementDecrementKardex")).Include("~/Scripts/Pages/ManualIncrementDecrementKardex.js"));
			bundles.Add(new ScriptBundle(GetBundleString("~/bundles/overWorkPermits")).Include("~/Scripts/Pages/OverWorkPermits.js"));
			bundles.Add(new ScriptBundle(GetBundleString("~/bundles/overWorkGroup")).Include("~/Scripts/Pages/OverWorkGroupSubmission.js"));
			bundles.Add(new ScriptBundle(GetBundleString("~/bundles/estehSaveMain")).Include("~/Scripts/Pages/EstehSaveMain.js"));
			bundles.Add(new ScriptBundle(GetBundleString("~/bundles/gates")).Include("~/Scripts/Pages/Gates.js"));
			bundles.Add(new ScriptBundle(GetBundleString("~/bundles/devices")).Include("~/Scripts/Pages/Devices.js"));
			bundles.Add(new ScriptBundle(GetBundleString("~/bundles/readout")).Include("~/Scripts/Pages/Readout.js"));
			bundles.Add(new ScriptBundle(GetBundleString("~/bundles/trasferTemplates")).Include("~/Scripts/Pages/DeviceTrasferTemplates.js"));
			bundles.Add(new ScriptBundle(GetBundleString("~/bundles/officialClockChangeTimes")).Include("~/Scripts/Pages/OfficialClockChangeTimes.js"));
			bundles.Add(new ScriptBundle(GetBundleString("~/bundles/grades")).Include("~/Scripts/Pages/Grades.js"));
			bundles.Add(new ScriptBundle(GetBundleString("~/bundles/positions")).Include("~/Scripts/Pages/Positions.js"));
			bundles.Add(new ScriptBundle(GetBundleString("~/bundles/services")).Include("~/Scripts/Pages/Services.js"));
			bundles.Add(new ScriptBundle(GetBundleString("~/bundles/licenses")).Include("~/Scripts/Pages/Licenses.js"));
			bundles.Add(new ScriptBundle(GetBundleString("~/bundles/reportItems")).Include("~/Scripts/Pages/ReportItems.js"));
			bundles.Add(new ScriptBundle(GetBundleString("~/bundles/karkardPrev")).Include("~/Scripts/Pages/KarkardPrev.js"));
			bundles.Add(new ScriptBundle(GetBundleString("~/bundles/karkardManual")).Include("~/Scripts/Pages/KarkardManual.js"));
			bundles.Add(new ScriptBundle(GetBundleString("~/bundles/invitedToWork")).Include("~/Scripts/Pages/InvitedToWork.js"));
			bundles.Add(new ScriptBundle(GetBundleString("~/bundles/changeShift")).Include("~/Scripts/Pages/ChangeShift.js"));
            bundles.Add(new ScriptBundle(GetBundleString("~/bundles/changeShiftForUnique")).Include("~/Scripts/Pages/ChangeShiftForUnique.js"));
            bundles.Add(new ScriptBundle(GetBundleString("~/bundles/Salary")).Include("~/Scripts/Pages/Salary.js"));
			bundles.Add(new ScriptBundle(GetBundleString("~/bundles/salaryFormat")).Include("~/Scripts/Pages/SalaryFormat.js"));
			bundles.Add(new ScriptBundle(GetBundleString("~/bundles/overWorkGroupNew")).Include("~/Scripts/Pages/OverWorkGroupSubmissionNew.js"));
			bundles.Add(new ScriptBundle(GetBundleString("~/bundles/workflowParamfile")).Include("~/Scripts/Pages/WorkflowParamfile.js"));
			bundles.Add(new ScriptBundle(GetBundleString("~/bundles/defineGroup")).Include("~/Scripts/Pages/DefineGroup.js"));
			bundles.Add(new ScriptBundle(GetBundleString("~/bundles/noticeMovementsTrubleshooting")).Include("~/Scripts/Pages/NoticeMovementsTrubleshooting.js"));
			bundles.Add(new ScriptBundle(GetBundleString("~/bundles/collectingServiceSettings")).Include("~/Scripts/Pages/CollectingServiceSettings.js"));
			bundles.Add(new ScriptBundle(GetBundleString("~/bundles/tradodMonitoring")).Include("~/Scripts/Pages/TradodMonitoring.js"));
			bundles.Add(new ScriptBundle(GetBundleString("~/bundles/changeShiftCode")).Include("~/Scripts/Pages/ChangeShiftCode.js"));
			bundles.Add(new ScriptBundle(GetBundleString("~/bundles/monthlyTimeShift")).Include("~/Scripts/Pages/MonthlyTimeShift.js"));
			bundles.Add(new ScriptBundle(GetBundleString("~/bundles/weeklyTimeShift")).Include("~/Scripts/Pages/WeeklyTimeShift.js"));
			bundles.Add(new ScriptBundle(GetBundleString("~/bundles/notifications")).Include("~/Scripts/Pages/Notifications.js", "~/Scripts/Pages/Partials/EmpTypeSelectableSearch.js"));
            bundles.Add(new ScriptBundle(GetBundleString("~/bundles/notificationsForView")).Include("~/Scripts/Pages/NotificationsForView.js"));
            bundles.Add(new ScriptBundle(GetBundleString("~/bundles/justifiedDelay")).Include("~/Scripts/Pages/JustifiedDelay.js"));
			bundles.Add(new ScriptBundle(GetBundleString("~/bundles/groupDailyMorMam")).Include("~/Scripts/Pages/GroupDailyMorMam.js"));
			bundles.Add(new ScriptBundle(GetBundleString("~/bundles/getAttendances")).Include("~/Scripts/Pages/GetAttendances.js"));
			bundles.Add(new ScriptBundle(GetBundleString("~/bundles/userAccessLevels")).Include("~/Scripts/Pages/UserAccessLevels.js"));
			bundles.Add(new ScriptBundle(GetBundleString("~/bundles/modifyHourlyPermission")).Include("~/Scripts/Pages/ModifyHourlyPermission.js"));
			bundles.Add(new ScriptBundle(GetBundleString("~/bundles/actionSelectableSearch")).Include("~/Scripts/Pages/Partials/ActionSelectableSearch.js"));
			bundles.Add(new ScriptBundle(GetBundleString("~/bundles/statisticsRequestChart")).Include("~/Scripts/Pages/StatisticsRequestChart.js"));
			bundles.Add(new ScriptBundle(GetBundleString("~/bundles/chart")).Include("~/Scripts/chart.js"));
			bundles.Add(new ScriptBundle(GetBundleString("~/bundles/highChart3d")).Include("~/Scripts/HighChart/highcharts-3d.js"));
			bundles.Add(new ScriptBundle(GetBundleString("~/bundles/highCharts")).Include("~/Scripts/HighChart/highcharts.js"));
			bundles.Add(new ScriptBundle(GetBundleString("~/bundles/userActivityList")).Include("~/Scripts/Pages/UserActivityList.js"));
			bundles.Add(new ScriptBundle(GetBundleString("~/bundles/surveyList")).Include("~/Scripts/Pages/SurveyList.js"));
			bundles.Add(new ScriptBundle(GetBundleString("~/bundles/survey")).Include("~/Scripts/Pages/Survey.js"));
			bundles.Add(new ScriptBundle(GetBundleString("~/bundles/sortTable")).Include("~/Scripts/Mds/define.SortTable.js"));
			bundles.Add(new ScriptBundle(GetBundleString("~/bundles/crypto")).Include("~/Scripts/jquery-crypto-3.1.2.js"));
			bundles.Add(new ScriptBundle(GetBundleString("~/bundles/sha512")).Include("~/Scripts/sha512.js"));
			bundles.Add(new ScriptBundle(GetBundleString("~/bundles/reception")).Include("~/Scripts/Pages/Reception.js"));
            bundles.Add(new ScriptBundle(GetBundleString("~/bundles/employeeRole")).Include("~/Scripts/Pages/EmployeeRole.js"));
            bundles.Add(new ScriptBundle(GetBundleString("~/bundles/setAccessEmp")).Include("~/Scripts/Pages/SetAccessEmp.js"));
            bundles.Add(new ScriptBundle(GetBundleString("~/bundles/manageParallelApprove")).Include("~/Scripts/Pages/ManageParallelApprove.js"));


            bundles.Add(new ScriptBundle(GetBundleString("~/bundles/changeShiftPage")).Include("~/Scripts/Mds/mds.gridview.js", "~/Scripts/Mds/mds.functions.js"));


			//*******گزارشات
			bundles.Add(new ScriptBundle(GetBundleString("~/bundles/baseReport")).Include("~/Scripts/Pages/Partials/EmployeeSelectableSearch.js", "~/Scripts/Pages/Partials/GroupsSelectableSearch.js",
				"~/Scripts/Pages/Partials/SectionsSelectableSearch.js", "~/Scripts/Pages/Partials/EmployeesSelectableSearchButton.js", "~/Scripts/Pages/Partials/EmpTypeSelectableSearch.js",
				"~/Scripts/Pages/Reports/BaseReport.js"));

			bundles.Add(new ScriptBundle(GetBundleString("~/bundles/location")).Include("~/Scripts/Pages/Partials/EmployeeSelectableSearch.js", "~/Scripts/Pages/Partials/GroupsSelectableSearch.js", "~/Scripts/Pages/Partials/SectionsSelectableSearch.js", "~/Scripts/Pages/Partials/EmployeesSelectableSearchButton.js", "~/Scripts/Pages/Partials/EmpTypeSelectableSearch.js", "~/Scripts/Pages/Location.js"));

			bundles.Add(new ScriptBundle(GetBundleString("~/bundles/baseReport1")).Include("~/Scripts/Pages/Partials/EmployeesSelectableSearchButton.js",
					"~/Scripts/Pages/Partials/EmpTypeSelectableSearch.js", "~/Scripts/Pages/Reports/BaseReport.js"));

			bundles.Add(new ScriptBundle(GetBundleString("~/bundles/tradodInInterval")).Include("~/Scripts/Pages/Reports/TradodInInterval.js"));

			bundles.Add(new ScriptBundle(GetBundleString("~/bundles/tradodModify")).Include("~/Scripts/Pages/Reports/TradodModify.js"));

			bundles.Add(new ScriptBundle(GetBundleString("~/bundles/selectiveEmployees")).Include("~/Scripts/Pages/Reports/SelectiveEmployees.js"));

			bundles.Add(new ScriptBundle(GetBundleString("~/bundles/karkardChart")).Include("~/Scripts/Pages/Reports/KarkardChart.js"));

			bundles.Add(new ScriptBundle(GetBundleString("~/bundles/control")).Include("~/Scripts/Pages/Reports/Control.js"));

			bundles.Add(new ScriptBundle(GetBundleString("~/bundles/karkardMultiMonth")).Include("~/Scripts/Pages/Reports/KarkardMultiMonth.js"));

			bundles.Add(new ScriptBundle(GetBundleString("~/bundles/karkardSummary")).Include("~/Scripts/Pages/Reports/KarkardSummary.js"));

			bundles.Add(new ScriptBundle(GetBundleString("~/bundles/monthlyMovementsTrubleshooting")).Include("~/Scripts/Pages/Reports/MonthlyMovementsTrubleshooting.js"));

			bundles.Add(new ScriptBundle(GetBundleString("~/bundles/karkard")).Include("~/Scripts/Pages/Reports/Karkard.js"));

			bundles.Add(new ScriptBundle(GetBundleString("~/bundles/presenceAbsence")).Include("~/Scripts/Pages/Reports/PresenceAbsence.js"));

			bundles.Add(new ScriptBundle(GetBundleString("~/bundles/sitInEmployee")).Include("~/Scripts/Pages/Reports/SitInEmployee.js"));
			
			bundles.Add(new ScriptBundle(GetBundleString("~/bundles/monthSelector1")).Include("~/Scripts/Pages/Partials/MonthSelector1.js"));
			bundles.Add(new ScriptBundle(GetBundleString("~/bundles/monthSelector2")).Include("~/Scripts/Pages/Partials/MonthSelector2.js"));
			bundles.Add(new ScriptBundle(GetBundleString("~/bundles/monthSelector3")).Include("~/Scripts/Pages/Partials/MonthSelector3.js"));
			bundles.Add(new ScriptBundle(GetBundleString("~/bundles/monthSelector4")).Include("~/Scripts/Pages/Partials/MonthSelector4.js"));
            bundles.Add(new ScriptBundle(GetBundleString("~/bundles/employeeSearch")).Include("~/Scripts/Pages/Partials/EmployeeSearch.js"));
            bundles.Add(new ScriptBundle(GetBundleString("~/bundles/employeeSelectableSearch")).Include("~/Scripts/Pages/Partials/EmployeeSelectableSearch.js"));
            bundles.Add(new ScriptBundle(GetBundleString("~/bundles/employeeEditableSearch")).Include("~/Scripts/Pages/Partials/EmployeeEditableSearch.js"));
            bundles.Add(new ScriptBundle(GetBundleString("~/bundles/employeeCardNumberSelectableSearch")).Include("~/Scripts/Pages/Partials/EmployeeCardNumberSelectableSearch.js"));
            bundles.Add(new ScriptBundle(GetBundleString("~/bundles/employeeEditableSearchForRemoveFromDevice")).Include("~/Scripts/Pages/Partials/EmployeeEditableSearchForRemoveFromDevice.js"));
            bundles.Add(new ScriptBundle(GetBundleString("~/bundles/employeesSelectableSearchButton")).Include("~/Scripts/Pages/Partials/EmployeesSelectableSearchButton.js"));
            bundles.Add(new ScriptBundle(GetBundleString("~/bundles/shiftSelectableSearch")).Include("~/Scripts/Pages/Partials/ShiftSelectableSearch.js"));
			bundles.Add(new ScriptBundle(GetBundleString("~/bundles/ezReasonSelectableSearch")).Include("~/Scripts/Pages/Partials/EzReasonSelectableSearch.js"));
            bundles.Add(new ScriptBundle(GetBundleString("~/bundles/shiftSearch")).Include("~/Scripts/Pages/Partials/ShiftSearch.js"));
			bundles.Add(new ScriptBundle(GetBundleString("~/bundles/groupSelectableSearch")).Include("~/Scripts/Pages/Partials/GroupsSelectableSearch.js"));
            bundles.Add(new ScriptBundle(GetBundleString("~/bundles/deviceEmployeeSelectableSearch")).Include("~/Scripts/Pages/Partials/DeviceEmployeeSelectableSearch.js"));
            bundles.Add(new ScriptBundle(GetBundleString("~/bundles/deviceEmployeeSelectableSearchForTemp")).Include("~/Scripts/Pages/Partials/DeviceEmployeeSelectableSearchForTemp.js"));
            bundles.Add(new ScriptBundle(GetBundleString("~/bundles/sectionsSelectableSearch")).Include("~/Scripts/Pages/Partials/SectionsSelectableSearch.js"));
			bundles.Add(new ScriptBundle(GetBundleString("~/bundles/sortingAndSeparation1")).Include("~/Scripts/Pages/Partials/SortingAndSeparation1.js"));
			bundles.Add(new ScriptBundle(GetBundleString("~/bundles/selectableCards1")).Include("~/Scripts/Pages/Partials/SelectableCards1.js"));
			bundles.Add(new ScriptBundle(GetBundleString("~/bundles/selectableCards2")).Include("~/Scripts/Pages/Partials/SelectableCards2.js"));
			bundles.Add(new ScriptBundle(GetBundleString("~/bundles/selectableDevices1")).Include("~/Scripts/Pages/Partials/SelectableDevices1.js"));
			bundles.Add(new ScriptBundle(GetBundleString("~/bundles/empTypeSelectableSearch")).Include("~/Scripts/Pages/Partials/EmpTypeSelectableSearch.js"));
			bundles.Add(new ScriptBundle(GetBundleString("~/bundles/karkardReportsColumns1")).Include("~/Scripts/Pages/Partials/KarkardReportsColumns1.js"));
			bundles.Add(new ScriptBundle(GetBundleString("~/bundles/SelectiveKarkard")).Include("~/Scripts/Pages/SelectiveKarkard.js"));
			bundles.Add(new ScriptBundle(GetBundleString("~/bundles/reportItems1")).Include("~/Scripts/Pages/Partials/ReportItems1.js"));
			bundles.Add(new ScriptBundle(GetBundleString("~/bundles/gradeSelectableSearch")).Include("~/Scripts/Pages/Partials/GradesSelectableSearch.js"));


			bundles.Add(new ScriptBundle(GetBundleString("~/bundles/knockout")).Include("~/Scripts/knockout*"));
			bundles.Add(new ScriptBundle(GetBundleString("~/bundles/angularjs")).Include("~/Scripts/angular.js"));
			bundles.Add(new ScriptBundle(GetBundleString("~/bundles/ie")).Include(
					"~/Scripts/jquery-1.11.2.min.js"
					, "~/Scripts/html5shiv.js"
					, "~/Scripts/html5shiv-printshiv.js"));

			bundles.Add(new ScriptBundle(GetBundleString("~/bundles/endOfPage")).Include(
				"~/Scripts/input.mask.js"
				, "~/Scripts/jquery.unobtrusive*"
				, "~/Scripts/js.cookie-2.1.3.js"
				, "~/Scripts/jquery.autocomplete.js"
				, "~/Scripts/Mds/mds.ajax.js"
				, "~/Scripts/Mds/mds.functions.js"
				, "~/Scripts/Mds/mds.gridview.js"
				, "~/Scripts/ion.rangeSlider.js"
				, "~/Scripts/Mds/mds.endPage.js"
				, "~/Scripts/printThis.js"));


			bundles.Add(new ScriptBundle(GetBundleString("~/bundles/jqueryplugin")).Include("~/Scripts/jquery.easing.1.3.js",
				"~/Scripts/jquery.treeview.js",
				"~/Scripts/Mds/mds.treeview.js",
				"~/Scripts/jquery.scrollTo.js",
				"~/Scripts/BootstrapTools/bootstrap.contextmenu.js",
				"~/Scripts/DateJs/date.js",
				"~/Scripts/DateJs/time.js",
				"~/Scripts/DateJs/date-fa-IR.js",
				"~/Scripts/chosen.jquery.js",
				"~/Scripts/MdBootstrapPersianDateTimePicker/*.js"));


			bundles.Add(new ScriptBundle(GetBundleString("~/bundles/uploader")).Include(
				"~/Scripts/Mds/uploader.js"));




#if DEBUG
			BundleTable.EnableOptimizations = true;
#else
			BundleTable.EnableOptimizations = true;
#endif
		}
	}
}
