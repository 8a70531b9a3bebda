namespace Dalnoro.Web.Controllers
{
  using System.Collections.Generic;
  using System.Linq;
  using System.Web.Hosting;
  using System.Web.Mvc;
  using AppModules;
  using Assets.ClientsServices;
  using Common.Predicate;
  using Extentions;
  using Filters;
  using log4net;
  using MD.PersianDateTime;
  using Models;
  using Newtonsoft.Json;
  using Properties;
  using Report;
  using Report.Base;
  using Report.Dictionary;
  using SharedConcepts.Dto;
  using SharedConcepts.DalnoroDefinitions;
  using Stimulsoft.Report;
  using Stimulsoft.Report.Mvc;

  public partial class DalnoroReportsController : BaseController
  {
    #region SelectiveKarkardStimulsoftReport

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
    #endregion
    /// <summary>
    /// Fills the default period and the sorting and separation choices for the section selection
    /// page. Defaults come from the current Persian date, and the parameter file is looked up for
    /// that year and month.
    /// </summary>
    private void InitializeSelectionModel(SelectiveSectionsReportModel model)
    {
      PersianDateTime manned = PersianDateTime.Now;
      var dtoParamFile = CachedParams.GetParamFile((manned).Year, (manned).Month);

      // Year, month and report type are reset only on first load, so values the user posted back
      // are kept.
      if (!ViewBag.IsPostBack)
      {
        model.Year = manned.Year;
        model.Month = manned.Month;
        model.ReportType = ReportsType5Enum.Karkard;
      }

      var query = new List<KeyValuePair<int, string>>()
      {
        new KeyValuePair<int, string>((int)SortingEnum.SortByEmpNo,CachedParams.EmpNoTitle),
        new KeyValuePair<int, string>((int)SortingEnum.SortByFamilyName,Resources.FamilyAndName),
        new KeyValuePair<int, string>((int)SortingEnum.SortByFullName,Resources.FullName)
      };
      // Sorting by national id is offered only when the parameter file for the current month
      // allows national codes to be shown.
      if (dtoParamFile.NationCodeView)
        query.Add(new KeyValuePair<int, string>((int)SortingEnum.SortByNationalId, Resources.NationalId));

      model.SortingItems = query;

      model.SeparationItems = new List<KeyValuePair<int, string>>()
      {
        new KeyValuePair<int, string>((int)SeparateEnum.None,Resources.None1),
        new KeyValuePair<int, string>((int)SeparateEnum.Section,Resources.Section),
        new KeyValuePair<int, string>((int)SeparateEnum.Group,Resources.Group)
      };
    }

    #region SelectiveSections

    [AuthorizeUser(Permissions = new[] { 131714 }, ViewAndEditAreEquals = true)]
    public ActionResult SelectiveSections()
    {
      var model = CreateDefaultReportModel<SelectiveSectionsReportModel>();
      InitializeSelectionModel(model);
      return View(model);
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

    #endregion
  }
}
