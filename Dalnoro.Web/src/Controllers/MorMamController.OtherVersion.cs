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
    // stay in MorMamController.cs; the other pieces build on them.
    public partial class MorMamController
    {
        /// <summary>
        /// With id 0, a new submission is built from today's last attendances. Otherwise submission
        /// id is loaded for editing. The root position sees every position; other users are limited
        /// to their own position.
        /// </summary>
        [AuthorizeUser(Permissions = new[] { (int)PermissionItem.DailyMorMamSubmit })]
        public async Task<ActionResult> DailyMorMamSubmit(int id = 0)
        {
            var currentPosition = await GetCurrentPosition();

            DailyMorMamSubmissionManagementModel model;

            if (id == 0)
            {
                var items = new List<DailyMorMamSubmitItemModel>();

                // Only the root position queries without a position filter.
                var attendances = currentPosition.CurrentPositionId == userProfileService.RootPosition().PositionId
                    ? (await morMamService.GetLastAttendances(DateTime.Now.ToPersianDateTime().DateString)).ToList()
                    : (await morMamService.GetLastAttendances(DateTime.Now.ToPersianDateTime().DateString, currentPosition.CurrentPositionId)).ToList();

                foreach (var attendance in attendances)
                {
                    foreach (var submitItem in attendance.DailyMorMamSubmitItems)
                    {
                        // The copied items get Id 0 and an empty SubmitDateTime, so the form
                        // starts as a new submission and not as an edit of the source items.
                        submitItem.DailyMorMamSubmitItemId = 0;
                        submitItem.SubmitDateTime = "";

                        items.Add(submitItem);
                    }
                }

                // With no attendances, SectionName is null and the item list is empty.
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

                // A user who is not root may edit only submissions that belong to their own
                // position; any other submission throws UnauthorizedAccessException.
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

            // Sections of the current employee at the current position, for navigating between
            // lists.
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

            // The ownership check runs only when editing an existing submission; a new one (id 0
            // or below) skips it.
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
            // A one-column Int64 table with one row per item, in item order. A repeated EmployeeId
            // gives repeated rows.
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
            // The table goes to ValidateSections together with the check condition for the user's
            // group.
            foreach (var employeeId in model.DailyMorMamSubmitItems.Select(a => a.EmployeeId))
                employeeTable.Rows.Add(employeeId);

            var result = await sectionService.ValidateSections(model.SectionId, employeeTable
                , paramFileService.GetMorMamCheckCondition(UserMemberShip.GroupName));

            // A validation error is returned as-is and nothing is saved.
            if (result.Status == ServiceResultStatus.Error)
                return Json(result, JsonRequestBehavior.AllowGet);

            #endregion
            
            // The logged user's last punch time is attached to the model before the save.
            var loggedUserLastPunchTime = await userProfileService.LastPunchTime(Request.GetVisitorInfo());

            model.LastPunchTime = loggedUserLastPunchTime;

            result = morMamService.AddDailyMorMamSubmit(model);
            if (result.Status == ServiceResultStatus.Error)
                return Json(result, JsonRequestBehavior.AllowGet);

            // On success the modal closes, and the DataGridDailyAttendance grid is reloaded at
            // page 1 with 10 rows.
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

            // The root position asks for pages of 10. Other positions pass 0 in that place.
            var attendances = currentPosition.CurrentPositionId == userProfileService.RootPosition().PositionId
                ? (await morMamService.GetLastAttendances(DateTime.Now.ToPersianDateTime().DateString, page, 10, searchCriteria, sortingCriteria)).ToList()
                : (await morMamService.GetLastAttendances(DateTime.Now.ToPersianDateTime().DateString, currentPosition.CurrentPositionId, page, 0, searchCriteria, sortingCriteria)).ToList();

            // The total is read from the first row's TotalItemsCount. An empty page gives 0.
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
            // The first attendance's SubmitDateTime is the date checked. An empty list leaves it
            // null and skips the whole check.
            if (model.Attendances.Count > 0)
                startDateOfAttendance = model.Attendances.ToList()[0].SubmitDateTime;

            var attendanceItems = new List<int?>();
            // Ids of items that already have a submit command; these are returned when
            // checkAttendance is set.
            if (checkAttendance && startDateOfAttendance != null)
            {
                var currentAttendance = currentPosition.CurrentPositionId == userProfileService.RootPosition().PositionId
                    ? await morMamService.GetLastAttendances(startDateOfAttendance.Value.ToPersianDateTime().DateString, 1, 200, "", "")
                    : await morMamService.GetLastAttendances(startDateOfAttendance.Value.ToPersianDateTime().DateString, currentPosition.CurrentPositionId, 1, 200, "", "");

                // Duration() makes the difference positive, whether the date is in the past or the
                // future.
                var period = (startDateOfAttendance - DateTime.Now).Value.Duration();

                var commands = new List<string>();
                var attendances = new List<DailyMorMamSubmitItemModel>();

                foreach (var dailyMorMamSubmit in currentAttendance)
                {
                    // Only hours, minutes and seconds go into the string, so whole days are
                    // dropped. For example, 1 day and 5 minutes gives "0:5:0", which is under the
                    // 10-minute threshold.
                    var strTimeSpan = $"{period.Hours}:{period.Minutes}:{period.Seconds}";

                    // The warning is added once for every attendance row, so n rows over the
                    // threshold give n identical warnings.
                    if (TimeSpan.TryParse(strTimeSpan, out TimeSpan timeSpan) && timeSpan > new TimeSpan(0, 10, 0))
                        commands.Add("هشدار چک عدم مشاهده با انجام عملیات جدید حکماً موجب خطا در اطلاعات خواهند شد");

                    foreach (var dailyMorMamSubmitItem in dailyMorMamSubmit.DailyMorMamSubmitItems)
                        if (model.Attendances.Any(a => a.EmployeeId == dailyMorMamSubmitItem.EmployeeId))
                            attendances.Add(dailyMorMamSubmitItem);
                }

                // An item whose SubmitCommandId is above 0 already carries a command.
                foreach (var dailyMorMamSubmitItem in attendances)
                    if (dailyMorMamSubmitItem.SubmitCommandViewModel.SubmitCommandId > 0)
                        attendanceItems.Add(dailyMorMamSubmitItem.DailyMorMamSubmitItemId);

                // Warnings are returned before the check for items that already have commands.
                if (commands.Count > 0)
                    return Json(GetErrorMessageModel().WithCommands(commands.ToArray()), JsonRequestBehavior.AllowGet);

            }
            
            // With checkAttendance false, both checks are skipped and the save goes ahead.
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

            // The session must hold the logged user's IP address. A missing entry throws here.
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

        /// <summary>
        /// With id 0, the first row of GetDailyMorMam(st, p) is shown read-only; that call must
        /// return at least one row, because items[0] throws otherwise. With an id, the kardex is
        /// loaded for editing after the position and IP checks.
        /// </summary>
        [AuthorizeUser(Permissions = new[] { (int)PermissionItem.MorMamKardex })]
        public async Task<ActionResult> Kardex(int id = 0, int st = 0, int p = 1)
        {
            var currentPosition = await GetCurrentPosition();

            MorMamKardexManagementModel model;

            if (id == 0)
            {
                // st and p are passed through unchanged; p defaults to page 1.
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

                // The session IP must equal the stored NetworkPhysicalAddress exactly, as an
                // ordinal, case-sensitive string comparison.
                var ipAddress = Session[SessionKeySpace.LoggedUserIpAddress].ToString();
                if (!ipAddress.Equals(attendance.NetworkPhysicalAddress))
                    throw new UnauthorizedAccessException($"شما مجاز به ویرایش گزارش های حضور سایر شعبات نمی باشید");

                // The kardex becomes read-only if any salary record bound to its items carries
                // CancelationOfAbsence.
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

            // The position and IP checks apply only to an existing kardex. A new one is accepted
            // from any position.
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

            // The current session IP is stored on both new and edited kardexes, so a later edit
            // must come from this IP.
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

            // Same rule as Kardex: GetDailyMorMam(st, p) must return at least one row.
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

                // Same ownership rule: users who are not root may touch only their own position's
                // records.
                if (currentPosition.CurrentPositionId != userProfileService.RootPosition().PositionId)
                {
                    if (attendance.PositionId != currentPosition.CurrentPositionId)
                        throw new UnauthorizedAccessException($"شما دسترسی ویرایش گزارش های حضور سایر جایگاه ها را ندارید");
                }

                var ipAddress = Session[SessionKeySpace.LoggedUserIpAddress].ToString();
                if (!ipAddress.Equals(attendance.NetworkPhysicalAddress))
                    throw new UnauthorizedAccessException($"شما مجاز به ویرایش گزارش های حضور روزانه سایر شعبات نمی باشید");

                // The bound salary records are looked up by the DailyMorMamId of each item.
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
            // Sections are validated before the ownership and IP checks, so a section error is
            // returned even for a record the user may not edit.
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

            // An id above 0 means edit, and only then do the position and IP checks run.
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

            // Overwritten with the current session IP for both new and edited records.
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
            // The page size is Constants.DefaultListItemsCount. The id is passed first to select
            // the record.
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

            // The root position deletes without a lookup. Other users have the record loaded
            // through GetDailyMorMam to check its position.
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

            // Ownership here is read through GetManualIncrementDecrementKardex. It throws
            // UnauthorizedAccessException with no message.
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

        /// <summary>
        /// Opens with an empty item list and not in edit mode.
        /// </summary>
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
            
            // The position comes from UserMemberShip.CurrentPositionId, not from
            // GetCurrentPosition as in the other pages.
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

            // The last punch time is attached before the service call, as in the other saves.
            var loggedUserLastPunchTime = await userProfileService.LastPunchTime(Request.GetVisitorInfo());

            model.LastPunchTime = loggedUserLastPunchTime;
            
            var serviceResult = morMamService.ManualIncrementDecrementKardex(model);

            if (serviceResult.Status == ServiceResultStatus.Error)
                return Json(serviceResult, JsonRequestBehavior.AllowGet);

            // The command text the client sent is placed into the success message as it stands.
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

namespace Dalnoro.Web.Controllers
{
    // Moved here unchanged from MorMamController.EstehSaveGrid.cs: its EstehSave page and post are lesser repeats of
    // MorMamController.EstehSave.cs's (the kept ones) written against another version's toast messages
    // (AddToastMessage, ExceptionHandlerCollection); the remain-kardex reset and the decrease-mazad pages read
    // that version's personnel list (LoadPersonnelListAsync, DtoDecreaseMazadModel, PersonelStatus...).
    public partial class MorMamController
    {
        /// <summary>
        /// Shows the estehsave page.
        /// </summary>
        /// <returns>Returns an ActionResult object.</returns>
        [AuthorizeUser(Permissions = new[] { 121115 })]
        public async Task<ActionResult> EstehSave()
        {
            // DateTime.Now.Year is the Gregorian year, for example 2024, while the dates on these
            // pages are Persian.
            var viewModel = new EstehSaveViewModel();
            viewModel.MazadYear = DateTime.Now.Year;
            // Dates are populated before the view is returned so that the page and ViewBag share
            // one parameter-file lookup.
            this.PopulateEstehSaveDates(viewModel);
            try
            {
                // Only exceptions raised while creating the ViewResult reach this catch. The view
                // renders after the action returns.
                return this.View(viewModel);
            }
            catch (Exception ex)
            {
                AddToastMessage(this.ObjectTitle, ExceptionHandlerCollection.ExceptionHandler(ex), ToastType.Error);
                return this.RedirectToAction("Index");
            }
        }

        /// <summary>
        /// Creates a new estehsave.
        /// </summary>
        /// <param name="model">The EstehSaveViewModel object.</param>
        /// <returns>Returns an ActionResult object.</returns>
        [HttpPost]
        [ValidateAntiForgeryToken]
        [AuthorizeUser(Permissions = new[] { 121115 })]
        public async Task<ActionResult> EstehSave(EstehSaveViewModel model)
        {
            try
            {

                return this.RedirectToAction("Index");
            }
            catch (Exception ex)
            {
                AddToastMessage(this.ObjectTitle, ExceptionHandlerCollection.ExceptionHandler(ex), ToastType.Error);
                return this.RedirectToAction("Index");
            }
        }

        /// <summary>
        /// Reset to zero remaind kardex.
        /// </summary>
        /// <param name="date"> specific date</param>
        /// <param name="predicateString">Contains predicate Filter.</param>
        /// <param name="MinTimeFormatted">min time leimit.</param>
        /// <param name="MaxTimeFormatted">max time leimit.</param>
        /// <returns>Returns an ActionResult object.</returns>
        [AjaxOnly]
        [HttpPost]
        [AuthorizeUser(Permissions = new[] { 121115 })]
        public async Task<JsonResult> ResetToZeroRemainKardex(string date, string predicateString, string MinTimeFormatted, string MaxTimeFormatted)
        {
            try
            {
                // The list must have at least one row, because personnelList[0] throws otherwise.
                // On an empty list the catch returns success = 0.
                var personnelList = await this.LoadPersonnelListAsync(predicateString);
                var lastSaveTime = 0;
                // With lastSaveTime at 0, Badge2 is true when saveValue is 0 or more, and Badge3
                // when it is 0 or less. For example, AB_Naghs 30 and AB_Ezaf 10 give 20, so Badge2
                // is true and Badge3 false; a difference of 0 makes both true.
                var saveValue = personnelList[0].AB_Naghs - personnelList[0].AB_Ezaf;

                return Json(new
                {
                    success = 1,
                    message = $"همگی افراد حاضر در این صفحه با موفقیت اصلاح شدند.",
                    MinTime = SharedMethodsInWeb.StringCode(MinTimeFormatted),
                    MaxTime = SharedMethodsInWeb.StringCode(MaxTimeFormatted),
                    Badge1 = true,
                    Badge2 = lastSaveTime <= saveValue,
                    Badge3 = lastSaveTime >= saveValue,
                },
                JsonRequestBehavior.AllowGet);
            }
            catch (Exception ex)
            {
                return Json(new
                {
                    success = 0,
                    message = $"تغییرات تایید نشد؛ خطا: {ExceptionHandlerCollection.ExceptionHandler(ex)}.",
                },
                JsonRequestBehavior.AllowGet);
            }
        }

        /// <summary>
        /// Shows the decrease mazad page.
        /// </summary>
        /// <returns>Returns an ActionResult object.</returns>
        [AuthorizeUser(Permissions = new[] { 121117 })]
        public async Task<ActionResult> DecreaseMazad()
        {
            return this.View();
        }

        /// <summary>
        /// Decreases the mazade value.
        /// </summary>
        /// <returns>Returns an ActionResult object.</returns>
        [HttpPost]
        [ValidateAntiForgeryToken]
        [AuthorizeUser(Permissions = new[] { 121117 })]
        [AjaxOnly]
        public async Task<JsonResult> DecreaseMazad(DecreaseMazadManagementModel model)
        {
            var resultMessages = string.Empty;

            try
            {
                var SearchCriteria = model.FilterString;
                // The filter is pipe-separated, with the Persian year at index 4 and the month at
                // index 5. If a field does not parse, it becomes 0. If there are fewer than six
                // fields, Split indexing throws, and the catch below returns a failure message.
                int.TryParse(SearchCriteria.Split('|')[4], out var year);
                int.TryParse(SearchCriteria.Split('|')[5], out var month);

                // Only the first four filter fields are passed to the personnel loader. Year and
                // month are stripped here and used only to stamp the decrease records.
                SearchCriteria = $"{SearchCriteria.Split('|')[0]}|{SearchCriteria.Split('|')[1]}|{SearchCriteria.Split('|')[2]}|{SearchCriteria.Split('|')[3]}";

                var personnelList = await this.LoadPersonnelListAsync(SearchCriteria);
                var personnelRemains = personnelList.Sum(s => s.TotalShiftRemain);
                // The requested total must exactly equal the summed remains of the loaded staff.
                // For example, a new value of 120 against remains of 70 and 50 gives 0 and
                // continues, while any difference, including from an empty list, stops the save.
                var remain = model.NewDecreaseValue - personnelRemains;
                if (remain != 0)
                {
                    return Json(new
                    {
                        success = 0,
                        message = $"تغییرات تایید نشد؛ خطا: جمع برابری مازاد بر قابل تخصیص به پرسنل با مازاد جدید استفاده از_مرخصی_استحقاقی و همراه روزمرد وجود ندارد.",
                    },
                    JsonRequestBehavior.AllowGet);
                }

                var decreaseMazadList = new Dictionary<int, List<DtoDecreaseMazadModel>>();
                foreach (var personelItem in personnelList)
                {
                    // Only staff with a nonzero WDa or WTa are recorded and cleared; the others
                    // pass through unchanged.
                    if (personelItem.WDa != 0 || personelItem.WTa != 0)
                    {
                        // The same Personel_ID can appear more than once in the list, so that
                        // person's entries are gathered under one key instead of calling Add,
                        // which would throw on a duplicate key.
                        if (decreaseMazadList.TryGetValue(personelItem.Personel_ID, out var value))
                        {
                            value.Add(new DtoDecreaseMazadModel()
                            {
                                Personel_ID = personelItem.Personel_ID,
                                Year = year,
                                Month = month,
                                WDa = personelItem.WDa,
                                WTa = personelItem.WTa,
                                TotalShiftRemain = personelItem.TotalShiftRemain,
                            });
                            decreaseMazadList[personelItem.Personel_ID] = value;
                        }
                        else
                        {
                            decreaseMazadList.Add(personelItem.Personel_ID, new List<DtoDecreaseMazadModel> {
                         new DtoDecreaseMazadModel()
                                {
                                    Personel_ID = personelItem.Personel_ID,
                                    Year = year,
                                    Month = month,
                                    WDa = personelItem.WDa,
                                    WTa = personelItem.WTa,
                                    TotalShiftRemain = personelItem.TotalShiftRemain,
                                }
                            });
                        }

                        remain -= personelItem.TotalShiftRemain;
                        // These are zeroed on the loaded objects before saving, so
                        // SaveDecreaseMazad receives the cleared WDa and WTa values for every
                        // affected person.
                        personelItem.WDa = 0;
                        personelItem.WTa = 0;
                        resultMessages += $"\nکسر مازاد برای پرسنل {personelItem.Personel_ID} صورت گرفت.";
                    }
                }

                // The save is given the full personnel list with its in-memory changes, not the
                // grouped dictionary.
                this.SaveDecreaseMazad(model, personnelList);
                return Json(new
                {
                    success = 1,
                    message = $"کسر مازاد برای همگی افراد حاضر در این صفحه با موفقیت انجام شد.",
                },
                    JsonRequestBehavior.AllowGet);
            }
            catch (Exception ex)
            {
                return Json(new
                {
                    success = 0,
                    message = $"تغییرات تایید نشد؛ خطا: {ExceptionHandlerCollection.ExceptionHandler(ex)}.",
                },
                    JsonRequestBehavior.AllowGet);
            }
        }

        /// <summary>
        /// Loads the Views data.
        /// </summary>
        /// <param name="page">Sets the Page.</param>
        /// <param name="searchCriteria">A search criteria.</param>
        /// <param name="sortingCriteria">A sorting criteria.</param>
        /// <returns>Returns JsonResult value.</returns>
        [HttpPost]
        [AuthorizeUser(Permissions = new[] { 121117 })]
        public async Task<JsonResult> DecreaseMazadGridViewData(int page, string searchCriteria, string sortingCriteria)
        {
            var filterModel = new DecreaseMazadManagementModel();
            // The current Persian month is the default when the filter carries no year and month.
            filterModel.MonthSelected = PersianDateTime.Now;
            // These values are in minutes: -9999 * 60 + 59 = -599881 and 99999 * 60 = 5999940.
            filterModel.MinTime = -9999 * 60 + 59;
            filterModel.MaxTime = 99999 * 60;
            filterModel.SearchCriteria = searchCriteria;
            filterModel.SortingCriteria = sortingCriteria;
            // The month is taken from the filter only when it has at least six pipe-separated
            // fields; otherwise the current Persian month set above is kept.
            if (!string.IsNullOrWhiteSpace(searchCriteria) && searchCriteria.Split('|').Length >= 6)
            {
                // A field that does not parse leaves 0, which is then passed to the
                // PersianDateTime constructor as the year or month.
                int.TryParse(searchCriteria.Split('|')[4], out var year);
                int.TryParse(searchCriteria.Split('|')[5], out var month);
                // The selected month always starts on day 1 of the parsed Persian year and month.
                filterModel.MonthSelected = new PersianDateTime(year, month, 1);
            }

            // The permitted personnel statuses are summed into one number and sent to the grid as
            // text.
            filterModel.PrsStatus = ((int)PersonelStatus.Como + (int)PersonelStatus.Durkar + (int)PersonelStatus.Isar
                + (int)PersonelStatus.Ezafkar + (int)PersonelStatus.Vasigh + (int)PersonelStatus.SoleKari + (int)PersonelStatus.HamkaryeKhedmat).ToString();

            filterModel.MinTime = -9999 * 60 + 59;
            filterModel.MaxTime = 99999 * 60;
            return Json(filterModel);
        }
    }
}

namespace Dalnoro.Web.Controllers
{
    // Moved here unchanged from MorMamController.EstehSave.cs: it builds its employee criteria through a
    // CreateGridViewCriteria overload with a list category (DalnoroEntityListCategory), another version's.
    public partial class MorMamController
    {
        [HttpPost, ValidateInput(false)]
        public async Task<JsonResult> MorMamMakeKardexZero(string searchKeyJson, string changeMorMamDate, string customTimeString, string summaryActionUrl)
        {
            try
            {
                // The criteria come only from searchKeyJson, with empty sort and filter strings
                // and the default list category.
                var criteria = MdsGridViewHelper.CreateGridViewCriteria<DtoEmployee>(searchKeyJson, "", "",
                    DalnoroEntityListCategory.DefaultListCategory, new List<string>() { });

                var myNow = PersianDateTime.Now;
                // The parameter file for the current Persian year and month supplies
                // M_M_Date_Main.
                var myParamFile = CachedParams.GetParamFile(myNow.Year, myNow.Month);
                var mmDateMain = PersianDateTime.Parse(myParamFile.M_M_Date_Main);
                // Same lower-bound check as ChangeMorMamDate, but no three-month upper bound is
                // applied before resetting balances.
                var changeMorMamDateFromView = PersianDateTime.Parse(changeMorMamDate, "\\/|-");

                // A date equal to M_M_Date_Main is rejected too; it must be strictly later.
                if (changeMorMamDateFromView <= mmDateMain)
                    return Json(new ModelError(string.Format(Resources.ThisDateMustBeBiggerThanThatDateErrorMessage, Resources.M_M_Date, Resources.M_M_Date_Main)));

                // Either value may be null when its string does not parse; no check is made here
                // before passing it on.
                var mor = DalnoroDateAndTimeMethods.ConvertTimeDurationStringToInt(customTimeString);
                // The time string is read from summaryActionUrl and passed as mam, while
                // customTimeString becomes mor; the service receives mam before mor.
                var mam = DalnoroDateAndTimeMethods.ConvertTimeDurationStringToInt(summaryActionUrl);

                await morMamService.MorMamMakeKardexZeroAsync(criteria, changeMorMamDateFromView, mam, mor);

                return Json(true);
            }
            catch (Exception e)
            {
                return Json(WebExceptionHelper.GetModelErrorOfExceptionForJson(e));
            }

        }
    }
}

namespace Dalnoro.Web.Controllers
{
    // Moved here unchanged from MorMamController.MorSummary.cs: the compulsory-overtime page asks [Secured] and
    // CyvatraIdentity's allowed features, another product's sign-in, and fills DecreaseMazadManagementModel
    // members that model lacks (AreRecordsAddable, DecreaseMazadRows).
    public partial class MorMamController
    {
        [Secured]
        public async Task<ActionResult> Index()
        {
            // The rows are page 1 of MorSummaryGet with empty filter and sort strings.
            var decreaseMazadManagementModel = new DecreaseMazadManagementModel()
            {
                AreRecordsAddable = CyvatraIdentityExtensionMethods.CheckIsAllowedOrAnonymous((CyvatraIdentity)User.Identity, AllowedFeatures.AREQDM1),
                AreRecordsRemovable = CyvatraIdentityExtensionMethods.CheckIsAllowedOrAnonymous((CyvatraIdentity)User.Identity, AllowedFeatures.AREQDR1),
                DecreaseMazadRows = await MorSummaryGet(1, string.Empty, string.Empty)
            };

            return View(decreaseMazadManagementModel);
        }
    }
}

namespace Dalnoro.Web.Controllers
{
    // Moved here unchanged from MorMamController.PermitMoghayer.cs: its parameters are bound through Kendo's
    // [DataSourceRequest], a grid library not served here.
    public partial class MorMamController
    {
        [AcceptVerbs(HttpVerbs.Post)]
        [ValidateInput(false)]
        public async Task<JsonResult> LoadPermitMoghayer([DataSourceRequest] int id, [DataSourceRequest] string gridViewFilteringString, [DataSourceRequest] string currentSorting)
        {
            try
            {
                // A page number of zero or below is treated as page 1; any positive number is
                // passed through unchanged.
                var gridViewModel = await BuildMazadGridModelAsync(id <= 0 ? 1 : id, gridViewFilteringString, currentSorting);

                return Json(gridViewModel);
            }
            catch (Exception ex)
            {
                // Only ModelState is filled here, since this is a JSON reload where TempData would
                // not be shown.
                WebExceptionHelper.FillModelStateWithExceptionMessages(ex, ModelState);
            }

            return Json(GetModelStateErrors(ModelState));
        }
    }
}
