using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;
using System.Web.SessionState;
using AutoMapper;
using Dalnoro.SharedConcepts;
using Dalnoro.Web.Assets.ClientsServices;
using Dalnoro.Web.Filters;
using Dalnoro.Web.Models;
using MD.PersianDateTime;

namespace Dalnoro.Web.Controllers
{
    // Stays out of the build: the actions of MorMamController.cs are another version's: each is guarded by
    // AuthorizeUser(Permissions = PermissionItem...), user-function ids of that version's database which no part
    // holds, and they work on that version's models (DailyMorMamManagementModel...). The fields and constructor
    // stay in MorMamController.cs; the numbered pieces build on them.
    public partial class MorMamController
    {
        [AuthorizeUser(Permissions = new[] { (int)PermissionItem.DailyMorMamSubmit })]
        public async Task<ActionResult> DailyMorMamSubmit(int id = 0)
        {
            var currentPosition = await GetCurrentPosition();

            DailyMorMamSubmissionManagementModel model;

            if (id == 0)
            {
                var items = new List<DailyMorMamSubmitItemModel>();

                var attendances = currentPosition.CurrentPositionId == userProfileService.RootPosition().PositionId
                    ? (await morMamService.GetLastAttendances(DateTime.Now.ToPersianDateTime().DateString)).ToList()
                    : (await morMamService.GetLastAttendances(DateTime.Now.ToPersianDateTime().DateString, currentPosition.CurrentPositionId)).ToList();

                foreach (var attendance in attendances)
                {
                    foreach (var submitItem in attendance.DailyMorMamSubmitItems)
                    {
                        submitItem.DailyMorMamSubmitItemId = 0;
                        submitItem.SubmitDateTime = "";

                        items.Add(submitItem);
                    }
                }

                var lastAttendance = attendances.FirstOrDefault();

                model = new DailyMorMamSubmissionManagementModel
                {
                    SectionName = lastAttendance?.SectionName,
                    CreationDateTime = "",
                    DailyMorMamSubmitItems = items
                };
            }
            else
            {
                var attendance = await morMamService.GetDailyMorMamSubmit(id);

                if (currentPosition.CurrentPositionId != userProfileService.RootPosition().PositionId)
                {
                    if (attendance.PositionId != currentPosition.CurrentPositionId)
                        throw new UnauthorizedAccessException($"شما دسترسی ویرایش گزارش های حضور سایر جایگاه ها را ندارید");
                }

                model = new DailyMorMamSubmissionManagementModel
                {
                    DailyMorMamSubmissionId = id,
                    SectionId = attendance.SectionId,
                    SectionName = attendance.SectionName,
                    CreationDateTime = attendance.CreationDateTime,
                    DailyMorMamSubmitItems = attendance.DailyMorMamSubmitItems
                };
            }

            model.SectionsForListNavigation = (await sectionService
                .GetSectionsByEmployeeId(UserMemberShip.EmployeeId, currentPosition.CurrentPositionId)).ToSelectListItems(mapper, null, true);

            return PartialView("Modal/EmployeeAttendanceRollCall.Create.ModalForm", model);
        }

