/*
 * Builds the landing page's ViewBag data and deletes an employee's own files. Index checks
 * permissions one block at a time and fills in online-session counts, auto-collect flags, a
 * notification summary and the signed-in employee's file list. Failures in the notification and
 * file lookups are logged, and the page still renders. DeleteEmployeeFile deletes a file only when
 * its id appears in the caller's own file list.
 */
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
    // Stays out of the build: the landing page (Index) asks MenuAccessCodes MonitoringSession,
    // AutoCollect, SubMenu_AutoCollect and NotificationInfo (menu codes of the user functions, values
    // no part holds; the workflow request menus are WFAccessMenuEnum's, see GetUserCardsFromMenuCodes) and reads
    // other-version members (UpdateGroupCalendarInBackground, SessionService.CurrentSessionGetAsync,
    // DtoSession.IsLockedNow, MonitoringService.SelectAutoCollectInfoAsync and DtoAutoCollectInfo's
    // Auto*Hour, NotificationService.GetSummaryInfoAsync, SecurityContext.CurrentUserEmployeeNo);
    // DeleteEmployeeFile calls EmployeeService.EmployeeFileDelete, a client operation 003 does not hold.
    public partial class HomeController
    {
        // GET: Home
        public async Task<ActionResult> Index()
        {

            // Runs before any permission check, so it happens for every user who opens the page.
            UpdateGroupCalendarInBackground();

            SessionFilter sessionFilterObj = new SessionFilter();
            List<DtoSession> onlineUsers = null;

            // Without MonitoringSession, UsersCount and LoginUsersCount stay unset, so the view
            // must cope with their absence.
            if (SecurityContext.HasAnyPermission(MenuAccessCodes.MonitoringSession))
            {
                onlineUsers = await sessionService.CurrentSessionGetAsync(sessionFilterObj);

                ViewBag.UsersCount = onlineUsers == null ? 0 : onlineUsers.Count;

                // Locked sessions count toward UsersCount but not LoginUsersCount; for example, 5
                // sessions with 2 locked give 5 and 3.
                int loginUsers = onlineUsers.Where(v => !v.IsLockedNow).Count();

                ViewBag.LoginUsersCount = loginUsers;
            }

            // These defaults reach the view when either permission is missing or no info is
            // returned: the group scheduler flag shows as on and the other two as off.
            bool AutoStartTimeCollector = false;
            bool AutoDailyCollector = false;
            bool AutoGroupSchedulerCollector = true;

            // Both menu codes are required, not just one of them.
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

            // Unlike the session counts, these three flags are always set.
            ViewBag.AutoStartTimeCollector = AutoStartTimeCollector;
            ViewBag.AutoDailyCollector = AutoDailyCollector;
            ViewBag.AutoGroupSchedulerCollector = AutoGroupSchedulerCollector;

            // Separate try blocks keep a notification failure from stopping the employee file
            // load.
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
                // Left unset when the lookup throws.
                ViewBag.EmployeeFile = employeeFile;
            }
            catch (Exception ex)
            {
                LoggingSystem.LogError(ex, "Error while employee file");
            }

            return View();
        }

        [AjaxOnly]
        [HttpPost]
        public async Task<JsonResult> DeleteEmployeeFile(string id)
        {
            // A blank id is refused before any service call.
            if (string.IsNullOrWhiteSpace(id))
                return Json(false);

            // Only a file of the signed-in employee's own list is deleted.
            DtoEmployeeFileList employeeFile = await employeeService.EmployeeFileGetEmployeeFile(SecurityContext.CurrentUserEmployeeNo);
            // A missing file list gives the same false answer as an id that is not in the list.
            if (employeeFile?.FilesList == null || !employeeFile.FilesList.Contains(id))
                return Json(false);

            await employeeService.EmployeeFileDelete(id);

            return Json(true);
        }
    }
}
