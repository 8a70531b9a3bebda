/*
 * Serves two screens of the groups controller: a paged, selectable group search grid and the
 * editor for a group's cycle program. BuildGroupsGrid feeds both the modal child action and the
 * AJAX grid endpoint. The cycle-program actions turn a group's day entries into HTML table rows
 * holding hidden GroupDetail[n][WorkTimeID] and GroupDetail[n][DayNum] inputs. The POST action
 * reads those inputs back, merges runs of the same work time, and hands the result to
 * AddCycleProgram. Row numbers and input indexes come from counting "<tr>" in the markup built so
 * far, so every row must add exactly one "<tr>".
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;
using AutoMapper;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.Common.Predicate;
using Dalnoro.Web.Assets.ClientsServices;
using Dalnoro.Web.Filters;
using Dalnoro.Web.Models;

namespace Dalnoro.Web.Controllers
{
    public partial class GroupsController : BaseController
    {
        #region Search

        /// <summary>
        /// Runs the query with default ordering. If the result is empty past page 1, it drops back
        /// to page 1. The total is estimated from the page when that is possible. For AJAX requests
        /// the page, filter and sort come from the grid cookie, so the arguments are ignored.
        /// </summary>
        private MdsKnockoutGridViewModel BuildGroupsGrid(int page = 1, string filtrationCriteria = "",
            string sortingCriteria = "")
        {
            // Stays empty for non-AJAX calls, so every row then renders with IsSelected false.
            var selectedRowsIds = new List<int>();
            if (Request.IsAjaxRequest())
            {
                // Overwrites all three criteria arguments, including a page already clamped by
                // GridViewData.
                var gridCookieData = MdsGridViewHelper.GetGridViewCookieData("SearchGroupsGridViewCookieName_MdGridView");
                selectedRowsIds = gridCookieData.SelectedRowsIds;
                page = gridCookieData.PageNumber;
                filtrationCriteria = gridCookieData.FilteringString;
                sortingCriteria = gridCookieData.SortingString;
            }
            var criteria = MdsGridViewHelper.CreateGridViewCriteria<DtoGroup>(filtrationCriteria, sortingCriteria,
                page, DefaultPageSize,
                new List<string>());
            // The default order applies only when the sorting string produced no sort condition.
            if (criteria.SortCondition == null)
            {
                criteria.SortCondition =
                    SortCondition<DtoGroup>.OrderBy(q => q.Grp_No).ThenBy(q => q.Title);
            }
            var queryResult = groupService.GroupGetList(criteria);

            // A page past the end, for example after a filter shrinks the result, falls back to
            // page 1. PaginationData is reset too because the query reads the page from the
            // criteria, not from the local variable.
            if (page > 1 && queryResult.Count == 0)
            {
                page = 1;
                criteria.PaginationData.PageNumber = 1;
                queryResult = groupService.GroupGetList(criteria);
            }

            var count = 0;

            // A separate count query runs only when the page may not be the last, or on page 1.
            // Otherwise the total is derived. For example, with page size 10, page 3 returning 4
            // rows gives 2*10+4 = 24.
            if (queryResult.Count >= DefaultPageSize || page == 1)
                count = groupService.GroupGetCount(criteria);
            else
                count = (page - 1) * DefaultPageSize + queryResult.Count;

            var resultModel = new MdsKnockoutGridViewModel
            {
                Rows = new List<Dictionary<object, object>>()
            };

            foreach (var temp in queryResult)
            {
                // Keys are the column names the client grid binds to. Both the raw and the
                // formatted group number are sent.
                var row = new Dictionary<object, object>
                {
                    {"GrpNo", temp.Grp_No},
                    {"GrpNoString", temp.Grp_No.ToMoneyFormat()},
                    {"Title", temp.Title.ToCurrentCultureNumber()},
                    {"IsSelected", selectedRowsIds.Contains(temp.Grp_No)}
                };

                resultModel.Rows.Add(row);
            }

            resultModel.FoundItems = count.ToMoneyFormat();
            resultModel.CurrentPage = page;
            // TotalPages is computed before Paging, which takes it as an input.
            resultModel.TotalPages = MdsGridViewHelper.GetCountOfPage(count, DefaultPageSize);
            resultModel.ItemsPerPage = DefaultPageSize;
            resultModel.Paging = MdsGridViewHelper.GetPaging(count, page, resultModel.TotalPages);
            resultModel.SelectedRowsIds = selectedRowsIds;
            return resultModel;
        }

        /// <summary>
        /// Renders the modal with the first page, unsorted-by-client defaults, unless the request
        /// is AJAX.
        /// </summary>
        [ChildActionOnly]
        public ActionResult SearchGroups()
        {
            var viewModel = BuildGroupsGrid();
            return View("~/Views/Groups/SearchGroupsModal.cshtml", viewModel);
        }

        [HttpPost]
        public JsonResult GridViewData(int page, string searchCriteria, string sortingCriteria)
        {
            // Pages below 1 are clamped to 1.
            var viewModel = BuildGroupsGrid(page: page <= 1 ? 1 : page, filtrationCriteria: searchCriteria,
                sortingCriteria: sortingCriteria);
            return Json(viewModel);
        }
        #endregion

        #region Cycle Program

        /// <summary>
        /// ViewBag.IsPostBack must already hold a bool. Grp_No is pre-filled with the next free
        /// number only on a first render, so a posted value is kept on redisplay.
        /// </summary>
        private async Task AddValueListToViewBag(GroupsManagementModel model)
        {
            var groupNo = await groupService.GetNextGroupNumberAsync();
            model.Group.NextGrpNo = groupNo;
            if (!ViewBag.IsPostBack)
                model.Group.Grp_No = model.Group.NextGrpNo;
        }

        /// <summary>
        /// Shows the cycle-program form for group id, with one table row per distinct work time.
        /// The POST action also calls this with id 0 to redisplay after errors.
        /// </summary>
        [AuthorizeUser(Permissions = new[] { (int)AccessManagement.WorkCalender })]
        public async Task<ActionResult> CycleProgram(short id = 0)
        {
            var model = new GroupCycleProgramViewModel();
            var groupWorkTime = new GroupManageWorkTimeViewModel(HttpContext);
            var dto = await groupService.GetGroupDetailsAsync(id);
            var result = Mapper.Map<GroupCycleProgramShowModel>(dto);
            var totalDays = await _wktService.GetLastDayOrMaxAsync(id);
            var day = await _wktService.GetDaysAsync(id);

            // Groups the day entries by work time and lists their day numbers. For example,
            // (3,day1),(5,day2),(3,day3) yields {3:"1,3"} and {5:"2"}.
            var result1 = from v in day
                          group v by v.WorkTime_ID into g
                          orderby g.Key
                          select new
                          {
                              ID = g.Key,
                              DayWorked = string.Join(",", g.Select(x => x.DayNum.ToString()))
                          };

            var workTimes = await _workTimeService.StandardWorkTimeGetListAsync(true);

            foreach (var itme in result1)
            {
                // Split runs on the string before this append. Starting from an empty string that
                // gives 1 for the first row, and then one more per completed row.
                model.WorkTimeTableData += "<tr><td class='hidden-xs'>" +
                                (model.WorkTimeTableData.Split(new string[] { "<tr>" }, StringSplitOptions.None).Length) +
                                "</td>";

                // Now the row's own "<tr>" is present, so Length-1 equals the displayed row
                // number. The first row therefore gets index 1 here, not 0.
                model.WorkTimeTableData += "<td class='text-center'><input name = 'GroupDetail[" +
                                (model.WorkTimeTableData.Split(new string[] { "<tr>" }, StringSplitOptions.None).Length - 1) +
                                "][WorkTimeID]' value='" + itme.ID + "' type='hidden'>" +
                                workTimes.FirstOrDefault(q => q.Key == itme.ID).Value + "</td >";

                model.WorkTimeTableData += "<td class='text-center'><input name = 'GroupDetail[" +
                                (model.WorkTimeTableData.Split(new string[] { "<tr>" }, StringSplitOptions.None).Length - 1) +
                                "][DayNum]' value='" + itme.DayWorked + "' type='hidden' class='c_dayWorkedItem'>" +
                                itme.DayWorked + "</td>";

                // The edit link repeats both hidden inputs under the same index. Its WorkTimeID
                // comes from model.FirstWorkTimeID rather than the row's own ID. The closing
                // "</tr>" ends the single "<tr>" this row contributed.
                model.WorkTimeTableData += "<td class='text-center'><a title = '" +
            T("Groups.WorkTimeModel.EditGridTooltip") + "' class='btn btn-default btn-sm' href='" + Url.Action("PersonnelWorkTimes", "WorkTimes") +
                       "'> <input name = 'GroupDetail[" + (model.WorkTimeTableData.Split(new string[] { "<tr>" }, StringSplitOptions.None).Length - 1) +
                       "][WorkTimeID]' value= " + model.FirstWorkTimeID.ID + " type = 'hidden'> <input name = 'GroupDetail[" +
                       (model.WorkTimeTableData.Split(new string[] { "<tr>" }, StringSplitOptions.None).Length - 1) + "][DayNum]' value = '" + itme.DayWorked +
                       "' type = 'hidden' class='c_dayWorkedItem'><i class='fa fa-pencil'></i> </a></td></tr>";
            }

            groupWorkTime.TotalDays = totalDays;
            // FirstWorkTimeID is set on groupWorkTime after the rows were built from
            // model.FirstWorkTimeID, and only when there is at least one day entry.
            if (day.Count > 0)
                groupWorkTime.FirstWorkTimeID.ID = day[0].WorkTime_ID;
            model.GroupWorkTime = groupWorkTime;
            model.GroupDayWorkTime = day;
            ViewBag.WorkTimes = await _workTimeService.StandardWorkTimeGetListAsync(true);
            ViewBag.Opreation = $"{nameof(GroupsController)}/{nameof(CycleProgram)}";
            ViewBag.Tempforgroupperiod = 0;
            // A grid criteria for page 1, built from a fixed sorting string and no filter.
            ViewBag.SortCondit = MdsGridViewHelper.CreateGridViewCriteria<DtoGroupCycleProgramGroup>(null, "[CycleProgramGroup.Grp_No=1];", 1, DefaultPageSize, new List<string>());
            ViewBag.GridBuild = false;
            ViewBag.Temp = false;
            ViewBag.Chick = false;
            return View("~/Areas/Web/Views/Groups/CycleProgram.cshtml", model);
        }

        [HttpPost]
        [ValidateAntiForgeryToken]
        [AuthorizeUser(Permissions = new[] { (int)AccessManagement.WorkCalender })]
        public async Task<ActionResult> CycleProgram(GroupCycleProgramViewModel model)
        {
            // When the start date is after the final date, nothing is saved. The table is rebuilt
            // from the posted WorkTime[i] fields and the same model is redisplayed.
            if (model.CycleProgramStartDate > model.CycleProgramFinalDate)
            {
                var groupWorkTime1 = new GroupManageWorkTimeViewModel(HttpContext);

                for (int i = 0; i < model.CycleTotalDays; i++)
                {
                    var counter = i + 1;
                    // The prefix includes the closing bracket, so WorkTime[1] does not also match
                    // WorkTime[10].
                    var kvp = Request.Form.AllKeys.Where(x => x.StartsWith($"WorkTime[{i}]")).ToList();
                    var workTimeId = Request.Params[kvp.FirstOrDefault(x => x.EndsWith("WorkTimeID"))];
                    var dayNumber = Request.Params[kvp.FirstOrDefault(x => x.EndsWith("DayNum"))];
                    // short.Parse throws if the WorkTimeID field is absent or not numeric.
                    var workTimeTitle = groupWorkTime1.GroupWorkTimes.WorkTimes.Value.FirstOrDefault(q => q.Key == short.Parse(workTimeId)).Value;
                    var workTimeIdHtml = HttpUtility.HtmlEncode(workTimeId);
                    var dayNumberHtml = HttpUtility.HtmlEncode(dayNumber);

                    // Unlike the GET builder, indexes here are zero-based from i, and the
                    // displayed number is i+1.
                    model.WorkTimeTableData += "<tr>" +
                              "<td class='hidden-xs'>" + counter + "</td>" +
                              "<td class='text-center'><input name = 'GroupDetail[" + i + "][WorkTimeID]' value = '" + workTimeIdHtml + "' type='hidden'>" +
                              "<input value = '" + workTimeTitle + "' type='hidden'>" + workTimeTitle + "</td>" +
                              "<td class='text-center'><input name = 'GroupDetail[" + i + "][DayNum]' value = '" + dayNumberHtml + "' type='hidden' class='c_dayWorkedItem'> " + dayNumberHtml + "</td>" +
                              "<td class='text-center'><a title = '" + T("Groups.WorkTimeModel.EditGridTooltip") + "'" +
                              "class='btn btn-default btn-sm' href='" + Url.Action("PersonnelWorkTimes", "WorkTimes") + "'>" +
                              "<input name = 'GroupDetail[" + i + "][WorkTimeID]' value = '" + workTimeIdHtml + "' type='hidden'>" +
                              "<input name = 'GroupDetail[" + i + "][DayNum]' value = '" + dayNumberHtml + "' type='hidden' class='c_dayWorkedItem'>" +
                              "<i class='fa fa-pencil'></i> </a >" +
                              "</td>" +
                              "</tr>";
                }
                return View(model);
            }
            else if ((model.WorkTimeTableData.Split(new string[] { "<tr>" }, StringSplitOptions.None).Length) - 1 < model.CycleTotalDays)
            {
                AddErrorMessage("روزهای دوره گردش کاری با برنامه جدول شیفت ها همخوانی ندارند");
                // Resolves to the GET overload with id 0, so the posted input is not redisplayed.
                // Only the queued message carries over.
                return await CycleProgram();
            }
            var validatorResult = Validate(model);
            if (!validatorResult.IsValid)
            {
                validatorResult.AddToModelState(ModelState, "");
                AddValidationMessage(validatorResult);
                return await CycleProgram();
            }

            if (model.Group.Grp_No < 1)
            {
                AddErrorMessage(T("Validator.NotEmpty.Number.Field", new { Field = "گروه کاری" }));
                return await CycleProgram();
            }
            if (model.CycleTotalDays <= 0)
            {
                AddErrorMessage("جدول شیفت های دوره گردش کاری خالی میباشد");
                return await CycleProgram();
            }
            var groupDetail = new List<DtoGroupDayWorkTime>();
            int ctr = 0;
            // Indexes missing from the form are skipped. Consecutive entries with the same work
            // time collapse into one, keeping the last DayNum. For example, (3,d1),(3,d2),(5,d3)
            // becomes (3,d2),(5,d3).
            for (int i = 0; i <= model.CycleTotalDays - 1; i++)
            {
                if (Request.Params.AllKeys.Contains($"GroupDetail[{i}][WorkTimeID]"))
                {
                    var dgpgViewModel = new DtoGroupDayWorkTime
                    {
                        Grp_No = model.Group.Grp_No,
                        WorkTime_ID = short.Parse(Request.Params[$"GroupDetail[{i}][WorkTimeID]"]),
                        DayNum = short.Parse(Request.Params[$"GroupDetail[{i}][DayNum]"]),
                        IsDayoff = short.Parse(Request.Params[$"GroupDetail[{i}][WorkTimeID]"]) == short.Parse(GlobalConfig.DayOffWorkTimeId) ? true : false
                    };
                    if (groupDetail.Any())
                    {
                        // ctr always indexes the last added entry, because it grows only when a
                        // new entry is appended after the first.
                        if (dgpgViewModel.WorkTime_ID == groupDetail[ctr].WorkTime_ID)
                            groupDetail[ctr].DayNum = dgpgViewModel.DayNum;
                        else if (dgpgViewModel.WorkTime_ID != groupDetail[ctr].WorkTime_ID)
                        {
                            groupDetail.Add(dgpgViewModel);
                            ctr++;
                        }
                    }
                    else groupDetail.Add(dgpgViewModel);
                }
            }
            // Fields set after the mapping override whatever the mapper copied from model.Group.
            var entity = Mapper.Map<DtoGroupCycleProgram>(model.Group);
            entity.Grp_No = model.Group.Grp_No;
            entity.Period_Type = model.PeriodType;
            entity.MaxDay = model.CycleTotalDays.ToShort();
            entity.Description = model.Description;
            return await AddCycleProgram(entity, groupDetail);
        }

        /// <summary>
        /// Checks the inclusive range from date through date+pDays-1. For example, pDays 7 from day
        /// D checks D to D+6. An empty date skips the check and returns Result true.
        /// </summary>
        [HttpPost]
        [AuthorizeUser(Permissions = new[] { (int)AccessManagement.WorkCalender })]
        public async Task<JsonResult> GetCycleProgramDateDetails(string date, int pDays)
        {

            var groupWorkTime = new GroupManageWorkTimeViewModel(HttpContext);
            if (!string.IsNullOrEmpty(date))
            {

                var dateFrom = date.ToDateTime();
                var returnMesssage = await groupService.CheckDateGroupCycleProgramAsync(dateFrom, dateFrom.AddDays(pDays - 1));

                // MessageId 1 rejects the range and reports totalDays 1. MessageId 2 only queues
                // an info message and still succeeds. The message texts go through the message
                // helpers, not the JSON payload.
                if (returnMesssage.MessageId == 1)
                {
                    AddErrorMessage(returnMesssage.Message);

                    return new JsonResult
                    {
                        Data = new { Result = false, totalDays = 1 },
                        ContentType = "application/json",
                        ContentEncoding = System.Text.Encoding.UTF8,
                        JsonRequestBehavior = JsonRequestBehavior.AllowGet,
                    };

                }
                else if (returnMesssage.MessageId == 2)
                {
                    AddInfoMessage(returnMesssage.Message);

                }

            }

            return new JsonResult
            {
                Data = new { Result = true, totalDays = pDays },
                ContentType = "application/json",
                ContentEncoding = System.Text.Encoding.UTF8,
                JsonRequestBehavior = JsonRequestBehavior.AllowGet,
            };

        }

        /// <summary>
        /// Builds the same table markup as the GET action, but into the mapped show model, and
        /// returns it with the group's header fields as JSON.
        /// </summary>
        [HttpPost]
        [AuthorizeUser(Permissions = new[] { (int)AccessManagement.WorkCalender })]
        public async Task<JsonResult> GetCycleProgramData(short id)
        {

            var dto = await groupService.GetGroupDetailsAsync(id);
            var result = Mapper.Map<GroupCycleProgramShowModel>(dto);

            var totalDays = await _wktService.GetLastDayOrMaxAsync(id);
            var day = await _wktService.GetDaysAsync(id);

            var result1 = from v in day
                          group v by v.WorkTime_ID into g
                          orderby g.Key
                          select new
                          {
                              ID = g.Key,
                              DayWorked = string.Join(",", g.Select(x => x.DayNum.ToString()))
                          };

            // Checks the range from the first to the last day entry's date. With no entries temp
            // stays null, and the JSON then carries a null temp.
            var temp = day.Count > 0
                ? await groupService.CheckDateGroupCycleProgramAsync(Convert.ToDateTime(day[0].Date), Convert.ToDateTime(day[day.Count - 1].Date))
                : null;
            var workTimes = await _workTimeService.StandardWorkTimeGetListAsync(true);
            var groupWorkTime = new GroupManageWorkTimeViewModel(HttpContext);

            foreach (var itme in result1)
            {
                result.WorkTimeTableData += "<tr><td class='hidden-xs'>" +
                                (result.WorkTimeTableData.Split(new string[] { "<tr>" }, StringSplitOptions.None).Length) +
                                "</td>";

                result.WorkTimeTableData += "<td class='text-center'><input name = 'GroupDetail[" +
                                (result.WorkTimeTableData.Split(new string[] { "<tr>" }, StringSplitOptions.None).Length - 1) +
                                "][WorkTimeID]' value='" + itme.ID + "' type='hidden'>" +
                                workTimes.FirstOrDefault(q => q.Key == itme.ID).Value + "</td >";

                result.WorkTimeTableData += "<td class='text-center'><input name = 'GroupDetail[" +
                                (result.WorkTimeTableData.Split(new string[] { "<tr>" }, StringSplitOptions.None).Length - 1) +
                                "][DayNum]' value='" + itme.DayWorked + "' type='hidden' class='c_dayWorkedItem'>" +
                                itme.DayWorked + "</td>";

                // groupWorkTime is freshly constructed and its FirstWorkTimeID is never set from
                // the day entries in this action.
                result.WorkTimeTableData += "<td class='text-center'><a title = '" +
                                             T("Groups.WorkTimeModel.EditGridTooltip") + "' class='btn btn-default btn-sm' href='" +
                                             Url.Action("PersonnelWorkTimes", "WorkTimes") +
                                             "'> <input name = 'GroupDetail[" +
                                             (result.WorkTimeTableData.Split(new string[] { "<tr>" }, StringSplitOptions.None).Length - 1) +
                                             "][WorkTimeID]' value= " + groupWorkTime.FirstWorkTimeID.ID + " type = 'hidden'> <input name = 'GroupDetail[" +
                                             (result.WorkTimeTableData.Split(new string[] { "<tr>" }, StringSplitOptions.None).Length - 1) + "][DayNum]' value = '" + itme.DayWorked +
                                             "' type = 'hidden' class='c_dayWorkedItem'><i class='fa fa-pencil'></i> </a></td></tr>";
            }

            // Start and finish dates are formatted with ToApplicationPersianDateString. Personnels
            // is sent under two keys.
            return new JsonResult
            {
                Data = new
                {
                    dto.Title,
                    dto.Description,
                    dto.Period_Type,
                    dto.MaxDay,
                    result.WorkTimeTableData,
                    EmployeeModel = dto.Personnels,
                    EmployeeGridModel = dto.Personnels,
                    DepartmentModel = dto.Departments,
                    PeriodStartDate = dto.StartDate.ToApplicationPersianDateString(),
                    PeriodFinalDate = dto.FinishDate.ToApplicationPersianDateString(),
                    temp = temp?.MessageId
                },
                ContentType = "application/json",
                ContentEncoding = System.Text.Encoding.UTF8,
                JsonRequestBehavior = JsonRequestBehavior.AllowGet,
            };
        }

        /// <summary>
        /// Returns the first summary in shiftSummaries2 whose ShiftNo matches, or the default when
        /// none does.
        /// </summary>
        private ShiftSummaryInformationModel FindShiftSummary(int shiftNo)
        {
            return shiftSummaries2.FirstOrDefault(q => q.ShiftNo == shiftNo);
        }

        #endregion
    }
}
