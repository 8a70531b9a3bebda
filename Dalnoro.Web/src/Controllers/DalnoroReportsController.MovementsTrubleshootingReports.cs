/*
 * Builds two attendance reports with Stimulsoft from form models that are passed between requests
 * through TempData. The troubleshooting report follows a form-post-redirect path. The GET action
 * fills a default model and its option lists. The POST either redisplays the form or, on the
 * export command, sends the model to the document service, stores it under ReportTempDataKey and
 * redirects to the viewer action. Each viewer action reads the stored model, builds an employee
 * predicate and a branch-card list, and creates a KarkerdReports object from the current Persian
 * month's parameter file. It then either prints on the server or returns the rendered snapshot.
 */
using Dalnoro.Common;
using Dalnoro.Common.Predicate;
using Dalnoro.SharedConcepts;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;
using Dalnoro.Web.Filters;
using Dalnoro.Web.Models;
using Dalnoro.Web.Properties;
using MD.PersianDateTime;
using Newtonsoft.Json;
using Stimulsoft.Report;
using Stimulsoft.Report.Mvc;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using System.Web.Mvc;

namespace Dalnoro.Web.Controllers
{
    public partial class DalnoroReportsController : BaseController
    {

        #region Karkard

        /// <summary>
        /// Viewer action for the hourly report without return. It expects a
        /// HourlyMormamWithoutReturnReportModel placed in TempData by an earlier request.
        /// </summary>
        [AuthorizeUser(Permissions = new int[] { 131224 }, ViewAndEditAreEquals = true)]
        public ActionResult HourlyMormamWithoutReturnStimulsoftReport()
        {
            var model = TempData[ReportTempDataKey] as HourlyMormamWithoutReturnReportModel;

            // Once TempData is read, MVC drops the value at the end of the request. A refresh or a
            // direct visit therefore finds no model and gets an empty report instead of an error.
            if (model == null)
                return StiMvcViewer.GetReportSnapshotResult(new StiReport());

            var predicateServiceModel = BuildSelectedEmployeesPredicate(model);

            // The last argument is the negation of FirstAndLastAllTypesReports. When that setting
            // is on, GetDtoBranchCards receives false.
            var LocalBranchCards = GetDtoBranchCards(model.CardTypes, model.SelectedCardNos1InJsonFormat,
                !CachedParams.GetParamFile(SharedMethods.GetCurrentPersianYear(),
                    SharedMethods.GetCurrentPersianMonth()).FirstAndLastAllTypesReports);

            // Every setting passed here is read from the parameter file for the current Persian
            // year and month, fetched again for each argument.
            var rpt = new Dalnoro.Report.KarkerdReports(
                SecurityContext.GetCurrentUserForReport, model.Print,
                CachedParams.GetParamFile(SharedMethods.GetCurrentPersianYear(),
                    SharedMethods.GetCurrentPersianMonth()).ManualKarDisplay,
                CachedParams.GetParamFile(SharedMethods.GetCurrentPersianYear(),
                    SharedMethods.GetCurrentPersianMonth()).FirstAndLastAllTypesReports, string.Empty,
                string.Empty, CachedParams.GetParamFile(SharedMethods.GetCurrentPersianYear(),
                    SharedMethods.GetCurrentPersianMonth()).ManualReportPrintBranchCards,
                CachedParams.GetParamFile(SharedMethods.GetCurrentPersianYear(),
                    SharedMethods.GetCurrentPersianMonth()).InsertNewEmployeeReport,
                string.Empty);

            var stiReport = rpt.GetEmployeeWithCertificateWithoutReturn(predicateServiceModel, model.StartPersianDateTime.ToDateTime(), model.EndPersianDateTime.ToDateTime(),
                LocalBranchCards, Resources.Menu_131224, FormatDateRange(model.StartPersianDateTime, model.EndPersianDateTime), model.IsReportContinuous,
                (ReportsGroupByItemEnum)model.ReportsGroupByItemEnum,
                (ReportsOrderByItemEnum)model.ReportsOrderByItemEnum,
                (model.SortDirectionEnum == SortDirectionEnum.Ascending));

            // When printing, the report goes to the printer from the server, and the viewer
            // receives a new empty report instead of the rendered one.
            if (model.Print)
            {
                stiReport.Print();
                return StiMvcViewer.GetReportSnapshotResult(new StiReport());
            }
            else
                return StiMvcViewer.GetReportSnapshotResult(stiReport);
        }

