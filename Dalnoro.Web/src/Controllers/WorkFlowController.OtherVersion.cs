/*
 * Workflow and attendance actions of WorkFlowController render pages and answer AJAX calls with
 * JSON, each pulling data from service clients and reshaping it in memory. ProcessTradodAsync
 * stores the tradod model in SelectedTradodViewModel, and GetTradodData later updates and renders
 * that same property. LoadCartableRequest builds the CartableRequestModel that the save, delete,
 * revoke and grid actions start from and then adjust. The cartable grid fetches the full request
 * list first and filters and sorts it afterwards. The param-file actions rely on session entries:
 * the GET stores a JALDETRO schedule, CheckEmployee stores employee flags, and the POST reads both
 * before calling remote HTTP services.
 */
using AutoMapper;
using Dalnoro.SharedConcepts.DtoMobile;
using Dalnoro.Web.Assets.ClientsServices;
using Dalnoro.Web.Filters;
using Dalnoro.Web.Models;
using MD.PersianDateTime;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Dynamic;
using System.Linq;
using System.Threading.Tasks;
using System.Web.Mvc;
using System.Xml.Linq;

namespace Dalnoro.Web.Controllers
{
    // Stays out of the build: the actions of WorkFlowController.cs are another version's: the quick request
    // and cartable pages of a REST workflow client (WorkflowRestClientService.GetRequestsListByGroup/PutCartableAction,
    // MorMamService.IsFlowRequestSetting/CreateUpdateRequest/RevokeRequest), on view-model members no part holds
    // (TradodViewModel.SelectedYear/EzReasonItems..., CartableViewModel.RequestList, CartableRequestModel.CreateDate...)
    // and helpers (Utils, Culture, CurrentUser, CartableFlowEnum, DefaultResult). GetReviewByRequestId and
    // CancelRevokeRequest stand again in WorkFlowController.ReviewAndRevoke.cs. The fields and constructor stay in
    // WorkFlowController.cs; the other pieces build on them. GetRequestsArchive, from
    // WorkFlowController.MobileRequest.cs, pages through LoadRequestsArchive, which no piece holds.
    public partial class WorkFlowController
    {
        /// <summary>
        /// Prepares a tradod model for display. It sets the mobile flag, normalises the four date
        /// fields by calendar type, fixes the page size and stores the model in
        /// SelectedTradodViewModel, where GetTradodData finds it.
        /// </summary>
        private async Task ProcessTradodAsync(TradodViewModel model, bool needReload, bool needSetNewView)
        {
            // && binds tighter than ||, so the user-agent test forms one operand. The model is
            // mobile when IsMobileDevice is true, or when the agent is non-empty and contains the
            // fixed client marker. The ?. keeps Contains from running on a null agent.
            model.IsMobile = Request.Browser.IsMobileDevice || Request.UserAgent.NullOrEmpty() is false && Request.UserAgent?.Contains("Turbo Share Client") is true;

            if (model.CalendarType != EnumCalendarType.Shamsi)
            {
                model.SelectedYear = model.SelectedYear;
                model.SelectedMonth = model.SelectedMonth;
                model.SelectedDate = model.SelectedDate;
                model.StartSelectedDate = model.StartSelectedDate;
            }
            else
            {
                model.SelectedYear = PersianDateExtensions.AddYears(model.SelectedYear, 0);
                model.SelectedMonth = PersianDateExtensions.AddMonths(model.SelectedMonth, 0);
                model.SelectedDate = PersianDateExtensions.AddDays(model.SelectedDate, 0);
                // StartSelectedDate is nullable. A null value is kept as null rather than passed
                // to AddMonths, which needs a value.
                model.StartSelectedDate = model.StartSelectedDate != null ? PersianDateExtensions.AddMonths(model.StartSelectedDate.Value, 0) : model.StartSelectedDate;
            }

            // This overwrites any page size the caller put on the model, so every tradod page uses
            // 10 rows.
            model.PageSize = 10;
            // GetTradodData reads and changes this property, so it works on whatever model was
            // stored here last.
            SelectedTradodViewModel = model;
        }

        /// <summary>
        /// Builds the quick-request page from many lookup services and requires permission 2012.
        /// Each option list falls back to Utils.ItemsNotFoundList when its service returns null. y
        /// and m optionally pick the Persian year and month the page opens on.
        /// </summary>
        [Filters.AuthorizeUser(Permissions = new[] { 2012 })]
        public async Task<ActionResult> QuickRequest(int y = 0, int m = 0)
        {
            TradodViewModel model = null;
            int defaultEmployee = 0;

            var employees = await employeeService.GetEmployees();
            // The first employee with HasAccess is the last fallback for the model's EmployeeId
            // below. It is null when the list is null or no one has access.
            var employee = employees?.FirstOrDefault(e => e.HasAccess);

            var groups = await groupService.GetGroups();

            var dataItems = await dataFileService.GetSelectedDataItems("Dalnoro.tgrs.DataFileName");
            // The Value of the first shared data item becomes the preselected DataFileName. It is
            // null when no item is shared.
            var defaultDataFile = dataItems.FirstOrDefault(e => e.IsShared)?.Value;

            var paramItems = await paramFileService.GetParamItems();
            var defaultParam = paramItems.FirstOrDefault(e => e.IsShared)?.Value;
            // Each child element of the root of Requests.xml becomes one request-type option. A
            // null Root leads to the not-found list through ?. and ??.
            var reqTypes = XDocument.Load(Server.MapPath("~/Assets/Internal/Requests.xml")).Root?.Elements().ToList();

            // OrderByDescending on a bool puts true first, so enabled employees who are the
            // current user or have access lead the employee list. EzReasonItems is ordered by
            // descending Priority. EmployeeId is defaultEmployee when positive, else a positive
            // Culture.Articles.EmployeeId, else the employee found above, else 0. With y > 0,
            // SelectedYear and SelectedMonth are day 21 of Persian month m of year y, converted to
            // Gregorian. Otherwise both take the current time.
            model = new TradodViewModel
            {
                EzReasonItems = (await ezReasonService.GetEzReasons())?.OrderByDescending(i => i.Priority).ToSelectListItems() ?? Utils.ItemsNotFoundList,
                EmployeeItems = employees?.OrderByDescending(c => (c.Id == CurrentUser.EmployeeId || c.HasAccess) && c.IsEnable)?.ToSelectListItems(true) ?? Utils.ItemsNotFoundList,
                CardItems = (await cardService.GetCards(null, true))?.ToSelectListItems() ?? Utils.ItemsNotFoundList,
                GetGroupItems = groups?.ToSelectListItems() ?? Utils.ItemsNotFoundList,
                GroupItems = (await groupService.GetGroups(-1))?.ToSelectListItems() ?? Utils.ItemsNotFoundList,
                EmployeeId = defaultEmployee > 0
                    ? defaultEmployee :
                    Culture.Articles.EmployeeId > 0
                        ? Culture.Articles.EmployeeId
                        : employee?.Id ?? 0,
                DataItems = dataItems?.ToSelectListItems() ?? Utils.ItemsNotFoundList,
                DataFileName = defaultDataFile,
                ParamItems = paramItems?.ToSelectListItems() ?? Utils.ItemsNotFoundList,
                ParamFileName = defaultParam,
                GroupId = groups?.FirstOrDefault(gr => gr.IsDefault)?.Id ?? 0,
                ResultLength = await morMamService.GetResultLength(groups?.FirstOrDefault(gr => gr.IsDefault)?.Id ?? 0),
                SelectedYear = y > 0 ? new PersianDateTime(y, m, 21).ToMiladiDateTime() : DateTime.Now.ToMiladiDateTime(),
                SelectedMonth = y > 0 ? new PersianDateTime(y, m, 21).ToMiladiDateTime() : DateTime.Now.ToMiladiDateTime(),
                SelectedDate = DateTime.Now,
                CalendarType = Culture.Calendar,
                StartSelectedDate = DateTime.Now,
                Settings = new Settings
                {
                    DefaultCalendarType = EnumCalendarType.Shamsi
                },
                SoftwareInformationItems = (await softwareInformationService.GetSoftwareInformations())?.ToSelectListItems() ?? Utils.ItemsNotFoundList,
                SoftwareRequestTypeItems =  reqTypes?.ToSelectListItems() ?? Utils.ItemsNotFoundList
            };

            // This runs after the model is complete, so the mobile flag, page size and stored
            // model all come from the finished page model.
            await ProcessTradodAsync(model, true, true);

            return View(model);
        }

        /// <summary>
        /// Rebuilds only the reason list and calendar type on the posted model, looks up the chosen
        /// reason and renders the Tradod view, not the QuickRequest view. The other option lists
        /// are not rebuilt here.
        /// </summary>
        [HttpPost]
        [ValidateAntiForgeryToken]
        [Filters.AuthorizeUser(Permissions = new[] { 2012 })]
        [Filters.AjaxOnly]
        public async Task<ActionResult> QuickRequest(TradodViewModel model)
        {
            model.IsMobile = Request.Browser.IsMobileDevice || Request.UserAgent.NullOrEmpty() is false && Request.UserAgent?.Contains("Turbo Share Client") is true;

            model.EzReasonItems = (await ezReasonService.GetEzReasons())?.OrderByDescending(i => i.Priority).ToSelectListItems() ?? Utils.ItemsNotFoundList;
            model.CalendarType = Culture.Calendar;

            // When the reason is found, its BuResultType is copied to the model. Otherwise a
            // message is put into TempData under NoRecordMessage: one text when EzReasonId is
            // -10000 and another for any other unknown id.
            var selectedReason = await ezReasonService.GetEzReason(model.EzReasonId);
            if (selectedReason is not null)
                model.BuResultType = selectedReason.BuResultType;
            else
                TempData["NoRecordMessage"] = model.EzReasonId == -10000 ? "لطفا دلیل تردد را انتخاب کنید" : "اطلاعاتی ثبت نشده یا شناسه نامعتبر است";

            return View("Tradod", model);
        }

        /// <summary>
        /// Renders the tradod partial views from the model kept in SelectedTradodViewModel. When m
        /// is positive, the model's dates are first moved to year y and month m and the model is
        /// processed again. With m = 0 the stored model is rendered as it is.
        /// </summary>
        [HttpPost]
        [Filters.AjaxOnly]
        [Filters.AuthorizeUser]
        public async Task<JsonResult> GetTradodData(int y = 0, int m = 0, int st = 0)
        {
            if (m > 0)
            {
                // Today's day is clamped to the length of month m. For example, on day 31 with a
                // 30-day month the day becomes 30. DaysInMonth throws ArgumentOutOfRangeException
                // when y is out of range or m is above 12.
                var day = Math.Min(DateTime.Now.Day, DateTime.DaysInMonth(y, m));
                SelectedTradodViewModel.CalendarType = Culture.Calendar;
                // The Gregorian date is converted to Shamsi, so SelectedYear and SelectedMonth
                // become day 21 of the matching Persian month, converted back. SelectedDate and
                // StartSelectedDate keep the Gregorian date itself.
                var date = new DateTime(y, m, day).ToShamsi();
                SelectedTradodViewModel.SelectedYear = new PersianDateTime(date.Year, date.Month, 21).ToMiladiDateTime();
                SelectedTradodViewModel.SelectedMonth = new PersianDateTime(date.Year, date.Month, 21).ToMiladiDateTime();
                SelectedTradodViewModel.SelectedDate = new DateTime(y, m, day);
                SelectedTradodViewModel.StartSelectedDate = new DateTime(y, m, day);

                await ProcessTradodAsync(SelectedTradodViewModel, true, false);
            }

            // The cast to QueryType is unchecked, so a number with no named member still becomes a
            // QueryType value.
            var type = (QueryType)st;
            // Both partials are rendered to strings and returned together in one JSON object: data
            // from _tradod and header from _tradod_header. Both are called with Culture.Calendar
            // and the same query type.
            return Json(new
            {
                data = await View("_tradod", Culture.Calendar, type).GetView(this),
                header = await View("_tradod_header", Culture.Calendar, type).GetView(this)
            }, JsonRequestBehavior.AllowGet);
        }


        #region کارتابل ********************************************************************************

