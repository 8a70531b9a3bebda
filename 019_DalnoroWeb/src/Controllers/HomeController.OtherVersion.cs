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
    // Stays out of the build: the landing page (Index) and GetUserCardsFromMenuCodes ask
    // MenuAccessCodes (the menu codes of the user functions, values no part holds) and Index reads
    // other-version members (UpdateGroupCalendarInBackground, SessionService.CurrentSessionGetAsync,
    // DtoSession.IsLockedNow, MonitoringService.SelectAutoCollectInfoAsync and DtoAutoCollectInfo's
    // Auto*Hour, NotificationService.GetSummaryInfoAsync, SecurityContext.CurrentUserEmployeeNo);
    // DeleteEmployeeFile calls EmployeeService.EmployeeFileDelete, a client operation 003 does not hold.
    public partial class HomeController
    {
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