        /// <summary>
        /// Fills the troubleshooting form model with defaults and with the option lists the view
        /// needs. It is called on the GET and again when a POST redisplays the form.
        /// </summary>
        private void PopulateTroubleshootingModel(Models.DailyMovementsTrubleshootingReportModel model)
        {
            var now = MD.PersianDateTime.PersianDateTime.Now;
            // Uses the parameter file of the current Persian year and month, taken from
            // PersianDateTime.Now.
            var dtoAccessUserApplication = CachedParams.GetParamFile(now.Year, now.Month);

            // Defaults are set only when ViewBag.IsPostBack is false, so values a user has posted
            // are not overwritten when the form is shown again.
            if (!ViewBag.IsPostBack)
            {
                model.DateFormatted = now.ToShortDateString();
                // The continuous-report option starts from the ReportOptionFirstCondition setting.
                model.IsReportContinuous = dtoAccessUserApplication.ReportOptionFirstCondition ? true : false;
            }

            // The sorting and separation lists are rebuilt on every call, so the redisplayed form
            // after a non-export POST still has its choices.
            model.SortingItems = new List<KeyValuePair<int, string>>()
            {
                new KeyValuePair<int, string>((int)ReportsOrderByItemEnum.EmployeeNo, CachedParams.EmpNoTitle),
                new KeyValuePair<int, string>((int)ReportsOrderByItemEnum.EmployeeNoOrPersonnelCode, Resources.Sec_No)
                ,
                new KeyValuePair<int, string>((int)ReportsOrderByItemEnum.FamilyAndName,Resources.FamilyAndName),
                new KeyValuePair<int, string>((int)ReportsOrderByItemEnum.FullName,Resources.FullName)  }; 
            
            // The national-ID sort is offered only when NationCodeView is enabled in the parameter
            // file.
            if (dtoAccessUserApplication.NationCodeView)
                model.SortingItems.Add(new KeyValuePair<int, string>((int)ReportsOrderByItemEnum.NationCode, Resources.NationalId));

            model.SeparationItems = new List<KeyValuePair<int, string>>()
            {
                new KeyValuePair<int, string>((int)ReportsGroupByItemEnum.None,Resources.None1),
                new KeyValuePair<int, string>((int)ReportsGroupByItemEnum.Personnel, Resources.Personnel),
                new KeyValuePair<int, string>((int)ReportsGroupByItemEnum.EmployeeNoOrPersonnelCode,Resources.Sec_No)
            };

        }

        [AuthorizeUser(Permissions = new int[] { 131311 }, ViewAndEditAreEquals = true)]
        public ActionResult DailyMovementsTrubleshooting()
        {
            // CreateDefaultReportModel supplies the base model, and PopulateTroubleshootingModel
            // adds the dates and lists.
            var model = CreateDefaultReportModel<Models.DailyMovementsTrubleshootingReportModel>();

            PopulateTroubleshootingModel(model);
            return View(model);
        }

        [ValidateAntiForgeryToken]
        [AuthorizeUser(Permissions = new int[] { 131311 }, ViewAndEditAreEquals = true)]
        [HttpPost]
        public async Task<ActionResult> DailyMovementsTrubleshooting(Models.DailyMovementsTrubleshootingReportModel model, string command)
        {
            // Only the "export" command produces the report. Any other or missing command
            // redisplays the form with the posted values.
            if (command == "export")
            {
                // The document service gets the whole form model and returns a string; the model
                // itself is stored under the report key for the viewer.
                string _tempdataname = await DalnoroDocumentHttpClient.Post<Models.DailyMovementsTrubleshootingReportModel, string>
                    ("api/DalnoroReports/PostDailyMovementsTrubleshooting", model, AccessToken);
                // The viewer action reads the model back from this key after the redirect.
                TempData[ReportTempDataKey] = model;
                return RedirectToAction("DailyMovementsTrubleshootingStimulsoftReport");
            }
            else
            {
                PopulateTroubleshootingModel(model);
                return View(model);
            }
        }