        /// <summary>
        /// Builds the cartable page from the REST workflow client and requires permission 2011. The
        /// model gets the request list, the status options and a date range covering the current
        /// month. RS preselects a status and is also passed through ViewBag.
        /// </summary>
        [Filters.AuthorizeUser(Permissions = new[] { 2011 })]
        public async Task<ActionResult> MyCartable(int RS = 0)
        {
            // StartDate is the first day of the current month. EndDate is that day plus one month
            // minus one day, the month's last day: in a 30-day month, the 1st to the 30th.
            var model = new CartableViewModel
            {
                RequestList = await workflowRestClientService.GetRequestsListByGroup(Culture.Calendar, $"{Session.SessionID}-{Session.Timeout}"),
                Statuses = (await workflowRestClientService.GetStatuses()).ToSelectListItems(),
                RequestStatusId = RS,
                IsMobile = Request.Browser.IsMobileDevice || Request.UserAgent?.Contains("Turbo Share Client") is true,
                CalendarType = Culture.Calendar,
                CreateDate = DateTime.Now,
                CreateTime = DateTime.Now.TimeOfDay,
                StartDate = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1),
                EndDate = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1).AddMonths(1).AddDays(-1)
            };

            ViewBag.RequestStatusId = RS;
            // The TempData entry is dropped here, so after this page the status travels only in
            // the model and in ViewBag.
            TempData.Remove("RequestStatusId");

            // Admin is true only when the current user appears in the user list with Level 1. A
            // user who is not found gives a null Level, which is not equal to 1, so Admin is
            // false. SingleOrDefault throws when two users share the id.
            ViewBag.Admin = (await userService.GetUsers()).SingleOrDefault(u => u.Id == CurrentUser.Id)?.Level == 1;

            return View(model);
        }

        /// <summary>
        /// Requires permission 2011. Fetches up to 9999 requests in one call, filters and sorts
        /// them in memory, and returns the rendered GridRequests view as JSON.
        /// </summary>
        [Filters.AjaxOnly]
        [Filters.AuthorizeUser(Permissions = new[] { 2011 })]
        [HttpPost]
        public async Task<JsonResult> GetCartableGridViewData(int page, string searchCriteria, string sortingCriteria)
        {
            // searchCriteria is a comma-separated list of key:value pairs. The key is the text
            // before the first colon, and the value rejoins everything after it, so colons inside
            // a value survive: Time:10:30 gives key Time and value 10:30. A null searchCriteria
            // throws on Split.
            var searchList = searchCriteria.Split(',').Select(s => new KeyValuePair<string, string>(s.Split(':').First(), string.Join(":", s.Split(':').Skip(1)))).ToList();

            // Each of the three date filters sent to the service is the trimmed value of its key,
            // or an empty string when the key is absent. Single throws when the same key appears
            // twice.
            var model = new CartableViewModel
            {
                RequestList = await workflowRestClientService.GetRequestsListByGroup(
                Culture.Calendar, 
                $"{Session.SessionID}-{Session.Timeout}",
                1, 
                9999,
                searchList.Count(k => k.Key.Trim() == "CreateDateString") > 0 ? searchList.Single(k => k.Key.Trim() == "CreateDateString").Value.Trim() : "",
                searchList.Count(k => k.Key.Trim() == "ExecDateString") > 0 ? searchList.Single(k => k.Key.Trim() == "ExecDateString").Value.Trim() : "",
                searchList.Count(k => k.Key.Trim() == "AdmDateString") > 0 ? searchList.Single(k => k.Key.Trim() == "AdmDateString").Value.Trim() : ""),
                PageSize = 20
            };

            // A request is kept only when every condition holds. A condition holds when its key is
            // absent, or when its value is the fixed literal that switches that filter off, or
            // when the request's field equals the trimmed value. The two date keys use an empty
            // value instead of the literal to switch off.
            model.RequestList = (from c in model.RequestList
                                 where ((searchList.Count(a => a.Key.Trim() == "Creator") <= 0 || searchList.Single(a => a.Key.Trim() == "Creator").Value.Trim() == "همه" || c.Creator == searchList.Single(a => a.Key.Trim() == "Creator").Value.Trim()) &&
                                     (searchList.Count(a => a.Key.Trim() == "Status") <= 0 || searchList.Single(a => a.Key.Trim() == "Status").Value.Trim() == "همه" || c.Status == searchList.Single(a => a.Key.Trim() == "Status").Value.Trim()) &&
                                     (searchList.Count(a => a.Key.Trim() == "Confirmer") <= 0 || searchList.Single(a => a.Key.Trim() == "Confirmer").Value.Trim() == "همه" || c.Confirmer == searchList.Single(a => a.Key.Trim() == "Confirmer").Value.Trim()) &&
                                     (searchList.Count(a => a.Key.Trim() == "ManagerOpinioner") <= 0 || searchList.Single(a => a.Key.Trim() == "ManagerOpinioner").Value.Trim() == "همه" || c.ManagerOpinionerDisplayName == searchList.Single(a => a.Key.Trim() == "ManagerOpinioner").Value.Trim()) &&
                                     (searchList.Count(a => a.Key.Trim() == "CreateDateString") <= 0 || string.IsNullOrEmpty(searchList.Single(a => a.Key.Trim() == "CreateDateString").Value.Trim()) || c.CreateDateString == searchList.Single(a => a.Key.Trim() == "CreateDateString").Value.Trim()) &&
                                     (searchList.Count(a => a.Key.Trim() == "ExecDateString") <= 0 || string.IsNullOrEmpty(searchList.Single(a => a.Key.Trim() == "ExecDateString").Value.Trim()) || c.ExecDateString == searchList.Single(a => a.Key.Trim() == "ExecDateString").Value.Trim()))
                                 select c).ToList();

            // sortingCriteria has the same comma and colon shape, but here the value is the text
            // after the last colon. Only the first pair decides the order below.
            var sortList = sortingCriteria.Split(',').Select(s => new KeyValuePair<string, string>(s.Split(':').First(), s.Split(':').Last())).ToList();

            if (sortList.Count() > 0)
            {
                // The value desc takes the first branch. Any other value, including an empty one,
                // takes the default branch. Both branches also drop rows: Id and Row keep only
                // positive ids, text keys drop rows whose field is null, and CartableOrder keeps
                // only rows whose UserIsProccessing is true in the desc branch and false in the
                // default branch. An unknown key leaves the list unchanged.
                switch (sortList.First().Value)
                {
                    case "desc":
                        model.RequestList = sortList.First().Key == "Id" ? (from i in model.RequestList where i.Id > 0 select i).OrderByDescending(r => r.Id).ToList() :
                            sortList.First().Key == "CartableOrder" ? (from i in model.RequestList where i.UserIsProccessing select i).OrderBy(r => r.FlowId).ToList() :
                            sortList.First().Key == "Row" ? (from i in model.RequestList where i.Id > 0 select i).OrderByDescending(r => r.Id).ToList() :
                            sortList.First().Key == "Creator" ? (from i in model.RequestList where i.Creator != null select i).OrderBy(r => r.Creator).ToList() :
                            sortList.First().Key == "Status" ? (from i in model.RequestList where i.Status != null select i).OrderBy(r => r.Status).ToList() :
                            sortList.First().Key == "Confirmer" ? (from i in model.RequestList where i.Confirmer != null select i).OrderBy(r => r.Confirmer).ToList() :
                            sortList.First().Key == "ManagerOpinionerDisplayName" ? (from i in model.RequestList where i.ManagerOpinionerDisplayName != null select i).OrderBy(r => r.ManagerOpinionerDisplayName).ToList() :
                            sortList.First().Key == "CreateDateString" ? (from i in model.RequestList where i.CreateDateString != null select i).OrderBy(r => r.CreateDateString).ToList() :
                            sortList.First().Key == "ExecDateString" ? (from i in model.RequestList where i.ExecDateString != null select i).OrderBy(r => r.ExecDateString).ToList() : model.RequestList;
                        break;
                    default:
                        model.RequestList = sortList.First().Key == "Id" ? (from i in model.RequestList where i.Id > 0 select i).OrderBy(r => r.Id).ToList() :
                            sortList.First().Key == "CartableOrder" ? (from i in model.RequestList where !i.UserIsProccessing select i).OrderByDescending(r => r.FlowId).ToList() :
                            sortList.First().Key == "Row" ? (from i in model.RequestList where i.Id > 0 select i).OrderBy(r => r.Id).ToList() :
                            sortList.First().Key == "Creator" ? (from i in model.RequestList where i.Creator != null select i).OrderByDescending(r => r.Creator).ToList() :
                            sortList.First().Key == "Status" ? (from i in model.RequestList where i.Status != null select i).OrderByDescending(r => r.Status).ToList() :
                            sortList.First().Key == "Confirmer" ? (from i in model.RequestList where i.Confirmer != null select i).OrderByDescending(r => r.Confirmer).ToList() :
                            sortList.First().Key == "ManagerOpinionerDisplayName" ? (from i in model.RequestList where i.ManagerOpinionerDisplayName != null select i).OrderByDescending(r => r.ManagerOpinionerDisplayName).ToList() :
                            sortList.First().Key == "CreateDateString" ? (from i in model.RequestList where i.CreateDateString != null select i).OrderByDescending(r => r.CreateDateString).ToList() :
                            sortList.First().Key == "ExecDateString" ? (from i in model.RequestList where i.ExecDateString != null select i).OrderByDescending(r => r.ExecDateString).ToList() : model.RequestList;
                        break;
                }
            }
            else
                model.RequestList = model.RequestList.OrderByDescending(r => r.UserIsProccessing).ThenBy(r => r.FlowId).ThenByDescending(r => r.Id).ToList();

            // The payload is the GridRequests view rendered from the filtered and sorted model.
            return Json(await RazorExtensions.ViewAsync(this, "GridRequests", model, includeRenderBody: false));
        }

        /// <summary>
        /// The image and reference come from the MyCard card with the highest LastRecordOrder. When
        /// there is no such card, id 0 and table type 0 are passed to both lookups. RequestDate is
        /// the server's current time.
        /// </summary>
        [Filters.AjaxOnly]
        [HttpPost]
        public async Task<JsonResult> ReadImageRequest(int RequestId)
        {
            var myCard = await cardService.GetCards(EnumCardType.MyCard);

            var res = myCard?.OrderByDescending(i => i.LastRecordOrder).ToList()?.FirstOrDefault();

            return Json(new
            {
                FileData = await cardService.GetImage(res?.Id ?? 0, res?.TableType ?? 0),
                RequestDate = DateTime.Now,
                Reference = await cardService.GetCardReference(res?.Id ?? 0, res?.TableType ?? 0)
            });
        }

        /// <summary>
        /// Builds the CartableRequestModel that the cartable actions post or adjust. Employee ids
        /// come from the current user or the tradod model. Paging fields come from page and
        /// pageSize. Two access flags come from the group's MorMam item with Code 4. In hourly
        /// working mode, when a time is given, the dates and times are replaced by the tradod page
        /// date and requestData.
        /// </summary>
        private async Task<CartableRequestModel> LoadCartableRequest(string requestScope = "", string requestData = "", int page = 1, int pageSize = 20, int requestStatusId = 0)
        {
            // A requestData ending in :00 goes through TimeConvert(true). Any other value,
            // including the empty default, is used as given. A null requestData throws on
            // EndsWith.
            var requestTime = requestData.EndsWith(":00") is true ? requestData.TimeConvert(true) : requestData;
            // Hourly mode is on only when the app setting Dalnoro.tgrs.WorkingType is exactly
            // HourlySticking. A missing key gives null, which turns the mode off.
            var isHourly = ConfigurationManager.AppSettings["Dalnoro.tgrs.WorkingType"] == "HourlySticking";

            // Only the first item with Code 4 is read, and its Data is parsed as JSON into an
            // ExpandoObject. With no such item or no data, abilities is null and both flags below
            // default to false.
            var jData = (await morMamService.GetMorMamItems(CurrentUser.GroupId.ToString()))?.FirstOrDefault(m => m.Code == 4)?.Data;
            dynamic abilities = jData != null ? new ExpandoObject().FromJson(jData) : null;

            // CreateDateRequestId takes the current user's employee id when requestScope equals
            // the fixed one-character literal. Otherwise it takes a positive
            // Culture.Articles.EmployeeId, else the first employee item whose value is not -1 (the
            // current employee sorted first), else 0. ExecDateRequestId uses only that last
            // lookup. Row and BeginRecordIndex are (page - 1) * pageSize: page 3 with 20 rows
            // gives 40. When page is 0 or less, Page comes from the tradod model, and the (int)
            // cast throws if that model is null.
            var cartableRequest = new CartableRequestModel
            {
                RequestStatusId = requestStatusId,
                CreateDateRequestId = requestScope == "এ"
                    ? CurrentUser.EmployeeId
                    : Culture.Articles.EmployeeId > 0
                        ? Culture.Articles.EmployeeId
                        : CurrentTradodViewModel?.EmployeeItems.OrderByDescending(c => c.Value == CurrentUser.EmployeeId.ToString())?.FirstOrDefault(c => c.Value != "-1")?.Value.ToInt32() ?? 0,
                ExecDateRequestId = CurrentTradodViewModel?.EmployeeItems.OrderByDescending(c => c.Value == CurrentUser.EmployeeId.ToString()).FirstOrDefault(c => c.Value != "-1")?.Value.ToInt32() ?? 0,
                CreateDate = DateTime.Now,
                CreateTime = DateTime.Now.TimeOfDay,
                ExecDate = DateTime.Now,
                ExecTime = DateTime.Now.TimeOfDay,
                Page = (int)(page <= 0 ? CurrentTradodViewModel?.Page : page),
                PageSize = pageSize,
                Row = (page - 1) * pageSize,
                BeginRecordIndex = (page - 1) * pageSize,
                EndRecordIndex = 20,
                MonthSearch = -111,
                NowYearsRangeStart = DateTime.Now.Year,
                RecordsPerPage = pageSize,
                RequestScope = 1,
                UseEmploymentRange = 0,
                HasAccessToAbsentGrants = abilities?.HasAccessToAbsentGrants ?? false,
                NotHasAccessToPresentFaults = abilities?.NotHasAccessToPresentFaults ?? false
            };

            if (isHourly)
            {
                if (requestTime is not null)
                {
                    // Both ids go to the current user, with IsAdmin false, when requestScope is
                    // the literal or the tradod model already shows the current user. Otherwise
                    // both take the tradod model's employee, or 0 without a model, and IsAdmin is
                    // true.
                    if (requestScope == "এ" || CurrentTradodViewModel?.EmployeeId == CurrentUser.EmployeeId)
                    {
                        cartableRequest.CreateDateRequestId = CurrentTradodViewModel?.EmployeeId == CurrentUser.EmployeeId ? CurrentTradodViewModel?.EmployeeId ?? 0 : CurrentUser.EmployeeId;
                        cartableRequest.ExecDateRequestId = CurrentTradodViewModel?.EmployeeId == CurrentUser.EmployeeId ? CurrentTradodViewModel?.EmployeeId ?? 0 : CurrentUser.EmployeeId;
                        cartableRequest.IsAdmin = false;
                    }
                    else
                    {
                        cartableRequest.CreateDateRequestId = CurrentTradodViewModel?.EmployeeId ?? 0;
                        cartableRequest.ExecDateRequestId = CurrentTradodViewModel?.EmployeeId ?? 0;
                        cartableRequest.IsAdmin = true;
                    }

                    // PageDate replaces today when the tradod model has one. ExecDate falls back
                    // to CreateDate, which by then holds the page date or today.
                    cartableRequest.CreateDate = CurrentTradodViewModel?.PageDate ?? cartableRequest.CreateDate;
                    cartableRequest.CreateTime = requestTime;
                    cartableRequest.ExecDate = CurrentTradodViewModel?.PageDate ?? cartableRequest.CreateDate;
                    cartableRequest.ExecTime = requestTime;
                    // The integrated values add the time of day to the date part. For example, any
                    // date plus 08:30 gives that day at 08:30.
                    cartableRequest.IntegreateCreateDateTime = cartableRequest.CreateDate.Date + cartableRequest.CreateTime;
                    cartableRequest.IntegreateExecDateTime = cartableRequest.ExecDate.Date + cartableRequest.ExecTime;
                    cartableRequest.FaultTime = requestTime;
                    cartableRequest.PresenceTime = requestTime;
                }
            }

            return cartableRequest;
        }

        /// <summary>
        /// Requires permission 2011 and makes two CreateUpdateRequest calls. The first sends a
        /// Pending request with the reason, times, approval flags and dates of the first posted
        /// item. The second sends a default request with that item's CreateDateRequestId and the
        /// posted files. Only the second result goes to the REST cartable. An empty Data list
        /// throws inside the try and returns Ok=false with the message.
        /// </summary>
        [Filters.AjaxOnly]
        [Filters.AuthorizeUser(Permissions = new[] { 2011 })]
        [HttpPost]
        public async Task<JsonResult> SaveCartableRequest(PostDataModel<List<DtoMobileRequestForSaveToDalnoro>> model)
        {
            try
            {
                // The flow settings are read once and used for both descriptions below.
                var flowSetting = await morMamService.IsFlowRequestSetting();

                var cartableRequest = await LoadCartableRequest(requestStatusId: RequestStatusId.Pending);

                cartableRequest.RequestReasonId = model.Data.First().RequestReasonId;

                // First throws when no setting has the I_ChckRequest_SendToOperator code. Adding
                // "" turns a null TextValue into an empty string.
                cartableRequest.CartableDescription = flowSetting.First(fs => fs.Code == CartableFlowEnum.I_ChckRequest_SendToOperator.ToInt()).TextValue + "";

                cartableRequest.PresenceTime = model.Data.First().PresenceTime;
                cartableRequest.FaultTime = model.Data.First().FaultTime;

                // The approval flags follow the current user: Level 1 sets ApproveAdmin, Level 2
                // sets IsSupervisorConfirmed, and a user who is their own department manager sets
                // IsSuperiorConfirmed.
                cartableRequest.ApproveAdmin = CurrentUser.Level == 1;
                cartableRequest.IsSupervisorConfirmed = CurrentUser.Level == 2;
                cartableRequest.IsSuperiorConfirmed = CurrentUser.Id == CurrentUser.DepartmentManagerId;
                
                cartableRequest.CreateDate = model.Data.First().CreateDate;
                cartableRequest.IntegreateCreateDateTime = model.Data.First().IntegreateCreateDateTime;
                cartableRequest.ExecDate = model.Data.First().ExecDate;
                cartableRequest.IntegreateExecDateTime = model.Data.First().IntegreateExecDateTime;

                await morMamService.CreateUpdateRequest(cartableRequest);

                // This is a fresh model built with default arguments. It starts from the
                // current-user and tradod defaults, not from the Pending model sent above.
                var request = await LoadCartableRequest();

                request.CreateDateRequestId = model.Data.First().CreateDateRequestId;
                request.FilesData = model.FilesData;
                request.CartableDescription = flowSetting.First(fs => fs.Code == CartableFlowEnum.I_ChckRequest_SendToOperator.ToInt()).TextValue + "";

                var res = await morMamService.CreateUpdateRequest(request);

                // PutCartableAction receives only the result of the second call.
                await workflowRestClientService.PutCartableAction(new PutCartableActionRequest(res));

                // ClearAfterNotice failures are swallowed, so a save that reached this point still
                // answers Ok=true. Its result is not read.
                try
                {
                    var clearAfterNoticeResult = await morMamService.ClearAfterNotice(res);
                }
                catch { }

                return Json(new { Ok = true, res });
            }
            catch (Exception ex)
            {
                return Json(new { Ok = false, error = ex.Message });
            }
        }

        /// <summary>
        /// Cancels several cartable requests in one CreateUpdateRequest call, with their ids joined
        /// by commas: 4, 7 and 9 become 4,7,9. The REST cartable is updated only when every
        /// returned item has Count 1 and the cancel flow's FlowId. Otherwise, or on a null or empty
        /// result, a failure with a fixed message is returned and PutCartableAction is not called.
        /// </summary>
        [Filters.AjaxOnly]
        [Filters.AuthorizeUser]
        [HttpPost]
        public async Task<JsonResult> DeleteRequestsGroup(List<int> Items)
        {
            // ?. is applied to both the settings list and the match, so flowSetting is null when
            // either is missing. In that case the description below becomes an empty string
            // through + "".
            var flowSetting = (await morMamService.IsFlowRequestSetting())?.FirstOrDefault(i => i.Code == CartableFlowEnum.E_ChckCancelRequest_SendToOperator.ToInt());

            var request = await LoadCartableRequest();

            // An empty Items list gives an empty IDs string. A null list makes string.Join throw
            // ArgumentNullException.
            request.IDs = string.Join(",", Items);
            request.CartableDescription = flowSetting?.TextValue + "";

            var res = await morMamService.CreateUpdateRequest(request);

            if(res?.Count > 0)
            {
                if (res.All(r => r.Count == 1 && r.FlowId == flowSetting.FlowId))
                {
                    await workflowRestClientService.PutCartableAction(new PutCartableActionRequest(res));

                    return Json(new DefaultResult());
                }
                else
                    return Json(DefaultResult.Faild("خطایی در لغو یک یا چند کارتابل به وجود آمده است"));
            }
            else
                return Json(DefaultResult.Faild("خطایی در لغو یک یا چند کارتابل به وجود آمده است"));
        }


        /// <summary>
        /// Returns the review data for RequestId from cardService and echoes the id in Value beside
        /// the data. GET requests are allowed.
        /// </summary>
        [Filters.AjaxOnly]
        [HttpGet]
        [Filters.AuthorizeUser]
        public async Task<JsonResult> GetReviewByRequestId(int RequestId)
        {
            var res = await cardService.GetReviewRequest(RequestId);

            return Json(new DefaultDataResult
            {
                Value = RequestId,
                Data = res
            }, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Loads a default cartable model, sets the request id and a fixed description, sends it to
        /// RevokeRequest and forwards the result to PutCartableAction. The reply is Ok=true once
        /// both calls return. An exception from either call leaves the action unhandled.
        /// </summary>
        [Filters.AjaxOnly]
        [HttpPost]
        [Filters.AuthorizeUser]
        public async Task<JsonResult> InsertRevokeRequest(int RequestId)
        {
            var flowSetting = (await morMamService.IsFlowRequestSetting()).FirstOrDefault(i => i.Code == CartableFlowEnum.E_ChckCancelRequest_SendToOperator.ToInt());

            var request = await LoadCartableRequest();

            request.RequestId = RequestId;
            request.CartableDescription = "درخواست لغو کارتابل من";

            var res = await morMamService.RevokeRequest(request);

            await workflowRestClientService.PutCartableAction(new PutCartableActionRequest(res));

            return Json(new { Ok = true });
        }

        /// <summary>
        /// Follows the same steps as InsertRevokeRequest, but uses the
        /// F_ChckCancelRequest_SendToOperator setting for the description.
        /// </summary>
        [Filters.AjaxOnly]
        [HttpPost]
        [Filters.AuthorizeUser]
        public async Task<JsonResult> CancelRevokeRequest(int RequestId)
        {
            var flowSetting = (await morMamService.IsFlowRequestSetting()).FirstOrDefault(i => i.Code == CartableFlowEnum.F_ChckCancelRequest_SendToOperator.ToInt());

            var request = await LoadCartableRequest();

            request.RequestId = RequestId;
            // The fixed prefix and TextValue are joined before ?? is applied. Joining a null
            // TextValue gives the prefix alone, so the description is never null.
            request.CartableDescription = "لغو درخواست لغو کارتابل" + flowSetting?.TextValue ?? "";

            var res = await morMamService.RevokeRequest(request);

            await workflowRestClientService.PutCartableAction(new PutCartableActionRequest(res));

            return Json(new { Ok = true });
        }

        #endregion

        /// <summary>
        /// A page number of 0 or less becomes 1. The page size is fixed at 10, and only
        /// GridViewModel is returned.
        /// </summary>
        public async Task<JsonResult> GetRequestsArchive(int pageNumber, string searchKeyword, string sortKey)
        {
            var archiveModel = await LoadRequestsArchive(searchKeyword, sortKey, pageNumber <= 0 ? 1 : pageNumber, 10);
            return Json(archiveModel.GridViewModel);
        }
    }
}

