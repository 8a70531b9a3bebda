/*
 * Builds the paged grid data that the notification pages show, returns a single notification's
 * details as JSON and serves its attachment as a file download. The grid builders share one flow.
 * On AJAX requests they take the page, filter and sort from the grid cookie, then build criteria
 * with a default sort and fetch one page from the notification service. If that page comes back
 * empty they retry on page 1, and they ask for a total count only when the fetched rows cannot be
 * the whole result. They then map DTOs to models and emit culture-formatted row dictionaries. The
 * public actions clamp the page to at least 1 and wrap the grid model in JSON.
 */
using Autofac.Core;
using AutoMapper;
using Dalnoro.Common;
using Dalnoro.Common.Predicate;
using Dalnoro.SharedConcepts;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.Web.Filters;
using Dalnoro.Web.Models;
using Dalnoro.Web.Properties;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;

namespace Dalnoro.Web.Controllers
{
    public partial class NotificationController : BaseController
    {
        private readonly IMapper mapper;
        private readonly Assets.ClientsServices.NotificationService notificationService;
        private readonly Assets.ClientsServices.EmployeeService employeeService;

        /// <summary>
        /// The mapper and both services arrive through the constructor and are stored once; every
        /// action reads them and none reassigns them.
        /// </summary>
        public NotificationController(IMapper mapper
                                     , Assets.ClientsServices.NotificationService notificationService
                                     , Assets.ClientsServices.EmployeeService employeeService
                                     )
        {
            this.mapper = mapper;
            this.notificationService = notificationService;
            this.employeeService = employeeService;
        }

        /// <summary>
        /// Grid builder over all notifications. Its row numbers are pre-incremented, so the first
        /// row shows GetFirstRowNumber(page) plus one, and it adds the send-to-all flag and the
        /// employee-link count that the other builders omit.
        /// </summary>
        private async Task<MdsKnockoutGridViewModel> GetNotificationManagementListGridViewData(int page = 1, string searchCriteria = "", string sortingCriteria = "")
        {
            // On AJAX calls the cookie wins over the arguments, so the values passed by a caller
            // are discarded and the grid keeps its last paging, filter and sort state.
            if (Request.IsAjaxRequest())
            {
                var gridViewCookieModel = MdsGridViewHelper.GetGridViewCookieData();
                page = gridViewCookieModel.PageNumber;
                searchCriteria = gridViewCookieModel.FilteringString;
                sortingCriteria = gridViewCookieModel.SortingString;
            }

            var criteria = MdsGridViewHelper.CreateGridViewCriteria<DtoNotification>(searchCriteria, sortingCriteria, page);

            // Applies the default sort only when the sort string produced no condition: newest
            // issue date first, then title ascending as a tiebreak.
            if (criteria.SortCondition == null)
                criteria.SortCondition = SortCondition<DtoNotification>
                    .OrderByDescending(q => q.IssueDate)
                    .ThenBy(q => q.Title);

            var notificationList = await this.notificationService.NotificationGetListAsync(criteria);
            // A page beyond the end, for example page 5 after filtering leaves two pages, returns
            // no rows. The request is then re-run on page 1 so the user sees data instead of an
            // empty grid.
            if (page > 1 && notificationList.Count == 0)
            {
                page = 1;
                criteria.PaginationData.PageNumber = 1;

                notificationList = await this.notificationService.NotificationGetListAsync(criteria);
            }

            int totalRowsCount = notificationList.Count;
            // The count query is skipped when page 1 came back short. With 10 items per page, 7
            // rows on page 1 means the total is 7, while 10 rows or any later page need the real
            // count from the service.
            if (notificationList.Count >= MdsGridViewHelper.GetDefaultItemsPerPage() || page != 1)
                totalRowsCount = await this.notificationService.NotificationGetCountAsync(criteria);

            var gridViewData = new MdsKnockoutGridViewModel()
            {
                Rows = new List<Dictionary<object, object>>()
            };

            var mappedList = this.mapper.Map<List<DtoNotification>, List<NotificationModel>>(notificationList);
            var rowNumber = MdsGridViewHelper.GetFirstRowNumber(page);
            foreach (var item in mappedList)
            {
                // Keys in each row dictionary are the column names the client grid binds to, so
                // renaming one breaks the matching column.
                gridViewData.Rows.Add(new Dictionary<object, object>
                {
                    { "RowNumber", (++rowNumber).ToCurrentCultureNumber() },
                    { "Id", item.Id },
                    { "Title", item.Title },
                    { "NotificationNumber", StringMethods.FormatCurrentCulture(item.NotificationNumber) },
                    { "IssueDateFormatted", StringMethods.FormatCurrentCulture(item.IssueDateFormatted) },
                    { "StartDateFormatted", StringMethods.FormatCurrentCulture(item.StartDateFormatted) },
                    { "EndDateFormatted", StringMethods.FormatCurrentCulture(item.EndDateFormatted) },
                    { "HasAttachment", item.Attachment != null && item.Attachment.Length > 0 },
                    { "SendToAll", item.SendToAll },
                    { "EmpNoCount", item.EmpNots != null ? item.EmpNots.Count : 0 },
                });
            }

            // Paging fields are all derived from the same total, so FoundItems, TotalPages and the
            // pager links stay consistent with each other.
            gridViewData.FoundItems = totalRowsCount.ToMoneyFormat();
            gridViewData.CurrentPage = page;
            gridViewData.TotalPages = MdsGridViewHelper.GetCountOfPage(totalRowsCount);
            gridViewData.ItemsPerPage = MdsGridViewHelper.GetDefaultItemsPerPage();
            gridViewData.Paging = MdsGridViewHelper.GetPaging(totalRowsCount, page, gridViewData.TotalPages);
            return gridViewData;
        }

