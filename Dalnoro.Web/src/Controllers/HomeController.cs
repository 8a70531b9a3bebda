/*
 * Serves the signed-in user's home page: the workflow request cards they may use, permission-gated
 * shortcut links rendered as partial views, and downloads limited to the employee's own files. A
 * private routine carries branch group shifts into the next Persian year. All data comes through
 * services passed to the constructor and kept in readonly fields. The current user, their branch,
 * employee number and menu rights are read from SecurityContext on each request.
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
using Dalnoro.SharedConcepts.DalnoroDefinitions.WF;

namespace Dalnoro.Web.Controllers
{
    [AuthorizeUser]
    public partial class HomeController : BaseController
    {
        /// <summary>
        /// The constructor sets every one of these fields once, and no method reassigns them.
        /// </summary>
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



        #region User Cards

        /// <summary>
        /// Sends the current employee number and the isDay flag to the workflow service. Whatever
        /// that service returns is serialized as JSON, and AllowGet lets the GET request receive
        /// it.
        /// </summary>
        [HttpGet]
        public async Task<ActionResult> GetUserCards(bool isDay = true)
        {
            var usersMenus = SecurityContext.WFCurrentUser.WFAccessMenu;
            var userEmp_No = SecurityContext.CurrentUser.Emp_No;

            var generalCardList = workflowWCFService.GetValidCards(userEmp_No, isDay);
            return Json(generalCardList,
                    JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// The request cards of the workflow menus the signed-in workflow user holds; the menus are
        /// WFAccessMenuEnum's (daily and hourly leave and mission, in/out correction, forgotten in/out,
        /// in/out and out-of-card overtime, the approved requests' cancelling).
        /// </summary>
        public ActionResult GetUserCardsFromMenuCodes()
        {
            // Holds the workflow menu codes granted to the current user. Only cards whose Code
            // appears in this collection survive the filter below.
            var usersMenus = SecurityContext.WFCurrentUser.WFAccessMenu;

            // The list is typed as object because its items are anonymous, so the filter casts
            // each one to dynamic to reach Code. For example, a user holding only the DailyLeave
            // and TimeDuty codes gets two cards, with the URLs ending /1 and /9.
            var generalCardList = new List<object>
            {
                new
                {
                    // Each Code is the enum value cast to int, so it can be matched against the
                    // user's menu codes.
                    Code =(int) WFAccessMenuEnum.DailyLeave,
                    Title="مرخصی روزانه",
                    Url="/WorkFlow/WFRequests/1"
                },
                new
                {
                    Code =(int) WFAccessMenuEnum.DailyDuty,
                    Title="ماموریت روزانه",
                    Url="/WorkFlow/WFRequests/2"
                },
                new
                {
                    Code =(int) WFAccessMenuEnum.TimeLeave,
                    Title="مجوز مرخصی ساعتی",
                    Url="/WorkFlow/WFRequests/3"
                },
                new
                {
                    Code =(int) WFAccessMenuEnum.TimeDuty,
                    Title="ماموریت ساعتی",
                    Url="/WorkFlow/WFRequests/9"
                },
                new
                {
                    Code =(int) WFAccessMenuEnum.InOutCorrection,
                    Title="اصلاح ورود و خروج",
                    Url="/WorkFlow/WFRequests/4"
                },

                new
                {
                    Code =(int) WFAccessMenuEnum.ForgottenInOut,
                    Title="ورود و خروج فراموش شده",
                    Url="/WorkFlow/WFRequests/8"
                },




                new
                {
                    Code =(int) WFAccessMenuEnum.InOutOverTime,
                    Title="اضافه کار تردد",
                    Url="/WorkFlow/WFRequests/8"
                },


                 new
                {
                    Code =(int) WFAccessMenuEnum.OverTimeOutOfCard,
                    Title="اضافه کار خارج از کارت",
                    Url="/WorkFlow/WFRequests/15"
                },




                new
                {
                    Code =(int) WFAccessMenuEnum.ArchiveReports,
                    Title="ابطال درخواست‌های تایید شده",
                    Url ="/WorkFlow/RequestsArchive"
                }
            }.Where(m => usersMenus.Contains(((dynamic)m).Code)).ToList();
            // The result is a JSON array of Code, Title and Url objects. It is an empty array when
            // the user holds none of the listed codes.
            return Json(generalCardList, JsonRequestBehavior.AllowGet);
        }

        #endregion






        /// <summary>
        /// Acts only from the 27th of the twelfth Persian month through the whole first month.
        /// Outside that window it does nothing.
        /// </summary>
        private void MoveGrpShiftToNextYear()
        {
            var persianDate = PersianDateTime.Now;
            try
            {
                if ((persianDate.Month == 12 && persianDate.Day >= 27) ||
                    persianDate.Month == 1)
                {
                    // The year and month are read again from the clock rather than taken from
                    // persianDate.
                    var presentYear = PersianDateTime.Now.Year;
                    var presentMonth = PersianDateTime.Now.Month;
                    var branchList = new List<int>() { SecurityContext.CurrentUser.BranchCode };

                    // Fetches the parameter file of the user's branch for the present year and
                    // month. Its CurrentYear decides whether the rollover has already happened.
                    var paramFileGetResult = paramFileService.ParamFileForYearAndMonthWithNearestReplace(branchList, presentYear, presentMonth);
                    // The target year is one ahead in month 12 and the current year in month 1. So
                    // on 12/28/1402 it is 1403, and on 1/05/1403 it is also 1403. When the
                    // parameter file's CurrentYear has already reached it, nothing is done.
                    var lastYear = persianDate.Month == 12 ? persianDate.Year + 1 : persianDate.Year;
                    if (lastYear <= paramFileGetResult.CurrentYear)
                    {
                        return;
                    }

                    // A calendar must exist for the branch and target year. If it is null or
                    // empty, the message built from the target year is placed in ViewBag and the
                    // shifts are left as they are.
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
                // Any failure in the steps above is logged and swallowed, so the caller continues
                // normally.
                LoggingSystem.LogError(ex, "Error while move grp shift to next year");
            }
        }



        /// <summary>
        /// ChildActionOnly means this can only be rendered from within a view, never requested
        /// directly. A menuCode of 0 skips the permission check, and any other code needs that
        /// permission or nothing is rendered.
        /// </summary>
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

        /// <summary>
        /// Follows the same permission rule as ShortcutMenu but renders an image link. The image
        /// address goes to the view through ViewBag.
        /// </summary>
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




        /// <summary>
        /// Serves a stored employee file only if its id is in the signed-in employee's own file
        /// list. Every refused or missing case returns an empty result instead of an error.
        /// </summary>
        [HttpGet]
        public async Task<ActionResult> DownloadEmployeeFile(string id)
        {
            // A null, empty or whitespace id is rejected before any service call is made.
            if (string.IsNullOrWhiteSpace(id))
                return new EmptyResult();

            // Only a file of the signed-in employee's own list is given out.
            var ownFiles = await employeeService.EmployeeFileGetFilesAndEmailInfo(SecurityContext.CurrentUser.Emp_No);
            if (ownFiles?.FilesList == null || !ownFiles.FilesList.Contains(id))
                return new EmptyResult();

            var _dtoEmployeeFileInfo = await employeeService.EmployeeFileGetEmployeeFile(id);
            // The service answers null for a name it finds no file under.
            if (_dtoEmployeeFileInfo == null)
                return new EmptyResult();

            // Passing a download name to File makes the browser save the bytes under that name,
            // and the octet-stream type marks them as plain binary.
            return File(_dtoEmployeeFileInfo.FileContent, "application/octet-stream", _dtoEmployeeFileInfo.FileName);
        }

    }
}