namespace Dalnoro.Web.Controllers
{
    // Moved here unchanged from WorkFlowController.MobileReview.cs: the chart grid page fills its model through
    // FillChartGridView, which stands only in WorkFlowController.FlowByRequestId.cs, a piece of another version
    // (DateTimePickerSplit, GetClientDefnitions, DtoChartCounts...) that stays out.
    public partial class WorkFlowController
    {
        /// <summary>
        /// The trailing numbers land in MonthlyYearly, fromYear, toYear, fromMonth and toMonth, in
        /// that order. With both years 0, only fromDate and toDate set the range, and only when
        /// both are non-null. Otherwise PSD and PED stay null.
        /// </summary>
        public async Task<ActionResult> StatisticChartRequestGrid(string fromDate, string toDate, int chartType)
        {
            var chartModel = await FillChartGridView(fromDate, toDate, chartType, 0, 0, 0, 10, 1);

            return View(chartModel);
        }
    }
}

namespace Dalnoro.Web.Controllers
{
    // Moved here unchanged from WorkFlowController.HandCreatedCards.cs: the statistic-chart grid reads FillChartGridView of
    // WorkFlowController.FlowByRequestId.cs (another version, out); the hand-created cards grid asks ActionAuthorize(Claims.ActionOnOwnCards),
    // another product's claim, and loads through LoadGridViewModel of WorkFlowController.WFRequests.cs (another version, out).
    public partial class WorkFlowController
    {
        /// <summary>
        /// Builds chart data from the statistics filter. Any failure, including a non-numeric
        /// filter value that makes int.Parse throw, is turned into ModelState errors and returned
        /// as JSON with isError set, not raised to the caller.
        /// </summary>
        public async Task<JsonResult> FillGridViewOfStatisticChart(int pageSize, string filterText, string requesterRole)
        {
            var isError = false;
            try
            {
                // Each filter field is read by its property name from the grid filter string.
                string monthlyYearlyText = MdsGridViewHelper.GetPropertyValueFromFilterString(filterText, "MonthlyYearly");
                string licenseStatusText = MdsGridViewHelper.GetPropertyValueFromFilterString(filterText, "LicenseStatusType");
                // Dates and numbers are normalised with ToEnglishNumber before parsing, because
                // int.Parse on the numeric fields below expects digits it can read.
                string startDateText = MdsGridViewHelper.GetPropertyValueFromFilterString(filterText, "StartDateString").ToEnglishNumber();
                string endDateText = MdsGridViewHelper.GetPropertyValueFromFilterString(filterText, "EndDateString").ToEnglishNumber();
                string fromYearText = MdsGridViewHelper.GetPropertyValueFromFilterString(filterText, "fromYear").ToEnglishNumber();
                string toYearText = MdsGridViewHelper.GetPropertyValueFromFilterString(filterText, "toYear").ToEnglishNumber();
                string fromMonthText = MdsGridViewHelper.GetPropertyValueFromFilterString(filterText, "fromMonth").ToEnglishNumber();
                string toMonthText = MdsGridViewHelper.GetPropertyValueFromFilterString(filterText, "toMonth").ToEnglishNumber();

                // An empty MonthlyYearly text falls back to MonthlyPeriod.
                var monthlyYearlyCode = !string.IsNullOrEmpty(monthlyYearlyText) ? int.Parse(monthlyYearlyText) : (int)MonthlyYearly.MonthlyPeriod;//monthly or yearly
                // An empty year falls back to 1300 and an empty month to 1, so missing bounds
                // become a fixed range rather than failing the parse.
                var fromYearValue = !string.IsNullOrEmpty(fromYearText) ? int.Parse(fromYearText) : 1300;
                var toYearValue = !string.IsNullOrEmpty(toYearText) ? int.Parse(toYearText) : 1300;
                var fromMonthValue = !string.IsNullOrEmpty(fromMonthText) ? int.Parse(fromMonthText) : 1;
                var toMonthValue = !string.IsNullOrEmpty(toMonthText) ? int.Parse(toMonthText) : 1;
                // An empty status means Accepted. That default is one of the two statuses that can
                // change the chart kind below.
                var licenseStatusValue = !string.IsNullOrEmpty(licenseStatusText) ? int.Parse(licenseStatusText) : (int)LicenseStatusType.Accepted;
                // The chart kind starts as the monthly kind. Only the switch below can change it.
                var chartKind = (int)IntervalType.Month;
                // Codes up to MonthlyYearly.PerYear keep the monthly chart kind. Only larger codes
                // are mapped to the aggregated or comparative kinds.
                if (monthlyYearlyCode > (int)MonthlyYearly.PerYear)
                {
                    // A code above PerYear that is neither Aggregated nor Comparative also keeps
                    // the monthly kind.
                    switch (monthlyYearlyCode)
                    {
                        case (int)ChartIntervalType.Aggregated:
                            // Only the All and Accepted statuses switch the chart kind. Any other
                            // status leaves it at IntervalType.Month even for an aggregated or
                            // comparative request.
                            if (licenseStatusValue == (int)LicenseStatusType.All)
                                chartKind = (int)IntervalType.Aggregated;
                            else if (licenseStatusValue == (int)LicenseStatusType.Accepted)
                                chartKind = (int)IntervalType.Aggregated;
                            break;
                        case (int)ChartIntervalType.Comparative:
                            if (licenseStatusValue == (int)LicenseStatusType.All)
                                chartKind = (int)IntervalType.Comparative;
                            else if (licenseStatusValue == (int)LicenseStatusType.Accepted)
                                chartKind = (int)IntervalType.Comparative;
                            break;
                    }
                }
                // The unparsed date strings and the raw monthlyYearlyCode are passed on along with
                // the chosen chart kind.
                var chartResult = await FillChartGridView(startDateText, endDateText, chartKind, monthlyYearlyCode, fromYearValue, toYearValue, fromMonthValue, toMonthValue);
                // ChartSource holds the chart as a JSON string inside the JSON response, so the
                // client has to parse it a second time.
                return Json(new { isError, ChartSource = JsonConvert.SerializeObject(chartResult) });
            }
            catch (Exception caughtError)
            {
                // isError becomes true only here. The reply then carries errorMessages instead of
                // ChartSource.
                isError = true;
                WebExceptionHelper.FillModelStateOrTempDataWithExceptionMessages(caughtError, ModelState, TempData);
            }
            return Json(new { errorMessages = GetModelStateErrors(ModelState), isError });

        }

