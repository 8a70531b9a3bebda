/*
 * Serves two yearly report pages, presence/absence and operation work, each gated by AuthorizeUser
 * with its own permission number. Each action creates a default model of its report type and
 * passes it to the matching PrepareReportModel overload before rendering the view. Both overloads
 * read the parameter file for the current Persian year and month, pick a default year on first
 * load and build the sorting options. They differ only in separation items: the presence/absence
 * list is empty, while the operation report offers None and Section.
 */
using Dalnoro.Common.Predicate;
using Dalnoro.Report.Base;
using Dalnoro.Report;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.Web.Filters;
using Dalnoro.Web.Models;
using MD.PersianDateTime;
using Stimulsoft.Report.Mvc;
using System.Web.Mvc;

namespace Dalnoro.Web.Controllers
{
    public partial class DalnoroReportsController : BaseController
    {

        #region "YearlyPresenceAbsenceReport"

        [AuthorizeUser(Permissions = new int[] { 131715 }, ViewAndEditAreEquals = true)]
        public ActionResult YearlyPresenceAbsence()
        {
            // PrepareReportModel runs after creation, so the year and option lists it sets are
            // what the view receives.
            var model = CreateDefaultReportModel<YearlyPresenceAbsenceReportModel>();

            PrepareReportModel(model);

            return View(model);
        }

        private void PrepareReportModel(YearlyPresenceAbsenceReportModel model)
        {
            var currentDate = PersianDateTime.Now;
            // The parameter file's NationCodeView flag decides whether national-id sorting is
            // offered.
            var currentParam = CachedParams.GetParamFile(currentDate.Year, currentDate.Month);

            // The year is only chosen when ViewBag.IsPostBack is false, so a posted-back year
            // stays as submitted.
            if (!ViewBag.IsPostBack)
            {
                // Months 1 to 5 select the current year and later months the previous one; month 3
                // of 1402 gives 1402, month 8 gives 1401.
                if (currentDate.Month < 6)
                    model.Year = currentDate.Year;
                else
                    model.Year = currentDate.Year - 1;
            }

            // Each key is a ReportsOrderByItemEnum value cast to int and each value its display
            // title; the employee-number title comes from CachedParams.
            model.SortingItems = new System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<int, string>>
            {
                new System.Collections.Generic.KeyValuePair<int, string>((int)ReportsOrderByItemEnum.EmpNo, CachedParams.EmpNoTitle),
                new System.Collections.Generic.KeyValuePair<int, string>((int)ReportsOrderByItemEnum.FamilyAndName, Properties.Resources.FamilyAndName),
                new System.Collections.Generic.KeyValuePair<int, string>((int)ReportsOrderByItemEnum.FullName, Properties.Resources.FullName)
            };
            if (currentParam.NationCodeView)
                model.SortingItems.Add(new System.Collections.Generic.KeyValuePair<int, string>((int)ReportsOrderByItemEnum.NationCode, Properties.Resources.NationalId));

            // An empty list means this report offers no separation choice.
            model.SeparationItems = new System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<int, string>>();
        }
        #endregion

        #region "YearlyOperationKarkardReport"

        private void PrepareReportModel(YearlyOperationKarkardReportModel model)
        {
            var currentDate = PersianDateTime.Now;
            var currentParam = CachedParams.GetParamFile(currentDate.Year, currentDate.Month);

            if (!ViewBag.IsPostBack)
            {
                // Uses the same month-6 cutoff as the presence/absence report.
                if (currentDate.Month < 6)
                    model.Year = currentDate.Year;
                else
                    model.Year = currentDate.Year - 1;
            }

            model.SortingItems = new System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<int, string>>
            {
                new System.Collections.Generic.KeyValuePair<int, string>((int)ReportsOrderByItemEnum.EmpNo, CachedParams.EmpNoTitle),
                new System.Collections.Generic.KeyValuePair<int, string>((int)ReportsOrderByItemEnum.FamilyAndName, Properties.Resources.FamilyAndName),
                new System.Collections.Generic.KeyValuePair<int, string>((int)ReportsOrderByItemEnum.FullName, Properties.Resources.FullName)
            };
            if (currentParam.NationCodeView)
                model.SortingItems.Add(new System.Collections.Generic.KeyValuePair<int, string>((int)ReportsOrderByItemEnum.NationCode, Properties.Resources.NationalId));

            // Grouping is offered as either none or by section, keyed by ReportsGroupByItemEnum
            // values.
            model.SeparationItems = new System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<int, string>>
            {
                new System.Collections.Generic.KeyValuePair<int, string>((int)ReportsGroupByItemEnum.None, Properties.Resources.None1),
                new System.Collections.Generic.KeyValuePair<int, string>((int)ReportsGroupByItemEnum.Section, Properties.Resources.Section)
            };
        }

        [AuthorizeUser(Permissions = new int[] { 131716 }, ViewAndEditAreEquals = true)]
        public ActionResult YearlyOperationKarkard()
        {
            var model = CreateDefaultReportModel<YearlyOperationKarkardReportModel>();

            PrepareReportModel(model);

            return View(model);
        }

        #endregion

    }
}
