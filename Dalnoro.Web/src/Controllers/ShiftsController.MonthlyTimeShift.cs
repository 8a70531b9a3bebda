/*
 * Serves the monthly shift screen. A page action and a print variant prepare the year and month
 * choices. An AJAX post and an Excel export each build a whole-month date filter plus colour and
 * team-leader options and send it to the compression-enabled shift service. A paged grid endpoint
 * runs through GetMonthlyTimeShiftGrid and LoadMonthlyTimeShiftRows, which calls LoadDaysForRange
 * for per-day holiday flags. Month bounds come from Utility.GetPersianDateNow with day 1 and
 * PersianDateTime.DaysInMonth. Both callers of LoadDaysForRange prepend a day-0 placeholder, so
 * each day number is also its list index.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Web.Mvc;
using System.Security.Claims;
using AutoMapper;
using Dalnoro.Web.Filters;
using Dalnoro.Web.Models;
using MD.PersianDateTime;
using Microsoft.AspNet.SignalR;

namespace Dalnoro.Web.Controllers
{
    [AuthorizeUser]
    public partial class ShiftsController : BaseController
    {
        #region ----MonthlyShift----

        [AuthorizeUser(Permissions = new[] { 1419 })]
        public async Task<ActionResult> MonthlyTimeShift(int y = 0, int m = 0)
        {
            var model = new MonthlyTimeShiftViewModel();

            await IsValidRequest(ModelState, model);

            var year = y == 0 ? PersianDateTime.Now.Year : y;
            // The year list holds the Persian years of the first day of the requested year and of
            // the next year. For y = 1400 it is built from 1400/1/1 and 1401/1/1; y = 0 uses the
            // current Persian year.
            DateTime model1YearFirstDate = Utility.GetPersianDateNow(year, 1, 1);
            DateTime model2YearFirstDate = Utility.GetPersianDateNow(year + 1, 1, 1);

            model.ctttYearList = new List<int>
            {
                model1YearFirstDate.GetPersianDateTime().Year,
                model2YearFirstDate.GetPersianDateTime().Year
            };

            model.Year = y == 0 ? PersianDateTime.Now.Year.ToString() : y.ToString();
            // Zero means the current month. Other values are wrapped by a single 12-month shift
            // and zero-padded, so m = -1 gives "11", m = 13 gives "01", and m = 25 gives "13".
            model.Month = m == 0 ? PersianDateTime.Now.Month.ToString("00") :
                m <= 0 ? (m + 12).ToString("00") : m > 12 ? (m - 12).ToString("00") : m.ToString("00");

            FillMonthAndYears(model);

            return View(model);
        }

        [HttpPost]
        [Filters.AuthorizeUser(Permissions = new[] { 1419 }, ViewAndEditAreEquals = true)]
        public async Task<ActionResult> ExcelMonthlyTimeShift(MonthLyShiftForExecl model)
        {
            _calendarClientService = new CalendarClientService();

            // A Year or Month that fails to parse leaves y or m at 0, and that 0 goes unchanged
            // into the date construction below.
            int.TryParse(model.Year, out int y);
            int.TryParse(model.Month, out int m);
 
            DateTime startDate = Utility.GetPersianDateNow(y, m, 1);
            // The end date is built from the Persian month's day count, as in the grid, which uses
            // PersianDateTime.DaysInMonth.
            DateTime endDate = Utility.GetPersianDateNow(y, m, PersianDateTime.DaysInMonth(y, m));

            // The filter selects every shift between the first and last day of the month. Each
            // Has* flag copies one colour or team-leader option from the posted form, except the
            // Friday colour, which is always on.
            var modelShift = new GetAllShiftTimeViewModel {
                ShiftDateFilter = new ShiftDateFilter {
                    FirstShiftDateTime = startDate,
                    LastShiftDateTime = endDate,
                    ShiftDateTimeSelectType = ShiftDateTimeSelectType.BetweenShiftDateTime
                },
                BasePortalUrl = Url.Action("portal_", new { Controller = "Home", Area = "", TimeTerminalCardNo = "0" }),
                HasAllShiftTimeColor = model.Color,
                HasAutomatProcessObjection = model.ObjectionColor,
                HasExtraShiftTimeColor = model.ExtraTimeShifColor,
                HasFridayColor = true,
                HasJustifiedShiftTimeColor = model.ConfirmedColor,
                HasLateShiftTimeColor = model.DayOffColor,
                HasLunchShiftTimeColor = model.WentForLunchColor,
                HasOffDayColor = model.OffDayColor,
                HasPostShiftTimeColor = model.WentForAnClothColor,
                HasShiftConfirmationColor = model.ShiftConfirmColor,
                HasTripTimeShifColor = model.MissionColor,
                HasUnJustifiedShiftTimeColor = model.NotConfirmedColor,
                HasSelectTeamLeaderHasAcception = model.SelectTeamLeaderAccept,
                HasSelectTeamLeaderAll = model.SelectTeamLeaderAll,
                HasSelectTeamLeaderNotSeen = model.SelectTeamLeaderNotSeen,
                HasSelectTeamLeaderSeen = model.SelectTeamLeaderSeen,
                HasSelectTeamLeaderUnconfirmed = model.SelectTeamLeaderUnconfirmed,
                HasSelectTeamLeaderUnopenedFliesSelected = model.SelectTeamLeaderUnopenedFliesSelected,
                HasSelectTeamLeaderUnopenedFliesNotYetSelected = model.SelectTeamLeaderUnopenedFliesNotYetSelected
            };

            // When there is no PersonalInfo, the portal URL, both confirmation flags and the
            // server address keep the defaults of a new GetAllShiftTimeViewModel.
            if (PersonalInfo != null)
            {
                modelShift.PortalMainUrl = PersonalInfo.PortalMainUrl;
                modelShift.HasTeamLeaderShiftConfirm = (bool)PersonalInfo.HasTeamLeaderPsnlTmShift;
                modelShift.HasHrShiftConfirm = (bool)PersonalInfo.HasHrPsnlTmShift;
                modelShift.ServerFileAddress = PersonalInfo.CompanyUrl;
            }
            // The personnel and employee lists the user may access are copied only when the
            // fetcher and its list exist, so the service filters by them only when they are
            // present.
            if (LocalAccessFetcher != null && LocalAccessFetcher.PotentialAccessPersonnelNumberList != null)
                modelShift.PersonnelList = LocalAccessFetcher.PotentialAccessPersonnelNumberList;
            if (LocalAccessFetcher != null && LocalAccessFetcher.PotentialAccessEmployeeList != null)
                modelShift.EmployeeList = LocalAccessFetcher.PotentialAccessEmployeeList;

            modelShift.Log = LogConfiguration.HrMvc;

            var service = ServiceConfig.Service(ServiceEnum.Ser_CxfEnableCompression);
            // modelShift is passed by ref, so the call may replace the instance. The report below
            // reads Rows and DayCartableMultiSelectedPersonnel from whatever modelShift holds
            // afterwards.
            service.GetAllShiftTimeViewByDateFilterAsync(ref modelShift);

            // For y = 1400 and m = 7 this gives "1400-7" with no zero padding. It selects the
            // report template file below.
            string postfixFilename = y + "-" + m;

            var yearDb = StatisticsReportTitle.GetYearWithEnumValue(startDate.Year);
            var monthlyDb = StatisticsReportTitle.GetMonthlyTimeoutWithEnumValue(startDate.Month);

            // The download name joins the report title, the year label and the month label, each
            // looked up from startDate.
            var fileName = StatisticsReportTitle.GetMonthlyTimeout() + " سال " + yearDb + " " + monthlyDb + ".xls";

            string StimulsoftReportFileName = "CrudReports/MonthlyTimeOutReport_" + postfixFilename + "_Sti.mrt";
            var env = new Report_Shift_MonthlyShiftEnvironment(StimulsoftReportFileName, modelShift.MdsKnockoutGridViewModel.Rows, Server.MapPath("~"));
            env.MultiSelectedPersonnel = modelShift.DayCartableMultiSelectedPersonnel;
            // The OpenDocument spreadsheet type is used only when ReportEngine has a value equal
            // to Stimulsoft. A missing or different engine yields the classic XLS MIME type.
            var xlsContentType = !(model.ReportEngine.HasValue & model.ReportEngine == ReportEngineType.Stimulsoft) ?
                "application/vnd.ms-excel" :      //XLS
                "application/vnd.oasis.opendocument.spreadsheet; header=present";
            // The generator renders the environment's rows with the template through the chosen
            // gateway, and the returned bytes and content type become the file response.
            var excel = ReportGenerator.GetReport(env, model.ReportingGatewayType, xlsContentType);
            return File(excel.Bytes, excel.ContentType, fileName);
        }

        [Filters.AuthorizeUser(Permissions = new[] { 1419 })]
        public async Task<ActionResult> MonthlyTimeShiftForPrint(int y = 0, int m = 0)
        {
            // Unlike the GET page, the year list here is always the current Persian year and the
            // next one, whatever y is passed.
            var model = new MonthlyTimeShiftViewModel
            {
                ctttYearList = new List<int> {
                    PersianDateTime.Now.Year,
                    PersianDateTime.Now.Year+1
                }
            };

            await IsValidRequest(ModelState, model);

            model.Year = y == 0 ? PersianDateTime.Now.Year.ToString() : y.ToString();
            // This uses the same single-cycle month wrap as the GET page, so m = 14 gives "02".
            model.Month = m == 0 ? PersianDateTime.Now.Month.ToString("00") :
                m <= 0 ? (m + 12).ToString("00") : m > 12 ? (m - 12).ToString("00") : m.ToString("00");

            FillMonthAndYears(model);

            return View(model);
        }

        /// <summary>
        /// This is the AJAX-only overload: it needs a written-permission check and a valid
        /// antiforgery token, and it returns JSON instead of a view.
        /// </summary>
        [AuthorizeUser(Permissions = new[] { 1419 }, NeedAjaxWrittenPermission = true), HttpPost, AjaxOnly, ValidateAntiForgeryToken]
        public async Task<ActionResult> MonthlyTimeShift(MonthlyTimeShiftViewModel model)
        {
            _calendarClientService = new CalendarClientService();

            await IsValidRequest(ModelState, model);

            int.TryParse(model.Year, out int y);
            int.TryParse(model.Month, out int m);
            
            DateTime startDate = Utility.GetPersianDateNow(y, m, 1);
            DateTime endDate = Utility.GetPersianDateNow(y, m, PersianDateTime.DaysInMonth(y, m));

            // PersonalInfo is read here without the null guard the Excel export has, so this
            // action expects a logged-in user's PersonalInfo to be available.
            var modelShift = new GetAllShiftTimeViewModel {
                ShiftDateFilter = new ShiftDateFilter {
                    FirstShiftDateTime = startDate,
                    LastShiftDateTime = endDate,
                    ShiftDateTimeSelectType = ShiftDateTimeSelectType.BetweenShiftDateTime
                },
                BasePortalUrl = Url.Action("portal_", new { Controller = "Home", Area = "", TimeTerminalCardNo = "0" }),
                PortalMainUrl = PersonalInfo.PortalMainUrl,
                HasTeamLeaderShiftConfirm = (bool)PersonalInfo.HasTeamLeaderPsnlTmShift,
                HasHrShiftConfirm = (bool)PersonalInfo.HasHrPsnlTmShift,
                ServerFileAddress = PersonalInfo.CompanyUrl,
                HasAllShiftTimeColor = model.Color,
                HasAutomatProcessObjection = model.ObjectionColor,
                HasExtraShiftTimeColor = model.ExtraTimeShifColor,
                HasFridayColor = true,
                HasJustifiedShiftTimeColor = model.ConfirmedColor,
                HasLateShiftTimeColor = model.DayOffColor,
                HasLunchShiftTimeColor = model.WentForLunchColor,
                HasOffDayColor = model.OffDayColor,
                HasPostShiftTimeColor = model.WentForAnClothColor,
                HasShiftConfirmationColor = model.ShiftConfirmColor,
                HasTripTimeShifColor = model.MissionColor,
                HasUnJustifiedShiftTimeColor = model.NotConfirmedColor,
                HasSelectTeamLeaderHasAcception = model.SelectTeamLeaderAccept,
                HasSelectTeamLeaderAll = model.SelectTeamLeaderAll,
                HasSelectTeamLeaderNotSeen = model.SelectTeamLeaderNotSeen,
                HasSelectTeamLeaderSeen = model.SelectTeamLeaderSeen,
                HasSelectTeamLeaderUnconfirmed = model.SelectTeamLeaderUnconfirmed,
                HasSelectTeamLeaderUnopenedFliesSelected = model.SelectTeamLeaderUnopenedFliesSelected,
                HasSelectTeamLeaderUnopenedFliesNotYetSelected = model.SelectTeamLeaderUnopenedFliesNotYetSelected,
                Log = LogConfiguration.HrAjax
            };
            if (LocalAccessFetcher.PotentialAccessPersonnelNumberList != null)
                modelShift.PersonnelList = LocalAccessFetcher.PotentialAccessPersonnelNumberList;
            if (LocalAccessFetcher.PotentialAccessEmployeeList != null)
                modelShift.EmployeeList = LocalAccessFetcher.PotentialAccessEmployeeList;

            // When the new model has no grid yet, the service is asked to include the shifts for
            // action contribution as well.
            if (modelShift.MdsKnockoutGridViewModel == null)
                modelShift.GetShiftsForActionContribution = true;

            // The using block disposes the channel only after the awaited service call finishes,
            // so the call completes on an open channel.
            using (var serviceChannel = new ServiceChannel(ServiceEnum.Ser_CxfEnableCompression))
            {
                var service = (ICxfEnableCompression)serviceChannel.Channel;
                await service.GetAllShiftTimeViewByDateFilterAsync(modelShift);
            }
            // AllowGet is set, but the HttpPost and AjaxOnly attributes still limit which requests
            // reach this action.
            return Json(new { Success = true, data = modelShift }, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Builds one DaysModel per day of the Persian month, numbered from 1. It fetches the
        /// month's holidays once and then flags each day that matches a holiday. Holiday and
        /// IsNowHolidays always receive the same value.
        /// </summary>
        private async Task<List<DaysModel>> LoadDaysForRange(int year, int month)
        {
            var date = Utility.GetPersianDateNow(year, month, 1);
            var daysCount = date.MonthDays;
            List<DaysModel> daysList = new List<DaysModel>();

            var list = _calendarServices.GetHolidayList(date.Year, date.Month, 1, date.MonthDays);

            for (int i = 1; i <= daysCount; i++)
            {
                var d = new DaysModel();
                d.Day = i;

                var x = Utility.GetPersianDateNow(year, month, i);
                // A day counts as a holiday when at least one non-cancelled entry has bit 0 of
                // State set and its Gregorian day-of-month equals x.Day. Only the day number is
                // compared, not the month.
                var countHolidays = list.Where(h => !h.IsCancel && h.PersianDateTime.ToGeorgianDateTime().Day == x.Day && FilterBitByHoliday(h.State)).Count();
                d.Holiday = countHolidays > 0;
                d.IsNowHolidays = countHolidays > 0;

                daysList.Add(d);
            }
            return daysList;
        }

        /// <summary>
        /// Tests only the lowest bit of the state. A state of 5 (binary 101) gives true, and 4
        /// (binary 100) gives false.
        /// </summary>
        private bool FilterBitByHoliday(int value)
        {
            return ((value >> 0) & 1) == 1;
        }

        /// <summary>
        /// Fills the model's month structure: month bounds, name, day list with the day-0
        /// placeholder, the combo box of months 1 to 12, and the display length. It then sets
        /// ctttCanEdit from the rule-seen flag.
        /// </summary>
        private async Task ApplyMonthlyTimeShift(MonthlyTimeShiftViewModel model, bool resetCacheData)
        {
            #region ProcessTheElementIntoTheStructureOfTheModel
            // A missing or non-positive length falls back to 7 and is written back to the model at
            // the end.
            int lenght = model.ctttMonthLength > 0 ? model.ctttMonthLength : 7;
            int.TryParse(model.Year, out int year);
            int.TryParse(model.Month, out int month);

            DateTime date = Utility.GetPersianDateNow(year, month, 1);
            string monthName = date.GetMonthName();

            model.ctttFirstDateInCurrentMonth = Utility.GetPersianDateNow(year, month, 1);
            model.ctttEndDateInCurrentMonth = Utility.GetPersianDateNow(year, month, PersianDateTime.DaysInMonth(year, month));

            var list = await LoadDaysForRange(year, month);

            var d = new DaysModel();
            d.Day = 0;
            d.Holiday = false;
            d.IsNowHolidays = false;
            // The placeholder day 0 shifts the real days so that list[i] is day i.
            list.Insert(0, d);

            // The seen, rule-seen and workflow flags are fetched from the service only on a reset.
            // Otherwise the values already on the model are kept and drive the CanEdit decision.
            if (resetCacheData)
            {
                using (var service = new ServiceChannel(ServiceEnum.Ser_CxfEnableCompression))
                {
                    var products = ((ICxfEnableCompression)service.Channel).AsyncMonthlyTimeShiftDetail(new MonthlyTimeShiftDetailViewModel
                    {
                        FromDate = model.ctttFirstDateInCurrentMonth,
                        ToDate = model.ctttEndDateInCurrentMonth
                    });
                    model.ctttIsSeenToday = products.IsSeenToday;
                    model.ctttIsUsedRuleSeen = products.IsUsedRuleSeen;
                    model.ctttIsUsedWorkFlow = products.IsUsedWorkFlow;
                }
            }

            model.ctttMonthDays = list;
            model.ctttMonthName = monthName;
            model.ctttComboBoxMonths = GetMonthNameByIndex(Utility.GetMonthList(), 1, 12);

            model.ctttMonthLength = lenght;
            #endregion
            #region CanEdit
            // Editing is allowed exactly when the rule-seen flag is false.
            model.ctttCanEdit = false;
            if (!model.ctttIsUsedRuleSeen)
            {
                model.ctttCanEdit = true;
            }
            else
            {
                model.ctttCanEdit = false;
            }
            #endregion
        }

        /// <summary>
        /// Returns one page of the monthly grid. It loads rows only when checkIsSeen is true,
        /// filters them by searchCriteria, sorts them by sortingCriteria, and then slices out the
        /// requested page. The page also carries the two permission flags and echoes both criteria
        /// back to the client.
        /// </summary>
        private async Task<MdsKnockoutGridViewModel> GetMonthlyTimeShiftGrid(int y = 0, int m = 0, int page = 1, string searchCriteria = "", string sortingCriteria = "", bool checkIsSeen = false)
        {
            var year = y == 0 ? PersianDateTime.Now.Year : y;
            var month = m == 0 ? PersianDateTime.Now.Month : m;

            var data = new List<object>();
            var shiftData = new List<object>();

            // Rows are loaded only when checkIsSeen is true. The public grid action passes it, so
            // filtering, sorting and paging run on the loaded rows.
            if (checkIsSeen)
            {
                shiftData = await LoadMonthlyTimeShiftRows(year, month);

                data.AddRange(shiftData);
            }


            //بخش مربوط به فیلتر
            if (!string.IsNullOrEmpty(searchCriteria))
            {
                // These replacements match only the exact text with one space after the colon.
                // They turn those quoted FromDate and ToDate values into null before the filter
                // parses the criteria.
                searchCriteria = searchCriteria.Replace("\"FromDate\":" + " \"1395\"", "\"FromDate\":null");
                searchCriteria = searchCriteria.Replace("\"ToDate\":" + " \"1395\"", "\"ToDate\":null");
                searchCriteria = searchCriteria.Replace("\"FromDate\":" + " \"1396\"", "\"FromDate\":null");
                searchCriteria = searchCriteria.Replace("\"ToDate\":" + " \"1396\"", "\"ToDate\":null");

                // The filtered result replaces the contents of data, so sorting and paging see
                // only matching rows.
                var filtredData = itemsFilter.Filter(data, searchCriteria).ToList();
                data.Clear();
                data.AddRange(filtredData);
            }

            //بخش مربوط به سورت کردن
            if (!string.IsNullOrEmpty(sortingCriteria))
            {
                data = itemsSorter.Sort(data, sortingCriteria).ToList();
            }

            //بخش مربوط به پارتیشن بندی
            if (!int.TryParse(Request.Headers["PageSize"], out int pageSize))
            {
                pageSize = 15;
            }

            var shiftCount = data.Count;
            // This is ceiling division: 31 rows at 15 per page give (31 + 14) / 15 = 3 pages. A
            // requested page past the end is clamped to the last page. With no rows, page becomes
            // 0 and Skip gets -15, which LINQ treats as skipping nothing.
            var lastPage = ((shiftCount + pageSize - 1) / pageSize);
            if (page > lastPage)
                page = lastPage;


            data = data.Skip((page - 1) * pageSize).Take(pageSize).ToList();

            // These permission flags go to the client with each page, alongside the rows.
            var hasCommon = PermissionService.HasPermissionOrWriten(PermissionItems.MonthlyShift_Common, AjaxPagePermissionParameter.AjaxController, AjaxPagePermissionParameter.AjaxPartialView);
            var hasTeamLeaderHr = PermissionService.HasPermissionOrWriten(PermissionItems.MonthlyShift_Team_Leader_HR, AjaxPagePermissionParameter.AjaxController, AjaxPagePermissionParameter.AjaxPartialView);
            return new MdsKnockoutGridViewModel
            {
                CurrentPage = page,
                LastPage = lastPage,
                PageSize = pageSize,
                RecordsCount = shiftCount,
                Rows = data,
                HasCommon = hasCommon,
                HasTeamLeaderHr = hasTeamLeaderHr,
                SearchCriteria = searchCriteria,
                SortCriteria = sortingCriteria
            };
        }

        [HttpPost]
        [AuthorizeUser(Permissions = new[] { 1419 })]
        public async Task<JsonResult> MonthlyTimeShiftGridViewData(int y, int m, int page, string searchCriteria, string sortingCriteria)
        {
            // The grid endpoint always passes checkIsSeen as true, so each call loads the month's
            // rows from the service.
            IsValidRequest(ModelState, new MonthlyTimeShiftViewModel());
            return Json(await GetMonthlyTimeShiftGrid(y, m, page, searchCriteria, sortingCriteria, true));
        }

        /// <summary>
        /// Turns the service's month detail into one dictionary per person. Each holds identity and
        /// organisation columns plus ShiftDaysProp, a list of per-day dictionaries starting with
        /// the day-0 placeholder. Each day entry gives the holiday flag, a Fill or Hidden state,
        /// and a FillData string built from that day's shift state.
        /// </summary>
        private async Task<List<object>> LoadMonthlyTimeShiftRows(int year, int month)
        {
            DateTime date = Utility.GetPersianDateNow(year, month, 1);
            DateTime firsyDayOfMonth = Utility.GetPersianDateNow(year, month, 1);
            DateTime lastDayOfMonth = Utility.GetPersianDateNow(year, month, PersianDateTime.DaysInMonth(year, month));

            using (var serviceChannel = new ServiceChannel(ServiceEnum.Ser_CxfEnableCompression))
            {
                var service = (ICxfEnableCompression)serviceChannel.Channel;

                // One service call covers the whole month, from the first to the last day returned
                // by DaysInMonth.
                var monthlyTimeShiftDetail = await service.MonthlyTimeShiftDetailAsync(new MonthlyTimeShiftDetailViewModel
                {
                    FromDate = firsyDayOfMonth,
                    ToDate = lastDayOfMonth
                });

                var shiftData = new List<object>();

                foreach (var shift in monthlyTimeShiftDetail)
                {
                    var dr = new Dictionary<string, object>();

                    dr.Add("PersonnelNumber", shift.PersonnelNumber);
                    dr.Add("FullName", shift.FullName);
                    dr.Add("CxrJobTitle", shift.CxrJobTitle);
                    dr.Add("CxrOrgUnit", shift.CxrOrgUnit);
                    dr.Add("CxrShiftPattern", shift.CxrShiftPattern);

                    // The day list, and so the holiday lookup, is rebuilt for every person in the
                    // result.
                    var list = await LoadDaysForRange(year, month);
                    list.Insert(0, new DaysModel { Day = 0, Holiday = false, IsNowHolidays = false });

                    var item_list = new List<object>();

                    foreach (var item in list)
                    {
                        var dic = new Dictionary<string, object>();
                        var state = "Fill";
                        var shiftDate = Utility.GetPersianDateNow(year, month, item.Day);
                        // A shift matches by Gregorian day and month. SingleOrDefault returns null
                        // when nothing matches, which marks the day Hidden, and it throws if a
                        // person has more than one shift on that date.
                        var personnelShift = shift.PersonnelMultiDaysShiftDetailsUnGroup.SingleOrDefault(d => d.ShiftDateTime.ToGeorgianDateTime().Day.Equals(shiftDate.GeorgianDateTime.Day) && d.ShiftDateTime.ToGeorgianDateTime().Month.Equals(shiftDate.GeorgianDateTime.Month));

                        if (personnelShift == null)
                        {
                            state = "Hidden";
                        }

                        dic.Add("Day_" + item.Day, item.Holiday);
                        dic.Add("Day_" + item.Day + "_State", state);
                        // ShiftState is written twice. When there is no shift, both
                        // null-conditional reads give empty text, producing "FillData--".
                        dic.Add("DayFillData_" + item.Day, @"FillData-" + personnelShift?.ShiftState + "-" + personnelShift?.ShiftState);
                        item_list.Add(dic);
                    }

                    dr.Add("ShiftDaysProp", item_list);
                    shiftData.Add(dr);
                }

                return shiftData;
            }
        }

        #endregion
    }
}
