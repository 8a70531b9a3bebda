/*
 * Turns workflow requests into text the web client can show: a title, request type and HTML
 * summary per request, the workflow request page with its ViewBag dates and titles, request cards,
 * and a paged JSON grid. Each request-handling action wraps its work in Task.Factory.StartNew.
 * GetWFRequestsGridViewData hands its paging and search input to LoadGridViewModel and blocks on
 * its Result. LoadGridViewModel turns the search text into workflow criteria and calls MasterProxy
 * twice, once for the row totals and once for the rows of the requested page. BuildWorkFlowResult
 * and LoadRequestCards switch on ActionEnum to pick what to build.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;
using Dalnoro.Common;
using Dalnoro.SharedConcepts;
using Dalnoro.SharedConcepts.DtoMobile;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.SharedConcepts.DalnoroDefinitions.WF;
using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;
using Dalnoro.Web.Filters;
using Dalnoro.Web.Models;
using Support;

namespace Dalnoro.Web.Controllers
{
    public partial class WorkFlowController : BaseController
    {
      
        /// <summary>
        /// Builds the title, RequestType and HTML content for one request by switching on its
        /// ActionId. The request is cast to DtoMobileRequest at every use, so a request of another
        /// type throws InvalidCastException and a null one throws NullReferenceException. An
        /// ActionId with no matching case returns a MessageRequest whose fields are all left unset.
        /// </summary>
        private MessageRequest BuildWorkFlowResult(DtoRequestInfo request)
        {
            var result = new MessageRequest();
            switch (((DtoMobileRequest) request).ActionId)
            {
                     
                // Dates are shown in the Persian calendar with culture digits inside a
                // left-to-right span. A missing StartTime or EndTime leaves its bold tag empty
                // rather than failing.
                case ActionEnum.AlterationInOutSave: //اصلاح دستی ورود و خروج
                    result.title = "اصلاح ورود و خروج";
                    result.content = "در تاریخ <span dir='ltr'><b>" +
                                     ((DtoMobileRequest) request).StartDate.ToPersianDate().ToCurrentCultureNumber() +
                                     "</b></span> ساعت : <b>" +
                                     (!((DtoMobileRequest) request).StartTime.HasValue ? "" :
                                         ((DtoMobileRequest) request).StartTime.Value.ToTimeFormat()
                                         .ToCurrentCultureNumber())
                                     + "</b> ساعت جدید : <b>" +
                                     (((DtoMobileRequest) request).EndTime.HasValue
                                         ? ((DtoMobileRequest) request).EndTime.Value.ToTimeFormat()
                                         .ToCurrentCultureNumber()
                                         : "") + "</b>";
                    result.RequestType = "OtherRequest";
                    break;
                    // Duration is printed only when it is above zero; zero or a negative value
                    // leaves the bold tag empty.
                    case ActionEnum.OverTimeHourWork:
                    result.title = "اضافه کار تردد";
                    result.content = "در تاریخ <span dir='ltr'><b>" +
                                     ((DtoMobileRequest)request).StartDate.ToPersianDate().ToCurrentCultureNumber() +
                                     "</b></span> ساعت : <b>" +
                                     (((DtoMobileRequest)request).StartTime.HasValue
                                         ? ((DtoMobileRequest)request).StartTime.Value.ToTimeFormat()
                                         .ToCurrentCultureNumber()
                                         : "")
                                     + "</b> مدت : <b>" +
                                     ((((DtoMobileRequest)request).Duration > 0)
                                         ? ((DtoMobileRequest)request).Duration.ToTimeFormat().ToCurrentCultureNumber()
                                         : "")
                                     + "</b>";
                    result.RequestType = "OtherRequest";
                    break;
                // StartTime is used here as a flag and not as a time. Convert.ToBoolean chooses
                // between the two labels, and a missing value counts as false, so it gets the
                // second label.
                case ActionEnum.CasualLeavePermission: //   کاهش یا افزایش مرخصی  

                    result.title = "کاهش یا افزایش مرخصی";
                    result.content = "در تاریخ <span dir='ltr'><b>" + ((DtoMobileRequest) request).StartDate.ToPersianDate()
                                         .ToCurrentCultureNumber()
                                     + "</b></span> از <b>" +
                                     (Convert.ToBoolean(((DtoMobileRequest) request).StartTime) ? "کاهش مرخصی" :
                                         "افزایش مرخصی") + "</b> بمدت <b>" +
                                     ((((DtoMobileRequest) request).Duration > 0)
                                         ? ((DtoMobileRequest) request).Duration.ToTimeFormat().ToCurrentCultureNumber()
                                         : "")
                                     + "</b> ساعت";
                    result.RequestType = "OtherRequest";
                    break;
                // Both this case and OverOrderHourOut print a date range with a duration. A
                // request without an EndDate shows an empty end date but keeps the rest of the
                // sentence.
                case ActionEnum.OverOrderHour: //   اضافه کاری

                    result.title = "اضافه کاری";
                    result.content = "از تاریخ <span dir='ltr'><b>" +
                                     ((DtoMobileRequest) request).StartDate.ToPersianDate().ToCurrentCultureNumber() +
                                     "</b></span> تا تاریخ <b>" +
                                     (((DtoMobileRequest) request).EndDate.HasValue
                                         ? ((DtoMobileRequest) request).EndDate.Value.ToPersianDate()
                                         .ToCurrentCultureNumber()
                                         : "") + "</b> بمدت <b>" +
                                     ((((DtoMobileRequest) request).Duration > 0)
                                         ? ((DtoMobileRequest) request).Duration.ToTimeFormat().ToCurrentCultureNumber()
                                         : "")
                                     + "</b> ساعت";
                    result.RequestType = "OtherRequest";
                    break;
                case ActionEnum.OverOrderHourOut: //   اضافه کاری خارج از کارت

                    result.title = "اضافه کاری خارج از کارت";
                    result.content = "از تاریخ <span dir='ltr'><b>" +
                                     ((DtoMobileRequest) request).StartDate.ToPersianDate().ToCurrentCultureNumber() +
                                     "</b></span> تا تاریخ <b>" +
                                     (((DtoMobileRequest) request).EndDate.HasValue
                                         ? ((DtoMobileRequest) request).EndDate.Value.ToPersianDate()
                                         .ToCurrentCultureNumber()
                                         : "") + "</b> بمدت <b>" +
                                     ((((DtoMobileRequest) request).Duration > 0)
                                         ? ((DtoMobileRequest) request).Duration.ToTimeFormat().ToCurrentCultureNumber()
                                         : "")
                                     + "</b> ساعت";
                    result.RequestType = "OtherRequest";
                    break;
                // A Duration of exactly zero gives the open-ended text with no duration. Any other
                // value, negative ones included, goes through ToTimeFormat.
                case ActionEnum.ChangShift: //   جابجایی در گروه

                    result.title = "جابجایی در گروه";
                    if (((DtoMobileRequest) request).Duration == 0)
                        result.content = ("در تاریخ <span dir='ltr'><b>" +
                                          ((DtoMobileRequest) request).StartDate.ToPersianDate()
                                          .ToCurrentCultureNumber() + "</b></span> تا اطلاع ثانوی");
                    else
                        result.content = "در تاریخ <span dir='ltr'><b>" +
                                         ((DtoMobileRequest) request).StartDate.ToPersianDate().ToCurrentCultureNumber()
                                         + "</b></span> به مدت <b>" + ((DtoMobileRequest) request).Duration.ToTimeFormat()
                                             .ToCurrentCultureNumber() +
                                         "</b> ساعت ";
                    result.RequestType = "OtherRequest";
                    break;
                // Only the date and a single StartTime are shown, and an absent time gives an
                // empty bold tag.
                case ActionEnum.DailyEntranceExit: //   ورود و خروج فراموش شده

                    result.title = "ورود و خروج فراموش شده";
                    result.content = "در تاریخ <span dir='ltr'><b>" +
                                     ((DtoMobileRequest) request).StartDate.ToPersianDate().ToCurrentCultureNumber()
                                     + "</b></span> در ساعت <b>" + (((DtoMobileRequest) request).StartTime.HasValue
                                         ? ((DtoMobileRequest) request).StartTime.Value.ToTimeFormat()
                                         .ToCurrentCultureNumber()
                                         : "") + "</b>";
                    result.RequestType = "OtherRequest";
                    break;
                // MissionTools and MissionTamin carry free text typed for the guest. They are
                // HTML-encoded so it cannot inject markup into content, while the date and time
                // come from formatting and are not encoded.
                case ActionEnum.GuestTerdd:
                    result.title = "مجوز تردد ارباب رجوع";
                    result.content = "در تاریخ <span dir='ltr'> <b>" + ((DtoMobileRequest) request).StartDate
                                         .ToPersianDate()
                                         .ToCurrentCultureNumber()
                                     + "</b></span> در ساعت <b>" +
                                     (((DtoMobileRequest) request).StartTime.HasValue ? ((DtoMobileRequest) request)
                                         .StartTime.Value.ToTimeFormat()
                                         .ToCurrentCultureNumber() : "")
                                     + "</b></span> نام مهمان <b>" + HttpUtility.HtmlEncode(((DtoMobileRequest) request).MissionTools)
                                     + "</b></span> کد ملی <b>" + HttpUtility.HtmlEncode(((DtoMobileRequest) request).MissionTamin) + "</b>";
                    result.RequestType = "OtherRequest";

                    break;

                // The daily and hourly leave and duty cases set only RequestType and title and
                // leave content empty. Both hourly cases share the "TimeRequest" type and differ
                // only in title.
                case ActionEnum.RequestDayLeave: //   مرخصی روزانه
                    result.RequestType = "DailyLeaveRequest";
                    result.title = "مرخصی روزانه";

                    break;
                case ActionEnum.RequestDailyDuty:
                    result.RequestType = "DailyDutyRequest";
                    result.title = "ماموریت روزانه";

                    break;

                case ActionEnum.RequestTimeLeave:
                    result.RequestType = "TimeRequest";
                    result.title = "مرخصی ساعتی";

                    break;
                case ActionEnum.RequestTimeDuty:
                    result.RequestType = "TimeRequest";
                    result.title = "ماموریت ساعتی";

                    break;
            }

            return result;
        }
        /// <summary>
        /// The caller must hold one of the listed permission codes, as checked by AuthorizeUser.
        /// </summary>
        [AuthorizeUser(Permissions = new int[]
        {
            2014,
            201311,
            201312,
            201313,
            201314,
            201315,
            201316,
            201317,
            201318,
            201322,
            201321
        })]
        public Task<ActionResult> WFRequests(short id = 0)
        {
            // Fills the ViewBag for the WFRequests view on a pool thread and returns that view.
            return Task<ActionResult>.Factory.StartNew(() =>
            {
                // date1 is tomorrow and date2 is today, each written as unpadded Persian day,
                // month and year joined by spaces. For example, day 5 of month 3 starts with "5 3
                // " and the year follows.
                var persianCalendar = new PersianCalendar();
                DateTime dateTime1 = DateTime.Now;
                dateTime1 = dateTime1.AddDays(1);
                DateTime dateTime2 = DateTime.Now;
                ViewBag.date1 = persianCalendar.GetDayOfMonth(dateTime1).ToString() + " " +
                                persianCalendar.GetMonth(dateTime1) + " " + persianCalendar.GetYear(dateTime1);
                ViewBag.date2 = persianCalendar.GetDayOfMonth(dateTime2).ToString() + " " +
                                persianCalendar.GetMonth(dateTime2) + " " + persianCalendar.GetYear(dateTime2);
                // id is read as a DashboardTitles value. Only DashboardTitles.Tasks switches
                // title1 and title3 to the review wording, and any other id, including the default
                // 0, gets the personal-inbox wording.
                ViewBag.id = (int) id;
                ViewBag.title1 = (DashboardTitles) id == DashboardTitles.Tasks
                    ? "مشاهده و بررسی درخواست ها"
                    : "کارتابل خود";
                // Both branches give the same text, so title2 does not depend on id.
                ViewBag.title2 = (DashboardTitles) id == DashboardTitles.Tasks ? "درخواست های" : "درخواست های";
                ViewBag.title3 = (DashboardTitles) id == DashboardTitles.Tasks
                    ? "مقابل نام آنها نوشته شده به بایگانی ارسال شود"
                    : "های بایگانی";
                return this.View("WFRequests");
            });
        }
        /// <summary>
        /// Builds the card list for one request type. When showdeputycard is true, a card showing
        /// the user's LeaveAndDutyLengthForPerson as a day range is always placed first.
        /// </summary>
        private Task<List<DtoMobileCard>> LoadRequestCards(
      bool showdeputycard,
      ActionEnum requesttype)
        {
            return Task<List<DtoMobileCard>>.Factory.StartNew(() =>
            {
                List<DtoMobileCard> cards = new List<DtoMobileCard>();
                if (showdeputycard)
                {
                    DtoMobileCard dtoMobileCard = new DtoMobileCard();
                    dtoMobileCard.Addpopupsection2("بازه " + this.CurrentUser.LeaveAndDutyLengthForPerson + " روزه", "درخواست های بازه");
                    dtoMobileCard.header = "درخواست بازه";
                    dtoMobileCard.content = this.CurrentUser.LeaveAndDutyLengthForPerson + " روزه";
                    cards.Add(dtoMobileCard);
                }
                // Only the four casual and hourly leave and duty types add content cards. Any
                // other type returns just the optional range card, or an empty list.
                switch (requesttype)
                {
                    case ActionEnum.CasualLeave:
                        cards.AddRange(this.CardCasualLeaveContent());
                        break;
                    case ActionEnum.CasualDuty:
                        cards.AddRange(this.CardCasualDutyContent());
                        break;
                    case ActionEnum.HourlyLeave:
                        cards.AddRange(this.CardHourLeaveContent());
                        break;
                    case ActionEnum.HourlyDuty:
                        cards.AddRange(this.CardHourDutyContent());
                        break;
                }
                return cards;
            });
        }
        /// <summary>
        /// Returns one grid page as JSON. The nested LoadGridViewModel task is awaited with Result,
        /// which blocks this task's thread until the proxy calls finish. The default of 20 rows
        /// applies because rowCount is not passed.
        /// </summary>
        [HttpPost]
        [AuthorizeUser]
        [AjaxOnly]
        public Task<JsonResult> GetWFRequestsGridViewData(
      int page,
      string searchCriteria,
      string sortingCriteria)
        {
            return Task.Factory.StartNew(() => this.Json(this.LoadGridViewModel(searchCriteria, sortingCriteria, page).Result, JsonRequestBehavior.AllowGet));
        }
        
        /// <summary>
        /// Builds the Knockout grid model for one page of workflow requests that match the search
        /// text.
        /// </summary>
        private Task<MdsKnockoutGridViewModel> LoadGridViewModel(
      string searchCriteria = "",
      string sortingCriteria = "",
      int page = 1,
      int rowCount = 20,
      int? categoryId = null,
      int? departmenId = null)
        {
            return Task<MdsKnockoutGridViewModel>.Factory.StartNew(() =>
            {
                // The raw searchCriteria string is parsed into a WorkFlowRequestCriteria, which is
                // reused for both proxy calls below so the counts and the rows describe the same
                // filter.
                WorkFlowRequestCriteria evaluateRequest = WebUtility.GetcriteriaForWorkflowRequests(searchCriteria);
                // This PagedList supplies only totalrows and pagecount for the footer and
                // pageCount, not the rows themselves.
                PagedList<DtoWorkFlowRequest> criteriaRequestList = this.MasterProxy.GetWorkFlowRequestListByCriteria(evaluateRequest);
                // The displayed rows come from this separate call using page and rowCount. For
                // example, page 3 with 20 rows asks for that third block of 20.
                IEnumerable<DtoWorkFlowRequest> workflowRequestList = this.MasterProxy.GetWorkflowRequestList(page, rowCount, evaluateRequest);
                return new MdsKnockoutGridViewModel()
                {
                    column = new object[7]
      {
         new {
             // Each of the seven column entries gives a dataIndex that names a property of the
             // anonymous rows in data. Renaming a row property without renaming its dataIndex
             // leaves that column empty. The last column is HTML with the PrintButtons client
             // class, and the rows also carry the IDs and CanPrint flag for it.
             dataType = "string",
             dataIndex = "PersonInfo",
             width = 200,
             @fixed = true,
             align = "right",
             text = "سازمانی"
         },
         new {
             dataType = "string",
             dataIndex = "DutyTypeTitle",
             width = 100,
             @fixed = true,
             align = "center",
             text = "درخواست"
         },
         new {
             dataType = "string",
             dataIndex = "StartDate",
             width = 105,
             @fixed = true,
             align = "center",
             text = "تاریخ"
         },
         new {
             dataType = "number",
             dataIndex = "Totaltime",
             width = 70,
             @fixed = true,
             align = "center",
             text = "مدت"
         },
         new {
             dataType = "string",
             dataIndex = "LastWFAction",
             width = 200,
             @fixed = true,
             align = "center",
             text = "آخرین اقدام"
         },
         new {
             dataType = "string",
             dataIndex = "LastWFActionDate",
             width = 75,
             @fixed = true,
             align = "center",
             text = "تاریخ"
         },
         new {
             dataType = "html",
             dataIndex = "command",
             width = 300,
             @fixed = true,
             align = "center",
             text = "عملکرد",
             cls = ClientSideAction.PrintButtons
         }
      },
                    data = workflowRequestList.Select(x => new
                    {
                        x.Sort,
                        x.PersonID,
                        x.WorkFlowTransactionID,
                        x.RequestID,
                        PersonInfo = ("<div class=container><span style='font-size: 12px; font-weight: bold;'>" + HttpUtility.HtmlEncode(x.PersonInfo) + "</span><br /><span style='font-size: 12px'> گروه : " + HttpUtility.HtmlEncode(x.PersonCraft) + (x.PersonDepartment.HasData() ? "<br />"+HttpUtility.HtmlEncode(x.PersonDepartment) : "") + "</span></div>"),
                        x.DutyTypeTitle,
                        x.LeaveReasonTitle,
                        x.StartDate,
                        x.Totaltime,
                        x.LastWFActionID,
                        x.LastWFAction,
                        x.LastWFActionCode,
                        x.LastWFActionDate,
                        x.CanPrint,
                        x.WorkFlowID,
                        x.WorkFlowComponentID
                    }),
                    footer = CriteriaHelper.KnockoutCreateGridFooter<DtoWorkFlowRequest>("تعداد گزارشات", criteriaRequestList.totalrows, criteriaRequestList.pagecount, page),
                    pageCount = criteriaRequestList.pagecount,
                    title = CriteriaHelper.Build_old_driver_SearchHelpMessage("کارت تردد پرسنل", ""),
                    subtitle = CriteriaHelper.CreateFilterStatusForWorkFlow(searchCriteria, "وضعیت درخواست‌ها")
                };
            });
        }
        

    }
}
