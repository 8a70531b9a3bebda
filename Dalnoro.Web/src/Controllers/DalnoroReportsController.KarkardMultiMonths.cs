/*
 * Fills the sorting and separation dropdown choices for several report forms and handles posts of
 * the multi-month work report form. Each Init method builds the sorting list from three fixed
 * entries, adding national ID only when the current month's parameter file allows it. Each Init
 * method also sets a fixed separation list, with the part-time variant using a smaller set and
 * forcing hourly contracts. The POST action hands a valid submitted model to the report action
 * through TempData and a redirect.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;
using Dalnoro.Common;
using Dalnoro.Common.Predicate;
using Dalnoro.ServiceProxy;
using Dalnoro.SharedConcepts;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.Helpers;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.SharedConcepts.DalnoroDefinitions.WF;
using Dalnoro.SharedConcepts.Resources;
using Dalnoro.Web.Filters;
using Dalnoro.Web.Models;
using Dalnoro.Web.Properties;
using Dalnoro.Report.DtoReports;
using MD.PersianDateTime;
using Stimulsoft.Report;
using Stimulsoft.Report.Export;
using Stimulsoft.Report.Mvc;
using Dalnoro.Report;

namespace Dalnoro.Web.Controllers
{
    public partial class DalnoroReportsController : BaseController
    {

        /// <summary>
        /// Sets the sorting and separation choices on a multi-month report model before its form is
        /// shown.
        /// </summary>
        private static void InitKarkardMultiMonthsLists(KarkardMultiMonthsReportModel model)
        {
            // The parameter file is looked up by today's Persian calendar year and month, not by
            // the report's date range.
            var nowDt = PersianDateTime.Now;
            var paramFile = CachedParams.GetParamFile(nowDt.Year, nowDt.Month);
            model.SortingItems = new List<KeyValuePair<int, string>>
            {
                new KeyValuePair<int, string>(1, CachedParams.EmpNoTitle),
                new KeyValuePair<int, string>(2, Resources.FamilyAndName),
                new KeyValuePair<int, string>(3, Resources.FullName)
            };
            // Key 4 is appended after keys 1 to 3 only when the parameter file enables national
            // code display.
            if (paramFile.NationCodeView)
                model.SortingItems.Add(new KeyValuePair<int, string>(4, Resources.NationalId));
            model.SeparationItems = new List<KeyValuePair<int, string>>
            {
                new KeyValuePair<int, string>(1, Resources.None1),
                new KeyValuePair<int, string>(2, Resources.Personnel),
                new KeyValuePair<int, string>(3, Resources.Section)
            };
        }

        /// <summary>
        /// Only users holding permission 131718 may post, with a valid anti-forgery token.
        /// </summary>
        [ValidateAntiForgeryToken]
        [AuthorizeUser(Permissions = new[] { 131718 }, ViewAndEditAreEquals = true)]
        [HttpPost]
        public async Task<ActionResult> KarkardMultiMonths(KarkardMultiMonthsReportModel model, string command)
        {
            // A redirect needs both the submit command and a valid model; any other command value
            // falls through to redisplay the form.
            if (command == "KarkardMultiMonthsSubmit" && ModelState.IsValid)
            {
                // The model passes to the redirected action through TempData, which keeps it until
                // that next request reads it.
                TempData[ReportTempDataKey] = model;
                return RedirectToAction("KarkardMultiMonthsStimulsoftReport");
            }

            // Returns the posted model to the same view so validation messages can be shown.
            return View(model);
        }

        /// <summary>
        /// Sets the choices for the part-time work summary report.
        /// </summary>
        private static void InitPartTimeKarkardSummaryLists(PartTimeKarkardSummaryInfoReportModel model)
        {
            var nowDt = PersianDateTime.Now;
            var paramFile = CachedParams.GetParamFile(nowDt.Year, nowDt.Month);
            model.SortingItems = new List<KeyValuePair<int, string>>
            {
                new KeyValuePair<int, string>(1, CachedParams.EmpNoTitle),
                new KeyValuePair<int, string>(2, Resources.FamilyAndName),
                new KeyValuePair<int, string>(3, Resources.FullName)
            };
            if (paramFile.NationCodeView)
                model.SortingItems.Add(new KeyValuePair<int, string>(4, Resources.NationalId));
            // Keys 1 and 3 are used with no key 2, so section keeps the same key as in the other
            // separation lists.
            model.SeparationItems = new List<KeyValuePair<int, string>>
            {
                new KeyValuePair<int, string>(1, Resources.Emp_No),
                new KeyValuePair<int, string>(3, Resources.Section)
            };
            // This report defaults to hourly-contract employees only.
            model.OnlyHourlyContract = true;
        }

        /// <summary>
        /// Applies the same sorting and separation choices as the multi-month list to any base
        /// report model.
        /// </summary>
        private static void InitBaseReportLists(BaseReportModel model)
        {
            var nowDt = PersianDateTime.Now;
            var paramFile = CachedParams.GetParamFile(nowDt.Year, nowDt.Month);
            model.SortingItems = new List<KeyValuePair<int, string>>
            {
                new KeyValuePair<int, string>(1, CachedParams.EmpNoTitle),
                new KeyValuePair<int, string>(2, Resources.FamilyAndName),
                new KeyValuePair<int, string>(3, Resources.FullName)
            };
            if (paramFile.NationCodeView)
                model.SortingItems.Add(new KeyValuePair<int, string>(4, Resources.NationalId));
            model.SeparationItems = new List<KeyValuePair<int, string>>
            {
                new KeyValuePair<int, string>(1, Resources.None1),
                new KeyValuePair<int, string>(2, Resources.Personnel),
                new KeyValuePair<int, string>(3, Resources.Section)
            };
        }
    }
}
