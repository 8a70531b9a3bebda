/*
 * Three report actions share one flow. Each starts a generation task with the posted model, then
 * fills derived fields on that model: sort options, Persian start and end dates, or a combined
 * date and time. It then starts a second generation task from the model's continuity, grouping and
 * sort values. Both tasks are awaited before model validation. A valid model gets the where
 * condition applied through ApplyReportOutputOptions and is kept in TempData under
 * ReportTempDataKey; valid or not, the same model instance is returned to its view.
 */
using System;
using System.Threading.Tasks;
using System.Web.Mvc;
using Dalnoro.Report;
using Dalnoro.ServiceProxy;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;
using Dalnoro.Web.Models;
using MD.PersianDateTime;
using Stimulsoft.Report;
using Stimulsoft.Report.Export;
using Microsoft.AspNet.SignalR.Hubs;
using Dalnoro.Web.Properties;
using UAParser;
using MediaTypeHeaderValue = System.Net.Http.Headers.MediaTypeHeaderValue;
using Microsoft.SqlServer.Server;
namespace Dalnoro.Web.Controllers
{
    public partial class DalnoroReportsController : BaseController
    {
        /// <summary>
        ///     Get Pure Karkard Report
        /// </summary>
        /// <param name="karkardPureReportModel"></param>
        /// <param name="whereCondition"></param>
        /// <returns></returns>
        [FoundationActionFilterAttribute]
        public async Task<ActionResult> KarkardPureReport(KarkardPureReportModel karkardPureReportModel,
            string whereCondition)
        {
            // The first task is started here but awaited only after the second task has been
            // started, so the date conversion and the second task begin before it is awaited.
            var prepareTask = GenerateReportAsync(karkardPureReportModel);
            PrepareSortingOptions(karkardPureReportModel);
            var persianDateTime =
                GetPersianDateRange(karkardPureReportModel.StartDate, karkardPureReportModel.EndDate,
                    karkardPureReportModel.Month < 3,
                    WebUserProfileSettingCodesEnumeration.WideStyle,
                    (int)DateViewTypeEnum.Persian);

            // Index 0 of the returned range is the start and index 1 is the end; both are written
            // back onto the model before the second task starts.
            karkardPureReportModel.StartPersianDateTime = persianDateTime[0];
            karkardPureReportModel.EndPersianDateTime = persianDateTime[1];

            var reportTask = GenerateReportAsync(karkardPureReportModel.IsReportContinuous,
                karkardPureReportModel.GroupById, karkardPureReportModel.SortDirectionId,
                karkardPureReportModel.SortItemId, null);
            // Awaiting both tasks before the ModelState check means a failure in either task
            // propagates as an exception from the action, not through the validity check.
            await prepareTask;
            await reportTask;

            // An invalid model is shown again without output options applied and without being
            // stored in TempData.
            if (!ModelState.IsValid)
                return View(karkardPureReportModel);
            ApplyReportOutputOptions(whereCondition, karkardPureReportModel);
            TempData[ReportTempDataKey] = karkardPureReportModel;
            return View(karkardPureReportModel);
        }

        /// <summary>
        ///     Create Hourly or Daily Contractual Entry and Exit Report
        /// </summary>
        /// <param name="hourlyContractEmployeesReportModel"></param>
        /// <param name="whereCondition"></param>
        /// <returns></returns>
        [FoundationActionFilterAttribute]
        public async Task<ActionResult> HourlyContractEmployeesReport(
            HourlyContractEmployeesReportModel hourlyContractEmployeesReportModel,
            string whereCondition)
        {
            // This runs before the first generation task is started, so that task receives the
            // already prepared model.
            PrepareHourlyContractModel(hourlyContractEmployeesReportModel);
            var prepareTask = GenerateReportAsync(hourlyContractEmployeesReportModel);
            var persianDateTime =
                GetPersianDateRange(hourlyContractEmployeesReportModel.StartDate,
                    hourlyContractEmployeesReportModel.EndDate, hourlyContractEmployeesReportModel.Month < 3,
                    WebUserProfileSettingCodesEnumeration.WideStyle,
                    (int)DateViewTypeEnum.Persian);

            hourlyContractEmployeesReportModel.StartPersianDateTime = persianDateTime[0];
            hourlyContractEmployeesReportModel.EndPersianDateTime = persianDateTime[1];
            TimeSpan differenceTimeSpan = hourlyContractEmployeesReportModel.EndPersianDateTime -
                                          hourlyContractEmployeesReportModel.StartPersianDateTime;
            // Ranges longer than 31 whole days force grouping by section. For example, 32 days 6
            // hours floors to 32 and sets the flag, while 31 days 23 hours floors to 31 and leaves
            // GroupingBySection as posted.
            if (Math.Floor(differenceTimeSpan.TotalDays) > 31)
                hourlyContractEmployeesReportModel.GroupingBySection = true;

            // No sort direction or sort item is passed, matching the absence of a
            // PrepareSortingOptions call in this action.
            var reportTask = GenerateReportAsync(hourlyContractEmployeesReportModel.IsReportContinuous,
                hourlyContractEmployeesReportModel.GroupById, null, null, null);
            await prepareTask;
            await reportTask;

            if (!ModelState.IsValid)
                return View(hourlyContractEmployeesReportModel);

            ApplyReportOutputOptions(whereCondition, hourlyContractEmployeesReportModel);
            TempData[ReportTempDataKey] = hourlyContractEmployeesReportModel;
            return View(hourlyContractEmployeesReportModel);
        }

        /// <summary>
        ///     Generate Employees Who have Ezafe Karkard Report
        /// </summary>
        /// <param name="employeeInEzafeReportModel"></param>
        /// <param name="whereCondition"></param>
        /// <returns></returns>
        [FoundationActionFilterAttribute]
        public async Task<ActionResult> EmployeeInEzafeReport(EmployeeInEzafeReportModel employeeInEzafeReportModel,
            string whereCondition)
        {
            var prepareTask = GenerateReportAsync(employeeInEzafeReportModel);
            PrepareSortingOptions(employeeInEzafeReportModel);
            // The date and time arrive as separate formatted strings and are combined into one
            // PersianDateTime below.
            var persianDateTime = ParsePersianDate(employeeInEzafeReportModel.DateFormatted);
            employeeInEzafeReportModel.PersianDateTime = persianDateTime;
            var time = ParseHour(employeeInEzafeReportModel.TimeFormatted);
            // hour holds hours at index 0 and minutes at index 1. If the parsed time yields 14 and
            // 30, the parsed date is moved forward 14 hours and 30 minutes.
            var hour = Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities.DalnoroDateAndTimeMethods.ExtractHourAndMinute(time);
            employeeInEzafeReportModel.Time = time;
            // This overwrites the date-only value set above with the date plus the extracted hours
            // and minutes, so the second task sees the combined value.
            employeeInEzafeReportModel.PersianDateTime = employeeInEzafeReportModel.PersianDateTime.AddHours(hour[0])
                .AddMinutes(hour[1]);

            var reportTask = GenerateReportAsync(employeeInEzafeReportModel.IsReportContinuous,
                employeeInEzafeReportModel.GroupById, employeeInEzafeReportModel.SortDirectionId,
                employeeInEzafeReportModel.SortItemId, null);
            await prepareTask;
            await reportTask;

            if (!ModelState.IsValid)
                return View(employeeInEzafeReportModel);

            ApplyReportOutputOptions(whereCondition, employeeInEzafeReportModel);
            TempData[ReportTempDataKey] = employeeInEzafeReportModel;
            return View(employeeInEzafeReportModel);
        }
    }
}
