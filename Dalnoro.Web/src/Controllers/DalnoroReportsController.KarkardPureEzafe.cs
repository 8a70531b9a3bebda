/*
 * Builds the option screens for three report pages: overall work output, employees on overtime,
 * and overtime within a date range. Each action creates a default report model, fills its sort-by
 * and group-by choices through the matching PrepareSortingOptions overload, and returns the view
 * with that model. The sort choices depend on the parameter file for the current Persian year and
 * month, so the choices offered can change from one month to the next.
 */
using Dalnoro.Common.Predicate;
using Dalnoro.Report;
using Dalnoro.Report.Base;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.Web.Filters;
using Dalnoro.Web.Models;
using Dalnoro.Web.Properties;
using MD.PersianDateTime;
using Stimulsoft.Report;
using Stimulsoft.Report.Mvc;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;

namespace Dalnoro.Web.Controllers
{
    public partial class DalnoroReportsController : BaseController
    {

        /// <summary>
        /// Each list entry pairs an enum value, cast to int so it can be posted back, with its
        /// display label.
        /// </summary>
        private static void PrepareSortingOptions(KarkardPureReportModel model)
        {
            // Uses today's Persian calendar year and month to choose which parameter file decides
            // the visible options.
            PersianDateTime persianDate = PersianDateTime.Now;
            DtoParamFile dtoParamFile = CachedParams.GetParamFile(persianDate.Year, persianDate.Month);

            // The employee-number entry takes its label from CachedParams.EmpNoTitle, not from the
            // static resources.
            model.SortingItems = new List<KeyValuePair<int, string>>
            {
                new KeyValuePair<int, string>((int) ReportsOrderByItemEnum.OrganizationPostCodeNo, CachedParams.EmpNoTitle),
                new KeyValuePair<int, string>((int) ReportsOrderByItemEnum.FamilyAndName, Resources.FamilyAndName),
                new KeyValuePair<int, string>((int) ReportsOrderByItemEnum.FullName, Resources.FullName),
            };

            // The national-id sort option is shown only when the parameter file allows national
            // codes to be seen. The list then has four entries; without that permission it has
            // three.
            if (dtoParamFile.NationCodeView)
                model.SortingItems.Add(new KeyValuePair<int, string>((int)ReportsOrderByItemEnum.NationalId, Resources.NationalId));

            // Grouping offers four choices here, with "none" first.
            model.SeparationItems = new List<KeyValuePair<int, string>>
            {
                new KeyValuePair<int, string>((int) ReportsGroupByItemEnum.None, Resources.None1),
                new KeyValuePair<int, string>((int) ReportsGroupByItemEnum.Employee, Resources.Personnel),
                new KeyValuePair<int, string>((int) ReportsGroupByItemEnum.Section, Resources.Section),
                new KeyValuePair<int, string>((int) ReportsGroupByItemEnum.Position, Resources.Group)
            };
        }

        [AuthorizeUser(Permissions = new[] { 131114 }, ViewAndEditAreEquals = true)]
        public ActionResult KarkardPure()
        {
            // The model is created first so that the option lists below can be set on it.
            KarkardPureReportModel model = CreateDefaultReportModel<KarkardPureReportModel>();
            PrepareSortingOptions(model);
            return View(model);
        }

        /// <summary>
        /// Builds the same sort list as the overload above. Its grouping list differs: it has three
        /// choices and no position grouping.
        /// </summary>
        private static void PrepareSortingOptions(EmployeeInEzafeReportModel model)
        {
            PersianDateTime persianDate = PersianDateTime.Now;
            DtoParamFile dtoParamFile = CachedParams.GetParamFile(persianDate.Year, persianDate.Month);

            model.SortingItems = new List<KeyValuePair<int, string>>
            {
                new KeyValuePair<int, string>((int) ReportsOrderByItemEnum.OrganizationPostCodeNo, CachedParams.EmpNoTitle),
                new KeyValuePair<int, string>((int) ReportsOrderByItemEnum.FamilyAndName, Resources.FamilyAndName),
                new KeyValuePair<int, string>((int) ReportsOrderByItemEnum.FullName, Resources.FullName),
            };

            if (dtoParamFile.NationCodeView)
                model.SortingItems.Add(new KeyValuePair<int, string>((int)ReportsOrderByItemEnum.NationalId, Resources.NationalId));

            model.SeparationItems = new List<KeyValuePair<int, string>>
            {
                new KeyValuePair<int, string>((int) ReportsGroupByItemEnum.None, Resources.None1),
                new KeyValuePair<int, string>((int) ReportsGroupByItemEnum.Employee, Resources.Group),
                new KeyValuePair<int, string>((int) ReportsGroupByItemEnum.Section, Resources.Section)
            };
        }

        [AuthorizeUser(Permissions = new[] { 131115 }, ViewAndEditAreEquals = true)]
        public ActionResult EmployeeInEzafe()
        {
            EmployeeInEzafeReportModel model = CreateDefaultReportModel<EmployeeInEzafeReportModel>();
            PrepareSortingOptions(model);
            return View(model);
        }

        #region // ------- EZAFE_IN_DATE_REPORT

        /// <summary>
        /// Unlike the other overloads, this one is an instance method because it reads ViewBag.
        /// </summary>
        private void PrepareSortingOptions(EzafeInDateReportModel model)
        {
            PersianDateTime persianDate = PersianDateTime.Now;
            DtoParamFile dtoParamFile = CachedParams.GetParamFile(persianDate.Year, persianDate.Month);

            model.SortingItems = new List<KeyValuePair<int, string>>
            {
                new KeyValuePair<int, string>((int) ReportsOrderByItemEnum.OrganizationPostCodeNo, CachedParams.EmpNoTitle),
                new KeyValuePair<int, string>((int) ReportsOrderByItemEnum.FamilyAndName, Resources.FamilyAndName),
                new KeyValuePair<int, string>((int) ReportsOrderByItemEnum.FullName, Resources.FullName),
            };

            if (dtoParamFile.NationCodeView)
                model.SortingItems.Add(new KeyValuePair<int, string>((int)ReportsOrderByItemEnum.NationalId, Resources.NationalId));

            // The section choice comes before the employee choice here, which differs from the
            // order in the other two reports.
            model.SeparationItems = new List<KeyValuePair<int, string>>
            {
                new KeyValuePair<int, string>((int) ReportsGroupByItemEnum.None, Resources.None1),
                new KeyValuePair<int, string>((int) ReportsGroupByItemEnum.Section, Resources.Section),
                new KeyValuePair<int, string>((int) ReportsGroupByItemEnum.Employee, Resources.Group)
            };

            // On a postback the model keeps the flag values it already has. Only the first display
            // of the page resets them below.
            if (ViewBag.IsPostBack)
                return;

            // The movements, overtime permits not used, and illegal overtime filters all start
            // switched off.
            model.ReportMovements = false;
            model.NotDoneOverWorkLicenses = false;
            model.IllegalOverWorks = false;
        }

        [AuthorizeUser(Permissions = new[] { 131116 }, ViewAndEditAreEquals = true)]
        public ActionResult EzafeInDate()
        {
            // The sort options are set after the model is created, so the ViewBag postback state
            // must already be set for the flag reset to behave correctly.
            EzafeInDateReportModel model = CreateDefaultReportModel<EzafeInDateReportModel>();
            PrepareSortingOptions(model);
            return View(model);
        }

        #endregion //EZAFE_IN_DATE_REPORT
    }
}
