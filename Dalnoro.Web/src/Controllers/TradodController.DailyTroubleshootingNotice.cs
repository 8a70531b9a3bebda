/*
 * Builds a monthly attendance-problem email for one employee from an HTML template and mails it,
 * answering the request with a JSON status object. The action checks that a mail server is set up
 * and loads the employee. It then starts the daily troubleshooting query for the month's boundary
 * dates and awaits it only after the template is loaded, so both proceed together. Placeholders in
 * the template's email-content element are filled, and two template rows are cloned in alternation
 * for each reported problem, then removed. Mail failures and other exceptions each produce their
 * own JSON reply.
 */
using Dalnoro.Common;
using Dalnoro.Common.Predicate;
using Dalnoro.SharedConcepts;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;
using MD.PersianDateTime;
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Web.Mvc;
using DalnoroDefinitions = Dalnoro.SharedConcepts.DalnoroDefinitions;

namespace Dalnoro.Web.Controllers
{
    public partial class TradodController : BaseController
    {
        #region AbsentWithdrawalInProgressController-Actions

        /// <summary>
        /// Every path returns JSON with a Successful flag. Failures before sending carry only a
        /// message or the employee's identity fields, and any other exception becomes a model-error
        /// object.
        /// </summary>
        public async Task<JsonResult> SendDailyTroubleshootingNoticeEmailAsync(int emp_no, int month, int year, bool isSummary, string searchText)
        {
            // The check uses the current Persian year and month, not the requested ones, so a past
            // month can still be sent once this month has a server configured.
            if (StaticAssets.HasEmailServer(PersianDateTime.Now.Year, PersianDateTime.Now.Month) == false)
                return Json(new
                {
                    Emp_No = emp_no.ToString(),
                    Successful = false,
                    Message = "مشخصات سرور ایمیل وارد نشده است."
                });
            try
            {
                #region Search-Employee

                // The criteria limit the troubleshooting query to the single emp_no being
                // notified.
                var predicate = new ServicePredicateBuilder<DtoEmployeeSummaryInformation>();
                predicate.Criteria = Criteria<DtoEmployeeSummaryInformation>
                                            .True()
                                            .And(q => q.Emp_No, OperatorEnum.Equal, emp_no);

                var employee = await employeeService.EmployeeGetEmployeeByIdAsync(emp_no);
                // The month name and year used in the subject and body come from the requested
                // year (the current one when none is given, as for the dates) and month.
                var today = new PersianDateTime(year > 0 ? year : PersianDateTime.Now.Year, month, 1);
                // The PersianDateTime above is built before this check, so an invalid month throws
                // there and ends in the outer catch rather than here.
                if (employee == null)
                    return Json(new
                    {
                        Emp_No = emp_no.ToString(),
                        Successful = false,
                        Message = "کاربر مورد نظر یافت نشد."
                    });
                if (employee.Email.IsNullOrEmpty())
                    return Json(new
                    {
                        Emp_No = employee.Emp_No.ToCurrentCultureNumber(),
                        FamilyName = employee.FamilyName,
                        Section = employee.Section?.Title,
                        Group = employee.Group?.Title,
                        Successful = false,
                        Message = "ایمیل کاربر ثبت نشده است."
                    });
                #endregion Search-Employee

                // Element 0 is the start date and element 1 is the end date of the requested
                // month; both go to the query as DateTime values.
                var dates = GetMonthBoundaryDates(year, month);
                var fromDate = dates[0];
                var toDate = dates[1];

                // The task is not awaited here. Its result, or any exception, surfaces at the
                // foreach below.
                var troubleshootings = karkardService.KarkerdDailyTroubleshootingAsync(predicate,
                                                                 fromDate.ToDateTime(),
                                                                 toDate.ToDateTime(),
                                                                 true,
                                                                 true,
                                                                 BuildTroubleshootingConditions(isSummary, searchText));

                HtmlAgilityPack.HtmlDocument htmlDoc = new HtmlAgilityPack.HtmlDocument();
                htmlDoc.Load(TemplatePaths.TrubleshootingNoticeEmail, System.Text.Encoding.UTF8);
                HtmlAgilityPack.HtmlNode emailContentElement = htmlDoc.GetElementbyId("email-content");
                // Setting InnerHtml re-parses the element's children, so node references taken
                // before these replacements would be detached. That is why tbody is looked up only
                // afterwards.
                emailContentElement.InnerHtml = emailContentElement.InnerHtml.Replace("{year}", $"{today.Year.ToCurrentCultureNumber()}");
                emailContentElement.InnerHtml = emailContentElement.InnerHtml.Replace("{monthname}", $"{today.MonthName}");

                var tbody = emailContentElement.SelectSingleNode("//tbody");
                // The template needs at least two elements with id item-cell. The first and second
                // become the even and odd row templates, and fewer than two makes the indexing
                // throw into the outer catch.
                var tdCell = tbody.Descendants().Where(x => x?.Id == "item-cell").ToList();
                var itemCell = tdCell[0];
                var itemCellLast = tdCell[1];
                int ItemCounter = 0;
                foreach (var item in await troubleshootings)
                {
                    // Days with no absence state, complete traffic and a non-negative Kasr have
                    // nothing to report and produce no row.
                    if (item.AbsentState == DalnoroDefinitions.CalculationDayAbsentStateEnumeration.None
                    && item.IncompleteTraffic == false
                    && item.Kasr >= 0)
                        continue;
                    var _day = PersianDateTime.Parse(item.Date).ToShortDateString();
                    // The three checks are independent, so one day can add up to three rows. For
                    // example, a day that is absent with a Kasr of minus thirty minutes adds an
                    // absence row and a Kasr row.
                    if (item.AbsentState != DalnoroDefinitions.CalculationDayAbsentStateEnumeration.None)
                    {
                        // Parity of the running row count picks the template. Rows 0, 2, 4 clone
                        // the first cell and rows 1, 3 clone the second, so styling alternates
                        // across all rows, not per day.
                        var cloneElement1 = ItemCounter % 2 == 0 ? itemCell.CloneNode(true) : itemCellLast.CloneNode(true);
                        cloneElement1.InnerHtml = cloneElement1.InnerHtml.Replace("{date}", _day);
                        cloneElement1.InnerHtml = cloneElement1.InnerHtml.Replace("{title}", Web.Properties.Resources.Absence);
                        var _ = tbody.AppendChild(cloneElement1);
                        ItemCounter += 1;
                    }
                    if (item.IncompleteTraffic)
                    {
                        var cloneElement1 = ItemCounter % 2 == 0 ? itemCell.CloneNode(true) : itemCellLast.CloneNode(true);
                        cloneElement1.InnerHtml = cloneElement1.InnerHtml.Replace("{date}", _day);
                        cloneElement1.InnerHtml = cloneElement1.InnerHtml.Replace("{title}", Web.Properties.Resources.IncompleteMovement);
                        var _ = tbody.AppendChild(cloneElement1);
                        ItemCounter += 1;
                    }
                    if (item.Kasr < 0)
                    {
                        var cloneElement1 = ItemCounter % 2 == 0 ? itemCell.CloneNode(true) : itemCellLast.CloneNode(true);
                        cloneElement1.InnerHtml = cloneElement1.InnerHtml.Replace("{date}", _day);
                        // The row title is the Kasrkar resource followed by the duration text of
                        // the negative Kasr, converted to current-culture digits.
                        cloneElement1.InnerHtml = cloneElement1.InnerHtml.Replace("{title}", $"{Web.Properties.Resources.Kasrkar} {ExtensionMethods.ToCurrentCultureNumber(DalnoroDateAndTimeMethods.ConvertTimeDurationToString(item.Kasr))}");
                        tbody.AppendChild(cloneElement1);
                        ItemCounter += 1;
                    }
                }

                //remove itemCell
                var _1 = tbody.RemoveChild(itemCell);
                // The templates are removed only after all cloning, since every appended row
                // copies one of them. A month with no flagged days leaves the body with no
                // item-cell rows.
                var _2 = tbody.RemoveChild(itemCellLast);
                var _employee = employee;
                // A Gender of 0 selects the Mr resource; any other value selects Miss.
                var titleTitle = _employee.Gender == 0 ? Web.Properties.Resources.Mr : Web.Properties.Resources.Miss;
                titleTitle = $"{titleTitle} {_employee.NameFamily}";
                // This replacement runs after the rows are appended, so the rows survive the
                // re-parse. After it, tbody and the template references no longer point into the
                // element.
                emailContentElement.InnerHtml = emailContentElement.InnerHtml.Replace("{fullnametitle}", $"{titleTitle}");

                try
                {
                    // The subject is the resource format filled with the month name and the
                    // current-culture year. The body is only the email-content element's outer
                    // markup, not the whole template document.
                    await utilityService.SendMailAsync(_employee.Email,
                                                     string.Format(Web.Properties.Resources.AttendanceProblemsStringFormat
                                                                 , today.MonthName
                                                                 , today.Year.ToCurrentCultureNumber())
                                                   , emailContentElement.OuterHtml.Trim());
                }
                catch (Exception ex)
                {
                    // A send failure reports the same identity fields as success, with every
                    // nested exception message joined into Message.
                    return Json(new
                    {
                        Emp_No = _employee.Emp_No.ToCurrentCultureNumber(),
                        _employee.FamilyName,
                        Section = _employee.Section?.Title,
                        Group = _employee.Group?.Title,
                        Successful = false,
                        Message = WebExceptionHelper.GetAllExceptionMessageAsString(ex)
                    });
                }

                return Json(new
                {
                    Emp_No = _employee.Emp_No.ToCurrentCultureNumber(),
                    _employee.FamilyName,
                    Section = _employee.Section?.Title,
                    Group = _employee.Group?.Title,
                    Successful = true,
                    Message = ""
                });
            }
            catch (Exception e)
            {
                // Query errors, missing template nodes and invalid dates all land here, without
                // employee fields in the reply.
                return Json(WebExceptionHelper.GetModelErrorOfExceptionForJson(e));
            }
        }
        #endregion AbsentWithdrawalInProgressController-Actions
    }
}