        /// <summary>
        /// Requires the ActionOnOwnCards claim. A page size of 0 or less becomes
        /// Constants.DefaultPageSize. The remaining LoadGridViewModel arguments are fixed as 0 and
        /// two nulls, and the grid model is returned as JSON.
        /// </summary>
        [ActionAuthorize(Claims.ActionOnOwnCards)]
        public async Task<JsonResult> FillGridView(int pageSize, string filterText, string requesterRole)
        {
            // With no role given, the grid loads with the "Requester¤2" role string.
            if (string.IsNullOrEmpty(requesterRole))
                requesterRole = "Requester¤2";
            MdsKnockoutGridViewModel gridResult =
                await LoadGridViewModel(filterText, requesterRole, pageSize <= 0 ? Constants.DefaultPageSize : pageSize, 0, null, null);
            return Json(gridResult);
        }
    }
}

namespace Dalnoro.Web.Controllers
{
    // Moved here unchanged from WorkFlowController.ReadFileRequest.cs: the cartable pages load through LoadCartableRequest and
    // DefaultPageSize and name EnumRequestType, another version's, which no piece holds.
    public partial class WorkFlowController
    {
        /// <summary>
        /// Builds the cartable page after checking workflow access. It sets four fixed card types,
        /// restores paging and filters from the grid cookie on AJAX requests, and applies a
        /// review-state filter when phase is positive. It then loads the grid through
        /// LoadCartableRequest and lists the manager's sections from the WCF client.
        /// </summary>
        public async Task<ActionResult> Cartable(int phase = 0)
        {
            if (!Extentions.HasWFAccess(this, null)) return AccessDeniedWF();
            CartableViewModel model = new CartableViewModel();
            model.CardTypes = new List<KeyValuePair<short, string>>
            {
                new KeyValuePair<short, string>((short)EnumRequestType.OverWork, Resources.OverWork),
                new KeyValuePair<short, string>((short)EnumRequestType.Mission, Resources.Mission),
                new KeyValuePair<short, string>((short)EnumRequestType.VacationWithSalary, Resources.VacationWithSalary),
                new KeyValuePair<short, string>((short)EnumRequestType.VacationWithoutSalary, Resources.VacationWithoutSalary)
            };
            int pageNumber = 1;
            string filteringString = "";
            string sortingString = "";

            // A normal page load starts at page 1 with empty filter and sort strings. Only AJAX
            // requests restore them from the grid cookie.
            if (Request.IsAjaxRequest())
            {
                MdsGridViewCookieModel MdsGridViewCookieModel = MdsGridViewHelper.GetGridViewCookieData("");
                pageNumber = MdsGridViewCookieModel.PageNumber;
                filteringString = MdsGridViewCookieModel.FilteringString;
                sortingString = MdsGridViewCookieModel.SortingString;
            }

            if (phase > 0)
            {
                var propertyValue = MdsGridViewHelper.GetPropertyValueFromFilterString(filteringString, "RequestsReviewed");
                int intResult = (int)ApproveStateEnum.All;

                // The RequestsReviewed value from the filter is applied only when it parses as an
                // int, is at most ApproveStateEnum.All and differs from the model's value. A
                // failed TryParse sets intResult to 0, which replaces its starting value.
                if (int.TryParse(propertyValue, out intResult) && intResult <= (int)ApproveStateEnum.All && model.RequestsReviewed != intResult)
                {
                    model.RequestsReviewed = intResult;
                }

                // This mapping runs only when phase is positive. An undefined review state becomes
                // Waiting.
                if (model.RequestsReviewed == (int)ApproveStateEnum.undefined)
                {
                    model.RequestsReviewed = (int)ApproveStateEnum.Waiting;
                }
            }

            // filteringString and sortingString fill LoadCartableRequest's requestScope and
            // requestData parameters by position.
            CartableRequestModel cartableRequestModel = await
                LoadCartableRequest(filteringString, sortingString, pageNumber, DefaultPageSize, model.RequestsReviewed);

            model.GridViewModel = cartableRequestModel.GridViewModel;

            // RequestsReviewed is cast to short and then to ApproveStateEnum for the manager
            // query, and is stored back from that enum value.
            ParamGetRequestByManager paramGetRequestByManager = new ParamGetRequestByManager
            { ApproveState = (ApproveStateEnum)(short)model.RequestsReviewed };
            model.RequestsReviewed = (int)paramGetRequestByManager.ApproveState;

            List<DtoManagerSection> result = workflowWcfService.GetSectionByManager(paramGetRequestByManager);

            model.FromDate = cartableRequestModel.FromDate;

            model.FromDateString = cartableRequestModel.FromDate.ToPersianDate().ToCurrentCultureNumber();

            model.Sections = new List<KeyValuePair<short, string>>();

            // Each manager section becomes a pair of its Sec_No, cast to short, and its title.
            for (int i = 0; i < result.Count; i++)
            {
                model.Sections.Add(new KeyValuePair<short, string>((short)result[i].Sec_No, result[i].SectionTitle));
            }

            StaticAssets.OrganizationName = this.softwareInformationService.GetOrganizationName();

            return View(model);
        }

        /// <summary>
        /// Runs the same access check as Cartable, then returns only the grid for the given page,
        /// with pages below 1 treated as 1. An empty RequestsReviewed filter means
        /// ApproveStateEnum.All. A non-numeric value makes int.Parse throw out of the action.
        /// </summary>
        public async Task<JsonResult> ReloadRequest(int pageNumber, string filteringString, string sortingString)
        {
            if (!Extentions.HasWFAccess(this, null)) return AccessDeniedWFJsonResult();

            var propertyValue = MdsGridViewHelper.GetPropertyValueFromFilterString(filteringString, "RequestsReviewed");
            int intResult = !string.IsNullOrEmpty(propertyValue) ? int.Parse(propertyValue) : (int)ApproveStateEnum.All;

            CartableRequestModel cartableRequestModel = await
                 LoadCartableRequest(filteringString, sortingString, pageNumber <= 0 ? 1 : pageNumber, DefaultPageSize,
                 intResult);

            return Json(cartableRequestModel.GridViewModel);
        }
    }
}

namespace Dalnoro.Web.Controllers
{
    // Moved here unchanged from WorkFlowController.ReviewAndRevoke.cs: the request save reloads the cartable through
    // LoadCartableRequest (FormsSystem, SortingOrder), and the request flow asks WorkflowWCFService.GetRequestFlow and a
    // parameterless ToDictionary, another version's members that no piece holds.
    public partial class WorkFlowController
    {
		/// <summary>
		/// Requires workflow access 1570. Saves the posted data through the WCF client, then
		/// reloads the cartable grid and returns the save response together with the grid. res is
		/// false in both replies, because isNew keeps its starting value.
		/// </summary>
		public async Task<JsonResult> SaveRequest(
			PostDataModel<List<DtoMobileRequestForSaveToDalnoro>> request)
		{
			if(this.HasWFAccess(1570) == false)
				return AccessDeniedWFJsonResult();

			bool isNew = false;
			try
			{
				var response = workflowWcfService.SaveRequestCartableToDalnoro(request.data);
				// By position, pageSize receives the int value of SortingOrder.Desc, and
				// requestStatusId receives the three FormsSystem flags combined with |.
				var cartableVM = await LoadCartableRequest(request.searchCriteria, request.sortingCriteria,
					request.page, (int)SortingOrder.Desc, (int)(FormsSystem.WorkFlowArchive | FormsSystem.WorkFlowInbox | FormsSystem.WorkFlowReview));

				return Json(new
				{
					res = isNew,
					data = response,
					grid = cartableVM.GridViewModel
				}, JsonRequestBehavior.DenyGet);
			}
			catch (Exception ex)
			{
				isNew = false;
				WebExceptionHelper.FillModelStateOrTempDataWithExceptionMessages(ex, ModelState, TempData);
			}
			return Json(new {Errors = GetModelStateErrors(ModelState), res = isNew}, JsonRequestBehavior.DenyGet);
		}

