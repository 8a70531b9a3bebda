/*
 * Controller actions that find employees with absences, incomplete traffic or KasrKarTime in a
 * Persian month and notify them by email and SMS. Other actions record justified delays, set
 * hourly permission windows for cards, and export card status reports as Excel downloads. Most
 * actions check their input, pass the work to serviceProvider or cardService, and return JSON
 * whose numeric data field tells the client which outcome occurred. The two export actions fill a
 * Stimulsoft report from service rows, choose a template by status, export it to Excel and write
 * the file to the current HTTP response. The range variant repeats this for each day and merges
 * the daily sheets into one ClosedXML workbook.
 */
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.Web.Assets.ClientsServices;
using Dalnoro.Web.Filters;
using Dalnoro.Web.Models;
using Dalnoro.Web.Properties;
using MD.PersianDateTime;
using Newtonsoft.Json;
using Stimulsoft.Report;
using Stimulsoft.Report.Dictionary;
using Stimulsoft.Report.Export;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;
using System.Web.WebPages;
using Dalnoro.Web.Assets;

namespace Dalnoro.Web.Controllers
{
    public partial class TradodController : BaseController
    {
        /// <summary>
        /// Returns the employees matched by a delay type for one Persian month. incompleteMovement
        /// is echoed back in every response so the client can tell which kind of list it asked for.
        /// </summary>
        [HttpPost, AuthorizeUser(Permissions = new int[] { 121213 }), AjaxOnly]
        public async Task<JsonResult> GetMovementsTrubleshootingEmpNo(string selectedEmployeesFiltering, int year, int month, bool incompleteMovement, string kasrkarMin)
        {
            // A missing filter, a filter that deserializes to null and a non-numeric delayType1
            // all return the same reply: an empty list plus the search-criteria error message. The
            // client therefore cannot tell these three cases apart.
            if (string.IsNullOrEmpty(selectedEmployeesFiltering))
                return Json(new { data = new List<DtoMovementsTradod>(), incompleteMovement, msg = string.Format(Resources.AlertAnError, Resources.SearchCriteria) }, JsonRequestBehavior.AllowGet);

            // The filter arrives as a JSON string. Malformed JSON throws here, and nothing in this
            // method catches it. The literal text "null" deserializes to null and is handled by
            // the branch below.
            var obj = JsonConvert.DeserializeObject<MovementTroubleshootingEmpNoModel>(selectedEmployeesFiltering);

            if (obj == null)
            {
                return Json(new { data = new List<DtoMovementsTradod>(), incompleteMovement, msg = string.Format(Resources.AlertAnError, Resources.SearchCriteria) }, JsonRequestBehavior.AllowGet);
            }
            else
            {
                // Month bounds are built as yyyymmdd integers. For year 1400 and month 7 the start
                // is "1400"+"07"+"01" = 14000701. Persian month 7 has 30 days, so GetDaysInMonth
                // gives the end 14000730. Padding to two digits keeps months and days below 10 in
                // the right positions.
                int startDate = Convert.ToInt32($"{year}" + month.ToString().PadLeft(2, '0') + "01");
                int endDate = Convert.ToInt32($"{year}" + month.ToString().PadLeft(2, '0') + new System.Globalization.PersianCalendar().GetDaysInMonth(year, month).ToString().PadLeft(2, '0'));

                int delayType1;
                // Only delayType1 is read from the deserialized filter, and it must parse as an
                // int.
                if (int.TryParse(obj.delayType1, out delayType1))
                {
                    var data = await serviceProvider.GetMovements_TradodEmpsByDelayType(delayType1, incompleteMovement, startDate, endDate, kasrkarMin);
                    // A successful query that matches nobody still returns an empty list, but with
                    // an informational message instead of an empty one.
                    return Json(new { data, incompleteMovement, msg = data.Count == 0 ? Resources.AlertNoExtraAsVolunteer : string.Empty }, JsonRequestBehavior.AllowGet);
                }
                else
                {
                    return Json(new { data = new List<DtoMovementsTradod>(), incompleteMovement, msg = string.Format(Resources.AlertAnError, Resources.SearchCriteria) }, JsonRequestBehavior.AllowGet);
                }
            }
        }

