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
    public class NotificationController : BaseController
    {
        private readonly IMapper mapper;
        private readonly Assets.ClientsServices.NotificationService notificationService;
        private readonly Assets.ClientsServices.EmployeeService employeeService;

        public NotificationController(IMapper mapper
                                     , Assets.ClientsServices.NotificationService notificationService
                                     , Assets.ClientsServices.EmployeeService employeeService
                                     )
        {
            this.mapper = mapper;
            this.notificationService = notificationService;
            this.employeeService = employeeService;
        }

        private async Task<List<DtoEmpNot>> GetEmpsNotListAsync(string selectedEmployeesEmpNoInJsonFormat, string filtering)
        {
            List<int> empNolist;
            if (!string.IsNullOrWhiteSpace(selectedEmployeesEmpNoInJsonFormat))
                empNolist = Newtonsoft.Json.JsonConvert.DeserializeObject<List<int>>(selectedEmployeesEmpNoInJsonFormat);
            else
            {
                var predicate = ServicePredicateBuilderHelper.GetPredicateOfSelectedEmployees(filtering, "");
                empNolist = await this.employeeService.EmployeeGetListForEmployeeNumberAsync(predicate);
            }

            return empNolist.Select(c=> new DtoEmpNot() { Emp_No = c }).ToList();
        }

        private async Task<MdsKnockoutGridViewModel> GetNotificationManagementListGridViewData(int page = 1, string searchCriteria = "", string sortingCriteria = "")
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
            if (page > 1 && notificationList.Count == 0)
            {
                page = 1;
                criteria.PaginationData.PageNumber = 1;

                notificationList = await this.notificationService.NotificationGetListAsync(criteria);
            }

            int totalRowsCount = 0;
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

            gridViewData.FoundItems = totalRowsCount.ToMoneyFormat();
            gridViewData.CurrentPage = page;
            gridViewData.TotalPages = MdsGridViewHelper.GetCountOfPage(totalRowsCount);
            gridViewData.ItemsPerPage = MdsGridViewHelper.GetDefaultItemsPerPage();
            gridViewData.Paging = MdsGridViewHelper.GetPaging(totalRowsCount, page, gridViewData.TotalPages);
            return gridViewData;
        }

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
            if (page > 1 && ((notificationList.Count == 0 || criteria.PaginationData.PageNumber != page)))
            {
                page = 1;
                criteria.PaginationData.PageNumber = 1;

                notificationList = await this.notificationService.NotificationGetListForEmployeeInDateAsync(criteria, SecurityContext.CurrentUser.Emp_No, DateTime.Now);
            }

            int totalRowsCount = 0;
            if (notificationList.Count >= MdsGridViewHelper.GetDefaultItemsPerPage() || page > 1 || criteria.PaginationData.PageNumber > 1)
                totalRowsCount = await this.notificationService.NotificationGetCountForEmployeeInDateAsync(criteria, SecurityContext.CurrentUser.Emp_No, DateTime.Now);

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

            int totalRowsCount = 0;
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
        public async Task<JsonResult> NotificationGridViewData(int page, string searchCriteria, string sortingCriteria)
        {
            return Json(await this.GetNotificationListGridViewData(page <= 0 ? 1 : page, searchCriteria, sortingCriteria));
        }

        [AjaxOnly]
        [HttpPost]
        public async Task<JsonResult> NotificationGridViewDataForShow(int page, string searchCriteria, string sortingCriteria)
        {
            return Json(await this.GetEmployeesNotificationListGridViewData(page <= 0 ? 1 : page, searchCriteria, sortingCriteria));
        }

        [HttpPost]
        [AjaxOnly]
        [AuthorizeUser(Permissions = new[] { PermissionType.AdministratingNotification })]
        public JsonResult GetNotificationDetails(int id)
        {
            var result = this.notificationService.GetNotificationById(id);
            if (result == null)
                return Json(new ModelError(Resources.NothingFoundInDatabase));

            var mappedResult = this.mapper.Map<DtoNotification, NotificationModel>(result);
            mappedResult.HasAttachment = mappedResult.Attachment == null ? false : mappedResult.Attachment.Length > 0;
            mappedResult.Attachment = null;
            mappedResult.EmpNots = mappedResult.EmpNots ?? new List<EmpNotModel>();

            return Json(mappedResult);
        }

        [AuthorizeUser(Permissions = new[] { PermissionType.AdministratingNotification })]
        [HttpGet]
        public FileResult DownloadAttachment(int id)
        {
            var result = this.notificationService.GetNotificationById(id);
            if (result == null)
                return null;

            var fileResult = new FileContentResult(result.Attachment, "application/octet-stream");
            fileResult.FileDownloadName = $"{result.Title.RemoveIllegalCharsForFileName()}.{result.AttachmentName}";
            return fileResult;
        }

        [AuthorizeUser(Permissions = new[] { PermissionType.AdministratingNotification })]
        public async Task<ActionResult> Index()
        {
            var pc = MD.PersianDateTime.PersianDateTime.Now;

            var viewModel = new NotificationManagementModel();
            viewModel.Notification = new NotificationModel()
            {
                StartDateFormatted = pc.ToShortDateString(),
                EndDateFormatted = pc.AddMonths(1).ToShortDateString(),
                IssueDateFormatted = pc.ToShortDateString(),
                NotificationContent = "",
            };

            viewModel.GridViewModel = await GetNotificationManagementListGridViewData();
            viewModel.AttachmentFilePath = "";
            viewModel.SelectedEmployeesEmpNoInJsonFormat = "";
            viewModel.SelectedEmployeesFiltering = "";
            return View(viewModel);
        }

        [AuthorizeUser(Permissions = new[] { PermissionType.AdministratingNotification }, NeedAjaxWrittenPermission = true)]
        [HttpPost]
        [AjaxOnly]
        [ValidateAntiForgeryToken]
        public async Task<ActionResult> Index(NotificationManagementModel model)
        {
            try
            {
                var mappedModel = this.mapper.Map<NotificationModel, DtoNotification>(model.Notification);

                if (!string.IsNullOrWhiteSpace(model.AttachmentFilePath))
                {
                    var tempFile = new ZetaLongPaths.ZlpFileInfo(model.AttachmentFilePath);
                    using (tempFile.OpenRead())
                        mappedModel.Attachment = tempFile.GetContent();

                    mappedModel.AttachmentName = tempFile.Name;
                }

                if (mappedModel.Id == 0)
                    mappedModel = await this.notificationService.NotificationInsertAsync(mappedModel);
                else
                    mappedModel = await this.notificationService.NotificationUpdateAsync(mappedModel);

                var empNotList = await this.GetEmpsNotListAsync(model.SelectedEmployeesEmpNoInJsonFormat, model.SelectedEmployeesFiltering);
                await this.notificationService.NotificationUpdateEmpNoteListAsync(mappedModel.Id, empNotList);

            }
            catch (Exception ex)
            {
                return Json(WebExceptionHelper.GetModelErrorOfExceptionForJson(ex));
            }

            return await Index();
        }

        [HttpPost]
        [AjaxOnly]
        [AuthorizeUser(Permissions = new[] { PermissionType.AdministratingNotification })]
        public async Task<JsonResult> DeleteNotification(int id)
        {
            try
            {
                await this.notificationService.NotificationDeleteAsync(id);
                return Json(true);
            }
            catch (Exception ex)
            {
                return Json(WebExceptionHelper.GetModelErrorOfExceptionForJson(ex));
            }
        }


        [AuthorizeUser]
        public async Task<ActionResult> Show()
        {
            var viewModel = new NotificationManagementModel();
            viewModel.Notification = new NotificationModel()
            {
                StartDateFormatted = "",
                EndDateFormatted = "",
                IssueDateFormatted = "",
                NotificationContent = "",
            };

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
            var result = this.notificationService.GetNotificationByIdForView(id);
            if (result == null)
                return Json(new ModelError(Resources.NothingFoundInDatabase));

            var mappedResult = this.mapper.Map<DtoNotification, NotificationModel>(result);
            mappedResult.HasAttachment = mappedResult.Attachment == null ? false : mappedResult.Attachment.Length > 0;
            mappedResult.Attachment = null;

            return Json(mappedResult);
        }


        [AuthorizeUser]
        [HttpGet]
        public FileResult DownloadAttachmentForView(int id)
        {
            var result = this.notificationService.GetNotificationByIdForView(id);
            if (result == null)
                return null;

            var fileResult = new FileContentResult(result.Attachment, "application/octet-stream");
            fileResult.FileDownloadName = $"{result.Title.RemoveIllegalCharsForFileName()}.{result.AttachmentName}";
            return fileResult;
        }
    }
}