		/// <summary>
		/// دریافت گردا
		/// </summary>
		public async Task<JsonResult> GetRequestFlow(int requestId)
		{
			var isNew = false;

			try
			{
				// indexOf is the first step in state 3 with no action date. Current is the id of
				// the step before it, and RejectCurrent is indexOf itself. With no such step,
				// Current is 0 and RejectCurrent is the step count. For example, steps in states
				// 1, 2, 3 with the third undated give indexOf 2, the second step's id and
				// RejectCurrent 2.
				var response = workflowWcfService.GetRequestFlow(requestId);
				var indexOf = response.Steps.FindIndex(x => x.State == 3 &&
					string.IsNullOrWhiteSpace(x.ActionDate));
				response.Current = indexOf > -1 ? response.Steps[indexOf - 1].Id : 0;
				response.RejectCurrent = indexOf > -1 ? indexOf : response.Steps.Count;
				var returnValue = new List<Dictionary<object, object>>();
				var check = false;

				// Each step becomes a dictionary of eight fields. A state-3 step with no action
				// date gets placeholder values instead, and check then stays true for the rest of
				// the loop.
				foreach (var item in response.Steps)
				{
					var returnValueDic = new
					{
						item.Id,
						item.ActionDate,
						item.ActionDelay,
						item.ActionType,
						item.ActorName,
						item.ActorPosition,
						item.SendToPositionName,
						item.HistoryId
					};
					var dynamicDicItem = new Dictionary<object, object>();
					if (item.State == 3 && string.IsNullOrWhiteSpace(item.ActionDate))
					{
						check = true;
						dynamicDicItem["Id"] = item.Id;
						dynamicDicItem["ActionDate"] = "---";
						dynamicDicItem["ActionDelay"] = 0;
						dynamicDicItem["ActionType"] = 0;
						dynamicDicItem["ActorName"] = "---";
						dynamicDicItem["ActorPosition"] = "---";
						dynamicDicItem["SendToPositionName"] = "---";
						dynamicDicItem["HistoryId"] = "---";
					}
					else
						dynamicDicItem = new Dictionary<object, object>(returnValueDic.ToDictionary());

					// When InProgress is blank, the loop stops at the first state-3 step reached
					// once check is true. That includes the pending step itself, so later steps
					// are left out of the result.
					if (string.IsNullOrWhiteSpace(response.InProgress) && item.State == 3 && check)
					{
						returnValue.Add(dynamicDicItem);
						break;
					}

					returnValue.Add(dynamicDicItem);
				}

				// Steps are emptied before response is returned as lstSubFlow, so the steps reach
				// the client only through data.
				response.Steps = new List<DtoMobileFlow>();
				var returnValueObject = new Dictionary<object, object>
				{
					{"Current", response.Current},
					{"IsParallel", response.IsParallel},
					{"Priority", response.Priority},
					{"RejectCurrent", response.RejectCurrent},
					{"Subject", response.Subject},
					{"Count", response.Count},
					{"RequestNumber", response.RequestNumber}
				};
				// Each parallel state is added under the same key, openIndex. With two or more
				// items, the second Add throws ArgumentException, which reaches the catch below.
				foreach (var item in response.ParallelApproveState)
				{
					var returnValueDic = new
					{
						item.Id,
						item.ActionDateTitr,
						item.ActionDelay,
						item.ActionType,
						item.ActorName,
						item.ActorPosition,
						item.ReasonInString,
						item.State
					};
					var dynamicDicItem = new Dictionary<object, object>(returnValueDic.ToDictionary());
					response.ParallelApproveState = new List<DtoParallelApproveState>();
					returnValueObject.Add("openIndex", dynamicDicItem);
				}

				// The summary dictionary is appended after all step dictionaries, so it is the
				// last element of data.
				returnValue.Add(returnValueObject);

				return Json(new {res = isNew, data = returnValue, lstSubFlow = response}, JsonRequestBehavior.AllowGet);
			}
			catch (Exception ex)
			{
				isNew = false;
				WebExceptionHelper.FillModelStateOrTempDataWithExceptionMessages(ex, ModelState, TempData);
			}

			return Json(new {Errors = GetModelStateErrors(ModelState), res = isNew}, JsonRequestBehavior.AllowGet);
		}
    }
}

namespace Dalnoro.Web.Controllers
{
    // Moved here unchanged from WorkFlowController.LookupTables.cs: the archive grid, the mobile permissions, the
    // workflow parameter page and the employee check are written against another version (WorkFlowRequestCriteria,
    // PagedList, JobSchedule, DtoWorkflowCurrentDate, LocalSetting, DashboardTitles,
    // WorkflowWCFService.WorkflowPermissionGetAllAsync...).
    public partial class WorkFlowController
    {
        //Get all workflow requests for dashboard .
        [HttpPost]
        [AuthorizeUser(Permissions = new int[] { 2011 })]
        [AjaxOnly]
        public async Task<JsonResult> GetRequestsArchiveGridViewData(int page, string searchCriteria, string sortingCriteria)
        {
            // The body runs on a thread-pool thread through Task.Run, and its Json result is what
            // the action awaits.
            return await Task.Run(() =>
            {
                #region Code

                NewGridTransferHolder holder = NewGridTransferHolder.RetrieveTransferHolder(searchCriteria, sortingCriteria);

                string _sortColum = holder.SortingCriteria;
                // SortingCriteria is read as column¤flag, and a flag of 1 means ascending: Title¤1
                // gives true. Without a ¤, index 1 is out of range and the call throws. _sortColum
                // keeps the whole string, flag included.
                bool _ascending = holder.SortingCriteria.Split('¤')[1] == "1";

                // The first row of the page is page * size - (size - 1): page 3 with a size of 10
                // starts at row 21. Up to 2000 rows are requested.
                DtoWorkFlowArchive dtoWorkFlowArchive =
                    workflowWcfService.AdvanceSearchRequestsArchive(null, null, null,
                        null, DateTime.Now.Empty(), DateTime.Now.Empty(),
                        DateTime.Now.Empty(),
                        DateTime.Now.Empty(), null, null, true,
                        true, null, 2, null,
                        page * CommonConsts.PersianGridDefaultPageSize - (CommonConsts.PersianGridDefaultPageSize - 1),
                        2000, false);
                // Each ready request's Description is rebuilt from the format resource using the
                // name, the duration, a null third argument and the old description.
                dtoWorkFlowArchive.Ready.ForEach(b => b.Description = String.Format(Resources.TmpRequestFormat, b.NameFamily, b.Duration, null, b.Description));
                // The converter gets true when the grid status is sort, page change or non-search,
                // and false for any other status. It may change _sortColum and _ascending through
                // ref.
                DtoGridAdvanceSearchResult dtoGridAdvanceSearchResult = new DtoGridAdvanceSearchResult
                {
                    Pager = dtoWorkFlowArchive.Pager,
                    SearchResult = ConvertDto.ConvertWorkflowRequestsToRequestsArchivePerson(dtoWorkFlowArchive.Ready,
                        (holder.PersianGridStatus == PersianGridStatusType.GridSort) ||
                        (holder.PersianGridStatus == PersianGridStatusType.GridChangePage)
                        || (holder.PersianGridStatus == PersianGridStatusType.GridNonSearch),
                        ref _sortColum, ref _ascending)
                };
                JsonPersianGridAdvanceSearchResult result = new JsonPersianGridAdvanceSearchResult
                {
                    TransferData = holder,
                    GridViewColumnsStyle = new List<PersianGridViewColumnStyle>(),
                    GridViewData = dtoGridAdvanceSearchResult
                };

                return Json(result);

                #endregion
            });

        }

        /// <summary>
        /// Fills HasPermissionList from the WCF client and adds one card type per card number, with
        /// GroupId and GroupName taken from the number's Id and Title.
        /// </summary>
        private async Task SavePermissionsAsync(SetPermissionViewModel model)
        {
            var data = await workflowWcfService.WorkflowPermissionGetAllAsync().ConfigureAwait(false);

            model.HasPermissionList = data;
            List<DtoMobileWfCardNumber> tmp1 = workflowWcfService.CardNumbersGetListForTrafficDataControl();
            var temp = new List<DtoMobileWfCardType>();
            foreach (var item in tmp1)
            {
                temp.Add(new DtoMobileWfCardType { GroupId = item.Id, GroupName = item.Title, WfCardNumber = item });
            }
            model.Permissions = temp;
        }

        [AuthorizeUser]
        public ActionResult SetPermission()
        {
            SetPermissionViewModel model = new SetPermissionViewModel { Permissions = new List<DtoMobileWfCardType>() };
            var task = SavePermissionsAsync(model);

            return View(model);
        }

        /// <summary>
        /// When MachineIdConventer(deviceId, false) is true, this works out the target month and
        /// lists that month's working days from the first job schedule. It posts the days to a
        /// remote service and stores the parsed JobSchedule in Session under JALDETRO for the POST
        /// action. Otherwise it returns null.
        /// </summary>
        public async Task<ActionResult> WorkflowParamfile(int y = 0, int m = 0)
        {
            int year = DateTime.Now.PersianDateTime().Year;
            int month = DateTime.Now.PersianDateTime().Month;
            JobSchedule strtimes = null;
            #region JALDETRO DLG MON
            if (LocalSetting.MachineIdConventer(deviceId, false))
            {
                // The loop runs until m is set and moves month forward while today's Persian day
                // is past a cut-off: day 5 in month 1, day 21 in any other month. Month 1 on day 3
                // gives m = 12. Month 1 on day 10 moves to month 2 and gives m = 2. Month 4 on day
                // 25 steps up to 12 and gives m = 1. A non-zero m from the caller skips the loop.
                while (m == 0)
                {
                    switch (month)
                    {
                        case 1:
                            if (DateTime.Now.PersianDateTime().Day > 5)
                                month++;
                            else
                                m = month + 11;
                            break;
                        case 12:
                            if (DateTime.Now.PersianDateTime().Day > 21)
                                m = 1;
                            else
                                m = month;
                            break;
                        default:
                            if (DateTime.Now.PersianDateTime().Day > 21)
                                month++;
                            else
                                m = month;
                            break;
                    }
                }
                var nstrtimestemp = "";
                // The job schedules are queried with fixed criteria: DayInMonth 0, Mounth 1 and
                // Year 1394.
                ServicePredicateBuilder<DtoWorkflowCurrentDate> criteria
                          = new ServicePredicateBuilder<DtoWorkflowCurrentDate>
                          {
                              Criteria = Criteria<DtoWorkflowCurrentDate>.True().
                                  And(s => s.DayInMonth == 0).
                                  And(s => s.Mounth == 1).
                                  And(s => s.Year == 1394)
                          };
                var jobschedule = workflowWcfService.JobScheduleGetList(criteria);
                #region OutPut
                var Month = m;
                // Year is the current Persian year only when the current month is before m, and
                // year + 1 otherwise. For example, current month 1 with m = 12 gives year, and
                // current month 11 with m = 1 gives year + 1.
                var Year = DateTime.Now.PersianDateTime().MonthInt < m ? year : year + 1;
                var dayselectionlist = new List<PersianDateTime>();
                if (jobschedule != null && jobschedule.Any())
                {
                    var noneWorkday = jobschedule.FirstOrDefault();//یک شی نمونه برای هر رکوردی
                    // Only the first schedule's weekday flags are used. counter is taken from the
                    // first day of the following month, with m = 12 wrapping to month 1, and
                    // bounds the day loop.
                    var counter = new PersianDateTime(Year, m == 12 ? 1 : Month + 1, 1).DayOfMonth();
                    // A day is kept when the schedule's flag for its weekday is false, so a true
                    // flag leaves that weekday out.
                    for (int i = 1; i <= counter; i++)
                    {
                        var day = new PersianDateTime(Year, Month, i).DayOfWeek.ConvertDayOfWeekToPersianWeekDay();
                        if (!noneWorkday.Saturday)
                            if (day == DayOfWeek.شنبه)
                            {
                                dayselectionlist.Add(new PersianDateTime(Year, Month, i));
                            }
                        if (!noneWorkday.Sunday)
                            if (day == DayOfWeek.یکشنبه)
                            {
                                dayselectionlist.Add(new PersianDateTime(Year, Month, i));
                            }
                        if (!noneWorkday.Monday)
                            if (day == DayOfWeek.دوشنبه)
                            {
                                dayselectionlist.Add(new PersianDateTime(Year, Month, i));
                            }
                        if (!noneWorkday.Tuseday)
                            if (day == DayOfWeek.سه_شنبه)
                            {
                                dayselectionlist.Add(new PersianDateTime(Year, Month, i));
                            }
                        if (!noneWorkday.Wednesday)
                            if (day == DayOfWeek.چهارشنبه)
                            {
                                dayselectionlist.Add(new PersianDateTime(Year, Month, i));
                            }
                        if (!noneWorkday.Thursday)
                            if (day == DayOfWeek.پنج_شنبه)
                            {
                                dayselectionlist.Add(new PersianDateTime(Year, Month, i));
                            }
                        if (!noneWorkday.Friday)
                            if (day == DayOfWeek.جمعه)
                            {
                                dayselectionlist.Add(new PersianDateTime(Year, Month, i));
                            }
                    }
                }
                #endregion
                // Each kept day is written as (Year - 1)/m/day and the entries are joined with ¤
                // after select=. For example, days 3 and 10 with m = 4 give
                // select=(Year-1)/4/3¤(Year-1)/4/10. Aggregate has no seed, so an empty list
                // throws InvalidOperationException here, outside the try.
                string postdata = "select=" +
        dayselectionlist.Select(d => (Year - 1) + "/" + new PersianDateTime(Year, m, d.Day).MonthInt + "/" + new PersianDateTime(Year, m, d.Day).Day)
        .Aggregate((current, next) => current + "¤" + next);
                try
                {
                    // The Test app setting picks the test endpoint only when it is exactly true.
                    // Any other value picks the live endpoint.
                    string address = System.Configuration.ConfigurationSettings.AppSettings["Test"] == "true" ?
                        @"http://203.0.113.3/test/checkin-checkout-starttimes.php" : @"http://www.customer.example/trafic2/checkin-checkout-starttimes.php";
                    using (HttpClient httpClient = new HttpClient())
                    {

                        // The day list is posted form-encoded in UTF-8, and the whole response
                        // body is then deserialized into a JobSchedule.
                        HttpContent content = new StringContent(postdata, Encoding.UTF8, "application/x-www-form-urlencoded");
                        var response = await httpClient.PostAsync(address, content).ConfigureAwait(false);
                        nstrtimestemp = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
                    }
                    strtimes = JsonHelper.DeserializeObject<JobSchedule>(nstrtimestemp);
                }
                catch (Exception e)
                {
                    // Any failure in the post or the parse returns a plain-text message instead of
                    // the view, and Session["JALDETRO"] is left as it was.
                    return Content(Resources.PageCents_Cant_getting_information_from_webservice);
                }
                // The POST action reads CurrentYear, CurrentMonth, CurrentDay and HolidaysHours
                // from this entry whenever it is present.
                Session["JALDETRO"] = strtimes;
                // The view gets the current Persian year and month as the loop left it, which may
                // be later than the current month.
                return View(new ParamFileViewModel()
                {
                    Message = "",
                    Type = PublicEnums.MessageType.None,
                    Year = year,
                    Month = month
                });
            };
            #endregion
            return null;
        }