        [AuthorizeUser(Permissions = new[] { (int)PermissionItem.DailyMorMamSubmit })]
        [ValidateAntiForgeryToken]
        [HttpPost]
        public async Task<ActionResult> DailyMorMamSubmit(DailyMorMamSubmissionManagementModel model)
        {
            if (!ModelState.IsValid)
                return GetErrorMessageModel().WithFieldErrors().ToJsonResult();

            if (model.DailyMorMamSubmissionId > 0)
            {
                var currentPosition = await GetCurrentPosition();

                if (currentPosition.CurrentPositionId != userProfileService.RootPosition().PositionId)
                {
                    var attendance = await morMamService.GetDailyMorMamSubmit((int)model.DailyMorMamSubmissionId);
                    if (attendance.PositionId != currentPosition.CurrentPositionId)
                        throw new UnauthorizedAccessException($"شما دسترسی ویرایش گزارش های حضور سایر جایگاه ها را ندارید");
                }
            }

            #region Checking if all the defined employees in working time are in the selected section list
            var employeeTable = new System.Data.DataTable()
            {
                Columns =
                {
                    new System.Data.DataColumn
                    {
                        ColumnName = "EmployeeId",
                        DataType = typeof(Int64)
                    }
                }
            };
            foreach (var employeeId in model.DailyMorMamSubmitItems.Select(a => a.EmployeeId))
                employeeTable.Rows.Add(employeeId);

            var result = await sectionService.ValidateSections(model.SectionId, employeeTable
                , paramFileService.GetMorMamCheckCondition(UserMemberShip.GroupName));

            if (result.Status == ServiceResultStatus.Error)
                return Json(result, JsonRequestBehavior.AllowGet);

            #endregion
            
            var loggedUserLastPunchTime = await userProfileService.LastPunchTime(Request.GetVisitorInfo());

            model.LastPunchTime = loggedUserLastPunchTime;

            result = morMamService.AddDailyMorMamSubmit(model);
            if (result.Status == ServiceResultStatus.Error)
                return Json(result, JsonRequestBehavior.AllowGet);

            return GetSuccessMessageModel($"حضور غیاب روزانه با موفقیت کامل شد.").WithCloseEvent().WithRefreshGridEvent(Url.Action("Get", "Jqgrid", new
            {
                renderInfo = "DataGridDailyAttendance",
                md = true,
                page = 1,
                rows = 10
            })).ToJsonResult();
        }

        [HttpPost]
        [AuthorizeUser(Permissions = new[] { (int)PermissionItem.DailyMorMamSubmit })]
        public async Task<JsonResult> DailyMorMamSubmissionGridViewData(int page, string searchCriteria, string sortingCriteria)
        {
            var currentPosition = await GetCurrentPosition();

            var attendances = currentPosition.CurrentPositionId == userProfileService.RootPosition().PositionId
                ? (await morMamService.GetLastAttendances(DateTime.Now.ToPersianDateTime().DateString, page, 10, searchCriteria, sortingCriteria)).ToList()
                : (await morMamService.GetLastAttendances(DateTime.Now.ToPersianDateTime().DateString, currentPosition.CurrentPositionId, page, 0, searchCriteria, sortingCriteria)).ToList();

            var model = new MdsKnockoutGridViewModel
            {
                Data = attendances,
                Total = attendances.Count > 0 ? attendances[0].TotalItemsCount : 0
            };

            return Json(model, JsonRequestBehavior.AllowGet);
        }