        /// <summary>
        /// Viewer action for the daily troubleshooting report. It gets its model only through
        /// TempData from the export POST.
        /// </summary>
        [AuthorizeUser(Permissions = new int[] { 131311 }, ViewAndEditAreEquals = true)]
        public ActionResult DailyMovementsTrubleshootingStimulsoftReport()
        {
            var model = TempData[ReportTempDataKey] as Models.DailyMovementsTrubleshootingReportModel;

            if (model == null)
                return StiMvcViewer.GetReportSnapshotResult(new StiReport());

            var predicateServiceModel = BuildSelectedEmployeesPredicate(model);

            // Each checked flag adds an equality condition on Fix_Kar to the employee criteria. A
            // null flag counts as unchecked.
            if (model.ReportFullTimeKarkardEmployees == true)
                predicateServiceModel.Criteria.And(q => q.Fix_Kar, OperatorEnum.Equal, FixKarEnumeration.PersonnelFlexibled);

            if (model.ReportManualKarkardEmployees == true)
                predicateServiceModel.Criteria.And(q => q.Fix_Kar, OperatorEnum.Equal, FixKarEnumeration.ManualFix);

            var rpt = new Dalnoro.Report.KarkerdReports(
                SecurityContext.GetCurrentUserForReport, model.Print,
                CachedParams.GetParamFile(SharedMethods.GetCurrentPersianYear(), SharedMethods.GetCurrentPersianMonth()).ManualKarDisplay,
                CachedParams.GetParamFile(SharedMethods.GetCurrentPersianYear(), SharedMethods.GetCurrentPersianMonth()).FirstAndLastAllTypesReports,
                string.Empty,
                string.Empty,
                CachedParams.GetParamFile(SharedMethods.GetCurrentPersianYear(), SharedMethods.GetCurrentPersianMonth()).ManualReportPrintBranchCards,
                CachedParams.GetParamFile(SharedMethods.GetCurrentPersianYear(), SharedMethods.GetCurrentPersianMonth()).InsertNewEmployeeReport,
                string.Empty);

            // Each selected card from the form carries a flag, a range as strings, and whether the
            // range is daily or a time duration.
            List<SelectableCards2Model> List2 = Newtonsoft.Json.JsonConvert.DeserializeObject<List<SelectableCards2Model>>(model.SelectedCardNos2InJsonFormat);

            // Cards whose HaveBoolValue is set come first, in input order, with their range still
            // at zero. The loop below fills in their ranges.
            var LocalBranchCards = (from x in List2
                                    select new DtoBranchCard
                                    {
                                        BoolValue = x.BoolValue,
                                        Card_No = x.CardNo,
                                        HaveBoolValue = x.HaveBoolValue
                                    }).Where(x => x.HaveBoolValue).ToList();

            // For example, card 7 without HaveBoolValue is appended with range -9999 to 9999. Card
            // 5 with HaveBoolValue, IsDaily, MinValue "2" and MaxValue "abc" gets range 2 to 0.
            foreach (var item2 in List2)
            {
                // The lookup matches the first card with the same number. If a card number
                // repeats, a later entry updates the card already in the list instead of adding a
                // new one.
                var dtoBranchCard = LocalBranchCards.FirstOrDefault(x => x.Card_No == item2.CardNo);
                if (dtoBranchCard == null)
                {
                    var dto = new DtoBranchCard
                    {
                        BoolValue = item2.BoolValue,
                        Card_No = item2.CardNo,
                        IntergerMinValue = -9999,
                        IntergerMaxValue = 9999
                    };
                    LocalBranchCards.Add(dto);
                }
                else
                {
                    if (item2.IsDaily)
                    {
                        // A value that fails to parse leaves TryParse's output at 0, so the bound
                        // becomes 0.
                        int.TryParse(item2.MinValue, out int _minvalue);
                        dtoBranchCard.IntergerMinValue = _minvalue;
                        int.TryParse(item2.MaxValue, out int _maxvalue);
                        dtoBranchCard.IntergerMaxValue = _maxvalue;
                    }
                    else
                    {
                        // Non-daily ranges are duration strings, turned into integers by
                        // ConvertTimeDurationStringToInt.
                        dtoBranchCard.IntergerMinValue = item2.MinValue.ConvertTimeDurationStringToInt();
                        dtoBranchCard.IntergerMaxValue = item2.MaxValue.ConvertTimeDurationStringToInt();
                    }
                    dtoBranchCard.BoolValue = item2.BoolValue;

                }
            }

            // The report title falls back to an empty string when the resource is missing, and its
            // digits are converted to the current culture. Both Karkard flags are passed as plain
            // booleans.
            var stiReport = rpt.GetDailyTroubleshooting(
                predicateServiceModel,
                model.StartPersianDateTime.ToDateTime(), model.EndPersianDateTime.ToDateTime(),
                 model.ReportManualKarkardEmployees == true,
                 model.ReportFullTimeKarkardEmployees == true,
                LocalBranchCards, (Resources.Menu_131311 ?? string.Empty).ToCurrentCultureNumber(),
                FormatDateRange(model.StartPersianDateTime, model.EndPersianDateTime),
                model.IsReportContinuous,
                (ReportsGroupByItemEnum)model.ReportsGroupByItemEnum,
                (ReportsOrderByItemEnum)model.ReportsOrderByItemEnum,
                (model.SortDirectionEnum == SortDirectionEnum.Ascending));
            // As in the hourly report, printing happens on the server, and the viewer gets an
            // empty report.
            if (model.Print)
            {
                stiReport.Print();
                return StiMvcViewer.GetReportSnapshotResult(new StiReport());
            }
            else
                return StiMvcViewer.GetReportSnapshotResult(stiReport);
        }

        #endregion Karkard
    }
}