        [HttpPost]
        public async Task<ActionResult> WorkflowParamfile(ParamFileViewModel model)
        {
            int empNo = await WebHelper.GetEmployeeFromSessionFirstCurrentUsernameAsync();

            decimal mcEmpNo;

            if (!Decimal.TryParse(empNo.ToString(), out mcEmpNo))
            {
                ModelState.AddModelError("", Resources.PageCents_EmployeeNotFoundInMcFile);
                return View(model);
            }
            // The traffic record is fetched before either mode runs. The second mode returns null
            // from the action when the record is null.
            DtoTrafficDataInfo trafficDataInfo = _dalnoroWCFService.TrafficDataGetEmpDayInfo(mcEmpNo, PublicMethods.Empty());
            #region JALDETRO DLG MON

            if (LocalSetting.MachineIdConventer(deviceId, false))
            {
                // The download target is a temporary file name with .xlsx appended.
                // GetTempFileName also creates an empty file under the name without the suffix.
                var tmpFile = Path.GetTempFileName() + ".xlsx";

                try
                {

                    var xlsfile = System.IO.File.OpenWrite(tmpFile);
                    // The payload dictionary is serialized to JSON, turned into UTF-8 bytes,
                    // base64-encoded and URL-encoded into the data parameter. Username is the part
                    // after the backslash of the identity name, so a name without a backslash
                    // throws. Years are sent minus 1. The (bool) casts throw when a session entry
                    // is missing, so CheckEmployee must have stored those flags first.
                    var postvalue = new Dictionary<string, string>()
                                        {
                                          { "Username",User.Identity.Name.Split('\\')[1]},
                                          { "hours",model.Hour},
                                          { "presenceminute",model.NubmerOfAllPresenceMinute},
                                          { "comingdate",(int.Parse(model.Year.ToString())-1)
                                                          +"/"+
                                                        model.Month+
                                                        "/"+
                                                        model.Day},
                                          { "createdate",((int.Parse(model.CreationDateYear.ToString())-1)
                                                          +"/"+
                                                        model.CreationDateMonth+
                                                        "/"+
                                                        model.CreationDateDay)},
                                          { "holycard",(bool)Session["HolyCard"]?"1":"0"},
                                          { "true_holycard",(bool)Session["OwnHolyCard"]?"1":"0"},
                                          { "needleave",(bool)Session["MedicalLeave"]?"1":"0"},
                                          { "FirstMandatoryLeaveHours",(Session["FirstMandatoryLeave"].ToString())},
                                          { "rowNumber",(Session["RowNumber"]).ToString()},
                                          { "Timespendoutsidetheworkplace",(Session["TimeSpendOutsideTheWorkPlace"]).ToString()},
                                          { "MorningPermitHour","0"},//محاسبه قبلا صورت گرفته در سمت کلاینت با کدمون
                                          { "EveningPermitHour","0"}//محاسبه قبلا صورت گرفته در سمت کلاینت با کدمون
                                        };
                    var plainTextBytes = Encoding.UTF8.GetBytes(JsonHelper.SerializeObject(postvalue));
                    var base64Data = Convert.ToBase64String(plainTextBytes);

                    string address = System.Configuration.ConfigurationSettings.AppSettings["Test"] == "true" ?
                       @"http://203.0.113.3/test/checkin-checkout-download-extert.php?data=" + base64Data.ToUrlEncodedURL() :
                       @"http://www.customer.example/trafic2/checkin-checkout-download-extert.php?data=" + base64Data.ToUrlEncodedURL();
                    using (HttpClient httpClient = new HttpClient())
                    {
                        // This TimeSpan constructor takes days, hours, minutes and seconds, so the
                        // timeout is 600000 seconds, about 6.9 days.
                        httpClient.Timeout = new TimeSpan(0, 0, 0, 600000);
                        var response = await httpClient.GetAsync(address);
                        using (var streamToReadFrom = await response.Content.ReadAsStreamAsync())
                        {
                            await streamToReadFrom.CopyToAsync(xlsfile);
                        }
                    }
                    xlsfile.Close();
                    // The session entries are removed only after a successful download. When the
                    // download fails, the catch returns first and the entries remain.
                    Session.Remove("HolyCard");
                    Session.Remove("OwnHolyCard");
                    Session.Remove("MedicalLeave");
                    Session.Remove("FirstMandatoryLeave");
                    Session.Remove("RowNumber");
                    Session.Remove("EmployeeNo");
                    Session.Remove("EmployeeName");
                    Session.Remove("TimeSpendOutsideTheWorkPlace");
                }
                catch (Exception e)
                {
                    // Any failure in this block, including a missing session entry, returns plain
                    // text with the exception message.
                    return Content(Resources.PageCents_Webservice_is_busy + e.Message);
                }

                bool ajaxRequest = Request.IsAjaxRequest();
                if (ajaxRequest == false)
                {
                    // Non-AJAX requests are served Param.txt from Temporary/ParamHotzFile under
                    // the application path.
                    return File(GetFullyQualifiedApplicationPath() + "/Temporary/ParamHotzFile/Param.txt", "text/plain", "Param.txt");
                }
                else
                {
                    string _filename = "Param";
                    string _extention = "txt";
                    string videopath = GetFullyQualifiedApplicationPath() + "/Temporary/ParamHotzFile/Param.txt";

                    // Commas and spaces in the file name become underscores before the name goes
                    // into the Content-Disposition text.
                    _filename = _filename.Replace(",", "_").Replace(" ", "_");

                    string tdisposition = "attachment; filename=\"" + _filename + "." + _extention + "\"";

                    try
                    {
                        // Buffering is turned off and the response cleared before the JSON reply
                        // is built.
                        Response.Buffer = false;
                        Response.Clear();

                        var tmps = System.IO.File.ReadAllBytes(videopath);
                        string base64data = Convert.ToBase64String(tmps);

                        // The AJAX reply carries the file bytes as base64 with the view path, the
                        // disposition text and the MIME type, so the client can rebuild the
                        // download.
                        ParamListViewData data = new ParamListViewData
                        {
                            Success = true,
                            MyView = "~/Views/WorkFlow/ParamFile.cshtml",
                            Base64Url = base64data,
                            DispositionHeader = tdisposition,
                            ProperMimeType = "text/plain"
                        };

                        return Json(data);
                    }
                    catch (Exception ex)
                    {
                        // On failure, the exception itself is serialized to a JSON string, and
                        // that string is returned as the JSON value.
                        Response.ClearHeaders();
                        return Json(Newtonsoft.Json.JsonConvert.SerializeObject(ex));
                    }
                }
            };

            #endregion

            #region JALDETRO DLG ESF
            // The block above returns on every path it takes, so this mode runs only when
            // MachineIdConventer(deviceId, false) is false and this call with true is true.
            if (LocalSetting.MachineIdConventer(deviceId, true))
            {
                var tmpFile = Path.GetTempFileName() + ".xlsx";


                try
                {
                    if (trafficDataInfo == null) return null;

                    ServicePredicateBuilder<DtoWorkflowCurrentDate> criteria
                               = new ServicePredicateBuilder<DtoWorkflowCurrentDate>
                               {
                                   Criteria = Criteria<DtoWorkflowCurrentDate>.True().
                                       And(s => s.DayInMonth == 0).
                                       And(s => s.Mounth == 1).
                                       And(s => s.Year == 1394)
                               };
                    var jobschedule = workflowWcfService.JobScheduleGetList(criteria);

                    int year = DateTime.Now.PersianDateTime().Year;
                    int month = DateTime.Now.PersianDateTime().Month;
                    // Here m comes from the posted Month rather than from the day-based loop of
                    // the GET action.
                    int m = model.Month;


                    #region OutPut
                    var Month = m;
                    // Year follows the same rule as in the GET action: the current year only when
                    // the current month is before m.
                    var Year = DateTime.Now.PersianDateTime().MonthInt < m ? year : year + 1;
                    var dayselectionlist = new List<PersianDateTime>();
                    if (jobschedule != null && jobschedule.Any())
                    {
                        var noneWorkday = jobschedule.FirstOrDefault();//یک شی نمونه برای هر رکوردی
                        // The month here is 1 for m = 12 and Month + 1 otherwise, the same as in
                        // the GET action.
                        var counter = new PersianDateTime(Year, (m == 12 ? 0 : Month) + 1, 1).DayOfMonth();
                        for (int i = 1; i <= counter; i++)
                        {
                            var day = new PersianDateTime(Year, Month, i).DayOfWeek.ConvertDayOfWeekToPersianWeekDay();
                            if (!noneWorkday.Saturday)
                                if (day == DayOfWeek.شنبه)
                                {
                                    dayselectionlist.Add(new PersianDateTime(Year, Month, i));
                                }
                            if (!noneWorkday.Sunday)
                                if (day == DayOfWeek.یکشنبه)
                                {
                                    dayselectionlist.Add(new PersianDateTime(Year, Month, i));
                                }
                            if (!noneWorkday.Monday)
                                if (day == DayOfWeek.دوشنبه)
                                {
                                    dayselectionlist.Add(new PersianDateTime(Year, Month, i));
                                }
                            if (!noneWorkday.Tuseday)
                                if (day == DayOfWeek.سه_شنبه)
                                {
                                    dayselectionlist.Add(new PersianDateTime(Year, Month, i));
                                }
                            if (!noneWorkday.Wednesday)
                                if (day == DayOfWeek.چهارشنبه)
                                {
                                    dayselectionlist.Add(new PersianDateTime(Year, Month, i));
                                }
                            if (!noneWorkday.Thursday)
                                if (day == DayOfWeek.پنج_شنبه)
                                {
                                    dayselectionlist.Add(new PersianDateTime(Year, Month, i));
                                }
                            if (!noneWorkday.Friday)
                                if (day == DayOfWeek.جمعه)
                                {
                                    dayselectionlist.Add(new PersianDateTime(Year, Month, i));
                                }
                        }
                    }
                    #endregion
                    // The query carries the employee number and working times as text. neededleave
                    // is True or False, and the value is translated first when the culture is not
                    // Persian. firstleave is FirstMandatoryLeave minus 1, so 9 becomes 8. Dates
                    // are sent with the year minus 1. foward is 1 when the position description
                    // equals a fixed literal. With JALDETRO in session, its beginning values and a
                    // friday date from the first selected day are added. An empty day list then
                    // throws on dayselectionlist[0].
                    string postdata = "empno=" + mcEmpNo +
            "&workhours=" + LocalSetting.TimeSpanToDescription(trafficDataInfo.WorkDayDuration.ToTimeSpan()) +
            "&begintime=" + LocalSetting.TimeSpanToDescription(trafficDataInfo.WorkDayTimeRange.BeginTime.ToTimeSpan()) +
            "&endtime=" + LocalSetting.TimeSpanToDescription(trafficDataInfo.WorkDayTimeRange.EndTime.ToTimeSpan()) +
            "&neededleave=" + (((Resources.CultureInfo.IsPersian()) ? model.NeededLeave : model.NeededLeave.Translate()) == "1" ? "True" : "False") +
            "&firstleave=" + (int.Parse(model.FirstMandatoryLeave) - 1).ToString() + "&rowindex=" + Uri.EscapeDataString(model.RowNumber + "") +
            "&absenthours=" + Uri.EscapeDataString(model.Hour ?? "") + "&presenceHour=" + Uri.EscapeDataString(model.NubmerOfAllPresenceMinute ?? "") +
            "&comingdate=" + Uri.EscapeDataString((year - 1) + "/" + model.Month + "/" + model.Day) +
            "&createdate=" + Uri.EscapeDataString((model.CreationDateYear - 1) + "/" + model.CreationDateMonth + "/" + model.CreationDateDay) +
            "&holycard=" + ((bool)Session["HolyCard"] ? "1" : "0") +
            "&true_holycard=" + ((bool)Session["OwnHolyCard"] ? "1" : "0") +
            "&foward=" + ((LocalSetting.EmployeePositionGetActiveIdDescription(trafficDataInfo.EmployeeInfo.EmployeeNo) == "?????") ? "1" : "0") +
            (Session["JALDETRO"] != null ?
            "&yearbeginning=" + ((JobSchedule)Session["JALDETRO"]).CurrentYear + "&monthbeginning=" + ((JobSchedule)Session["JALDETRO"]).CurrentMonth + "&daybeginning=" + ((JobSchedule)Session["JALDETRO"]).CurrentDay + "&holidayshourbeginning=" + ((JobSchedule)Session["JALDETRO"]).HolidaysHours + "&friday=" + (Year - 1) + "/" + m + "/" + dayselectionlist.FirstOrDefault(d => d.WeekOfYear == dayselectionlist[0].WeekOfYear).Day
                : "");
                    try
                    {
                        // The same Test setting chooses between the two business endpoints, and
                        // postdata is appended as the query string.
                        string address = System.Configuration.ConfigurationSettings.AppSettings["Test"] == "true" ?
                           @"http://203.0.113.51/checkin_checkout_business/webservice/WebService-forExtentBusinesses.php?" + postdata :
                           @"http://203.0.113.99:90/checkin_checkout_business/webservice/WebService-forExtentBusinesses.php?" + postdata;

                        using (HttpClient httpClient = new HttpClient())
                        {
                            httpClient.Timeout = new TimeSpan(0, 0, 0, 600000);
                            var response = await httpClient.GetAsync(address);
                            // The file is opened only after the response arrives, and it receives
                            // the whole body.
                            var xlsfile = System.IO.File.OpenWrite(tmpFile);
                            using (var streamToReadFrom = await response.Content.ReadAsStreamAsync())
                            {
                                await streamToReadFrom.CopyToAsync(xlsfile);
                            }
                            xlsfile.Close();
                        }

                        Session.Remove("HolyCard");
                        Session.Remove("OwnHolyCard");
                        Session.Remove("MedicalLeave");
                        Session.Remove("FirstMandatoryLeave");
                        Session.Remove("RowNumber");
                        Session.Remove("EmployeeNo");
                        Session.Remove("EmployeeName");
                    }
                    catch (Exception e)
                    {
                        // A download failure goes into ModelState and shows the form again, unlike
                        // the plain-text reply of the first mode.
                        ModelState.AddModelError("", Resources.PageCents_Webservice_is_busy + e.Message);
                        return View(model);
                    }

                    bool ajaxRequest = Request.IsAjaxRequest();
                    if (ajaxRequest == false)
                    {
                        // Non-AJAX requests get Param.xlsx from the application path, offered
                        // under the download name JALDETRO.xlsx.
                        return File(GetFullyQualifiedApplicationPath() + "/Temporary/ParamHotzFile/Param.xlsx", "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet", "JALDETRO.xlsx");
                    }
                    else
                    {
                        string _filename = "JALDETRO";
                        string _extention = "xlsx";
                        string videopath = GetFullyQualifiedApplicationPath() + "/Temporary/ParamHotzFile/Param.xlsx";

                        _filename = _filename.Replace(",", "_").Replace(" ", "_");

                        string tdisposition = "attachment; filename=\"" + _filename + "." + _extention + "\"";

                        try
                        {
                            Response.Buffer = false;
                            Response.Clear();

                            // The AJAX reply reads the temporary file that was just written.
                            var tmps = System.IO.File.ReadAllBytes(tmpFile);
                            string base64data = Convert.ToBase64String(tmps);

                            ParamListViewData data = new ParamListViewData
                            {
                                Success = true,
                                MyView = "~/Views/WorkFlow/ParamFile.cshtml",
                                Base64Url = base64data,
                                DispositionHeader = tdisposition,
                                ProperMimeType = "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet"

                            };

                            return Json(data);
                        }
                        catch (Exception ex)
                        {
                            Response.ClearHeaders();
                            return Json(Newtonsoft.Json.JsonConvert.SerializeObject(ex));
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Any other failure in this mode returns a plain-text message, including a bad
                    // FirstMandatoryLeave number or a missing session flag while building the
                    // query.
                    return Content(Resources.PageCents_Can_not_download);
                }
            };

            #endregion

            return View(model);
        }

        /// <summary>
        /// Validates an attendance number and looks up the employee's traffic data. It then stores
        /// the flags that the param-file POST reads from session. The reply is JSON errors, the
        /// employee summary, or plain text on an unexpected failure.
        /// </summary>
        [HttpPost]
        public async Task<ActionResult> CheckEmployee(string input)
        {
            try
            {
                // Task.Yield makes the rest of the method run as a continuation, even though the
                // lookups below are synchronous.
                await Task.Yield();
                decimal feedbackinputEmployeID;
                // The input is parsed as a decimal, so any numeric text, fractions included,
                // passes. Non-numeric text adds a validationError and returns the error list.
                bool convSuccess = Decimal.TryParse(input, out feedbackinputEmployeID);
                if (!convSuccess)
                {
                    ModelState.AddModelError("validationError", Resources.PageCents_AttendenceNumberError);
                    return Json(GetModelStateErrors(ModelState));
                }

                DtoTrafficDataInfo trafficDataInfo;
                // A null record and a lookup exception give the same not-found error.
                try
                {
                    trafficDataInfo = _dalnoroWCFService.TrafficDataGetEmpDayInfo(feedbackinputEmployeID, PublicMethods.Empty());
                    if (trafficDataInfo == null)
                    {
                        ModelState.AddModelError("validationError", Resources.PageCents_EmployeeNotFoundInMcFile);
                        return Json(GetModelStateErrors(ModelState));
                    }
                }
                catch (Exception ex)
                {
                    ModelState.AddModelError("validationError", Resources.PageCents_EmployeeNotFoundInMcFile);
                    return Json(GetModelStateErrors(ModelState));
                }

                //holyCard Parameters
                Session["HolyCard"] = false;
                // Both holy-card flags are reset to false for every checked employee. MedicalLeave
                // is true for ContractorOperatingPersonel behaviour. FirstMandatoryLeave is stored
                // as the string 9, matching the 9 returned below.
                Session["OwnHolyCard"] = false;
                Session["MedicalLeave"] = trafficDataInfo.Behavior == OperationalBehavior.ContractorOperatingPersonel;
                Session["FirstMandatoryLeave"] = "9";
                Session["EmployeeNo"] = feedbackinputEmployeID;
                Session["EmployeeName"] = trafficDataInfo.EmployeeInfo.Fullname3;
                // NeededLeave reads Behavior from EmployeeInfo, while MedicalLeave above reads it
                // from the record itself. WorkTimeDescription puts the begin and end times on
                // either side of the resource label.
                return Json(new
                {
                    EmployeeInfo = trafficDataInfo.EmployeeInfo.Fullname3,
                    NeededLeave = trafficDataInfo.EmployeeInfo.Behavior == OperationalBehavior.ContractorOperatingPersonel ? "True" : "False",
                    FirstMandatoryLeave = 9,
                    WorkTimeDescription = LocalSetting.TimeSpanToDescription(trafficDataInfo.WorkDayTimeRange.BeginTime.ToTimeSpan()) + Resources.WorkflowDalnoroRequest_Lbl_To + LocalSetting.TimeSpanToDescription(trafficDataInfo.WorkDayTimeRange.EndTime.ToTimeSpan()),
                    WorkingDurationTime = LocalSetting.TimeSpanToDescription(trafficDataInfo.WorkDayDuration.ToTimeSpan()),
                    WarringMessage = ""
                }, "application/json", JsonRequestBehavior.AllowGet);
            }
            catch (Exception e)
            {
                return Content(Resources.PageCents_Webservice_is_busy + e.Message);
            }



        }
    }
}

namespace Dalnoro.Web.Controllers
{
    // Moved here unchanged from WorkFlowController.DeleteRequests.cs: a new request is told by
    // Dalnoro.Common.Constants.GlobalDefinitions.NewItemId and converted by ObjectHelper.ConvertObject, which no part holds.
    public partial class WorkFlowController
    {
        /// <summary>
        /// Returns request details for the edit form. The new-item id gives a blank request for the
        /// current employee starting now. Any other id gives the stored request converted to the
        /// view model. Dates become Persian strings and times are formatted. success is false in
        /// both replies because it keeps its starting value.
        /// </summary>
        [HttpGet]
        public async Task<JsonResult> FillRequestById(int id)
        {
            bool success = false;

            try
            {


                WFRequestInfoViewModel fillData;
                if (id == Dalnoro.Common.Constants.GlobalDefinitions.NewItemId)
                {
                    fillData = new WFRequestInfoViewModel
                    {
                        Emp_No = SecurityContext.CurrentUser.Emp_No,
                        StartDate = DateTime.Now,
                    };
                }
                else
                {
                    fillData = ObjectHelper.ConvertObject<DtoRequestInfo, WFRequestInfoViewModel>(workflowWcfService.GetRequestById(id));
                }

                // StartDate is always formatted. EndDate is formatted only when present.
                fillData.StartDateString = fillData.StartDate.ToPersianDate().ToCurrentCultureNumber();
                if (fillData.EndDate != null)
                    fillData.EndDateString = fillData.EndDate.Value.ToPersianDate().ToCurrentCultureNumber();
                // A duration of zero or less leaves DurationFormatted unset.
                if (fillData.Duration > 0)
                    fillData.DurationFormatted = fillData.Duration.ToCompleteTimeFormat();
                // A missing start time becomes 0 with the text 00:00, and so does a missing end
                // time below, so the form always receives both times.
                if (fillData.StartTime != null) 
                {
                    fillData.StartTimeFormatted = fillData.StartTime.Value.ToCompleteTimeFormat();
                }
                else
                {
                    fillData.StartTime = 0;
                    fillData.StartTimeFormatted = "00:00";
                }

                if (fillData.EndTime != null)
                    fillData.EndTimeFormatted = fillData.EndTime.Value.ToCompleteTimeFormat();
                else
                {
                    fillData.EndTime = 0;
                    fillData.EndTimeFormatted = "00:00";
                }

                // An EmpNo of 0 is replaced by the current employee's number.
                if (fillData.EmpNo == 0)
                {
                    fillData.EmpNo = SecurityContext.CurrentUser.Emp_No;
                }


                return Json(new { success = success, fillData = fillData }, JsonRequestBehavior.AllowGet);
            }
            catch (Exception e)
            {
                WebExceptionHelper.FillModelStateOrTempDataWithExceptionMessages(e, ModelState, TempData);
            }

            return Json(new { success = success, errorMessage = GetModelStateErrors(ModelState) }, JsonRequestBehavior.AllowGet);
        }
    }
}

namespace Dalnoro.Web.Controllers
{
    // Moved here unchanged from WorkFlowController.FlowByRequestId.cs: the request, review, monthly-traffic and chart
    // members are another version's (DateFormatHelpers, WorkflowWCFService.SaveReviewAsync/GetDaultyTradodForMonthAsyn,
    // ExtensionMethods.GetDateTime, DateTimePickerSplit, GetClientDefnitions, DtoChartCounts...), which no piece holds.
    public partial class WorkFlowController
    {
        /// <summary>
        /// Builds a flat dictionary describing one request. It holds the raw fields,
        /// Persian-formatted dates, localized status texts, counter titles from the current month's
        /// param file, and both signatures as base64.
        /// </summary>
        [HttpGet, AjaxOnly, AuthorizeUser]
        public JsonResult GetRequestById(int RequestId)
        {
            var success = false;
            var now = PersianDateTime.Now;
            // The param file is read before the try, so a failure here escapes the JSON error
            // reply.
            var paramFile = CachedParams.GetParamFile(now.Year, now.Month);

            try
            {
                var item = workflowWcfService.GetRequestById(RequestId);

                var request = BuildWorkFlowResult(item);
                // listEmp belongs to the requester (Emp_No) and listEmp2 to CurEmp_No. The manager
                // signature comes from listEmp2.
                var listEmp = employeeService.EmployeeGetListSummaryInformation(item.Emp_No);
                var listEmp2 = employeeService.EmployeeGetListSummaryInformation(item.CurEmp_No);


                // IsFinalApproved maps true to the accepted text, false to the rejected text and
                // null to the pending text. LocationStatus maps null to an empty string. Missing
                // dates become empty strings, and null MamCntr values become 0. Each signature is
                // the first summary's image as base64, or empty when the list or the image is
                // missing.
                var data = new Dictionary<object, object>
                {
                    {"AcceptCode", item.AcceptCode },
                    {"ActionId", item.ActionId },
                    {"Card_No", item.Card_No },
                    {"CurEmp_No", item.CurEmp_No },
                    {"CurSection", item.CurSection},
                    {"Description", item.Description },
                    {"DeviceBack", item.DeviceBack },
                    {"DeviceWent", item.DeviceWent },
                    {"Distination", item.Distination },
                    {"Duration", item.Duration },
                    {"Emp_No", item.Emp_No},
                    {"EndDate",item.EndDate.HasValue?item.EndDate.Value.ToPersian().ToString("yyyy/MM/dd",DateFormatHelpers.FormatsCultureInfo).ToCurrentCultureNumber():""},
                    {"EndTime", item.EndTime.ToTimeFormat()},
                    {"EZReasonId", item.EZReasonId },
                    {"FullName", item.FullName },
                    {"IsDay", item.IsDay },
                    {"IsFinalApproved", item.IsFinalApproved },
                    {"IsFinalApprovedStr", item.IsFinalApproved.HasValue?item.IsFinalApproved.Value?Resources.AcceptRequest:Resources.RejectRequest:Resources.Pending},
                    {"IsFirstTimeShift", item.IsFirstTimeShift },
                    {"LocationStatus", item.LocationStatus.HasValue?item.LocationStatus.Value?Resources.Supplied:Resources.NotSupplied:"" },
                    {"MissionTamin", item.MissionTamin },
                    {"MissionTools", item.MissionTools },
                    {"ParallelApproveEmpNo", item.ParallelApproveEmpNo },
                    {"ParallelSectionEmpNo", item.ParallelSectionEmpNo },
                    {"RequestId", item.RequestId },
                    {"Source", item.Source },
                    {"SpecialKartabl", item.SpecialKartabl },
                    {"StartDate",item.StartDate.ToPersian().ToString("yyyy/MM/dd",DateFormatHelpers.FormatsCultureInfo).ToCurrentCultureNumber()},
                    {"StartTime", item.StartTime.ToTimeFormat()},
                    {"SubstituteEmpNo", item.SubstituteEmpNo},
                    {"TakerEmpNo", item.TakerEmpNo },
                    {"SectionTitle", item.Section },
                    {"Position",item.Postion },
                    {"TransferCost", item.TransferCost },
                    {"Content", request.content },
                    {"Title", request.title },
                    {"RequestType", request.RequestType },
                    {"ManagerName", item.ManagerName},
                    {"MamCutr1Label",paramFile.WF_MamCntrTitle1},
                    {"MamCutr2Label",paramFile.WF_MamCntrTitle2},
                    {"MamCntr1",item.MamCntr1??0},
                    {"MamCntr2",item.MamCntr2??0},
                    {"SubmittedDate",item.SubmittedDate.HasValue?item.SubmittedDate.Value.ToPersian().ToString("yyyy/MM/dd",DateFormatHelpers.FormatsCultureInfo).ToCurrentCultureNumber():""},
                    {"ManagerSignature",((listEmp2 != null && listEmp2.Count > 0)&& (listEmp2.FirstOrDefault().WF_SignatureImg != null))? Convert.ToBase64String(listEmp2.FirstOrDefault().WF_SignatureImg):""},
                    {"employeeSignature",((listEmp != null && listEmp.Count > 0)&& (listEmp.FirstOrDefault().WF_SignatureImg != null))? Convert.ToBase64String(listEmp.FirstOrDefault().WF_SignatureImg):""}


                };



                return Json(new { success, data}, JsonRequestBehavior.AllowGet);

            }
            catch (Exception ex)
            {
                success = false;

                WebExceptionHelper.FillModelStateOrTempDataWithExceptionMessages(ex, ModelState, TempData);
            }

            // The error reply puts the ModelState messages under the key Models.
            return Json(new { Models = GetModelStateErrors(ModelState), success }, JsonRequestBehavior.AllowGet);
        }