        /// <summary>
        /// Grid builder for the signed-in employee. It lists only notifications the service returns
        /// for the current user's Emp_No at the current moment.
        /// </summary>
        private async Task<MdsKnockoutGridViewModel> GetEmployeesNotificationListGridViewData(int page = 1, string searchCriteria = "", string sortingCriteria = "")
        {
            if (Request.IsAjaxRequest())
            {
                var gridViewCookieModel = MdsGridViewHelper.GetGridViewCookieData();
                page = gridViewCookieModel.PageNumber;
                searchCriteria = gridViewCookieModel.FilteringString;
                sortingCriteria = gridViewCookieModel.SortingString;
            }

            var criteria = MdsGridViewHelper.CreateGridViewCriteria<DtoNotification>(searchCriteria, sortingCriteria, page);

            if (criteria.SortCondition == null)
                criteria.SortCondition = SortCondition<DtoNotification>
                    .OrderByDescending(q => q.IssueDate)
                    .ThenBy(q => q.Title);

            var notificationList = await this.notificationService.NotificationGetListForEmployeeInDateAsync(criteria, SecurityContext.CurrentUser.Emp_No, DateTime.Now);
            // Besides an empty result, this also falls back to page 1 when the criteria's page
            // number no longer equals the requested page.
            if (page > 1 && ((notificationList.Count == 0 || criteria.PaginationData.PageNumber != page)))
            {
                page = 1;
                criteria.PaginationData.PageNumber = 1;

                // DateTime.Now is read again on each service call, so the list, the retry and the
                // count each receive their own timestamp.
                notificationList = await this.notificationService.NotificationGetListForEmployeeInDateAsync(criteria, SecurityContext.CurrentUser.Emp_No, DateTime.Now);
            }

            int totalRowsCount = notificationList.Count;
            // The count is fetched if the page is full or if either the local page or the criteria
            // page is past 1. Otherwise the fetched rows are already the complete result.
            if (notificationList.Count >= MdsGridViewHelper.GetDefaultItemsPerPage() || page > 1 || criteria.PaginationData.PageNumber > 1)
                totalRowsCount = await this.notificationService.NotificationGetCountForEmployeeInDateAsync(criteria, SecurityContext.CurrentUser.Emp_No, DateTime.Now);

            var gridViewData = new MdsKnockoutGridViewModel()
            {
                Rows = new List<Dictionary<object, object>>()
            };

            var mappedList = this.mapper.Map<List<DtoNotification>, List<NotificationModel>>(notificationList);
            // Row numbers here are post-incremented, so the first row shows the value
            // GetFirstRowNumber(page) returns.
            var rowNumber = MdsGridViewHelper.GetFirstRowNumber(page);
            foreach (var item in mappedList)
            {
                gridViewData.Rows.Add(new Dictionary<object, object>
                {
                    { "RowNumber", rowNumber++.ToCurrentCultureNumber() },
                    { "Id", item.Id },
                    { "Title", item.Title },
                    { "NotificationNumber", item.NotificationNumber.ToCurrentCultureNumber() },
                    { "IssueDateFormatted", item.IssueDateFormatted.ToCurrentCultureNumber() },
                    { "StartDateFormatted", item.StartDateFormatted.ToCurrentCultureNumber() },
                    { "EndDateFormatted", item.EndDateFormatted.ToCurrentCultureNumber() },
                    { "HasAttachment",item.Attachment != null && item.Attachment.Length > 0 ? true : false },
                });
            }

            gridViewData.FoundItems = totalRowsCount.ToMoneyFormat();
            gridViewData.CurrentPage = page;
            gridViewData.TotalPages = MdsGridViewHelper.GetCountOfPage(totalRowsCount);
            gridViewData.ItemsPerPage = MdsGridViewHelper.GetDefaultItemsPerPage();
            gridViewData.Paging = MdsGridViewHelper.GetPaging(totalRowsCount, page, gridViewData.TotalPages);
            return gridViewData;
        }

