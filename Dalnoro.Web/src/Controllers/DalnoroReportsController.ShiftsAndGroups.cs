/*
 * Builds the view models for several attendance and personnel report pages. Each GET action
 * creates a model with CreateDefaultReportModel, passes it to the matching Prepare method, and
 * returns the default view with it. The Prepare methods fill the sorting and separation drop-downs
 * as integer key and title pairs. Where a parameter file is read, the national ID sort option is
 * added only when that file has NationCodeView set. Each action is restricted by AuthorizeUser to
 * the one permission number in its region name.
 */
using System.Threading.Tasks;
using System.Web.Mvc;
using Dalnoro.Common.Predicate;
using System.Collections.Generic;
using MD.PersianDateTime;
using Dalnoro.SharedConcepts.Dto;
using System.Linq;
using Dalnoro.Web.Models;
using Dalnoro.Report;
using Dalnoro.Web.Properties;
using Dalnoro.Web.Filters;
using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;
using Stimulsoft.Report;
using Stimulsoft.Report.Mvc;
using Dalnoro.Web.Assets.ClientsServices;
using Dalnoro.Web.Assets.Helpers;
using Dalnoro.SharedConcepts.Helpers;

namespace Dalnoro.Web.Controllers
{
    public partial class DalnoroReportsController : BaseController
    {
        private void PrepareMonthlyTimeShiftModel(MonthlyTimeShiftReportModel model)
        {
            PersianDateTime dateSpan = PersianDateTime.Now;
            // The period and report type are defaulted only on a first load, so a posted-back
            // year, month and type stay as the user chose them.
            if (!ViewBag.IsPostBack)
            {
                model.Year = dateSpan.Year;
                model.Month = dateSpan.Month;
                model.ReportType = ReportsType5Enum.Normal;
            }

            // Both lists are replaced with empty lists on every call, so this view always gets
            // non-null lists with no options.
            model.SortingItems = new List<KeyValuePair<int, string>>();
            model.SeparationItems = new List<KeyValuePair<int, string>>();
        }

        #region Menu_131412

        [AuthorizeUser(Permissions = new[] { 131412 }, ViewAndEditAreEquals = true)]
        public ActionResult MonthlyTimeShift()
        {
            MonthlyTimeShiftReportModel model = CreateDefaultReportModel<MonthlyTimeShiftReportModel>();
            // This runs after the factory call, so anything it assigns replaces what
            // CreateDefaultReportModel put on the model.
            PrepareMonthlyTimeShiftModel(model);
            return View(model);
        }
            #region If
            #endregion

        [AuthorizeUser(Permissions = new[] { 131412 }, ViewAndEditAreEquals = true)]
        public async Task<ActionResult> MonthlyTimeShiftStimulsoftReport()
        {
            return null;
        }

        #endregion Menu_131412

        #region Menu_131511 گزارش لیست پرسنل به همراه اطلاعات کارگروههای آنها

        private static void PrepareEmployeesInGroupsModel(EmployeesInGroupsReportModel model)
        {
            PersianDateTime dateSpan = PersianDateTime.Now;
            // The parameter file is always looked up for the current Persian year and month, not
            // for a period chosen on the form.
            var param = CachedParams.GetParamFile(dateSpan.Year, dateSpan.Month);

            // The keys are not in display order. When NationCodeView is true the list becomes keys
            // 4, 2, 3, 5 in that order; otherwise it is 4, 2, 3.
            model.SortingItems = new List<KeyValuePair<int, string>>
            {
                new KeyValuePair<int, string>(4, CachedParams.EmpNoTitle),
                new KeyValuePair<int, string>(2, Resources.FamilyAndName),
                new KeyValuePair<int, string>(3, Resources.FullName)
            };

            if (param.NationCodeView)
                model.SortingItems.Add(new KeyValuePair<int, string>(5, Resources.NationalId));

            model.SeparationItems = new List<KeyValuePair<int, string>> { new KeyValuePair<int, string>(1, Resources.None1), new KeyValuePair<int, string>(6, Resources.Group), new KeyValuePair<int, string>(7, Resources.Section) };
        }

        [AuthorizeUser(Permissions = new[] { 131511 }, ViewAndEditAreEquals = true)]
        public ActionResult EmployeesInGroups()
        {
            EmployeesInGroupsReportModel model = CreateDefaultReportModel<EmployeesInGroupsReportModel>();
            PrepareEmployeesInGroupsModel(model);
            return View(model);
        }
            #region If
            #endregion
            #region Predicate
            #endregion
            #region If
            #endregion
        #endregion Menu_131511 گزارش لیست پرسنل به همراه اطلاعات کارگروههای آنها

        #region Menu_131512

        private static void PreparePresentEmployeesModel(PresentEmployeesApartFromShiftsReportModel model)
        {
            PersianDateTime dateSpan = PersianDateTime.Now;
            // Both minimum presence thresholds are hh:mm strings. They are reset to one minute on
            // every call, including postbacks.
            model.MinShiftHozour = "00:01";
            model.MinEzafeHozour = "00:01";
            var param = CachedParams.GetParamFile(dateSpan.Year, dateSpan.Month);

            // These keys differ from the EmployeesInGroups report. Here 3 is the employee number,
            // while there it is 4. A key's meaning therefore depends on the report.
            model.SortingItems = new List<KeyValuePair<int, string>>
            {
                new KeyValuePair<int, string>(3, CachedParams.EmpNoTitle),
                new KeyValuePair<int, string>(4, Resources.Sec_No),
                new KeyValuePair<int, string>(2, Resources.FamilyAndName),
                new KeyValuePair<int, string>(1, Resources.FullName)
            };

            if (param.NationCodeView)
                model.SortingItems.Add(new KeyValuePair<int, string>(6, Resources.NationalId));

            // Separation keys are a separate set from sorting keys. Here 3 means Section, while in
            // the sort list above it means the employee number.
            model.SeparationItems = new List<KeyValuePair<int, string>> { new KeyValuePair<int, string>(1, Resources.None1), new KeyValuePair<int, string>(3, Resources.Section), new KeyValuePair<int, string>(7, Resources.Date) };
        }

        [AuthorizeUser(Permissions = new[] { 131512 }, ViewAndEditAreEquals = true)]
        public ActionResult PresentEmployeesApartFromShifts()
        {
            PresentEmployeesApartFromShiftsReportModel model = CreateDefaultReportModel<PresentEmployeesApartFromShiftsReportModel>();
            PreparePresentEmployeesModel(model);
            return View(model);
        }
            #region If
            #endregion
            #region Predicate
            #endregion

        #endregion Menu_131512 گزارش لیست پرسنلی که حضور آنان خارج از شیفت

        #region Menu_131513

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Performance", "CA1822:Mark members as static", Justification = "<منتظر بررسی>")]
        private async Task PrepareEmployeesInShiftAsync(EmployeesInShiftReportModel model)
        {
            await Task.Delay(0);
            PersianDateTime dateSpan = PersianDateTime.Now;
        }

        #endregion Menu_131513 گزارش لیست پرسنلی که در شیفت هستند
    }
}