        [AuthorizeUser(Permissions = new[] { 2011 })
        , AjaxOnly, HttpPost]

        public async Task<JsonResult> SaveReview(DtoMobileReviewForSave model)
        {
            var success = false;

            try
            {
                var item = await workflowWcfService.SaveReviewAsync(model);
                success = true;
                return Json(new { MobileReviewModel = item, success }, JsonRequestBehavior.AllowGet);
            }
            catch (Exception ex)
            {
                success = false;

                WebExceptionHelper.FillModelStateOrTempDataWithExceptionMessages(ex, ModelState, TempData);
            }

            return Json(new { Models = GetModelStateErrors(ModelState), success }, JsonRequestBehavior.AllowGet);
        }

        [AuthorizeUser, AjaxOnly, HttpGet]

        public async Task<JsonResult> GetMonthlyTradodList(int EmpNo, string date)
        {
            var success = false;

            try
            {
                // The date is converted to system-culture digits before parsing, and a null date
                // is parsed as an empty string. If GetDateTime returns null, .Value throws
                // InvalidOperationException, which ends in the catch.
                var persianDate = ExtensionMethods.GetDateTime(date != null?date.ToSystemCultureNumber():"");
                // The month is passed as a single int made from the date's year and month by ToInt
                // with YearMonth.
                var items = await workflowWcfService.GetDaultyTradodForMonthAsyn(EmpNo, persianDate.Value.ToInt(PersianDateTimeDisplayType.YearMonth));

                Dictionary<object, object> data = new Dictionary<object, object>();
                // The two parts of the service's tuple are returned under the keys A01 and A02.
                data.Add("A01", items.Item1);
                data.Add("A02", items.Item2);

                success = true;
                return Json(new { data, success }, JsonRequestBehavior.AllowGet);

            }
            catch (Exception ex)
            {
                success = false;

                WebExceptionHelper.FillModelStateOrTempDataWithExceptionMessages(ex, ModelState, TempData);
            }

            return Json(new { Models = GetModelStateErrors(ModelState), success }, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Turns the chart inputs into PSD and PED strings and loads the statistics forms for the
        /// client. When both PSD and PED are given, they are split into full dates. Otherwise, with
        /// both years positive, a month or year range is built. Any other input leaves both null.
        /// </summary>
        public async Task<StatisticChartRequestViewModel> FillChartGridView(string PSD = null, string PED = null, int CHC = 0, int MonthlyYearly = 0, int fromYear = 0, int toYear = 0, int fromMonth = 0, int toMonth = 0)
        {
            StatisticChartRequestViewModel model = new StatisticChartRequestViewModel();

            if (PSD != null && PED != null)
            {
                model.PSD = PSD.SpliteYear(DateTimePickerSplit.FullDate);
                model.PED = PED.SpliteYear(DateTimePickerSplit.FullDate);
            }
            else if (fromYear > 0 && toYear > 0 && PSD == null && PED == null)
            {
                // Months are padded to two digits. The last day is 31 for toMonth below 7, 30 for
                // toMonth 7 to 11, and 29 or 30 for month 12, depending on the leap year. For
                // example, fromMonth 3 and toMonth 8 give PSD fromYear/03/01 and PED toYear/08/30.
                if (MonthlyYearly == 1)//monthly
                {
                    string fromM, toM;
                    fromM = fromMonth < 10 ? "0" + fromMonth.ToString() : fromMonth.ToString();
                    toM = toMonth < 10 ? "0" + toMonth.ToString() : toMonth.ToString();
                    model.PSD = fromYear + "/" + fromM + "/01";
                    int endOfMonth = 0;
                    if (toMonth < 7)
                        endOfMonth = 31;
                    else if (toMonth < 12)
                        endOfMonth = 30;
                    else if (toMonth == 12)// esfand --->>> 29 or 30 days
                    {
                        if (new PersianDateTime(toYear, toMonth, 1).IsLeapYear)
                            endOfMonth = 30;
                        else
                            endOfMonth = 29;
                    }

                    model.PED = toYear + "/" + toM + "/" + endOfMonth;
                }
                // The yearly range runs from fromYear/01/01 to toYear/12/30. Any MonthlyYearly
                // value other than 1 or 2 sets neither string in this branch.
                if (MonthlyYearly == 2)//yearly
                {
                    model.PSD = fromYear + "/01/01";
                    model.PED = toYear + "/12/30";
                }
            }
            else
            {
                model.PSD = null;
                model.PED = null;
            }
            model.ChartTypeCode = CHC;

            // The client id used for the cached form lookup comes from the cached client
            // definitions.
            DtoParamFile dtoFile = CachedParams.GetClientDefnitions();
            var clientId = dtoFile.ClientId;

            model.StatisticsForms = await GetCachedFormCategoryAsync(clientId);

            return model;
        }

        [AuthorizeUser]
        public async Task<ActionResult> StatisticsRequestChart(string PSD = null, string PED = null, int CHC = 1)
        {

            // With no dates given, the years are 0, so PSD and PED stay null. CHC defaults to 1.
            var items = await FillChartGridView(PSD, PED, CHC);

            return View(items);
        }

        [AjaxOnly, HttpPost, AuthorizeUser]

        public async Task<JsonResult> GetChartGridViewData(int page, string searchCriteria, string sortingCriteria)
            {
            var success = false;

            try
            {
                // searchCriteria is base64-encoded data decoded into a DtoSearchCriteria. An empty
                // value gives a blank object, which then fails the date check below.
                var dtoSearchCriteria = !string.IsNullOrEmpty(searchCriteria)
                                ? searchCriteria.DecodeFromBase64String<DtoSearchCriteria>()
                                : new DtoSearchCriteria();

                dtoSearchCriteria.UserCulture = UserCulture;

                #region Validate Submitted Date
                // A missing start or end date raises a BusinessException. Its message reaches the
                // client through ModelState.
                if (dtoSearchCriteria.PSD == null || dtoSearchCriteria.PED == null)
                    throw new BusinessException("لطفا تاریخ ثبت فرم شروع و پایان را تعیین کنید.");
                #endregion
                Tuple<List<DtoChartCounts>> result = await workflowWcfService.GetChartCounterAsync(dtoSearchCriteria);

                success = true;
                // Only the first item of the tuple is returned, as chartList.
                return Json(new { success, chartList = result.Item1 }, JsonRequestBehavior.AllowGet);
            }
            catch (Exception ex)
            {
                success = false;

                WebExceptionHelper.FillModelStateOrTempDataWithExceptionMessages(ex, ModelState, TempData);
            }

            return Json(new { Models = GetModelStateErrors(ModelState), success }, JsonRequestBehavior.AllowGet);
        }
    }
}
