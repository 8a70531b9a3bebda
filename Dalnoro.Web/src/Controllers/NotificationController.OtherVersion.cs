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
    // Stays out of the build: the administration actions ask for PermissionType.AdministratingNotification,
    // a permission number of another version that no part holds; GetEmpsNotListAsync, which only their
    // saving calls, goes with them.
    public partial class NotificationController
    {
        /// <summary>
        /// Not-found answers with a ModelError in the JSON body, not an HTTP error status, so the
        /// client has to check the payload.
        /// </summary>
        [HttpPost]
        [AjaxOnly]
        [AuthorizeUser(Permissions = new[] { PermissionType.AdministratingNotification })]
        public JsonResult GetNotificationDetails(int id)
        {
            var result = this.notificationService.GetNotificationById(id);
            if (result == null)
                return Json(new ModelError(Resources.NothingFoundInDatabase));

            var mappedResult = this.mapper.Map<DtoNotification, NotificationModel>(result);
            // HasAttachment has to be worked out before the next line clears Attachment; in the
            // other order it would always be false.
            mappedResult.HasAttachment = mappedResult.Attachment == null ? false : mappedResult.Attachment.Length > 0;
            // The attachment bytes are dropped from the JSON. The file itself comes through
            // DownloadAttachment.
            mappedResult.Attachment = null;
            // A null EmpNots is replaced by an empty list, so the client always receives an array.
            mappedResult.EmpNots = mappedResult.EmpNots ?? new List<EmpNotModel>();

            return Json(mappedResult);
        }

        [AuthorizeUser(Permissions = new[] { PermissionType.AdministratingNotification })]
        [HttpGet]
        public FileResult DownloadAttachment(int id)
        {
            var result = this.notificationService.GetNotificationById(id);
            // A null action result reaches the client as an empty response, not a file or an error
            // page.
            if (result == null)
                return null;

            var fileResult = new FileContentResult(result.Attachment, "application/octet-stream");
            // The name is the cleaned title, a dot, then AttachmentName; title "Report" with
            // AttachmentName "a.pdf" gives "Report.a.pdf".
            fileResult.FileDownloadName = $"{result.Title.RemoveIllegalCharsForFileName()}.{result.AttachmentName}";
            return fileResult;
        }

        [AuthorizeUser(Permissions = new[] { PermissionType.AdministratingNotification })]
        public async Task<ActionResult> Index()
        {
            // New notifications default to start and issue today and end one month later, counted
            // in the Persian calendar.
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

                // Attachment and AttachmentName are only replaced when a path is posted. A blank
                // path keeps whatever the mapping produced.
                if (!string.IsNullOrWhiteSpace(model.AttachmentFilePath))
                {
                    var tempFile = new ZetaLongPaths.ZlpFileInfo(model.AttachmentFilePath);
                    using (tempFile.OpenRead())
                        mappedModel.Attachment = tempFile.GetContent();

                    mappedModel.AttachmentName = tempFile.Name;
                }

                // Id 0 marks a new notification. Insert returns the saved record, whose Id the
                // employee list below needs.
                if (mappedModel.Id == 0)
                    mappedModel = await this.notificationService.NotificationInsertAsync(mappedModel);
                else
                    mappedModel = await this.notificationService.NotificationUpdateAsync(mappedModel);

                // This runs after the insert or update. If it throws, the notification stays saved
                // while the client gets the error JSON.
                var empNotList = await this.GetEmpsNotListAsync(model.SelectedEmployeesEmpNoInJsonFormat, model.SelectedEmployeesFiltering);
                await this.notificationService.NotificationUpdateEmpNoteListAsync(mappedModel.Id, empNotList);

            }
            catch (Exception ex)
            {
                return Json(WebExceptionHelper.GetModelErrorOfExceptionForJson(ex));
            }

            // On success the GET Index runs again, so the response carries the refreshed grid.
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

        /// <summary>
        /// A non-blank JSON list such as "[12,15]" wins and gives two rows, Emp_No 12 and 15, with
        /// duplicates kept. Otherwise the numbers come from the employee filter.
        /// </summary>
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
    }
}
