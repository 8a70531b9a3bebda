using AutoMapper;
using Dalnoro.Common;
using Dalnoro.SharedConcepts.FilterDefinition;
using Dalnoro.SharedConcepts.GeneralDefinitions;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.DtoMobile;
using Dalnoro.Web.Assets.ClientsServices;
using Dalnoro.Web.Filters;
using Dalnoro.Web.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Web.Mvc;
using MD.PersianDateTime;

namespace Dalnoro.Web.Controllers
{
    [AuthorizeUser]
    public class HomeController : BaseController
    {
        readonly NotificationService notificationService;
        readonly EmployeeService employeeService;
        readonly MonitoringService monitoringService;
        readonly GroupCalendarService groupCalendarService;
        readonly SoftwareInformationService softwareInformationService;
        readonly ParamFileService paramFileService;
        readonly CalendarService calendarService;
        readonly SessionService sessionService;
        readonly WorkflowWCFService workflowWCFService;

        public HomeController(
            NotificationService notificationService,
            MonitoringService monitoringService,
            GroupCalendarService groupCalendarService,
            SoftwareInformationService softwareInformationService,
            EmployeeService employeeService,
            ParamFileService paramFileService,
            CalendarService calendarService,
            SessionService sessionService,
            WorkflowWCFService workflowWCFService)
        {
            this.notificationService = notificationService;
            this.monitoringService = monitoringService;
            this.groupCalendarService = groupCalendarService;
            this.softwareInformationService = softwareInformationService;
            this.employeeService = employeeService;
            this.paramFileService = paramFileService;
            this.calendarService = calendarService;
            this.sessionService = sessionService;
            this.workflowWCFService = workflowWCFService;
        }

        // GET: Home
        public async Task<ActionResult> Index()
        {

            UpdateGroupCalendarInBackground();

            SessionFilter sessionFilterObj = new SessionFilter();
            List<DtoSession> onlineUsers = null;

            if (SecurityContext.HasAnyPermission(MenuAccessCodes.MonitoringSession))
            {
                onlineUsers = await sessionService.CurrentSessionGetAsync(sessionFilterObj);

                ViewBag.UsersCount = onlineUsers == null ? 0 : onlineUsers.Count;

                int loginUsers = onlineUsers.Where(v => !v.IsLockedNow).Count();

                ViewBag.LoginUsersCount = loginUsers;
            }

            bool AutoStartTimeCollector = false;
            bool AutoDailyCollector = false;
            bool AutoGroupSchedulerCollector = true;

            if (SecurityContext.HasAnyPermission(MenuAccessCodes.AutoCollect) && SecurityContext.HasAnyPermission(MenuAccessCodes.SubMenu_AutoCollect))
            {
                DtoAutoCollectInfo _dtoAutoCollectInfo = await monitoringService.SelectAutoCollectInfoAsync();
                if (_dtoAutoCollectInfo != null)
                {
                    AutoStartTimeCollector = _dtoAutoCollectInfo.AutoCollectHour;
                    AutoDailyCollector = _dtoAutoCollectInfo.AutoDailyCollectHour;
                    AutoGroupSchedulerCollector = _dtoAutoCollectInfo.AutoGroupSchedulerHour;

                }
            }

            ViewBag.AutoStartTimeCollector = AutoStartTimeCollector;
            ViewBag.AutoDailyCollector = AutoDailyCollector;
            ViewBag.AutoGroupSchedulerCollector = AutoGroupSchedulerCollector;

            try
            {
                if (SecurityContext.HasAnyPermission(MenuAccessCodes.NotificationInfo))
                {
                    ViewBag.Notifications = await notificationService.GetSummaryInfoAsync(SecurityContext.CurrentUser.Emp_No);
                }
            }
            catch (Exception ex)
            {
                LoggingSystem.LogError(ex, "Error while loading notifications in home controller");
            }

            try
            {
                DtoEmployeeFileList employeeFile = await employeeService.EmployeeFileGetEmployeeFile(SecurityContext.CurrentUserEmployeeNo);
                ViewBag.EmployeeFile = employeeFile;
            }
            catch (Exception ex)
            {
                LoggingSystem.LogError(ex, "Error while employee file");
            }

            return View();
        }



        #region User Cards

        [HttpGet]
        public async Task<ActionResult> GetUserCards(bool isDay = true)
        {
            var usersMenus = SecurityContext.WFCurrentUser.WFAccessMenu;
            var userEmp_No = SecurityContext.CurrentUser.Emp_No;

            var generalCardList = workflowWCFService.GetValidCards(userEmp_No, isDay);
            return Json(generalCardList,
                    JsonRequestBehavior.AllowGet);
        }