        /// <summary>
        /// Grid builder over all notifications with the same retry and count rules as the employee
        /// builder, but it calls the unfiltered list and count service methods.
        /// </summary>
        private async Task<MdsKnockoutGridViewModel> GetNotificationListGridViewData(int page = 1, string searchCriteria = "", string sortingCriteria = "")
        {
            if (Request.IsAjaxRequest())
            {
                var gridViewCookieModel = MdsGridViewHelper.GetGridViewCookieData();
                page = gridViewCookieModel.PageNumber;
                searchCriteria = gridViewCookieModel.FilteringString;
                sortingCriteria = gridViewCookieModel.SortingString;
            }

            var criteria = MdsGridViewHelper.CreateGridViewCriteria<DtoNotification>(searchCriteria, sortingCriteria, page);

            if (criteria.SortCondition == null)
                criteria.SortCondition = SortCondition<DtoNotification>
                    .OrderByDescending(q => q.IssueDate)
                    .ThenBy(q => q.Title);

            var notificationList = await this.notificationService.NotificationGetListAsync(criteria);
            if (page > 1 && ((notificationList.Count == 0 || criteria.PaginationData.PageNumber != page)))
            {
                page = 1;
                criteria.PaginationData.PageNumber = 1;

                notificationList = await this.notificationService.NotificationGetListAsync(criteria);
            }

            int totalRowsCount = notificationList.Count;
            if (notificationList.Count >= MdsGridViewHelper.GetDefaultItemsPerPage() || page > 1 || criteria.PaginationData.PageNumber > 1)
                totalRowsCount = await this.notificationService.NotificationGetCountAsync(criteria);

            var gridViewData = new MdsKnockoutGridViewModel()
            {
                Rows = new List<Dictionary<object, object>>()
            };

            var mappedList = this.mapper.Map<List<DtoNotification>, List<NotificationModel>>(notificationList);
            var rowNumber = MdsGridViewHelper.GetFirstRowNumber(page);
            foreach (var item in mappedList)
            {
                gridViewData.Rows.Add(new Dictionary<object, object>
                {
                    { "RowNumber", rowNumber++.ToCurrentCultureNumber() },
                    { "Id", item.Id },
                    { "Title", item.Title },
                    { "NotificationNumber", item.NotificationNumber.ToCurrentCultureNumber() },
                    { "IssueDateFormatted", item.IssueDateFormatted.ToCurrentCultureNumber() },
                    { "StartDateFormatted", item.StartDateFormatted.ToCurrentCultureNumber() },
                    { "EndDateFormatted", item.EndDateFormatted.ToCurrentCultureNumber() },
                    { "HasAttachment",item.Attachment != null && item.Attachment.Length > 0 ? true : false },
                });
            }

            gridViewData.FoundItems = totalRowsCount.ToMoneyFormat();
            gridViewData.CurrentPage = page;
            gridViewData.TotalPages = MdsGridViewHelper.GetCountOfPage(totalRowsCount);
            gridViewData.ItemsPerPage = MdsGridViewHelper.GetDefaultItemsPerPage();
            gridViewData.Paging = MdsGridViewHelper.GetPaging(totalRowsCount, page, gridViewData.TotalPages);
            return gridViewData;
        }