        /// <summary>
        /// Builds an employee's delay totals for the month and, only when something is owed, sends
        /// the notices. The steps run in a fixed order: email, then database record, then SMS.
        /// </summary>
        [HttpPost, AuthorizeUser(Permissions = new int[] { 121213 }), AjaxOnly]
        public async Task<JsonResult> SendNotice(int empno, int year, int month, bool incompleteMovement, string kasrkarMin)
        {
            // The DTO is created up front so the final success response can read MobileNumber even
            // when no notice was due.
            var delays = new DtoDelayDetails();
            // SMS status reported to the client: 0 means no SMS was attempted, 2 means SendSms
            // returned true, 3 means it returned false.
            int sendSmsResult = 0;
            try
            {
                // Same yyyymmdd month bounds as GetMovementsTrubleshootingEmpNo, e.g. 14000701 to
                // 14000730.
                int startDate = Convert.ToInt32($"{year}" + month.ToString().PadLeft(2, '0') + "01");
                int endDate = Convert.ToInt32($"{year}" + month.ToString().PadLeft(2, '0') + new System.Globalization.PersianCalendar().GetDaysInMonth(year, month).ToString().PadLeft(2, '0'));

                delays = await serviceProvider.GetMovements_TradodDelayDetailsEmpNoDate(empno, startDate, endDate, incompleteMovement, kasrkarMin);

                // When absences, incomplete traffics and KasrKarTime are all zero, no email,
                // record or SMS is produced, and the action still returns data = 1.
                if (delays.Absents > 0 || delays.IncompleteTraffics > 0 || delays.KasrKarTime > 0)
                {
                    //Send Email
                    var emailSend = cardService.SendNotice(delays);

                    //Save Delay in DB
                    await serviceProvider.InsertSentDelay(delays);

                    //Send SMS
                    if (!string.IsNullOrEmpty(delays.MobileNumber))
                    {
                        // The SMS body is filled from the template with the family name and the
                        // count fields. These are AbsentCount and IncompleteTrafficCount, which
                        // differ from the Absents and IncompleteTraffics values tested above.
                        var smsResult = await serviceProvider.SendSms(Settings.Instance.SmsPath, Settings.Instance.SmsPass, Settings.Instance.SmsBodyTemplate, delays.MobileNumber, delays.FamilyName, delays.AbsentCount.ToString(), delays.IncompleteTrafficCount.ToString(), delays.KasrKarTime.ToString());
                        // Reached only when a mobile number exists, so an employee with no mobile
                        // number keeps status 0.
                        sendSmsResult = smsResult ? 2 : 3;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure, including a failure after the email or the database insert
                // succeeded, returns data = 0. The reply carries the innermost exception message
                // and whatever SMS status had been reached.
                return Json(new { data = 0, sms = sendSmsResult, error = ex.GetBaseException().Message }, JsonRequestBehavior.AllowGet);
            }
            return Json(new { data = 1, sms = sendSmsResult, mobile = delays.MobileNumber }, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Sends a monthly notice whose counts come from the client as strings rather than from a
        /// fresh delay lookup. The email goes first, and its result supplies the contact details
        /// used for the SMS.
        /// </summary>
        [HttpPost, AuthorizeUser(Permissions = new int[] { 121213 }), AjaxOnly]
        public async Task<JsonResult> SendNoticeMonthly(int empno, int year, int month, string absentCount, string incompleteTrafficCount, string kasrKarTime, string messageBody)
        {
            int sendSmsResult = 0;
            try
            {

                    //Send Email
                    var sendEmailResult = await serviceProvider.SendEmailNoticeMonthly(empno, year, month, Convert.ToInt32(absentCount), Convert.ToInt32(incompleteTrafficCount), Convert.ToInt32(kasrKarTime), messageBody);


                    //Send SMS
                    if (!string.IsNullOrEmpty(sendEmailResult.MobileNumber))
                    {
                        // The client's strings go to the SMS unchanged, while the email received
                        // them converted with Convert.ToInt32. Convert.ToInt32 turns null into 0
                        // and throws FormatException on non-numeric text, which the catch turns
                        // into data = 0.
                        var smsResult = await serviceProvider.SendSms(Settings.Instance.SmsPath, Settings.Instance.SmsPass, Settings.Instance.SmsBodyTemplate, sendEmailResult.MobileNumber, sendEmailResult.FamilyName, absentCount.ToString(), incompleteTrafficCount.ToString(), kasrKarTime.ToString());
                        sendSmsResult = smsResult ? 2 : 3;
                    }
                
            }
            catch (Exception ex)
            {
                // Same failure shape as SendNotice, but without the mobile field.
                return Json(new { data = 0, sms = sendSmsResult, error = ex.GetBaseException().Message }, JsonRequestBehavior.AllowGet);
            }
            return Json(new { data = 1, sms = sendSmsResult }, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Sends only an SMS, using contact details looked up for the given employee and period.
        /// The data codes are: 3 for an empty messageBody, 2 for no mobile number, 1 or 0 for the
        /// SendSms result, and 0 with an error message on an exception.
        /// </summary>
        [HttpPost, AuthorizeUser(Permissions = new int[] { 121214 }), AjaxOnly]
        public async Task<JsonResult> SendNoticeSms(int empno, int year, int month, string absentCount, string incompleteTrafficCount, string kasrKarTime, string messageBody)
        {
            // The empty-body check runs before any service call, so a rejected request costs no
            // lookup.
            if (string.IsNullOrEmpty(messageBody))
                return Json(new { data = 3 }, JsonRequestBehavior.AllowGet);

            try
            {
                var user = await serviceProvider.GetEmployeeContactInfo(empno, year, month);

                // IsEmpty comes from System.Web.WebPages and treats both null and an empty string
                // as empty.
                if (user.MobileNumber.IsEmpty())
                    return Json(new { data = 2 }, JsonRequestBehavior.AllowGet);

                var result = await serviceProvider.SendSms(Settings.Instance.SmsPath, Settings.Instance.SmsPass, Settings.Instance.SmsBodyTemplate, user.MobileNumber, user.FamilyName, absentCount, incompleteTrafficCount, kasrKarTime);
                // The mobile number is returned so the client can show where the message went.
                return Json(new { data = result ? 1 : 0, mobileNumber = user.MobileNumber }, JsonRequestBehavior.AllowGet);
            }
            catch (Exception ex)
            {
                return Json(new { data = 0, error = ex.GetBaseException().Message }, JsonRequestBehavior.AllowGet);
            }
        }

        /// <summary>
        /// Opens the delay-justification form with today's Persian date and hour fields spanning
        /// 00:00 to 24:00 with zero duration.
        /// </summary>
        [AuthorizeUser(Permissions = new int[] { 121214 })]
        public ActionResult JustifiedDelay()
        {
            var model = new JustifiedDelayModel
            {
                DateFormatted = PersianDateTime.Now.ToShortDateString(),
                StartHour = "00:00",
                EndHour = "24:00",
                Duration = "00:00"
            };
            PopulateDelayTypes(model);
            return View(model);
        }

        /// <summary>
        /// Fills the delay-type dropdown and the service list. The card list is fetched once per
        /// call.
        /// </summary>
        private void PopulateDelayTypes(JustifiedDelayModel model)
        {
            var branchCards = cardService.GetAllActiveCards();
            model.DelayTypes = new List<SelectedItemWithMorePropertires>();

            // Only cards whose Card_Type contains the group marker (see CheckCardTypesIsGroup)
            // produce entries, and each such card produces exactly two.
            foreach (var group in branchCards.Where(card => CheckCardTypesIsGroup(card.Card_Type)))
            {
                // The first entry's value puts the DelayJustify status number first and the card
                // number second.
                model.DelayTypes.Add(
                    new SelectedItemWithMorePropertires
                    {
                        Value = $"{((int)EmployeeLastDayStatus.DelayJustify)}-{group.Card_No}",
                        Text = $"{Resources.GroupInsert} {group.Title}",
                        OrginalText = group.Title
                    });

                // The second entry reverses the order: card number first, then the GroupNormalWork
                // status number. Code that parses these values must check which side holds the
                // card number.
                model.DelayTypes.Add(
                    new SelectedItemWithMorePropertires
                    {
                        Value = $"{group.Card_No}-{((int)EmployeeLastDayStatus.GroupNormalWork)}",
                        Text = $"{group.Title} {Resources.To} {Resources.Normal}",
                        OrginalText = group.Title
                    });
            }

            // Sorting by display text interleaves the entries of different cards alphabetically,
            // so the two entries of one card need not be adjacent.
            model.DelayTypes = model.DelayTypes.OrderBy(a => a.Text).ToList();
            model.Services = serviceProvider.GetAllServices();
        }

        /// <summary>
        /// Saves a justified delay through the service after a light check on the hour fields.
        /// </summary>
        [HttpPost, ValidateAntiForgeryToken, AuthorizeUser(Permissions = new int[] { 121214 }, NeedAjaxWrittenPermission = true), AjaxOnly]
        public async Task<JsonResult> JustifiedDelay(JustifiedDelayModel model)
        {
            // The start hour, end hour and duration are required only when ListTypeOthers is 0. A
            // missing field returns code 222 without calling the service.
            if (model.ListTypeOthers == 0 && (string.IsNullOrWhiteSpace(model.StartHour) || string.IsNullOrWhiteSpace(model.EndHour) || string.IsNullOrWhiteSpace(model.Duration)))
                return Json(new { data = 222 }, JsonRequestBehavior.AllowGet);

            // The service result is serialized as it stands, so the client reads whatever shape
            // InsertDelayLogArchiveByCardNo returns.
            return Json(await serviceProvider.InsertDelayLogArchiveByCardNo(model), JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Prepares the hourly-permission form with two card lists built from the cached branch
        /// cards.
        /// </summary>
        [AuthorizeUser(Permissions = new int[] { 121215 })]
        public ActionResult ModifyHourlyPermission()
        {
            // The first list starts with a blank item whose value is "0". The POST rejects a
            // HourlyPerCashCard of 0, so leaving this blank selected fails validation.
            var model = new ModifyHourlyPermissionModel()
            {
                HourlyActiveCardsSelectListItems = new List<SelectListItem>()
                {
                    new SelectListItem
                    {
                        Text = string.Empty,
                        Value = "0"
                    }
                }
            };

            // Active cards whose Types contain the marker literal are appended after the blank
            // item.
            model.HourlyActiveCardsSelectListItems.AddRange(CachedParams.AllBranchCards.Where(a => a.IsActive == true && a.Types.Contains("〈ر-پ-ک〉")).ToList().Select(a => new SelectListItem { Text = a.Title, Value = a.Card_No.ToString() }).ToList());
            // Active cards without the marker go to the second list, so every active card appears
            // in exactly one of the two lists. Inactive cards appear in neither.
            model.HourlyCardsSelectListItems = CachedParams.AllBranchCards.Where(a => a.IsActive == true && !a.Types.Contains("〈ر-پ-ک〉")).ToList().Select(a => new SelectListItem { Text = a.Title, Value = a.Card_No.ToString() }).ToList();
            return View(model);
        }

        /// <summary>
        /// Validates the permission window and saves it, either for every card or for the chosen
        /// cards. Each failed check returns its own distinct data code, and the checks run in a
        /// fixed order.
        /// </summary>
        [HttpPost, ValidateAntiForgeryToken, AuthorizeUser(Permissions = new int[] { 121215 }, NeedAjaxWrittenPermission = true), AjaxOnly]
        public async Task<JsonResult> ModifyHourlyPermission(ModifyHourlyPermissionModel model)
        {
            // HourlyPerCashCard is checked first, so a request with several problems reports only
            // this one.
            if (model.HourlyPerCashCard == 0)
                return Json(new { data = 0 }, JsonRequestBehavior.AllowGet);

            if (model.Cards.Count == 0)
                return Json(new { data = 55 }, JsonRequestBehavior.AllowGet);

            if (string.IsNullOrWhiteSpace(model.SDate))
                return Json(new { data = -1 }, JsonRequestBehavior.AllowGet);

            if (string.IsNullOrWhiteSpace(model.EDate))
                return Json(new { data = -11 }, JsonRequestBehavior.AllowGet);

            // AsInt from System.Web.WebPages yields 0 for text that does not parse. Equal dates
            // are rejected as well, so the window must span at least two distinct date values.
            if (model.SDate.AsInt() >= model.EDate.AsInt())
                return Json(new { data = -111 }, JsonRequestBehavior.AllowGet);

            // Times are compared as integers, e.g. "0800" becomes 800 and "1700" becomes 1700,
            // which passes. An equal start and end is rejected.
            if (model.STime.AsInt() >= model.ETime.AsInt())
                return Json(new { data = -11111 }, JsonRequestBehavior.AllowGet);

            int result;

            // A -1 anywhere in Cards selects the call that takes no card list, and any other card
            // ids sent alongside it are ignored.
            if (model.Cards.Contains(-1))
            {
                result = await serviceProvider.InsertHourlyDelayConfiguration(model.SDate.AsInt(), model.EDate.AsInt(), model.STime.AsInt(), model.ETime.AsInt(), model.HourlyPerCashCard);
            }
            else
            {
                // Card ids are joined with underscores, e.g. [12, 40] becomes "12_40", for the
                // per-card insert.
                string cardsUsable = string.Join("_", model.Cards);
                result = await serviceProvider.InsertCardHourlyDelayConfiguration(model.SDate.AsInt(), model.EDate.AsInt(), model.STime.AsInt(), model.ETime.AsInt(), model.HourlyPerCashCard, cardsUsable);
            }

            return Json(new { data = result }, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Exports one day's card status report for status id as an xlsx file. The file is written
        /// to the HTTP response and the same bytes are also returned as JSON data.
        /// </summary>
        [HttpPost, AuthorizeUser(Permissions = new int[] { 121215 }), AjaxOnly]
        public async Task<JsonResult> GetDataFiles(int id, string date)
        {
            int returnData = 0;

            // An empty date returns data = 0 without querying.
            if (date.IsEmpty())
                return Json(new { data = returnData }, JsonRequestBehavior.AllowGet);

            var results = new List<ReportCompanyCurrentStatusModel>();
            // Every filter is fixed at -1 or empty and both bounds are the same date, so the query
            // covers one day with no narrowing.
            var model = new CompanyCurrentStatusModel { Status = id, Service = -1, Card = -1, Group = -1, ID = string.Empty, Name = string.Empty, UdaCard = -1, FromDate = date, ToDate = date };

            var data = await serviceProvider.GetDetailsBasedOnSelectedTabGenericAfterUpdate(model.Status, model.ID, model.Service, model.Card, model.Group, model.FromDate.AsInt(), model.ToDate.AsInt(), string.Empty, model.UdaCard, model.SortingOrder, 1);

            // A null result and an empty result both stop before any report work. The empty case
            // reports its count, which is 0.
            if (data == null)
                return Json(new { data = returnData }, JsonRequestBehavior.AllowGet);

            // returnData is only returned on the early exits. Past this point the reply carries
            // the file bytes instead.
            returnData = data.Count;

            if (data.Count < 1)
                return Json(new { data = returnData }, JsonRequestBehavior.AllowGet);

            // OthersCheckInfo is split on commas into an array, and a null value stays null. Rows
            // are ordered by the model's LastHour value.
            results = data.Select(a => new ReportCompanyCurrentStatusModel
            {
                EmpNo = a.EmpNo,
                PersonnelCode = a.PersonnelCode,
                CardStatus = a.CardStatus,
                FamilyName = a.FamilyName,
                StartHour = a.StartHour,
                EndHour = a.EndHour,
                EndHourInfo = a.EndHourInfo,
                Duration = a.Duration,
                CardNo = a.CardNo,
                ServiceNo = a.ServiceNo,
                GroupNo = a.GroupNo,
                CardStartHour = a.CardStartHour,
                CardEndHour = a.CardEndHour,
                EmpTitle = a.EmpTitle,
                UdaName = a.UdaName,
                CardTitle = a.CardTitle,
                ServiceTitle = a.ServiceTitle,
                GroupTitle = a.GroupTitle,
                DayInterval = a.DayInterval,
                ClientName = a.ClientName,
                UserName = a.UserName,
                OthersCheckInfo = a.OthersCheckInfo?.Split(',').ToArray(),
                CheckDetailsPersian = a.CheckDetailsPersian,
                Log_Id = a.Log_Id,
                SmsMobile = a.SmsMobile,
                Email = a.Email
            }).OrderBy(x => x.LastHour).ToList();

            // These lookups are dereferenced below only when the matching filter is not -1. With
            // the fixed -1 filters every parameter shows "--".
            var service = CachedParams.GeneralServices.FirstOrDefault(a => a.ID == model.Service);
            var group = CachedParams.AllBranchCards.FirstOrDefault(a => a.Card_No == model.Group);
            var card = CachedParams.AllBranchCards.FirstOrDefault(a => a.Card_No == model.Card);
            var uda = CachedParams.AllBranchCards.FirstOrDefault(a => a.Card_No == model.UdaCard);

            var titleStatus = ((CompanyCurrentStatus)model.Status).GetDisplay();
            // These key/value pairs become the report's Parameters variable, shown as the criteria
            // header.
            var parameters = new Dictionary<string, string>
            {
                {"محدوده", $"{model.FromDate} تا {model.ToDate}"},
                {"حالت گزارش", titleStatus},
                {"انتخاب گروه", model.Group == -1 ? "--" : $"{group.Card_No} {group.Title}"},
                {"انتخاب خدمت", model.Service == -1 ? "--" : $"{service.ID} {service.Title}"},
                {"انتخاب کارت", model.Card == -1 ? "--" : $"{card.Card_No} {card.Title}"},
                {"انتخاب کارت واحد", model.UdaCard == -1 ? "--" : $"{uda.Card_No} {uda.Title}"},
                {"شماره پرسنلی/ کد ملی", string.IsNullOrWhiteSpace(model.ID) ? "--" : model.ID},
                {"نام و نام خانوادگی", string.IsNullOrWhiteSpace(model.Name) ? "--" : model.Name}
            };

            //Report Engin
            StiReport report = new StiReport();
            // Hour strings in HHmm form are split after two characters with
            // CachedParams.TimeDivider inserted, e.g. "0830" becomes "08", the divider, "30", then
            // parsed as a double. An empty hour gives 0. EndHourInfo is split by /100 and %100,
            // e.g. 1745 gives 17:45 on a fixed day, so values outside 0–23 hours or 0–59 minutes
            // throw.
            var dataSource = results.Select(a => new
            {
                کد = a.PersonnelCode,
                نام_و_نام_خانوادگی = a.FamilyName,
                حالت_کارت_اصلی = a.CardStatus,
                مدت_زمان_حضور_تا_آن_لحظه = a.Duration,
                کارت_اصلی = a.CardNo + " - " + a.CardTitle,
                خدمت = a.ServiceNo + " - " + a.ServiceTitle,
                کارت_واحد = a.GroupNo + " - " + a.GroupTitle,
                واحد_سازمانی = a.UdaName,
                ساعت_شروع_کارت_اصلی = string.IsNullOrEmpty(a.CardStartHour) ? 0 : double.Parse($"{a.CardStartHour.Substring(0, 2)}{CachedParams.TimeDivider}{a.CardStartHour.Substring(2)}"),
                ساعت_پایان_کارت_اصلی = string.IsNullOrEmpty(a.CardEndHour) ? 0 : double.Parse($"{a.CardEndHour.Substring(0, 2)}{CachedParams.TimeDivider}{a.CardEndHour.Substring(2)}"),
                ساعت_شروع = string.IsNullOrEmpty(a.StartHour) ? 0 : double.Parse($"{a.StartHour.Substring(0, 2)}{CachedParams.TimeDivider}{a.StartHour.Substring(2)}"),
                ساعت_پایان = string.IsNullOrEmpty(a.EndHour) ? 0 : double.Parse($"{a.EndHour.Substring(0, 2)}{CachedParams.TimeDivider}{a.EndHour.Substring(2)}"),
                آخرین_پایان_تردد = new DateTime(2015, 1, 1, a.EndHourInfo.AsInt() / 100, a.EndHourInfo.AsInt() % 100, 0),
                روز = a.DayInterval,
                کاربر = a.UserName,
                کارت_های_دیگر_فعال = a.OthersCheckInfoStr,
                جزئیات_کارتها_فارسی = a.CheckDetailsPersian,
                آدرس_ایمیل = a.Email,
                شماره_همراه = a.SmsMobile,
            }).ToList();

            // The data source is registered under the name the templates expect, and then the
            // report is compiled.
            report.RegData(MyResources.Report_CompanyCurrentStatus_DataSourceName_V1_3, dataSource);
            report.Compile();

            // Orientation and the Parameters variable are set after Compile. Note that the
            // template is loaded later, at the Load call below.
            report.Pages[0].Orientation = StiPageOrientation.Landscape;
            // Each pair is formatted as "key|value,", the pairs pass through Join, and trailing
            // commas are trimmed so the last pair ends without one.
            report.Dictionary.Variables.Add("Parameters", string.Join(Environment.NewLine, parameters.Select(x => string.Format("{0}|{1},", x.Key, x.Value)).Join().TrimEnd(",".ToCharArray())));

            //Create a MemoryStream:
            HttpResponse Response = System.Web.HttpContext.Current.Response;
            // The response is cleared so the file bytes written below are the only body content.
            Response.Clear();

            MemoryStream mem = new MemoryStream();
            // The default template covers any status not matched in the chain below.
            string path = $"/Stimulsoft/ReportTemplates/Rpt_2-7-5-2-2_v1.3.mrt";

            if (model.Status == (int)CompanyCurrentStatus.AllCards)
                path = $"/Stimulsoft/ReportTemplates/Rpt_2-5-1-2_v1.3.mrt";
            else if (model.Status == (int)CompanyCurrentStatus.Charged)
                path = $"/Stimulsoft/ReportTemplates/Rpt_2-5-3-2_v1.3.mrt";
            else if (model.Status == (int)CompanyCurrentStatus.Expired)
                path = $"/Stimulsoft/ReportTemplates/Rpt_2-7-3-2_v1.3.mrt";
            else if (model.Status == (int)CompanyCurrentStatus.EarlyEntry)
                path = $"/Stimulsoft/ReportTemplates/Rpt_2-7-4-2_v1.3.mrt";
            else if (model.Status == (int)CompanyCurrentStatus.Remained)
                path = $"/Stimulsoft/ReportTemplates/Rpt_2-7-6-2_v1.3.mrt";
            else if (model.Status == (int)CompanyCurrentStatus.Absent)
                path = $"/Stimulsoft/ReportTemplates/Rpt_2-7-7-2_v1.3.mrt";

            // Server.MapPath turns the virtual template path into a file path on the server.
            report.Load(Server.MapPath(path));
            report.Render();

            // The exporter is set for right-to-left output with all pages on one sheet. Column
            // widths and row heights come from fixed configuration strings that the configuration
            // classes parse.
            using (Excel2010Service exportService = new Excel2010Service())
            {
                exportService.ExportRtlLeaveSpaceColsWidthConfigurable = new ColsWidthByPercentConfiguration("045_018_020_020_012_016_016_012_016_016_012_014_007_007_007_007_007_017_015_010_009_013_031_031_019_010_020_015_011_012_011_022_014_009_020_020_011_011_011_012_012_014_015_012_013_013_025_013_012_013_013_014_035_027_012_025_017_023_023_008_010_013_014_016_016_016_020_010");
                exportService.ExportRtlLeaveSpaceRowsHeightConfigurable = new RowsHeightByPercentConfiguration("1-100;2-5;3-5;4-5;5-90;6-50;7-50;8-50;9-92;10-92;11-92;12-92;13-92;14-92;15-92;16-92;17-92;18-92;19-92;20-92;21-100;22-92;23-92;24-92;25-92;26-92;27-92;28-92;29-92;30-92;31-70;32-92;33-92;");
                mem.Seek(0, SeekOrigin.Begin);
                exportService.ExportRtl = true;
                exportService.ExportPageForEachSheet = false;

                // The report is exported in the Excel2007 format using the configured
                // Excel2010Service.
                using (MemoryStream outputStream = report.ExportDocument(StiExportFormat.Excel2007, exportService))
                {
                    //Create byte array
                    byte[] arr = new byte[outputStream.Length];
                    // The stream is rewound before copying so Read starts at the first byte. The
                    // cast to int limits the copy to streams under 2 GB.
                    outputStream.Position = 0;
                    outputStream.Read(arr, 0, (int)outputStream.Length);
                    // GetResponse receives the bytes together with the xlsx extension and the
                    // download name.
                    Response.GetResponse(arr, "xlsx", "گزارش وضعیت کارتها در تاریخ");

                    return new JsonResult { Data = arr, JsonRequestBehavior = JsonRequestBehavior.AllowGet };
                }
            }
        }

        /// <summary>
        /// Exports one report per day from sdate to edate inclusive and merges them into a single
        /// workbook, one sheet per day, which is written to the response after the last day.
        /// </summary>
        [HttpPost, AuthorizeUser(Permissions = new int[] { 121215 }), AjaxOnly]
        public async Task<JsonResult> GetDataFilesBetweenDate(int id, string sdate, string edate)
        {
            int returnData = 0;

            // Either bound being empty returns data = 0 before any query.
            if (sdate.IsEmpty() || edate.IsEmpty())
                return Json(new { data = returnData }, JsonRequestBehavior.AllowGet);

            var results = new List<ReportCompanyCurrentStatusModel>();
            // As in GetDataFiles, all filters are fixed at -1 or empty. Only the status and the
            // date bounds vary.
            var model = new CompanyCurrentStatusModel { Status = id, Service = -1, Card = -1, Group = -1, ID = string.Empty, Name = string.Empty, UdaCard = -1, FromDate = sdate, ToDate = edate };

            var data = await serviceProvider.GetDetailsBasedOnSelectedTabGenericAfterUpdate(model.Status, model.ID, model.Service, model.Card, model.Group, model.FromDate.AsInt(), model.ToDate.AsInt(), string.Empty, model.UdaCard, model.SortingOrder, 1);

            List<DateTime> arrayDates = new List<DateTime>();
            // The date list includes both ends. If sdate converts to a later date than edate, the
            // list is empty, nothing is written to the response and only the zero-byte reply is
            // returned.
            for (DateTime d = sdate.AsInt().ToDateTime3(); d <= edate.AsInt().ToDateTime3(); d = d.AddDays(1))
            {
                arrayDates.Add(d);
            }
            // counter tracks how many days have been merged so the workbook is sent exactly once,
            // after the final day.
            int counter = 0;
            int totalDateCount = arrayDates.Count();
            string fileName = "گزارش وضعیت کارتها در تاریخ جدول بسته به تاریخ.xlsx";
            HttpResponse Response = System.Web.HttpContext.Current.Response;
            Response.Clear();
            // The combined workbook collects one copied worksheet per day.
            using (var excelWorkbook = new XLWorkbook())
            {
                foreach (DateTime date in arrayDates)
                {
                    // The day is converted to its integer form and used as both the lower and the
                    // upper bound of the query.
                    int dateAsInt = date.ToInt().ToString().AsInt();
                    var data2 = await serviceProvider.GetDetailsBasedOnSelectedTabGenericAfterUpdate(model.Status, model.ID, model.Service, model.Card, model.Group, dateAsInt, dateAsInt, string.Empty, model.UdaCard, model.SortingOrder, 1);

                    // A null result for any day abandons the whole export and returns data = 0,
                    // and the sheets merged so far are discarded.
                    if (data2 == null)
                        return Json(new { data = returnData }, JsonRequestBehavior.AllowGet);

                    // An empty day is not skipped. It still renders a report and adds a sheet.
                    returnData = data2.Count;

                    results = data2.Select(a => new ReportCompanyCurrentStatusModel
                    {
                        EmpNo = a.EmpNo,
                        PersonnelCode = a.PersonnelCode,
                        CardStatus = a.CardStatus,
                        FamilyName = a.FamilyName,
                        StartHour = a.StartHour,
                        EndHour = a.EndHour,
                        EndHourInfo = a.EndHourInfo,
                        Duration = a.Duration,
                        CardNo = a.CardNo,
                        ServiceNo = a.ServiceNo,
                        GroupNo = a.GroupNo,
                        CardStartHour = a.CardStartHour,
                        CardEndHour = a.CardEndHour,
                        EmpTitle = a.EmpTitle,
                        UdaName = a.UdaName,
                        CardTitle = a.CardTitle,
                        ServiceTitle = a.ServiceTitle,
                        GroupTitle = a.GroupTitle,
                        DayInterval = a.DayInterval,
                        ClientName = a.ClientName,
                        UserName = a.UserName,
                        OthersCheckInfo = a.OthersCheckInfo?.Split(',').ToArray(),
                        CheckDetailsPersian = a.CheckDetailsPersian,
                        Log_Id = a.Log_Id,
                        SmsMobile = a.SmsMobile,
                        Email = a.Email
                    }).OrderBy(x => x.LastHour).ToList();

                    var service = CachedParams.GeneralServices.FirstOrDefault(a => a.ID == model.Service);
                    var group = CachedParams.AllBranchCards.FirstOrDefault(a => a.Card_No == model.Group);
                    var card = CachedParams.AllBranchCards.FirstOrDefault(a => a.Card_No == model.Card);
                    var uda = CachedParams.AllBranchCards.FirstOrDefault(a => a.Card_No == model.UdaCard);

                    var titleStatus = ((CompanyCurrentStatus)model.Status).GetDisplay();
                    var parameters = new Dictionary<string, string>
                    {
                        {"تاریخ", $"{dateAsInt}"},
                        {"حالت گزارش", titleStatus},
                        {"انتخاب گروه", model.Group == -1 ? "--" : $"{group.Card_No} {group.Title}"},
                        {"انتخاب خدمت", model.Service == -1 ? "--" : $"{service.ID} {service.Title}"},
                        {"انتخاب کارت", model.Card == -1 ? "--" : $"{card.Card_No} {card.Title}"},
                        {"انتخاب کارت واحد", model.UdaCard == -1 ? "--" : $"{uda.Card_No} {uda.Title}"},
                        {"شماره پرسنلی/ کد ملی", string.IsNullOrWhiteSpace(model.ID) ? "--" : model.ID},
                        {"نام و نام خانوادگی", string.IsNullOrWhiteSpace(model.Name) ? "--" : model.Name}
                    };

                    //Report Engin
                    StiReport report = new StiReport();
                    // The row mapping, hour parsing and template choice repeat GetDataFiles,
                    // except that the parameters show this single day.
                    var dataSource = results.Select(a => new
                    {
                        کد = a.PersonnelCode,
                        نام_و_نام_خانوادگی = a.FamilyName,
                        حالت_کارت_اصلی = a.CardStatus,
                        مدت_زمان_حضور_تا_آن_لحظه = a.Duration,
                        کارت_اصلی = a.CardNo + " - " + a.CardTitle,
                        خدمت = a.ServiceNo + " - " + a.ServiceTitle,
                        کارت_واحد = a.GroupNo + " - " + a.GroupTitle,
                        واحد_سازمانی = a.UdaName,
                        ساعت_شروع_کارت_اصلی = string.IsNullOrEmpty(a.CardStartHour) ? 0 : double.Parse($"{a.CardStartHour.Substring(0, 2)}{CachedParams.TimeDivider}{a.CardStartHour.Substring(2)}"),
                        ساعت_پایان_کارت_اصلی = string.IsNullOrEmpty(a.CardEndHour) ? 0 : double.Parse($"{a.CardEndHour.Substring(0, 2)}{CachedParams.TimeDivider}{a.CardEndHour.Substring(2)}"),
                        ساعت_شروع = string.IsNullOrEmpty(a.StartHour) ? 0 : double.Parse($"{a.StartHour.Substring(0, 2)}{CachedParams.TimeDivider}{a.StartHour.Substring(2)}"),
                        ساعت_پایان = string.IsNullOrEmpty(a.EndHour) ? 0 : double.Parse($"{a.EndHour.Substring(0, 2)}{CachedParams.TimeDivider}{a.EndHour.Substring(2)}"),
                        آخرین_پایان_تردد = new DateTime(2015, 1, 1, a.EndHourInfo.AsInt() / 100, a.EndHourInfo.AsInt() % 100, 0),
                        روز = a.DayInterval,
                        کاربر = a.UserName,
                        کارت_های_دیگر_فعال = a.OthersCheckInfoStr,
                        جزئیات_کارتها_فارسی = a.CheckDetailsPersian,
                        آدرس_ایمیل = a.Email,
                        شماره_همراه = a.SmsMobile,
                    }).ToList();

                    report.RegData(MyResources.Report_CompanyCurrentStatus_DataSourceName_V1_3, dataSource);
                    report.Compile();

                    report.Pages[0].Orientation = StiPageOrientation.Landscape;
                    report.Dictionary.Variables.Add("Parameters", string.Join(Environment.NewLine, parameters.Select(x => string.Format("{0}|{1},", x.Key, x.Value)).Join().TrimEnd(",".ToCharArray())));

                    //Create a MemoryStream:

                    MemoryStream mem = new MemoryStream();
                    // Template selection by status matches GetDataFiles: the same default and the
                    // same chain.
                    string path = $"/Stimulsoft/ReportTemplates/Rpt_2-7-5-2-2_v1.3.mrt";

                    if (model.Status == (int)CompanyCurrentStatus.AllCards)
                        path = $"/Stimulsoft/ReportTemplates/Rpt_2-5-1-2_v1.3.mrt";
                    else if (model.Status == (int)CompanyCurrentStatus.Charged)
                        path = $"/Stimulsoft/ReportTemplates/Rpt_2-5-3-2_v1.3.mrt";
                    else if (model.Status == (int)CompanyCurrentStatus.Expired)
                        path = $"/Stimulsoft/ReportTemplates/Rpt_2-7-3-2_v1.3.mrt";
                    else if (model.Status == (int)CompanyCurrentStatus.EarlyEntry)
                        path = $"/Stimulsoft/ReportTemplates/Rpt_2-7-4-2_v1.3.mrt";
                    else if (model.Status == (int)CompanyCurrentStatus.Remained)
                        path = $"/Stimulsoft/ReportTemplates/Rpt_2-7-6-2_v1.3.mrt";
                    else if (model.Status == (int)CompanyCurrentStatus.Absent)
                        path = $"/Stimulsoft/ReportTemplates/Rpt_2-7-7-2_v1.3.mrt";

                    report.Load(Server.MapPath(path));
                    report.Render();
                    // The exported bytes outlive the exporter so they can be reopened with
                    // ClosedXML below.
                    byte[] arr;
                    using (Excel2010Service exportService = new Excel2010Service())
                    {
                        exportService.ExportRtlLeaveSpaceColsWidthConfigurable = new ColsWidthByPercentConfiguration("045_018_020_020_012_016_016_012_016_016_012_014_007_007_007_007_007_017_015_010_009_013_031_031_019_010_020_015_011_012_011_022_014_009_020_020_011_011_011_012_012_014_015_012_013_013_025_013_012_013_013_014_035_027_012_025_017_023_023_008_010_013_014_016_016_016_020_010");
                        exportService.ExportRtlLeaveSpaceRowsHeightConfigurable = new RowsHeightByPercentConfiguration("1-100;2-5;3-5;4-5;5-90;6-50;7-50;8-50;9-92;10-92;11-92;12-92;13-92;14-92;15-92;16-92;17-92;18-92;19-92;20-92;21-100;22-92;23-92;24-92;25-92;26-92;27-92;28-92;29-92;30-92;31-70;32-92;33-92;");
                        mem.Seek(0, SeekOrigin.Begin);
                        exportService.ExportRtl = true;
                        exportService.ExportPageForEachSheet = false;

                        using (MemoryStream outputStream = report.ExportDocument(StiExportFormat.Excel2007, exportService))
                        {
                            //Create byte array
                            arr = new byte[outputStream.Length];
                            outputStream.Position = 0;
                            outputStream.Read(arr, 0, (int)outputStream.Length);
                        }
                    }
                    // The Gregorian day is converted to its Persian short date and split on '/'.
                    // The first three parts name the sheet.
                    string persianDate = date.ToPersianDateTime().ToShortDateString();
                    string[] persianDateNames = persianDate.Split('/');

                    using (MemoryStream stream = new MemoryStream(arr))
                    {
                        // The sheet name is the bracketed Persian date with dashes, e.g. parts
                        // 1400, 07, 15 give "[1400-07-15]". This keeps each day's sheet name
                        // unique within the workbook.
                        string tempString = $"[{persianDateNames[0]}-{persianDateNames[1]}-{persianDateNames[2]}]";
                        var excelPackage = new ClosedXML.Excel.XLWorkbook(stream);
                        var workSheet = excelPackage.Worksheet(1);
                        // Only the first worksheet of each day's export is copied into the
                        // combined workbook.
                        workSheet.CopyTo(excelWorkbook, tempString);
                        // With three days, counter runs 0, 1, 2, and the workbook is written when
                        // counter reaches 2, after the third sheet has been added.
                        if (counter == (totalDateCount - 1))
                            Response.GetResponse(excelWorkbook, fileName);
                        counter++;
                    }

                }
                // The JSON reply holds a single zero byte. The file itself has already gone out
                // through the response.
                byte myByte = Byte.Parse("0");
                return new JsonResult { Data = new { dataArray = myByte }, JsonRequestBehavior = JsonRequestBehavior.AllowGet };

            }

        }

        /// <summary>
        /// A null or whitespace type string is never a group. Otherwise the result is whether the
        /// string contains the group marker literal.
        /// </summary>
        private static bool CheckCardTypesIsGroup(string cardTypes)
        {
            return !string.IsNullOrWhiteSpace(cardTypes) && cardTypes.Contains("〈گ〉");
        }

        /// <summary>
        /// Maps a JSON array of over entries to DtoOver items. Date goes through AsInt, so an
        /// unparsable date becomes 0, and Description is carried into OverDescription.
        /// </summary>
        private static List<DtoOver> DeserializeOvers(string modelOvers)
        {
            var oversJsonModel = JsonConvert.DeserializeObject<List<OversJsonModel>>(modelOvers);
            var overs = oversJsonModel.Select(c => new DtoOver()
            {
                EmpNo = c.EmpNo,
                Date = c.Date.AsInt(),
                Exit = c.Exit,
                Duration = c.Duration,
                LogArchiveRecordId = c.LogArchiveRecordId,
                ExitCard = c.ExitCard,
                OverDescription = c.Description
            }).ToList();
            return overs;
        }

        /// <summary>
        /// Plain per-employee row holding contact details and the three counts: absents, incomplete
        /// traffic and KasrKarTime.
        /// </summary>
        private class EmployeeAttendanceRow
        {
            public int EmpNo { get; set; }
            public string FamilyName { get; set; }
            public string GroupTitle { get; set; }
            public string SectionTitle { get; set; }
            public string Email { get; set; }
            public int AbsentCount { get; set; }
            public int IncompleteTrafficCount { get; set; }
            public int KasrKarTime { get; set; }
            public string MobileNumber { get; set; }
            public byte Gender { get; set; }
        }
    }
}