        [AuthorizeUser(Permissions = new[] { (int)PermissionItem.GroupDailyMorMam }, NeedAjaxWrittenPermission = true)]
        [AjaxOnly]
        [ValidateAntiForgeryToken]
        [HttpPost]
        public async Task<JsonResult> GroupDailyMorMam(GroupDailyMorMamModel model, string command, bool checkAttendance = false)
        {
            if (!ModelState.IsValid)
                return GetErrorMessageModel().WithFieldErrors().ToJsonResult();

            var currentPosition = await GetCurrentPosition();

            DateTime? startDateOfAttendance = null;
            if (model.Attendances.Count > 0)
                startDateOfAttendance = model.Attendances.ToList()[0].SubmitDateTime;

            var attendanceItems = new List<int?>();
            if (checkAttendance && startDateOfAttendance != null)
            {
                var currentAttendance = currentPosition.CurrentPositionId == userProfileService.RootPosition().PositionId
                    ? await morMamService.GetLastAttendances(startDateOfAttendance.Value.ToPersianDateTime().DateString, 1, 200, "", "")
                    : await morMamService.GetLastAttendances(startDateOfAttendance.Value.ToPersianDateTime().DateString, currentPosition.CurrentPositionId, 1, 200, "", "");

                var period = (startDateOfAttendance - DateTime.Now).Value.Duration();

                var commands = new List<string>();
                var attendances = new List<DailyMorMamSubmitItemModel>();

                foreach (var dailyMorMamSubmit in currentAttendance)
                {
                    var strTimeSpan = $"{period.Hours}:{period.Minutes}:{period.Seconds}";

                    if (TimeSpan.TryParse(strTimeSpan, out TimeSpan timeSpan) && timeSpan > new TimeSpan(0, 10, 0))
                        commands.Add("هشدار چک عدم مشاهده با انجام عملیات جدید حکماً موجب خطا در اطلاعات خواهند شد");

                    foreach (var dailyMorMamSubmitItem in dailyMorMamSubmit.DailyMorMamSubmitItems)
                        if (model.Attendances.Any(a => a.EmployeeId == dailyMorMamSubmitItem.EmployeeId))
                            attendances.Add(dailyMorMamSubmitItem);
                }

                foreach (var dailyMorMamSubmitItem in attendances)
                    if (dailyMorMamSubmitItem.SubmitCommandViewModel.SubmitCommandId > 0)
                        attendanceItems.Add(dailyMorMamSubmitItem.DailyMorMamSubmitItemId);

                if (commands.Count > 0)
                    return Json(GetErrorMessageModel().WithCommands(commands.ToArray()), JsonRequestBehavior.AllowGet);

            }
            
            if (checkAttendance && attendanceItems.Count > 0)
            {
                return GetErrorMessageModel($"چند مورد از پرسنلی که برای تعیین فرامین آنها تلاش نموده اید تعیین کیدکس گردیده اند. جهت تصمیم نهایی اینجانب را ملاحظه نمایید.").WithFieldErrors()
                    .WithExtraData(attendanceItems)
                    .WithCommands(
                        "در صورتی که مایل به لغو فرامین در محدوده زمان حال بوده و مایل به اعمال فرامین جدید می باشید آن فرامین موجود را لغو نموده و با فرامین توأم با کدکس جدید جایگزین نمائید")
                    .ToJsonResult();
            }

            var loggedUserLastPunchTime = await userProfileService.LastPunchTime(Request.GetVisitorInfo());

            model.LastPunchTime = loggedUserLastPunchTime;

            var ipAddress = Session[SessionKeySpace.LoggedUserIpAddress].ToString();
            var serviceResult = morMamService.GroupDailyMorMam(model, ipAddress, checkAttendance);

            if (serviceResult.Status == ServiceResultStatus.Error)
                return Json(serviceResult, JsonRequestBehavior.AllowGet);

            return GetSuccessMessageModel($"عملیات مورد نظر با موفقیت انجام شد.")
                .WithCloseEvent()
                .WithRefreshGridEvent(Url.Action("Get", "Jqgrid", new
            {
                renderInfo = "DataGridDailyAttendance",
                md = true,
                page = 1,
                rows = 10
            })).ToJsonResult();
        }

        [AuthorizeUser(Permissions = new[] { (int)PermissionItem.MorMamKardex })]
        public async Task<ActionResult> Kardex(int id = 0, int st = 0, int p = 1)
        {
            var currentPosition = await GetCurrentPosition();

            MorMamKardexManagementModel model;

            if (id == 0)
            {
                var items = (await morMamService.GetDailyMorMam(st, p)).ToList();

                model = new MorMamKardexManagementModel
                {
                    DateTime = items[0].DateTime,
                    DailyMorMamItems = items[0].DailyMorMamItems,
                    RefreshCardGridAfterPost = true,
                    IsEditMode = false
                };
            }
            else
            {
                var attendance = await morMamService.GetMorMamKardex(id);

                if (currentPosition.CurrentPositionId != userProfileService.RootPosition().PositionId)
                {
                    if (attendance.PositionId != currentPosition.CurrentPositionId)
                        throw new UnauthorizedAccessException($"شما دسترسی ویرایش گزارش های حضور سایر جایگاه ها را ندارید");
                }

                var ipAddress = Session[SessionKeySpace.LoggedUserIpAddress].ToString();
                if (!ipAddress.Equals(attendance.NetworkPhysicalAddress))
                    throw new UnauthorizedAccessException($"شما مجاز به ویرایش گزارش های حضور سایر شعبات نمی باشید");

                var salaryBindedToKardex = await cardService.GetSalaryBindedToKardex(attendance.MorMamKardexItems.Select(a => a.MorMamKardexItemId).ToList());

                var isCanceledCommandFound = false;
                if (salaryBindedToKardex.Count > 0)
                {
                   isCanceledCommandFound = salaryBindedToKardex.Any(a => a.CardCommandId == (int) CardCommand.CancelationOfAbsence);
                }

                model = new MorMamKardexManagementModel
                {
                    MorMamKardexId = id,
                    SectionId = attendance.SectionId,
                    SectionName = attendance.SectionName,
                    DateTime = attendance.DateTime,
                    DailyMorMamItems = attendance.MorMamKardexItems,
                    RefreshCardGridAfterPost = true,
                    IsEditMode = !isCanceledCommandFound
                };
            }

            model.SectionsForListNavigation = (await sectionService
                .GetSectionsByEmployeeId(UserMemberShip.EmployeeId, currentPosition.CurrentPositionId)).ToSelectListItems(mapper, null, true);

            return PartialView("Modal/EmployeeAttendanceRollCall.KardexManagement.ModalForm", model);
        }