        public ActionResult GetUserCardsFromMenuCodes()
        {
            var usersMenus = SecurityContext.WFCurrentUser.WFAccessMenu;

            var generalCardList = new List<object>
            {
                new
                {
                    Code =(int) MenuAccessCodes.WorkFlowMenu_Req_PerLeaveRequest,
                    Title="مرخصی روزانه",
                    Url="/WorkFlow/WFRequests/1"
                },
                new
                {
                    Code =(int) MenuAccessCodes.WorkFlowMenu_Req_PerMissionRequest,
                    Title="ماموریت روزانه",
                    Url="/WorkFlow/WFRequests/2"
                },
                new
                {
                    Code =(int) MenuAccessCodes.WorkFlowMenu_Req_HourLeaveRequest,
                    Title="مجوز مرخصی ساعتی",
                    Url="/WorkFlow/WFRequests/3"
                },
                new
                {
                    Code =(int) MenuAccessCodes.WorkFlowMenu_Req_HourMissionRequest,
                    Title="ماموریت ساعتی",
                    Url="/WorkFlow/WFRequests/9"
                },
                new
                {
                    Code =(int) MenuAccessCodes.WorkFlowMenu_Req_CorrectInOutRequest,
                    Title="اصلاح ورود و خروج",
                    Url="/WorkFlow/WFRequests/4"
                },

                new
                {
                    Code =(int) MenuAccessCodes.WorkFlowMenu_Req_AbsentInOutRequest,
                    Title="ورود و خروج فراموش شده",
                    Url="/WorkFlow/WFRequests/8"
                },




                new
                {
                    Code =(int) MenuAccessCodes.WorkFlowMenu_Req_OverTimeRequest,
                    Title="اضافه کار تردد",
                    Url="/WorkFlow/WFRequests/8"
                },


                 new
                {
                    Code =(int) MenuAccessCodes.WorkFlowMenu_Req_ExtraTimeRequest,
                    Title="اضافه کار خارج از کارت",
                    Url="/WorkFlow/WFRequests/15"
                },




                new
                {
                    Code =(int) MenuAccessCodes.WorkFlowMenu_ArchiveReports,
                    Title="ابطال درخواست‌های تایید شده",
                    Url ="/WorkFlow/RequestsArchive"
                }
            }.Where(m => usersMenus.Contains(((dynamic)m).Code)).ToList();
            return Json(generalCardList, JsonRequestBehavior.AllowGet);
        }

        #endregion






        private void MoveGrpShiftToNextYear()
        {
            var persianDate = PersianDateTime.Now;
            try
            {
                if ((persianDate.Month == 12 && persianDate.Day >= 27) ||
                    persianDate.Month == 1)
                {
                    var presentYear = PersianDateTime.Now.Year;
                    var presentMonth = PersianDateTime.Now.Month;
                    var branchList = new List<int>() { SecurityContext.CurrentUser.BranchCode };

                    var paramFileGetResult = paramFileService.ParamFileForYearAndMonthWithNearestReplace(branchList, presentYear, presentMonth);
                    var lastYear = persianDate.Month == 12 ? persianDate.Year + 1 : persianDate.Year;
                    if (lastYear <= paramFileGetResult.CurrentYear)
                    {
                        return;
                    }

                    var calendarResult = calendarService.CalendarGetWithPersianYear(SecurityContext.CurrentUser.BranchCode, lastYear);
                    if (calendarResult.IsCollectionNullOrEmpty())
                    {
                        ViewBag.Message = string.Format("تقویم سال {0} تعریف نشده است!", lastYear);
                        return;
                    }

                    // baraye har user shiftha ro bbar be salaany
                    groupCalendarService.ContinueInNewYearForBranchAsync(SecurityContext.CurrentUser.BranchCode, lastYear);
                }
            }
            catch (Exception ex)
            {
                LoggingSystem.LogError(ex, "Error while move grp shift to next year");
            }
        }



        [ChildActionOnly]
        public ActionResult ShortcutMenu(string title, string actionLink, string icon, int menuCode, string cssClass = "")
        {
            if (menuCode != 0 && !SecurityContext.HasAnyPermission(new int[] { menuCode }))
                return new EmptyResult();

            ViewBag.ActionLink = actionLink;
            ViewBag.Icon = icon;
            ViewBag.Title = title;
            ViewBag.CssClass = cssClass;

            return View("~/Views/Home/_ShortcutMenuLink.cshtml");
        }

        public ActionResult ShortcutMenuImage(string title, string actionLink, int menuCode, string cssClass = "", string imageAddress = "")
        {


            if (menuCode != 0 && !SecurityContext.HasAnyPermission(new int[] { menuCode }))
                return new EmptyResult();

            ViewBag.ActionLink = actionLink;
            ViewBag.Title = title;
            ViewBag.CssClass = cssClass;
            ViewBag.ImageAddress = imageAddress;

            return View("~/Views/Home/_ShortcutMenuImageLink.cshtml");
        }




        [HttpGet]
        public async Task<ActionResult> DownloadEmployeeFile(string id)
        {
            if (string.IsNullOrWhiteSpace(id))
                return new EmptyResult();

            var _dtoEmployeeFileInfo = await employeeService.EmployeeFileGetEmployeeFile(id);

            return File(_dtoEmployeeFileInfo.FileContent, "application/octet-stream", _dtoEmployeeFileInfo.FileName);
        }

        [AjaxOnly]
        [HttpPost]
        public async Task<JsonResult> DeleteEmployeeFile(string id)
        {
            if (string.IsNullOrWhiteSpace(id))
                return Json(false);

            await employeeService.EmployeeFileDelete(id);

            return Json(true);
        }
    }
}
