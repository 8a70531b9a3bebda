/*
 * Prepares the opening view models for three report pages. Each action creates a model with
 * CreateDefaultReportModel, fills the model's sorting and grouping option lists as key/value pairs
 * (an enum value cast to int, plus a display title), and returns the view. Two of the fillers look
 * up the parameter file for the current Persian year and month to decide whether a national-id
 * sort option is offered. The sit-in filler also sets a default report type and date when
 * ViewBag.IsPostBack is false.
 */
using Dalnoro.Report.Base;
using System.Collections.Generic;
using System.Web.Mvc;
using Stimulsoft.Report.Mvc;
using Dalnoro.Web.Models;
using Dalnoro.Web.Filters;
using Dalnoro.Web.Properties;
using Dalnoro.Report;
using Dalnoro.Common.Predicate;
using Dalnoro.SharedConcepts;
using Dalnoro.SharedConcepts.Dto;
using MD.PersianDateTime;
using System.Threading.Tasks;

namespace Dalnoro.Web.Controllers
{
    public partial class DalnoroReportsController : BaseController
    {
        #region PersencePersonnelsInIntervalStimulsoftReport
        #endregion

        #region PractitionerEmployeesBaseOnEmploymentType

        /// <summary>
        /// Replaces both option lists with new empty lists, so the employment-type page gets no
        /// sorting or grouping choices from this code.
        /// </summary>
        private static void ClearReportItemLists(PractitionerEmployeesBaseOnEmploymentTypeReportModel model)
        {
            model.SortingItems = new List<KeyValuePair<int, string>>();

            model.SeparationItems = new List<KeyValuePair<int, string>>();
        }

        [AuthorizeUserAttribute(Permissions = new int[] { 131612 }, ViewAndEditAreEquals = true)]
        public ActionResult PractitionerEmployeesBaseOnEmploymentType()
        {
            PractitionerEmployeesBaseOnEmploymentTypeReportModel model = CreateDefaultReportModel<PractitionerEmployeesBaseOnEmploymentTypeReportModel>();
            // Runs after the model is created, so the empty lists assigned here are the ones the
            // view receives.
            ClearReportItemLists(model);

            return View(model);
        }
        #endregion

        #region EmployeesInSpecificDate

        private static void FillEmployeeDateReportItems(EmployeesInSpecificDateReportModel model)
        {
            // The parameter file is taken for today's Persian year and month, so the national-id
            // option follows that month's settings when the page is opened.
            PersianDateTime persianDateTime = PersianDateTime.Now;
            DtoParamFile ParamFile = CachedParams.GetParamFile
                (persianDateTime.Year,
                persianDateTime.Month);
            #region Sorting
            // Keys are ReportsOrderByItemEnum values cast to int, and each value is the title the
            // view shows; the EmpNo entry takes its title from CachedParams.EmpNoTitle.
            model.SortingItems = new List<KeyValuePair<int, string>>()
            {
                new KeyValuePair<int, string>((int)ReportsOrderByItemEnum.EmpNo,CachedParams.EmpNoTitle),
                new KeyValuePair<int, string>((int)ReportsOrderByItemEnum.FamilyAndName,Resources.FamilyAndName),
                new KeyValuePair<int, string>((int)ReportsOrderByItemEnum.FullName,Resources.FullName)
            };
            // Appended last, giving four sort options instead of three when NationCodeView is
            // true.
            if (ParamFile.NationCodeView)
                model.SortingItems.Add(new KeyValuePair<int, string>((int)ReportsOrderByItemEnum.NationCode, Resources.NationalId));

            #endregion

            // Six grouping options, with None first.
            model.SeparationItems = new List<KeyValuePair<int, string>>()
            {
                new KeyValuePair<int, string>((int)ReportsGroupByItemEnum.None, Resources.None1),
                new KeyValuePair<int, string>((int)ReportsGroupByItemEnum.Employee, Resources.Personnel),
                new KeyValuePair<int, string>((int)ReportsGroupByItemEnum.Section, Resources.Section),
                new KeyValuePair<int, string>((int)ReportsGroupByItemEnum.Grade, Resources.Grade_No),
                new KeyValuePair<int, string>((int)ReportsGroupByItemEnum.Position, Resources.Pos_No),
                new KeyValuePair<int, string>((int)ReportsGroupByItemEnum.EmpType, Resources.Emp_Type),
            };
        }

        [AuthorizeUserAttribute(Permissions = new int[] { 131614 }, ViewAndEditAreEquals = true)]
        public ActionResult EmployeesInSpecificDate()
        {
            EmployeesInSpecificDateReportModel model = CreateDefaultReportModel<EmployeesInSpecificDateReportModel>();
            FillEmployeeDateReportItems(model);
            return View(model);
        }
                #region Sorting
                #endregion
        #endregion

        #region SitInEmployee
        /// <summary>
        /// Unlike the static fillers above, this one reads ViewBag and so needs the controller
        /// instance; the EmpNo sort entry here is titled with CachedParams.PersNoTitle.
        /// </summary>
        private void FillSitInEmployeeReportItems(SitInEmployeeReportModel model)
        {
            PersianDateTime persianDateTime = PersianDateTime.Now;
            DtoParamFile ParamFile = CachedParams.GetParamFile
                (persianDateTime.Year,
                persianDateTime.Month);
            #region Sorting
            model.SortingItems = new List<KeyValuePair<int, string>>()
                {
                    new KeyValuePair<int, string>((int)ReportsOrderByItemEnum.EmpNo,CachedParams.PersNoTitle),
                    new KeyValuePair<int, string>((int)ReportsOrderByItemEnum.FamilyAndName,Resources.FamilyAndName),
                    new KeyValuePair<int, string>((int)ReportsOrderByItemEnum.FullName,Resources.FullName)
                };
            if (ParamFile.NationCodeView)
                model.SortingItems.Add(new KeyValuePair<int, string>((int)ReportsOrderByItemEnum.NationCode, Resources.NationalId));

            #endregion

            // Three grouping options, one of which groups by Date.
            model.SeparationItems = new List<KeyValuePair<int, string>>()
            {
                new KeyValuePair<int, string>((int)ReportsGroupByItemEnum.None, Resources.None1),
                new KeyValuePair<int, string>((int)ReportsGroupByItemEnum.Section, Resources.Sec_No),
                new KeyValuePair<int, string>((int)ReportsGroupByItemEnum.Date, Resources.Date),
            };

            // On a postback the report type and date already on the model are kept; the defaults
            // below apply only to a first load.
            if (this.ViewBag.IsPostBack)
            {
            }
            else
            {
                model.ReportType = ReportType8Enum.Date;
                // The default date is today's Persian date in short form, taken from the same
                // PersianDateTime value used for the parameter lookup.
                model.DateFormatted = persianDateTime.ToShortDateString();
            }
        }

        [AuthorizeUserAttribute(Permissions = new int[] { 131615 }, ViewAndEditAreEquals = true)]
        public ActionResult SitInEmployee()
        {
            SitInEmployeeReportModel model = CreateDefaultReportModel<SitInEmployeeReportModel>();
            // Must run after the model is created, because it overwrites the option lists and, on
            // a first load, the report type and date.
            FillSitInEmployeeReportItems(model);

            return View(model);
        }
        #endregion
    }
}