        [AuthorizeUser(Permissions = new[] { (int)PermissionItem.MorMamKardex })]
        [ValidateAntiForgeryToken]
        [HttpPost]
        public async Task<ActionResult> Kardex(MorMamKardexManagementModel model)
        {
            if (!ModelState.IsValid)
                return GetErrorMessageModel().WithFieldErrors().ToJsonResult();

            var ipAddress = Session[SessionKeySpace.LoggedUserIpAddress].ToString();

            if (model.MorMamKardexId > 0)
            {
                var currentPosition = await GetCurrentPosition();
                var attendance = await morMamService.GetMorMamKardex((int)model.MorMamKardexId);

                if (currentPosition.CurrentPositionId != userProfileService.RootPosition().PositionId)
                {
                    if (attendance.PositionId != currentPosition.CurrentPositionId)
                        throw new UnauthorizedAccessException($"شما دسترسی ویرایش گزارش های حضور سایر جایگاه ها را ندارید");
                }

                if (!ipAddress.Equals(attendance.NetworkPhysicalAddress))
                    throw new UnauthorizedAccessException($"شما مجاز به ویرایش گزارش های حضور سایر شعبات نمی باشید");
            }

            model.NetworkPhysicalAddress = ipAddress;

            var result = morMamService.AddMorMamKardex(model);
            if (result.Status == ServiceResultStatus.Error)
                return Json(result, JsonRequestBehavior.AllowGet);

            return GetSuccessMessageModel($"کدکس حضور غیاب با موفقیت کامل گردید.").WithCloseEvent().WithRefreshGridEvent(Url.Action("Get", "Jqgrid", new
            {
                renderInfo = "DataGridMorMamKardex",
                md = true,
                page = 1,
                rows = 10
            })).ToJsonResult();
        }

        [AuthorizeUser(Permissions = new[] { (int)PermissionItem.DailyMorMam })]
        public async Task<ActionResult> DailyMorMam(int id = 0, int st = 0, int p = 1)
        {
            var currentPosition = await GetCurrentPosition();

            DailyMorMamManagementModel model;

            if (id == 0)
            {
                var items = (await morMamService.GetDailyMorMam(st, p)).ToList();

                model = new DailyMorMamManagementModel
                {
                    DateTime = items[0].DateTime,
                    DailyMorMamItems = items[0].DailyMorMamItems,
                    RefreshCardGridAfterPost = true,
                    IsEditMode = false
                };
            }
            else
            {
                var attendance = await morMamService.GetDailyMorMam(id);

                if (currentPosition.CurrentPositionId != userProfileService.RootPosition().PositionId)
                {
                    if (attendance.PositionId != currentPosition.CurrentPositionId)
                        throw new UnauthorizedAccessException($"شما دسترسی ویرایش گزارش های حضور سایر جایگاه ها را ندارید");
                }

                var ipAddress = Session[SessionKeySpace.LoggedUserIpAddress].ToString();
                if (!ipAddress.Equals(attendance.NetworkPhysicalAddress))
                    throw new UnauthorizedAccessException($"شما مجاز به ویرایش گزارش های حضور روزانه سایر شعبات نمی باشید");

                var salaryBindedToKardex = await cardService.GetSalaryBindedToKardex(attendance.DailyMorMamItems.Select(a => a.DailyMorMamId).ToList());

                var isCanceledCommandFound = false;
                var isMigrationControlCommandFound = false;
                if (salaryBindedToKardex.Count > 0)
                {
                    isCanceledCommandFound = salaryBindedToKardex.Any(a => a.CardCommandId == (int)CardCommand.CancelationOfAbsence);
                    if (salaryBindedToKardex.Count == 1
                        && salaryBindedToKardex.FirstOrDefault()?.CardCommandId == (int)CardCommand.MigrationControl)
                        isMigrationControlCommandFound = true;
                }

                model = new DailyMorMamManagementModel
                {
                    SectionDailyMorMamId = id,
                    SectionId = attendance.SectionId,
                    SectionName = attendance.SectionName,
                    DateTime = attendance.DateTime,
                    DailyMorMamItems = attendance.DailyMorMamItems,
                    RefreshCardGridAfterPost = true,
                    IsEditMode = !isCanceledCommandFound || isMigrationControlCommandFound
                };
            }

            model.SectionsForListNavigation = (await sectionService
                .GetSectionsByEmployeeId(UserMemberShip.EmployeeId, currentPosition.CurrentPositionId)).ToSelectListItems(mapper, null, true);

            return PartialView("Modal/EmployeeAttendanceRollCall.ModalForm", model);
        }

