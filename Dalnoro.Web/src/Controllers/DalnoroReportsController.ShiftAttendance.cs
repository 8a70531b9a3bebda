/*
 * Builds the view models for four shift and attendance report pages. Each action creates a default
 * report model, sets or leaves its report type, and calls an Init helper that fills the sorting
 * and separation drop-down lists before returning the view. The helpers read the parameter file
 * for the current Persian year and month and offer sorting by national ID only when that file's
 * NationCodeView flag is set. EmployeesInShift and MovedEmployeesInShifts share one helper and
 * differ only in report type.
 */
using Dalnoro.Common.Predicate;
using Dalnoro.Report;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.Web.Filters;
using Dalnoro.Web.Models;
using Dalnoro.Web.Properties;
using Stimulsoft.Report;
using Stimulsoft.Report.Mvc;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Web.Mvc;

namespace Dalnoro.Web.Controllers
{
    public partial class DalnoroReportsController : BaseController
    {
        #region Action
        [AuthorizeUser(Permissions = new[] { 131513 }, ViewAndEditAreEquals = true)]
        public async Task<ActionResult> EmployeesInShift()
        {
            MovedEmployeesInShiftsReportModel model = CreateDefaultReportModel<MovedEmployeesInShiftsReportModel>();
            // Never here versus AtDate in MovedEmployeesInShifts is the only difference between
            // these two pages.
            model.ReportType = ReportsType2Enum.Never;
            InitMovedEmployeesInShiftsItems(model);
            return View(model);
        }

        private static void InitMovedEmployeesInShiftsItems(MovedEmployeesInShiftsReportModel model)
        {
            // The parameter file is looked up by the current Persian calendar year and month, so
            // the national ID option follows that month's settings.
            var now = MD.PersianDateTime.PersianDateTime.Now;
            DtoParamFile paramFile = CachedParams.GetParamFile(now.Year, now.Month);
            // Sort keys are positional codes 0 to 2, and key 3 is appended only when national IDs
            // are viewable, giving three or four entries.
            model.SortingItems = new List<KeyValuePair<int, string>>
            {
                new KeyValuePair<int, string>(0, CachedParams.EmpNoTitle),
                new KeyValuePair<int, string>(1, Resources.FamilyAndName),
                new KeyValuePair<int, string>(2, Resources.FullName)
            };
            if (paramFile.NationCodeView)
                model.SortingItems.Add(new KeyValuePair<int, string>(3, Resources.NationalId));
            model.SeparationItems = new List<KeyValuePair<int, string>>
            {
                new KeyValuePair<int, string>(0, Resources.None1),
                new KeyValuePair<int, string>(1, Resources.Date),
                new KeyValuePair<int, string>(2, Resources.Section)
            };
        }

        [AuthorizeUser(Permissions = new[] { 131514 }, ViewAndEditAreEquals = true)]
        public ActionResult MovedEmployeesInShifts()
        {
            MovedEmployeesInShiftsReportModel model = CreateDefaultReportModel<MovedEmployeesInShiftsReportModel>();
            model.ReportType = ReportsType2Enum.AtDate;
            InitMovedEmployeesInShiftsItems(model);
            return View(model);
        }

        private void InitAttendanceInSpecificHourItems(AttendanceInSpecificHourReportModel model)
        {
            var now = MD.PersianDateTime.PersianDateTime.Now;
            DtoParamFile paramFile = CachedParams.GetParamFile(now.Year, now.Month);
            model.SortingItems = new List<KeyValuePair<int, string>>
            {
                new KeyValuePair<int, string>(0, CachedParams.EmpNoTitle),
                new KeyValuePair<int, string>(1, Resources.FamilyAndName),
                new KeyValuePair<int, string>(2, Resources.FullName)
            };
            if (paramFile.NationCodeView)
                model.SortingItems.Add(new KeyValuePair<int, string>(3, Resources.NationalId));
            model.SeparationItems = new List<KeyValuePair<int, string>>
            {
                new KeyValuePair<int, string>(0, Resources.None1),
                new KeyValuePair<int, string>(1, Resources.Group),
                new KeyValuePair<int, string>(2, Resources.Section)
            };
            // Runs only on the first render, so a postback keeps the user's chosen report type.
            // Reading ViewBag needs the controller instance, which is why this helper is not
            // static like the others.
            if (!ViewBag.IsPostBack)
                model.ReportType = ReportsType4Enum.ByOrderingViewDateForEachId;
        }

        [AuthorizeUser(Permissions = new[] { 131316 }, ViewAndEditAreEquals = true)]
        public ActionResult AttendanceInSpecificHour()
        {
            AttendanceInSpecificHourReportModel model = CreateDefaultReportModel<AttendanceInSpecificHourReportModel>();
            // ReportType is not set here; InitAttendanceInSpecificHourItems sets it only when the
            // request is not a postback.
            InitAttendanceInSpecificHourItems(model);
            return View(model);
        }

        private static void InitPersencePersonnelsInIntervalItems(PersencePersonnelsInIntervalReportModel model)
        {
            var now = MD.PersianDateTime.PersianDateTime.Now;
            DtoParamFile paramFile = CachedParams.GetParamFile(now.Year, now.Month);
            model.SortingItems = new List<KeyValuePair<int, string>>
            {
                new KeyValuePair<int, string>(0, CachedParams.EmpNoTitle),
                new KeyValuePair<int, string>(1, Resources.FamilyAndName),
                new KeyValuePair<int, string>(2, Resources.FullName),
                new KeyValuePair<int, string>(3, Resources.RemainKardex)
            };
            // RemainKardex takes key 3 in this report, so the national ID option gets key 4
            // instead of 3.
            if (paramFile.NationCodeView)
                model.SortingItems.Add(new KeyValuePair<int, string>(4, Resources.NationalId));
            // Section and Group are keyed 1 and 2 here, the reverse of the attendance-in-hour
            // list, so separation codes are not shared across reports.
            model.SeparationItems = new List<KeyValuePair<int, string>>
            {
                new KeyValuePair<int, string>(0, Resources.None1),
                new KeyValuePair<int, string>(1, Resources.Section),
                new KeyValuePair<int, string>(2, Resources.Group)
            };
        }

        [AuthorizeUser(Permissions = new[] { 131317 }, ViewAndEditAreEquals = true)]
        public ActionResult PersencePersonnelsInInterval()
        {
            PersencePersonnelsInIntervalReportModel model = CreateDefaultReportModel<PersencePersonnelsInIntervalReportModel>();
            // Times are minutes since midnight. 24 * 60 = 1440 marks the end of the day, matching
            // the "24:00" label, so the default interval spans the whole day from 0 ("00:00").
            model.MaxTime1 = 24 * 60;
            model.MaxTimeFormatted1 = "24:00";
            model.MinTime1 = 0;
            model.MinTimeFormatted1 = "00:00";
            model.ReportType = ReportsType4Enum.ByOrderingViewDateForEachId;
            InitPersencePersonnelsInIntervalItems(model);
            return View(model);
        }
        #endregion
    }
}