        [AjaxOnly]
        [HttpPost]
        [AuthorizeUser]
        public async Task<JsonResult> NotificationGridViewData(int page, string searchCriteria, string sortingCriteria)
        {
            // Page values of zero or below become 1. When the request is AJAX the builder then
            // replaces the page with the cookie value anyway.
            return Json(await this.GetNotificationListGridViewData(page <= 0 ? 1 : page, searchCriteria, sortingCriteria));
        }

        [AjaxOnly]
        [HttpPost]
        public async Task<JsonResult> NotificationGridViewDataForShow(int page, string searchCriteria, string sortingCriteria)
        {
            // Same clamping as above, routed to the current-employee builder so the page only
            // lists that user's notifications.
            return Json(await this.GetEmployeesNotificationListGridViewData(page <= 0 ? 1 : page, searchCriteria, sortingCriteria));
        }


        [AuthorizeUser]
        public async Task<ActionResult> Show()
        {
            // The empty notification and empty path and selection strings give the view non-null
            // values to bind on first load.
            var viewModel = new NotificationManagementModel();
            viewModel.Notification = new NotificationModel()
            {
                StartDateFormatted = "",
                EndDateFormatted = "",
                IssueDateFormatted = "",
                NotificationContent = "",
            };

            // Called with default arguments, so on a normal page request the grid starts at page 1
            // with no filter and the default sort, and the cookie is not read.
            viewModel.GridViewModel = await GetEmployeesNotificationListGridViewData();
            viewModel.AttachmentFilePath = "";
            viewModel.SelectedEmployeesEmpNoInJsonFormat = "";
            viewModel.SelectedEmployeesFiltering = "";
            return View(viewModel);
        }

        [HttpPost]
        [AjaxOnly]
        [AuthorizeUser]
        public JsonResult GetNotificationDetailsForView(int id)
        {
            // A missing notification produces a ModelError JSON payload with the nothing-found
            // message rather than an HTTP error status.
            var result = this.notificationService.GetNotificationByIdForView(id);
            if (result == null)
                return Json(new ModelError(Resources.NothingFoundInDatabase));

            var mappedResult = this.mapper.Map<DtoNotification, NotificationModel>(result);
            // HasAttachment must be computed before the next line clears Attachment, or it would
            // always come out false.
            mappedResult.HasAttachment = mappedResult.Attachment == null ? false : mappedResult.Attachment.Length > 0;
            // Clearing the bytes keeps the attachment out of the JSON response; the client
            // downloads it separately through DownloadAttachmentForView.
            mappedResult.Attachment = null;

            return Json(mappedResult);
        }


        [AuthorizeUser]
        [HttpGet]
        public FileResult DownloadAttachmentForView(int id)
        {
            // Uses the same lookup as the details action. When the id is not found the action
            // returns null instead of a file.
            var result = this.notificationService.GetNotificationByIdForView(id);
            if (result == null)
                return null;

            // The generic octet-stream type makes the browser treat the content as a download
            // rather than try to render it.
            var fileResult = new FileContentResult(result.Attachment, "application/octet-stream");
            // The download name is the title with illegal file-name characters removed, then a
            // dot, then AttachmentName, which is used as the extension part.
            fileResult.FileDownloadName = $"{result.Title.RemoveIllegalCharsForFileName()}.{result.AttachmentName}";
            return fileResult;
        }
    }
}
