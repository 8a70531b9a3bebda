/*
 * Builds the view model for the selective sections report page. The action creates a default
 * report model, then fills in its defaults and dropdown lists from the cached parameter file for
 * the current Persian calendar month. On a first load it presets year, month and report type to
 * Karkard; on postback the submitted values are kept. Sorting offers national code only when that
 * month's parameters enable it.
 */
namespace Dalnoro.Web.Controllers
{
  using System.Collections.Generic;
  using System.Linq;
  using System.Web.Hosting;
  using System.Web.Mvc;
  using Assets.ClientsServices;
  using Common.Predicate;
  using Filters;
  using log4net;
  using MD.PersianDateTime;
  using Models;
  using Newtonsoft.Json;
  using Properties;
  using Report;
  using Report.Base;
  using SharedConcepts.Dto;
  using SharedConcepts.DalnoroDefinitions;
  using Stimulsoft.Report;
  using Stimulsoft.Report.Mvc;

  public partial class DalnoroReportsController : BaseController
  {
    #region SelectiveKarkardStimulsoftReport
    #endregion
    private void InitializeSelectionModel(SelectiveSectionsReportModel model)
    {
      PersianDateTime now = PersianDateTime.Now;
      // The file is looked up by today's year and month rather than by the model's Year and Month,
      // so even on postback the national code option follows the current month's setting.
      var dtoParamFile = CachedParams.GetParamFile((now).Year, (now).Month);

      if (!ViewBag.IsPostBack)
      {
        model.Year = now.Year;
        model.Month = now.Month;
        model.ReportType = ReportsType5Enum.Karkard;
      }

      var sortingItems = new List<KeyValuePair<int, string>>()
      {
        new KeyValuePair<int, string>((int)ReportsOrderByItemEnum.EmpNo,CachedParams.EmpNoTitle),
        new KeyValuePair<int, string>((int)ReportsOrderByItemEnum.FamilyAndName,Resources.FamilyAndName),
        new KeyValuePair<int, string>((int)ReportsOrderByItemEnum.FullName,Resources.FullName)
      };
      if (dtoParamFile.NationCodeView)
        sortingItems.Add(new KeyValuePair<int, string>((int)ReportsOrderByItemEnum.NationCode, Resources.NationalId));

      model.SortingItems = sortingItems;

      model.SeparationItems = new List<KeyValuePair<int, string>>()
      {
        new KeyValuePair<int, string>((int)ReportsGroupByItemEnum.None,Resources.None1),
        new KeyValuePair<int, string>((int)ReportsGroupByItemEnum.Section,Resources.Section),
        new KeyValuePair<int, string>((int)ReportsGroupByItemEnum.Group,Resources.Group)
      };
    }

    #region SelectiveSections

    [AuthorizeUser(Permissions = new[] { 131714 }, ViewAndEditAreEquals = true)]
    public ActionResult SelectiveSections()
    {
      // InitializeSelectionModel runs on the freshly created model, adding the selection lists and
      // first-load values before the view renders.
      var model = CreateDefaultReportModel<SelectiveSectionsReportModel>();
      InitializeSelectionModel(model);
      return View(model);
    }

    #endregion
  }
}