        [AuthorizeUser(Permissions = new[] { (int)PermissionItem.DailyMorMam })]
        [ValidateAntiForgeryToken]
        [HttpPost]
        public async Task<ActionResult> DailyMorMam(DailyMorMamManagementModel model)
        {
            if (!ModelState.IsValid)
                return GetErrorMessageModel().WithFieldErrors().ToJsonResult();

            #region Checking if all the defined employees in working time are in the selected section list
            var employeeTable = new System.Data.DataTable()
            {
                Columns =
                {
                    new System.Data.DataColumn
                    {
                        ColumnName = "EmployeeId",
                        DataType = typeof(Int64)
                    }
                }
            };
            foreach (var employeeId in model.DailyMorMamItems.Select(a => a.EmployeeId))
                employeeTable.Rows.Add(employeeId);

            var result = await sectionService.ValidateSections(model.SectionId, employeeTable
                , paramFileService.GetMorMamCheckCondition(UserMemberShip.GroupName));

            if (result.Status == ServiceResultStatus.Error)
                return Json(result, JsonRequestBehavior.AllowGet);

            #endregion

            var ipAddress = Session[SessionKeySpace.LoggedUserIpAddress].ToString();

            if (model.SectionDailyMorMamId > 0)
            {
                var currentPosition = await GetCurrentPosition();
                var attendance = await morMamService.GetDailyMorMam((int)model.SectionDailyMorMamId);

                if (currentPosition.CurrentPositionId != userProfileService.RootPosition().PositionId)
                {
                    if (attendance.PositionId != currentPosition.CurrentPositionId)
                        throw new UnauthorizedAccessException($"شما دسترسی ویرایش گزارش های حضور سایر جایگاه ها را ندارید");
                }

                if (!ipAddress.Equals(attendance.NetworkPhysicalAddress))
                    throw new UnauthorizedAccessException($"شما مجاز به ویرایش گزارش های حضور روزانه سایر شعبات نمی باشید");
            }

            model.NetworkPhysicalAddress = ipAddress;

            result = morMamService.GroupDailyMorMam(model);
            if (result.Status == ServiceResultStatus.Error)
                return Json(result, JsonRequestBehavior.AllowGet);

            return GetSuccessMessageModel($"حضور غیاب روزانه با موفقیت کامل گردید.").WithCloseEvent().WithRefreshGridEvent(Url.Action("Get", "Jqgrid", new
            {
                renderInfo = "DataGridDailyAttendance",
                md = true,
                page = 1,
                rows = 10
            })).ToJsonResult();

        }

