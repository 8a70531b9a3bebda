/*
 * Builds one page of the shift-details grid for a week-based date range and returns it as a
 * knockout grid model. Paging, filter and sort come from the arguments, or from the grid cookie on
 * AJAX requests. Employees are queried with their daily data, and each becomes a row dictionary
 * holding per-day entries and an HTML table counting its days per shift. A second tally, shared
 * across all rows on the page, counts shifts per day position; it is rendered as HTML tables into
 * ViewBag together with the selected section numbers. Paging figures come from MdsGridViewHelper
 * using the total employee count.
 */
namespace Dalnoro.Web.Controllers
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text.RegularExpressions;
    using System.Threading.Tasks;
    using System.Web.Mvc;
    using Dalnoro.Common.Predicate;
    using Dalnoro.SharedConcepts.Dto;
    using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;
    using Dalnoro.Web.Models;
    using Dalnoro.Web.Models.ViewModels;

    public partial class ShiftsController : BaseController
    {
        private async Task<MdsKnockoutGridViewModel> ShiftDetailsGridViewAsync(string filteringString = "", string sortingString = "", short pageNumber = 0, int week = 0)
        {
            // On AJAX requests the passed page, filter and sort arguments are ignored and replaced
            // by the cookie values.
            if (Request.IsAjaxRequest())
            {
                // Using Cookies
                GridViewCookieData cookieData = MdsGridViewHelper.GetGridViewCookieData("");
                pageNumber = cookieData.PageNumber;
                filteringString = cookieData.FilteringString;
                sortingString = cookieData.SortingString;
            }

            // Removing SecNo bug
            filteringString = filteringString.Replace("Sec_No=[]¤3", "");

            // Regex to extract numbers
            Regex r = new Regex(@"\d+(?=[,\]])");
            List<int> selectedSectionNumbers = new List<int> { };
            // Numbers are extracted only when the request is not a postback or not AJAX, so an
            // AJAX postback leaves the list empty.
            if (!ViewBag.IsPostBack || Request.IsAjaxRequest() == false)
            {
                // Each run of digits directly followed by a comma or closing bracket matches, so
                // "[3,12]" yields 3 and 12.
                foreach (Match m in r.Matches(filteringString))
                {
                    string numberStr = m.Value;
                    // A digit run too long for int fails to parse, and number is then 0.
                    bool parsed = int.TryParse(numberStr, out int number);
                    selectedSectionNumbers.Add(number);

                    if (number == 0)
                    {
                        selectedSectionNumbers.Add(number);
                    }
                }
            }

            ViewBag.SelectedSectionNumbers = selectedSectionNumbers;

            // The page size of 20 is used both for the query and for the page-count arithmetic
            // below.
            short itemsPerPage = 20;
            var criteria = MdsGridViewHelper.CreateGridViewCriteria<DtoEmployee>(filteringString, sortingString, pageNumber, itemsPerPage, new List<string>());
            // When the sort string yields no sort, employees are ordered by Family, then by Name.
            if (criteria.SortCondition == null)
            {
                criteria.SortCondition = SortCondition<DtoEmployee>.OrderBy(q => q.Family).ThenBy(q => q.Name);
            }

            // Employees whose Is_Uniq equals 1 are excluded in addition to any user filter.
            criteria.Criteria.And(q => q.Is_Uniq, OperatorEnum.NotEqual, (short)1);

            // The reference date is today shifted by whole weeks; week = -1 gives seven days
            // earlier.
            var dtFortnightStart = DateTime.Now;
            dtFortnightStart = dtFortnightStart.AddDays(7 * week);
            // The first and second elements of the returned array are used as the start and end of
            // the queried range.
            var twoWeeksDateRange = dtFortnightStart.GetStartAndEndPersianWeek();

            // The loaded EmployeeOtherInfo supplies FamilyName, SectionTitle and PositionTitle,
            // and MorMam supplies each day's MorMam value.
            var configurationFlags = new DtoDataOrganizerConfiguration { LoadMorMam = true, LoadEmployeeOtherInfo = true };
            var items = await this.employees.EmployeeGetDayRelatedDataWithConfigAsync(criteria, twoWeeksDateRange[0], twoWeeksDateRange[1], configurationFlags);

            // A later page that comes back empty, for example after the filter narrowed the
            // results, falls back to page 1 and is queried again, so CurrentPage matches the rows
            // shown.
            if (pageNumber > 1 && items.Count == 0)
            {
                pageNumber = 1;
                criteria.PaginationData.PageNumber = 1;
                items = await this.employees.EmployeeGetDayRelatedDataWithConfigAsync(criteria, twoWeeksDateRange[0], twoWeeksDateRange[1], configurationFlags);
            }

            int totalItems = items.Count;
            // The count query is skipped when page 1 is not full: 13 rows on page 1 means a total
            // of 13, while 20 rows or any other page asks GetEmployeeCountAsync.
            if (items.Count >= itemsPerPage || pageNumber != 1)
            {
                totalItems = await this.employees.GetEmployeeCountAsync(criteria);
            }

            MdsKnockoutGridViewModel memoryPagingGridModel = new MdsKnockoutGridViewModel { Rows = new List<Dictionary<object, object>> { } };
            // RowNumber restarts at 1 on every page; it is not offset by the page number.
            int startSerialNumber = 0;

            // One entry per day position, shared across every employee on this page.
            List<HorizantalContentShift> horisontalShiftLst = new List<HorizantalContentShift>();

            foreach (var item in items)
            {
                startSerialNumber++;

                Dictionary<object, object> dict = new Dictionary<object, object>
                    {
                        { "RowNumber", startSerialNumber },
                        { "EmpNo", ((DtoEmployee)item.Employee).Emp_No },
                        { "PersNo", ((DtoEmployee)item.Employee).Pers_No },
                        { "FamilyName", item.EmployeeOtherInfo.FamilyName },
                        { "SectionTitle", item.EmployeeOtherInfo.SectionTitle },
                        { "IsUnique", ((DtoEmployee)item.Employee).Is_Uniq },
                        { "PositionTitle", item.EmployeeOtherInfo.PositionTitle },
                    };
                // 1-based position in DailyInformation, used both as DayOrder and as the key of
                // the horizontal tally.
                int dayVarOrder = 1;
                var hasSomeNotEmptyDay = false;
                List<object> daysData = new List<object>();

                // If every day has status 0, DaysInfo stays empty and the employee adds nothing to
                // the horizontal tally; the same flag is stored as undefinedDayInfo.
                hasSomeNotEmptyDay = item.DailyInformation.Where(t => t.CalendarDayStatusEnum > 0).Count() > 0;
                if (hasSomeNotEmptyDay == true)
                {
                    var dailyInformation = item.DailyInformation;
                    foreach (var dayItem in dailyInformation)
                    {
                        // The Persian date is parsed only to set DayOfWeek, which is a bool that
                        // is true on Friday.
                        var dayData = MD.PersianDateTime.PersianDateTime.Parse(dayItem.DatePersian);
                        daysData.Add(new
                        {
                            Emp_No = ((DtoEmployee)item.Employee).Emp_No,
                            Day = dayItem.DatePersian,
                            DayOrder = dayVarOrder,
                            DayOfWeek = dayData.DayOfWeek == DayOfWeek.Friday,
                            ShiftNo = dayItem.Shift == null ? 0 : dayItem.Shift.Shift_No,
                            ShiftId = dayItem.Shift == null ? string.Empty : dayItem.Shift.Shift_Id,
                            CalendarDayStatusEnum = (short)dayItem.CalendarDayStatusEnum,
                            CalendarDayTypeEnum = (short)dayItem.DayTypeEnum,
                            EmployeeWorkDayStatusEnum = dayItem.WorkProgramEnum.GetValueOrDefault(),
                            MorMam = dayItem.DailyMorMam == null ? 0 : ((DtoMor_Mam)dayItem.DailyMorMam).Type,
                        });

                        // Only days with a shift whose Shift_No is above 0 are tallied.
                        if (dayItem.Shift != null && dayItem.Shift.Shift_No > 0)
                        {
                            // This finds or creates the bucket for this day position. Inside it,
                            // shifts are matched by Shift_Id, so three employees on shift "A" at
                            // day 2 leave that bucket with "A" counted 3.
                            var shiftContent = horisontalShiftLst.Where(k => k.dayIndex == dayVarOrder).FirstOrDefault();
                            if ((object)shiftContent == null)
                            {
                                HorizantalContentShift hShift = new HorizantalContentShift { dayIndex = dayVarOrder, Shifts = new List<ContentShift>() };
                                hShift.Shifts.Add(new ContentShift { Shift_Id = dayItem.Shift == null ? string.Empty : dayItem.Shift.Shift_Id, Shift_No = dayItem.Shift.Shift_No, Count = 1 });

                                horisontalShiftLst.Add(hShift);
                            }
                            else
                            {
                                var shiftfound = shiftContent.Shifts.Where(n => string.Equals(n.Shift_Id, dayItem.Shift == null ? string.Empty : dayItem.Shift.Shift_Id)).FirstOrDefault();
                                if ((object)shiftfound == null)
                                {
                                    shiftfound = new ContentShift { Shift_Id = dayItem.Shift == null ? string.Empty : dayItem.Shift.Shift_Id, Shift_No = dayItem.Shift.Shift_No, Count = 1 };
                                    shiftContent.Shifts.Add(shiftfound);
                                }
                                else
                                {
                                    var count = shiftfound.Count;
                                    shiftfound.Count = count + 1;
                                }
                            }
                        }

                        dayVarOrder = dayVarOrder + 1;
                    }
                }

                dict.Add("DaysInfo", daysData);
                // This groups all of the employee's days by Shift_No, with null shifts under 0. It
                // runs even when hasSomeNotEmptyDay is false.
                var shiftsBreakDown = item.DailyInformation.GroupBy(j => j.Shift == null ? (short)0 : j.Shift.Shift_No, (key, group) => new { GroupName = key, count = group.Count() }).ToList();

                // The header labels come from localized resources.
                string htmlTable = @"<table class='table  table-bordered'>
                                       <thead> <tr>
                                          <th style='width:20px' class='text-center'> " + Dalnoro.Web.Properties.Resources.Shift + "</th>" + "<th style='width:10px' class='text-center'>" + Dalnoro.Web.Properties.Resources.Number + "</th></tr></thead>" + "<tbody>";

                foreach (var shItem in shiftsBreakDown)
                {
                    if (shItem.GroupName > 0)
                    {
                        // The first day with this shift number supplies the label: Shift_Id if it
                        // is non-empty, otherwise the number. The label is HTML-encoded.
                        var detailEntity = item.DailyInformation.Where(f => f.Shift != null && f.Shift.Shift_No == shItem.GroupName).FirstOrDefault();
                        htmlTable += string.Format("<tr><td style='width:20px' class='text-center'>{0}</td><td style='width:10px' class='text-center'>{1}</td></tr>", System.Web.HttpUtility.HtmlEncode(!string.IsNullOrEmpty(detailEntity.Shift.Shift_Id) ? detailEntity.Shift.Shift_Id : detailEntity.Shift.Shift_No.ToString()), shItem.count);
                    }
                }

                htmlTable += "</tbody></table>";

                // When every group is 0 (no day has a shift), or DailyInformation is empty (0
                // groups equals 0), VerticalContent becomes an empty string.
                if (shiftsBreakDown.Where(n => n.GroupName == 0).Count() == shiftsBreakDown.Count)
                {
                    htmlTable = string.Empty;
                }

                dict.Add("VerticalContent", htmlTable);
                dict.Add("undefinedDayInfo", hasSomeNotEmptyDay);
                memoryPagingGridModel.Rows.Add(dict);
            }

            List<string> shiftsHorizantlHtmLStock = new List<string> { };

            // Tables are ordered by day position, but positions with no shift have no bucket, so a
            // list index need not equal its day position.
            foreach (var item in horisontalShiftLst.OrderBy(d => d.dayIndex))
            {
                string htmlTable = @"<table class='table  table-bordered'>
                                       <thead> <tr>
                                          <th style='width:50px' class='text-center'>" + Dalnoro.Web.Properties.Resources.Shift + "</th>" + "<th style='width:25px' class='text-center'>" + Dalnoro.Web.Properties.Resources.Number + "</th></tr></thead>" + "<tbody>";

                foreach (var itm in item.Shifts)
                {
                    htmlTable += string.Format("<tr><td class='text-center'>{0}</td><td class='text-center'>{1}</td></tr>", System.Web.HttpUtility.HtmlEncode(!string.IsNullOrEmpty(itm.Shift_Id) ? itm.Shift_Id : itm.Shift_No.ToString()), itm.Count);
                }

                htmlTable += "</tbody></table>";

                shiftsHorizantlHtmLStock.Add(htmlTable);
            }

            ViewBag.HorizantalContent = shiftsHorizantlHtmLStock;
            // The total is shown through ToMoneyFormat; TotalPages is derived from it and the page
            // size of 20, then passed into GetPaging.
            memoryPagingGridModel.FoundItems = totalItems.ToMoneyFormat();
            memoryPagingGridModel.CurrentPage = pageNumber;
            memoryPagingGridModel.TotalPages = MdsGridViewHelper.GetCountOfPage(totalItems, itemsPerPage);
            memoryPagingGridModel.ItemsPerPage = itemsPerPage;
            memoryPagingGridModel.Paging = MdsGridViewHelper.GetPaging(totalItems, pageNumber, memoryPagingGridModel.TotalPages);

            return memoryPagingGridModel;
        }
    }
}
