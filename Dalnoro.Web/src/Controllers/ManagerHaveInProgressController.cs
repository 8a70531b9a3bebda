/*
 * Shows how many workflow requests each manager still has pending, and emails a reminder to the
 * managers the user selects. Index gets per-manager counts from the workflow service, sorts them,
 * maps them to view models and puts two totals in ViewBag. SendEmails takes the posted subset of
 * those view models and handles each one in turn. For each manager it builds a bilingual HTML
 * message that links to the cartable page on the current site, then sends it through the utility
 * service.
 */
using System;
using Dalnoro.Web.Assets.ClientsServices;
using Dalnoro.Web.Models;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;
using AutoMapper;
using Dalnoro.Common;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.SharedConcepts.WorkflowDto;
using Dalnoro.Web.Filters;

namespace Dalnoro.Web.Controllers
{
    public class ManagerHaveInProgressController : BaseController
    {

        #region [- Ctor -]

        private readonly IMapper ViewModelMapper;
        private readonly WorkflowWCFService RequestDataService;
        private readonly UtilityService _utilityService;
        public ManagerHaveInProgressController(IMapper mapper, WorkflowWCFService workflowWCFService, UtilityService utilityService)
        {
            ViewModelMapper = mapper;
            RequestDataService = workflowWCFService;
            _utilityService = utilityService;
        }

        #endregion

        #region [- Action(s) -]

        [AuthorizeUser(Permissions = new int[] { 131917 })]
        public ActionResult Index()
        {
            var data =
                RequestDataService.StatisticsRequestsInProgressForManagers();
            // The managers with the most pending requests come first, so counts 3, 12 and 0 are
            // shown as 12, 3, 0.
            var items = data.OrderByDescending(q => q.InProgressCount).ToList();
            var model = ViewModelMapper.Map<List<DtoRequestsInProgressForManagers>, List<RequestsInProgressForManagersViewModel>>(items);
            ViewBag.Count = model.Count;
            // Counts the rows with a null or empty Email, so the view can show how many of the
            // listed managers cannot be mailed.
            ViewBag.CountWithoutEmail = model.Count(q => StringMethods.IsNullOrEmpty(q.Email));
            return View(model);
        }

        [HttpPost]
        [AuthorizeUser(Permissions = new int[] { 131917 }, ViewAndEditAreEquals = true)]
        public async Task<JsonResult> SendEmails(List<RequestsInProgressForManagersViewModel> selectedUsers)
        {
            foreach (var user in selectedUsers)
            {
                // The name is HTML-encoded because both message bodies insert it into HTML markup.
                var ManagerFullName = HttpUtility.HtmlEncode(user.FullName);
                var Email = user.Email;
                var InProgressCount = user.InProgressCount;
                // Only Woman selects the alternative honorific below, and every other gender value
                // keeps the default prefix.
                var Gender = (GenderEnumeration)Convert.ToByte(user.Gender);
                var username = "جناب آقای " + ManagerFullName;
                if (Gender == GenderEnumeration.Woman)
                    username = "سرکار خانم " + ManagerFullName;
                var ReplacePathAndQueryString = Request.Url.PathAndQuery;
                // Removing the path and query from the absolute URI leaves the site root with a
                // trailing slash, and "WorkFlow/MyCartable" is then appended to it.
                var CartableUrl = Request.Url.AbsoluteUri.Replace(ReplacePathAndQueryString, "/");

                string TextMessage = string.Concat(new string[]{username, "<br />با سلام و احترام<br /><br />"
                , string.Format("در کارتابل گردش کار شما ، تعداد {0} درخواست بررسی نشده وجود دارد.", InProgressCount),
                " لطفا ازطریق  <a href='", CartableUrl, "WorkFlow/MyCartable'" + " style='color: blue'>کارتابل</a> نسبت به تایید و یا رد آنها اقدام فرمایید" +
                " <br />" +
                "با تشکر   ."});

                string TextMessageEnglish = string.Concat(new string[]
                {
                    "Dear ", ManagerFullName, " <br/>You have some pending requests in your DALNOROWeb portal which need to be approved or rejected." +
                    "<br />Please open your <a href='", CartableUrl, "WorkFlow/MyCartable'" + " style='color: blue'>DALNOROWeb</a> page <br />Regards <br />DALNOROWeb Team"
                });

                // Places the Persian text in a right-to-left cell and the English text in a
                // left-to-right cell of a single table.
                string emailSubject = string.Concat(new string[] { "<table  style='direction: rtl;float: right;font-family:tahoma'><tr><td>", TextMessage,
                                                                                              @"</td></tr><tr><td><br/></td></tr><tr><td style='direction: ltr' >",
                                                                                              TextMessageEnglish,
                                                                                              "</td></tr></table>"
                });

                // Each send is awaited before the next user, so the mails go out one after
                // another, and a thrown exception ends the loop.
                await _utilityService.SendMailAsync(Email, "وضعیت کارتابل", emailSubject);
            }

            return Json(new
            {
                success = true,
                message = "ایمیل‌ها با موفقیت ارسال شدند"
            });
        }

        #endregion

    }
}
