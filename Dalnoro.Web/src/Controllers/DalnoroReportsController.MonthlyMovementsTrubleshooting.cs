/*
 * Serves the monthly movements troubleshooting report page: the action builds a default report
 * model, PrepareReportModel fills in its defaults and option lists from the current Persian
 * month's parameter file, and the view renders it. When ViewBag.IsPostBack is true, the user's
 * date and continuity choices stay as they are and only the lists are rebuilt.
 */
using Dalnoro.Report.Base;
using AutoMapper;
using Dalnoro.Common.Predicate;
using Dalnoro.Report;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;
using Dalnoro.Web.Filters;
using Dalnoro.Web.Models;
using Dalnoro.Web.Properties;
using MD.PersianDateTime;
using Newtonsoft.Json;
using Stimulsoft.Report.Mvc;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Web.Mvc;

namespace Dalnoro.Web.Controllers
{
    public partial class DalnoroReportsController : BaseController
    {
        #region MonthlyMovementsTrubleshooting
        /// <summary>
        /// Replaces both option lists on every call, so any earlier lists on the model are
        /// discarded and rebuilt before rendering.
        /// </summary>
        private void PrepareReportModel(MonthlyMovementsTrubleshootingReportModel model)
        {
            var dateTimeNow = PersianDateTime.Now;
            // Parameters come from the current Persian year and month, not from the date selected
            // in the model.
            var paramFile = CachedParams.GetParamFile(dateTimeNow.Year, dateTimeNow.Month);
            // Today's Persian short date and a continuous report are set only on first display, so
            // posted-back choices survive.
            if (!ViewBag.IsPostBack)
            {
                model.DateFormatted = dateTimeNow.ToShortDateString();
                model.IsReportContinuous = true;
            }
            model.SortingItems = new List<KeyValuePair<int, string>>()
            {
                new KeyValuePair<int, string>((int)ReportsOrderByItemEnum.EmpNo, CachedParams.EmpNoTitle),
                new KeyValuePair<int, string>((int)ReportsOrderByItemEnum.Section, Resources.Sec_No),
                new KeyValuePair<int, string>((int)ReportsOrderByItemEnum.FamilyAndName, Resources.FamilyAndName),
                new KeyValuePair<int, string>((int)ReportsOrderByItemEnum.FullName, Resources.FullName)
            };
            // National ID sorting is offered only when the current month's parameters allow
            // national codes to be shown.
            if (paramFile.NationCodeView) model.SortingItems.Add(new KeyValuePair<int, string>((int)ReportsOrderByItemEnum.NationCode, Resources.NationalId));
            // Grouping options are none, per employee or per section.
            model.SeparationItems = new List<KeyValuePair<int, string>>()
            {
                new KeyValuePair<int, string>((int)ReportsGroupByItemEnum.None, Resources.None1),
                new KeyValuePair<int, string>((int)ReportsGroupByItemEnum.Employee, Resources.Personnel),
                new KeyValuePair<int, string>((int)ReportsGroupByItemEnum.Section, Resources.Sec_No)
            };
        }

        [AuthorizeUser(Permissions = new int[] { 131312 }, ViewAndEditAreEquals = true)]
        public ActionResult MonthlyMovementsTrubleshooting()
        {
            // The generic factory supplies base defaults before the page-specific preparation
            // runs.
            var model = CreateDefaultReportModel<MonthlyMovementsTrubleshootingReportModel>();
            PrepareReportModel(model);
            return View(model);
        }
        #endregion
    }
}
