/*
 * Builds the attendance report for the Stimulsoft viewer from the filter model left in TempData.
 * The model's JSON-encoded selections become lists of shift numbers and device numbers and a
 * combined record-type flag. These go, together with the date and minute range and the sorting and
 * grouping options, to KarkerdReports.GetAttendanceReport. The shift lookup starts as a task early
 * and is awaited only after the filter text is built. When the model asks to print, the report
 * goes to the printer and the viewer gets an empty report.
 */
using Autofac;
using Dalnoro.Common;
using Dalnoro.Common.Predicate;
using Dalnoro.Report;
using Dalnoro.ServiceProxy;
using Dalnoro.SharedConcepts;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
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
using System.Web;
using System.Web.Mvc;
using System.Web.UI;

namespace Dalnoro.Web.Controllers
{
    public partial class DalnoroReportsController : BaseController
    {
        #region Attendance

        [HttpPost]
        public async Task<ActionResult> ViewerEventAttendanceReport()
        {
            TradodInIntervalReportModel tradodInIntervalReportModel = TempData[ReportTempDataKey] as TradodInIntervalReportModel;
            // When TempData holds no TradodInIntervalReportModel, the viewer gets an empty
            // StiReport snapshot instead of an error.
            if (tradodInIntervalReportModel == null) return StiMvcViewer.GetReportSnapshotResult(new StiReport());

            Task<List<DtoShiftSummaryInformation>> shiftSummaryInformationTask = null;
            // Only AllExceptWeekendShift queries the shift service. For All and any other value,
            // the task stays null and an empty shift list is passed to the report.
            switch ((ShiftSelectEnum)tradodInIntervalReportModel.ShiftSelectType)
            {
                case ShiftSelectEnum.All:
                    break;
                case ShiftSelectEnum.AllExceptWeekendShift:
                    var @predicateForShift = ServicePredicateBuilderHelper.GetPredicateOfSelectedShifts(tradodInIntervalReportModel.SelectedShiftsFiltering, tradodInIntervalReportModel.SelectedShiftNoesInJsonFormat);

                    // The task is not awaited here, so the query can run while the device, type
                    // and time filters are prepared. It is awaited before the report is built.
                    shiftSummaryInformationTask = shiftService.ShiftSummaryInformationGetList(predicateForShift);
                    break;
            }


            var predicateBuilderOfEmployeeSummaryInformation = BuildSelectedEmployeesPredicate(tradodInIntervalReportModel);

            var lstSelectedDeviceNumbers = new List<int>();
            // Device numbers are read only for TradodForSelectedDevices1. For every other type the
            // list stays empty, and the AnyTradodExceptSelectedDevices1 case is signalled to the
            // report by a separate boolean.
            switch ((TradodType1)tradodInIntervalReportModel.TradodType)
            {
                case TradodType1.TradodForSelectedDevices1:
                    if (!string.IsNullOrWhiteSpace(tradodInIntervalReportModel.SelectedDeviceNumbers1InJsonFormat)) lstSelectedDeviceNumbers = JsonConvert.DeserializeObject<List<int>>(tradodInIntervalReportModel.SelectedDeviceNumbers1InJsonFormat);
                    break;
            }


            var lstSelectedTradodTypes = new List<byte>();
            if (!string.IsNullOrWhiteSpace(tradodInIntervalReportModel.SelectedTradodTypeInJsonFormat)) lstSelectedTradodTypes = JsonConvert.DeserializeObject<List<byte>>(tradodInIntervalReportModel.SelectedTradodTypeInJsonFormat);



            // Each selected byte is OR-ed into one flag value. For example, selections [1, 4] give
            // 1 | 4 = 5. With no selection, or an empty JSON string, the value stays 0.
            DataFileTypeEnumeration dataFileTypeEnumeration = 0;
            foreach (var selectedTradodType in lstSelectedTradodTypes)
            {
                dataFileTypeEnumeration = dataFileTypeEnumeration | (DataFileTypeEnumeration)selectedTradodType;
            }


            // The default range is the whole day, from minute 0 to minute 1440, shown as 00:00 to
            // 24:00. The model's own times replace it only when ReportJustTradodInHourInterval is
            // set.
            var startTimeInMinutes = 0;
            var endTimeInMinutes = 1440;
            var startTimeFormatted = "00:00";
            var endTimeFormatted = "24:00";
            if (tradodInIntervalReportModel.ReportJustTradodInHourInterval)
            {
                startTimeInMinutes = tradodInIntervalReportModel.StartTime;
                endTimeInMinutes = tradodInIntervalReportModel.EndTime;
                startTimeFormatted = tradodInIntervalReportModel.StartTimeFormatted;
                endTimeFormatted = tradodInIntervalReportModel.EndTimeFormatted;
            }




            var titleOfReport = Resources.Menu_131314 ?? "";
            // The filter line shown on the report combines the formatted date range with the same
            // time range used for filtering, so the printed text matches the data.
            var filterInfo = FormatDateRange(tradodInIntervalReportModel.StartPersianDateTime, tradodInIntervalReportModel.EndPersianDateTime)
                                           + Resources.From + " " + startTimeFormatted + " " + Resources.Until + " " + endTimeFormatted;
            filterInfo = filterInfo.ToCurrentCultureNumber();

            List<short> lstSelectedShiftNoesInShort;
            if (shiftSummaryInformationTask != null)
            {
                var lstShiftSummaryInformation = await shiftSummaryInformationTask;
                // Distinct drops shift numbers that the service returns more than once, leaving
                // one entry per shift.
                lstSelectedShiftNoesInShort = lstShiftSummaryInformation.Select(dtoShiftSummaryInformation => dtoShiftSummaryInformation.ShiftNo).Distinct().ToList();
            }
            else
            {
                lstSelectedShiftNoesInShort = new List<short>();
            }

            KarkerdReports karkerdReports = new KarkerdReports(SecurityContext.GetCurrentUserForReport,
                  tradodInIntervalReportModel.Print,
                  tradodInIntervalReportModel.PrintReportHeaderTitleOnlyOnce,
                  false,
                  "",
                  "",
                  true,
                  false,
                  "");

            StiReport report = karkerdReports.GetAttendanceReport(
                predicateBuilderOfEmployeeSummaryInformation,
                tradodInIntervalReportModel.StartPersianDateTime.ToDateTime(),
                tradodInIntervalReportModel.EndPersianDateTime.ToDateTime(),
                startTimeInMinutes,
                endTimeInMinutes,
                lstSelectedShiftNoesInShort,
                lstSelectedDeviceNumbers,
                dataFileTypeEnumeration,
                (TradodType1)tradodInIntervalReportModel.TradodType == TradodType1.AnyTradodExceptSelectedDevices1,
                tradodInIntervalReportModel.ReportJustTradodInHourInterval,
                tradodInIntervalReportModel.ReportWithoutTradod,
                titleOfReport,
                filterInfo,
                tradodInIntervalReportModel.IsReportContinuous ? true : false,
                tradodInIntervalReportModel.ReportsGroupByItemEnum,
                tradodInIntervalReportModel.ReportsOrderByItemEnum,
                tradodInIntervalReportModel.SortDirectionEnum == SortDirectionEnum.Ascending,
                (DataFileEvenOddEnumeration)tradodInIntervalReportModel.EvenOdd
                );
            // In print mode the report is printed through Print(false) and not shown. The viewer
            // receives a blank report, so only the printed copy carries the data.
            if (tradodInIntervalReportModel.Print)
            {
                report.Print(false);
                return StiMvcViewer.GetReportSnapshotResult(new StiReport());
            }

            return StiMvcViewer.GetReportSnapshotResult(report);
        }

        #endregion
    }
}
