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
        private void PrepareReportModel(MonthlyMovementsTrubleshootingReportModel model)
        {
            var dateTimeNow = PersianDateTime.Now;
            // The parameter file is read for the current Persian year and month, not for the
            // period chosen in the report.
            var paramFile = CachedParams.GetParamFile(dateTimeNow.Year, dateTimeNow.Month);
            // Defaults for the date and the continuous layout apply only on first load, so a
            // posted-back form keeps the user's choices.
            if (!ViewBag.IsPostBack)
            {
                model.DateFormatted = dateTimeNow.ToShortDateString();
                model.IsReportContinuous = true;
            }
            model.SortingItems = new List<KeyValuePair<int, string>>()
            {
                new KeyValuePair<int, string>((int)KarReports.SortingItem.EmpNo, CachedParams.EmpNoTitle),
                new KeyValuePair<int, string>((int)KarReports.SortingItem.Sec_No, Resources.Sec_No),
                new KeyValuePair<int, string>((int)KarReports.SortingItem.NameFamily, Resources.FamilyAndName),
                new KeyValuePair<int, string>((int)KarReports.SortingItem.Name, Resources.FullName)
            };
            // National ID becomes a sort option only when the current month's parameter file
            // allows it to be shown.
            if (paramFile.NationCodeView) model.SortingItems.Add(new KeyValuePair<int, string>((int)KarReports.SortingItem.NationCode, Resources.NationalId));
            model.SeparationItems = new List<KeyValuePair<int, string>>()
            {
                new KeyValuePair<int, string>((int)SeparationItem.None, Resources.None1),
                new KeyValuePair<int, string>((int)SeparationItem.Personnel, Resources.Personnel),
                new KeyValuePair<int, string>((int)SeparationItem.Sec_No, Resources.Sec_No)
            };
        }

        [AuthorizeUser(Permissions = new int[] { (int)StaticPermissions.MonthlyMovementsTrubleshooting }, ViewAndEditAreEquals = true)]
        public ActionResult MonthlyMovementsTrubleshooting()
        {
            // Shared defaults are applied first; PrepareReportModel then adds the sorting and
            // separation lists that this report needs.
            var model = CreateDefaultReportModel<MonthlyMovementsTrubleshootingReportModel>();
            PrepareReportModel(model);
            return View(model);
        }

        [ValidateAntiForgeryToken]
        [AuthorizeUser(Permissions = new int[] { (int)StaticPermissions.MonthlyMovementsTrubleshooting }, ViewAndEditAreEquals = true)]
        [HttpPost]
        public async Task<ActionResult> MonthlyMovementsTrubleshooting(MonthlyMovementsTrubleshootingReportModel model, string command)
        {
            // The model travels through TempData and a redirect, so the viewer action can build
            // the report on its own GET request.
            TempData[ReportTempDataKey] = model;
            return RedirectToAction(nameof(MonthlyMovementsTrubleshootingStimulsoftReport));
        }

        [AuthorizeUser(Permissions = new int[] { (int)StaticPermissions.MonthlyMovementsTrubleshooting }, ViewAndEditAreEquals = true)]
        public ActionResult MonthlyMovementsTrubleshootingStimulsoftReport()
        {
            // TempData holds the model for one read, so refreshing the viewer finds null and gets
            // an empty snapshot instead of an exception.
            var model = TempData[ReportTempDataKey] as MonthlyMovementsTrubleshootingReportModel;
            if(model is null)
            {
                var report1 = new Stimulsoft.Report.StiReport();
                return StiMvcViewer.GetReportSnapshotResult(report1);
            }
            var servicePredicateBuilder = BuildSelectedEmployeesPredicate(model);
            var karkerdReports = new KarkerdReports(SecurityContext.GetCurrentUserForReport, model.Print);
            //تکمیل لیست کارتهای شعب بر اساس ورودی ها
            var selectableCards2Model = JsonConvert.DeserializeObject<List<SelectableCards2Model>>(model.SelectedCardNos2InJsonFormat);
            var dtoBranchCards = Mapper.Map<List<DtoBranchCard>>(selectableCards2Model).Where(w => w != null).ToList();
            foreach (var item in selectableCards2Model)
            {
                // Matching ignores case, so a card number that differs only in letter case from a
                // mapped card updates that card instead of adding a second entry.
                var branchCard = dtoBranchCards.FirstOrDefault(f => f.Card_No_Or_OrderCode.ToLower() == item.CardNo.ToLower());
                if (branchCard is null)
                {
                    // Cards that the mapper turned into null, or that no mapped card matches,
                    // still get an entry here, so every selected card reaches the report.
                    branchCard = new DtoBranchCard() { BoolValue = item.BoolValue, Card_No = item.CardNo };
                    dtoBranchCards.Add(branchCard);
                }
                branchCard.MinSumForMonth = item.MinSumValueTimeFormatted.ConvertTimeDurationStringToInt();
                branchCard.BoolValue = item.BoolValue;
                branchCard.Count = item.Number;
                // Daily cards take their limits as plain integers; a value that does not parse
                // leaves the limit at zero. Other cards take them as time durations converted to
                // an integer.
                if (item.IsDaily)
                {
                    int.TryParse(item.MinValue, out int minValue);
                    int.TryParse(item.MaxValue, out int maxValue);
                    branchCard.IntergerMinValue = minValue;
                    branchCard.IntergerMaxValue = maxValue;
                }
                else
                {
                    branchCard.IntergerMinValue = item.MinValue.ConvertTimeDurationStringToInt();
                    branchCard.IntergerMaxValue = item.MaxValue.ConvertTimeDurationStringToInt();
                }
            }
            // Only the first branch card is passed on, so the order of the selected-cards JSON
            // decides which card the report uses; an empty selection makes First throw.
            var report = karkerdReports.GetMonthlyTroubleshooting(servicePredicateBuilder,
                                                                        model.StartPersianDateTime.ToDateTime(),
                                                                        model.EndPersianDateTime.ToDateTime(),
                                                                        dtoBranchCards.First(), string.Concat(new[]
                                                                        {
                                                                            Resources.Menu_131312,
                                                                            " ", Environment.NewLine, Environment.NewLine, " ",
                                                                            FormatDateRange(model.StartPersianDateTime, model.EndPersianDateTime)
                                                                        }),
                                                                        model.ReportManualKarkardEmployees, model.ReportFullTimeKarkardEmployees, model.ReportTitle ?? "", model.IsReportContinuous,
                                                                        model.ReportsGroupByItemEnum, model.ReportsOrderByItemEnum, model.SortDirectionEnum == SortDirectionEnum.Asc);
            // When printing, the report is sent to the printer here and the viewer is handed an
            // empty report, so its content is not shown twice.
            if (model.Print)
            {
                report.Print();
                var report1 = new Stimulsoft.Report.StiReport();
                return StiMvcViewer.GetReportSnapshotResult(report1);
            }

            return StiMvcViewer.GetReportSnapshotResult(report);
        }
        #endregion
    }
}
