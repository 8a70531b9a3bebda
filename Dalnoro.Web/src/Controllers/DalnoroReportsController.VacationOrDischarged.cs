/*
 * Prepares the option lists for two employee report pages: one for employees on vacation or
 * mission, one for present agents or discharged employees. Each action builds a default model,
 * passes it to the PopulateEmployeeReportOptions overload that matches its model type, then
 * returns the view. Both overloads read the parameter file for the current Persian year and month
 * to decide whether national code is offered as a sort key.
 */
using Dalnoro.Report.Base;
using Dalnoro.Common.Predicate;
using Dalnoro.SharedConcepts;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.Web.Filters;
using Dalnoro.Web.Models;
using Dalnoro.Web.Properties;
using MD.PersianDateTime;
using Stimulsoft.Report.Mvc;
using System;
using System.Collections.Generic;
using System.Web.Mvc;

namespace Dalnoro.Web.Controllers
{
    public partial class DalnoroReportsController : BaseController
    {
        #region DailyVacationMissionStimulsoftReport

        #endregion

        #region EmployeesInVacationOrMissionReport

        void PopulateEmployeeReportOptions(EmployeesInVacationOrMissionReportModel model)
        {
            // The current Persian date selects the parameter file. On first load it also becomes
            // the report date shown in the form.
            PersianDateTime date = PersianDateTime.Now;
            var pfile = CachedParams.GetParamFile(date.Year, date.Month);
            // On a postback the date the user submitted is kept, and only a fresh request fills in
            // today's date.
            if (!ViewBag.IsPostBack)
                model.DateFormatted = date.ToShortDateString();
            // Each entry pairs the int value of a ReportsOrderByItemEnum member with its display
            // label. The EmpNo label comes from CachedParams rather than Resources.
            model.SortingItems = new List<KeyValuePair<int, string>>()
            {
                new  KeyValuePair<int,string>((int)ReportsOrderByItemEnum.EmpNo,CachedParams.EmpNoTitle),
                new  KeyValuePair<int,string>((int)ReportsOrderByItemEnum.FamilyAndName,Resources.FamilyAndName),
                new  KeyValuePair<int,string>((int)ReportsOrderByItemEnum.FullName,Resources.FullName)
            };
            // National code is added as a fourth sort option only when this month's parameter file
            // enables it, so the list holds three or four entries.
            if (pfile.NationCodeView)
                model.SortingItems.Add(new KeyValuePair<int, string>((int)ReportsOrderByItemEnum.NationCode, Resources.NationalId));
            // Separation keys are plain integers 0 to 3, with 0 meaning no separation. The label
            // for 3 joins two resource strings with a space.
            model.SeparationItems = new List<KeyValuePair<int, string>>()
            {
                new  KeyValuePair<int,string>(0,Resources.None1),
                new  KeyValuePair<int,string>(1,Resources.Section),
                new  KeyValuePair<int,string>(2,Resources.Group),
                new  KeyValuePair<int,string>(3,Resources.Type+" "+Resources.License),

            };
        }

        [AuthorizeUser(Permissions = new int[] { 131216 }, ViewAndEditAreEquals = true)]
        public ActionResult EmployeesInVacationOrMission()
        {
            EmployeesInVacationOrMissionReportModel model = CreateDefaultReportModel<EmployeesInVacationOrMissionReportModel>();
            PopulateEmployeeReportOptions(model);
            return View(model);
        }
        #endregion

        #region PersentAgentsOrDischargedEmployeesReport

        /// <summary>
        /// Builds the same lists as the overload above but sets no report date. Without ViewBag it
        /// can be static.
        /// </summary>
        static void PopulateEmployeeReportOptions(PersentAgentsOrDischargedEmployeesReportModel model)
        {
            PersianDateTime date = PersianDateTime.Now;
            var pfile = CachedParams.GetParamFile(date.Year, date.Month);
            model.SortingItems = new List<KeyValuePair<int, string>>()
            {
                new  KeyValuePair<int,string>((int)ReportsOrderByItemEnum.EmpNo,CachedParams.EmpNoTitle),
                new  KeyValuePair<int,string>((int)ReportsOrderByItemEnum.FamilyAndName,Resources.FamilyAndName),
                new  KeyValuePair<int,string>((int)ReportsOrderByItemEnum.FullName,Resources.FullName)
            };
            if (pfile.NationCodeView)
                model.SortingItems.Add(new KeyValuePair<int, string>((int)ReportsOrderByItemEnum.NationCode, Resources.NationalId));
            model.SeparationItems = new List<KeyValuePair<int, string>>()
            {
                new  KeyValuePair<int,string>(0,Resources.None1),
                new  KeyValuePair<int,string>(1,Resources.Section),
                new  KeyValuePair<int,string>(2,Resources.Group),
                new  KeyValuePair<int,string>(3,Resources.Type+" "+Resources.License),

            };
        }

        [AuthorizeUser(Permissions = new int[] { 131217 }, ViewAndEditAreEquals = true)]
        public ActionResult PersentAgentsOrDischargedEmployees()
        {
            // The concrete model type picks this static overload at compile time.
            PersentAgentsOrDischargedEmployeesReportModel model = CreateDefaultReportModel<PersentAgentsOrDischargedEmployeesReportModel>();
            PopulateEmployeeReportOptions(model);
            return View(model);
        }
        #endregion
    }
}