        [AuthorizeUser(Permissions = new[] { (int)PermissionItem.DailyMorMam })]
        [HttpPost]
        public async Task<JsonResult> DailyMorMamGridViewData(int id, int page, string searchCriteria, string sortingCriteria)
        {
            var attendances = (await morMamService.GetDailyMorMam(id, page, Constants.DefaultListItemsCount, searchCriteria, sortingCriteria)).ToList();

            var model = new MdsKnockoutGridViewModel()
            {
                Data = attendances,
                Total = attendances.Count > 0 ? attendances[0].TotalItemsCount : 0
            };

            return Json(model, JsonRequestBehavior.AllowGet);
        }

        [AuthorizeUser(Permissions = new[] { (int)PermissionItem.DailyMorMamSubmit, (int)PermissionItem.MorMamKardex, (int)PermissionItem.DailyMorMam })]
        [HttpPost]
        public async Task<JsonResult> DeleteMorMam(int id)
        {
            var currentPosition = await GetCurrentPosition();

            if (currentPosition.CurrentPositionId != userProfileService.RootPosition().PositionId)
            {
                var attendance = await morMamService.GetDailyMorMam(id);
                if (attendance.PositionId != currentPosition.CurrentPositionId)
                    throw new UnauthorizedAccessException($"شما دسترسی حذف گزارش های حضور سایر جایگاه ها را ندارید");
            }

            var result = morMamService.DeleteMorMam(id);
            if (result.Status == ServiceResultStatus.Error)
                return Json(result, JsonRequestBehavior.AllowGet);

            return GetSuccessMessageModel().ToJsonResult();
        }

        [AuthorizeUser(Permissions = new[] { (int)PermissionItem.DailyMorMamSubmit, (int)PermissionItem.MorMamKardex, (int)PermissionItem.DailyMorMam })]
        [HttpPost]
        public async Task<JsonResult> MorMamGetDetails(long id)
        {
            var currentPosition = await GetCurrentPosition();

            if (currentPosition.CurrentPositionId != userProfileService.RootPosition().PositionId)
            {
                var attendance = await morMamService.GetManualIncrementDecrementKardex(id);
                if (attendance.PositionId != currentPosition.CurrentPositionId)
                    throw new UnauthorizedAccessException();
            }

            var det = morMamService.GetMorMamGetDetails(id);

            return this.Json(det, JsonRequestBehavior.AllowGet);
        }

        #region ManualIncrementDecrementKardex

        [AuthorizeUser(Permissions = new[] { (int)PermissionItem.ManualIncrementDecrementKardex })]
        public async Task<ActionResult> ManualIncrementDecrementKardex()
        {
            var model = new ManualIncrementDecrementKardexModel
            {
                ManualIncrementDecrementKardexItemModels = new List<ManualIncrementDecrementKardexItemModel>(),
                CreationDateTime = "",
                RefreshCardGridAfterPost = true,
                IsEditMode = false
            };
            
            model.SectionsForListNavigation = (await sectionService
                .GetSectionsByEmployeeId(UserMemberShip.EmployeeId, UserMemberShip.CurrentPositionId)).ToSelectListItems(mapper);

            return View(model);
        }

        [AuthorizeUser(Permissions = new[] { (int)PermissionItem.ManualIncrementDecrementKardex }, NeedAjaxWrittenPermission = true)]
        [AjaxOnly]
        [ValidateAntiForgeryToken]
        [HttpPost]
        public async Task<JsonResult> ManualIncrementDecrementKardex(ManualIncrementDecrementKardexModel model, string command)
        {
            if (!ModelState.IsValid)
                return GetErrorMessageModel().WithFieldErrors().ToJsonResult();

            var loggedUserLastPunchTime = await userProfileService.LastPunchTime(Request.GetVisitorInfo());

            model.LastPunchTime = loggedUserLastPunchTime;
            
            var serviceResult = morMamService.ManualIncrementDecrementKardex(model);

            if (serviceResult.Status == ServiceResultStatus.Error)
                return Json(serviceResult, JsonRequestBehavior.AllowGet);

            return GetSuccessMessageModel($"عملیات {command} با موفقیت انجام شد.")
                .WithCloseEvent()
                .WithRefreshGridEvent(Url.Action("Get", "Jqgrid", new
                {
                    renderInfo = "DataGridManualIncrementDecrementKardex",
                    md = true,
                    page = 1,
                    rows = 10
                })).ToJsonResult();
        }
        #endregion
    }
}