using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;
using Dalnoro.Common;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.Web.Assets.ClientsServices;
using Dalnoro.Web.Filters;
using Dalnoro.Web.Models;
using Dalnoro.Web.Properties;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.Common.Predicate;
using AutoMapper;

namespace Dalnoro.Web.Controllers
{
    // Stays out of the build: the rest of this piece is another version's: its actions ask for Permission.ShiftsManage,
    // ShiftsChangeCodeManage and ShiftsChangeManage (permission numbers no part holds) and its helpers work
    // on DtoShift/ShiftModel members of that version (Sys_Code, SysAdd, SysEdit, DtoChangeShift...);
    // GetNewShiftPartModel and GetNewShiftRestPartModel are lesser repeats of ShiftsController.ShiftEditing.cs's
    // (which give the range-slider models and catch the service's faults).
    public partial class ShiftsController
    {
        private MdsKnockoutGridViewModel BuildShiftsGridModel(int pageNumber = ConstInt.One, string filteringCriteria = "", string sortingCriteria = "")
        {
            // Ajax refreshes ignore the passed arguments and restore page, filter and sort from
            // the grid cookie, so the grid keeps the user's position across reloads.
            if (Request.IsAjaxRequest())
            {
                MdsGridViewCookieModel cookieData = MdsGridViewHelper.GetGridViewCookieData("");
                pageNumber = cookieData.PageNumber;
                filteringCriteria = cookieData.FilteringString;
                sortingCriteria = cookieData.SortingString;
            }

            ServicePredicateBuilder<DtoShift> gridCriteria = MdsGridViewHelper.CreateGridViewCriteria<DtoShift>(filteringCriteria, sortingCriteria,
                pageNumber, Constants.ShiftsGridRowCount());

            // Without a requested sort the rows are ordered by shift number, then title, so paging
            // stays stable between requests.
            if (gridCriteria.SortCondition == null)
            {
                gridCriteria.SortCondition = SortCondition<DtoShift>.OrderBy(q => q.Shift_No)
                    .ThenBy(q => q.Title);
            }

            List<DtoShift> filteredShifts = shifts.ShiftGetList(gridCriteria);

            // A page past the end (for example after deleting the last row of the last page) comes
            // back empty, so the grid falls back to page one and queries again instead of showing
            // an empty page.
            if (pageNumber > ConstInt.One && filteredShifts.Count == ConstInt.Zero)
            {
                pageNumber = ConstInt.One;
                gridCriteria.PaginationData.PageNumber = ConstInt.One;
                filteredShifts = shifts.ShiftGetList(gridCriteria);
            }

            int count = ConstInt.Zero;
            // The count query is skipped when a later page is empty and was not requested via a
            // cookie page above one, leaving count at zero so the pager shows no items.
            if (filteredShifts.Count >= ConstInt.One || pageNumber == ConstInt.One ||
                (Request.IsAjaxRequest() && MdsGridViewHelper.GetPageNumberFromCookie("") > ConstInt.One))
                count = shifts.ShiftGetCount(gridCriteria);

            MdsKnockoutGridViewModel model = new MdsKnockoutGridViewModel()
            {
                Rows = new List<Dictionary<object, object>>()
            };

            List<ShiftModel> manID = mapper.Map<List<DtoShift>, List<ShiftModel>>(filteredShifts);
            foreach (var item in manID)
            {
                // Null strings become empty so the JSON rows carry no nulls for the client grid.
                ReflectionHelper.ConvertAllNullStringToEmpty(item);
                ShiftTypeEnumeration shiftType = (ShiftTypeEnumeration)item.Shift_Type;
                string shiftTypeTitle = ResourcesHelper.GetMessageFromResource(shiftType.ToString());

                // Null or zero AddedDay yields an empty day label; only a positive value is shown.
                string dayAdd = (item.AddedDay != null && item.AddedDay > 0) ? item.AddedDay.Value.ToCurrentCultureNumberString() : "";
                string endTimeString = item.EndTimeFormatted.ToCurrentCultureNumber();
                // An end time on a later day gets its leading zeroes trimmed and a suffix with the
                // day count, e.g. end 06:00 with AddedDay 1 reads as "6:00 1" followed by the
                // next-day text.
                if (item.AddedDay > 0)
                    endTimeString = $"{endTimeString.RemoveRedundantLeftZeroes()} {dayAdd} {Resources.NextDay}";

                Dictionary<object, object> dict = new Dictionary<object, object>()
                {
                    { "ShiftNo", item.Shift_No },
                    { "ShiftNoString", item.Shift_No.ToMoneyFormat() },
                    { "ShiftId", item.Shift_Id.ToCurrentCultureNumber() },
                    { "Title", item.Title.ToCurrentCultureNumber() },
                    { "ShiftTypeTitle", shiftTypeTitle },
                    { "StartTimeFormatted", item.StartTimeFormatted.RemoveRedundantLeftZeroes().ToCurrentCultureNumber() },
                    { "EndTimeFormatted", endTimeString  },
                    { "StartTime", item.Start_Time },
                    { "EndTime", item.End_Time },
                    { "SysActive", item.SysActive }
                };

                model.Rows.Add(dict);
            }

            model.FoundItems = count.ToMoneyFormat();
            model.CurrentPage = pageNumber;
            model.TotalPages = MdsGridViewHelper.GetCountOfPage(count, Constants.ShiftsGridRowCount());
            model.ItemsPerPage = Constants.ShiftsGridRowCount();
            model.Paging = MdsGridViewHelper.GetPaging(count, pageNumber, model.TotalPages);

            return model;
        }
        private async Task ProcessShiftsManagementAsync(ShiftsManagementModel model)
        {
            DtoShift dtoShift = mapper.Map<ShiftModel, DtoShift>(model.Shift);

            // An id of zero or below marks a new shift; it receives the next free shift number,
            // used both as code and number, and every part inherits the shift's creation stamp.
            if (model.Shift.Shift_Id <= ConstInt.Zero)
            {
                dtoShift.Sys_Code = dtoShift.Shift_No = (short)shifts.GetNewShiftNo();
                foreach (var shiftPart in dtoShift.ShiftParts)
                    shiftPart.SysAdd = model.Shift.SysAdd;

                dtoShift.SysAdd = model.Shift.SysAdd;
                await shifts.ShiftInsertAsync(dtoShift);
            }
            else
            {
                foreach (var shiftPart in dtoShift.ShiftParts)
                {
                    // On edit, parts without a creation stamp (or with a zero row id) are treated
                    // as newly added and get the edit stamp as their creation stamp; existing
                    // parts keep theirs.
                    if (shiftPart.SysAdd == null || shiftPart.SysAdd.S_BaseTableRow_Id == ConstInt.Zero)
                        shiftPart.SysAdd = model.Shift.SysEdit;
                }

                await shifts.ShiftEditAsync(dtoShift);
            }
        }

        [AuthorizeUser(Permissions = new int[] { Permission.ShiftsManage })]
        [HttpPost]
        public JsonResult ShiftsGridViewData(int page, string searchCriteria, string sortingCriteria)
        {
            // Page numbers below one are clamped to one.
            int searchPage = page <= ConstInt.One ? ConstInt.One : page;
            MdsKnockoutGridViewModel model = BuildShiftsGridModel(searchPage, searchCriteria, sortingCriteria);
            return Json(model);
        }
        
        [AuthorizeUser(Permissions = new int[] { Permission.ShiftsManage })]
        public async Task<ActionResult> Index()
        {
            // The form opens prefilled with the next free shift number for a new shift.
            var shiftID = shifts.GetNewShiftNo();
            ShiftsManagementModel shiftsManagementViewModel = new ShiftsManagementModel()
            {
                Shift = new ShiftModel() { Shift_No = (short)shiftID },
            };

            List<DtoCalendarDate> calendarDateList = calendar.CalendarDateGetAll();

            // Flexible in/out times are offered when any holiday-type-one date allows flexible
            // times, or when such a date has more than one include and some include has a nonzero
            // evaluation priority with both NoEvalNext and ContractAllow false.
            shiftsManagementViewModel.Shift.HasFlexibleInOutTimes = 
                calendarDateList.Any(q => q.HolidayNotFlexInOut == false && q.HolidayTypeCode == ConstInt.One) ||
                calendarDateList.Any(q => q.HolidayTypeCode == ConstInt.One && q.Includes?.Length > ConstInt.One && q.Includes.Any() &&
                    q.Includes.All(w => q.Includes.Any(w1 => w1.ShiftPartsEvalPriority != ConstShort.Zero
                        && w1.NoEvalNext == false && w1.ContractAllow == false)));

            shiftsManagementViewModel.SelectedGroupIds = shifts.ShiftGroupGetIdsList();
            return await Task.Run(() => View(shiftsManagementViewModel));
        }
        
        [HttpPost]
        [ValidateAntiForgeryToken]
        [AuthorizeUser(Permissions = new int[] { Permission.ShiftsManage })]
        [AjaxOnly]
        public async Task<ActionResult> Index(ShiftsManagementModel model)
        {
            if (!ModelState.IsValid)
                return GetJsonErrors();

            await ProcessShiftsManagementAsync(model);

            return new EmptyResult();
        }

        [HttpPost]
        [ValidateAntiForgeryToken]
        [AuthorizeUser(Permissions = new int[] { Permission.ShiftsManage })]
        [AjaxOnly]
        public async Task<JsonResult> Delete(short id)
        {
            await shifts.ShiftDeleteAsync(id);
            
            return Json(new { success = true });
        }

        [AjaxOnly]
        [HttpPost]
        public async Task<JsonResult> GetShiftByShiftNumber(int id)
        {
            DtoShift dtoShift = shifts.ShiftGetById(id);
            // A missing shift returns JSON null, which the client must handle.
            if (dtoShift == null)
                return Json(null);

            ShiftModel shiftModel = mapper.Map<DtoShift, ShiftModel>(dtoShift);
            shiftModel.HasFlexibleInOutTimes = await Task.Run(() => shifts.HasFlexibleInOutTimes(id));

            // Parts' creation times are written as strings on a copy so the mapped model is not
            // altered.
            ShiftModel modelClone = Mapper.Map<ShiftModel, ShiftModel>(shiftModel);
            foreach (ShiftPartModel shiftPart in modelClone.ShiftParts)
            {
                if (shiftPart.SysAdd != null)
                    shiftPart.AddTime = shiftPart.SysAdd.Time.ToString();
            }

            // Reports the document number that uses this shift, if any, so the client can show it.
            string documentNo = empShifts.ShiftDocumentGetDocumentNoByShiftNo((short)id);
            modelClone.UsedDocumentNo = documentNo;

            return Json(modelClone);
        }

        [HttpPost]
        [AjaxOnly]
        public async Task<JsonResult> GetNewShiftPartModel(string startTime, string endTime, int addedDay)
        {
            // New parts default to a normal, flexible part with a thirty-minute window before
            // start and after end.
            ShiftPartModel newShiftPart = new ShiftPartModel()
            {
                Start_Time = startTime.GetTimeSpan(),
                End_Time = endTime.GetTimeSpan(),
                EndDayAdd = addedDay,
                Shift_Type = (short)ShiftTypeEnumeration.Normal,
                IsShiftPartFlexibleInOutTimePart = true,
                MinutesAllowed_BeforeStartTime = ConstByte.Thirty,
                MinutesAllowed_AfterEndTime = ConstByte.Thirty,
            };

            return await Task.Run(() => Json(newShiftPart));
        }

        [HttpPost]
        [AjaxOnly]
        public async Task<JsonResult> GetNewShiftRestPartModel(string startTime, string endTime, int addedDay)
        {
            ShiftRestPartModel newShiftRestPart = new ShiftRestPartModel()
            {
                Start_Time = startTime.GetTimeSpan(),
                End_Time = endTime.GetTimeSpan(),
                EndDayAdd = addedDay,
            };

            return await Task.Run(() => Json(newShiftRestPart));
        }

        [HttpPost]
        [AjaxOnly]
        public async Task<JsonResult> ShiftGetNextShiftNumber()
        {
            int newShNo = await Task.Run(() => shifts.GetNewShiftNo());
            return Json(new { newShNo });
        }

        [AuthorizeUser(Permissions = new int[] { Permission.ShiftsChangeCodeManage })]
        public ActionResult ChangeCode()
        {
            ChangeShiftCodeViewModel model = new ChangeShiftCodeViewModel();
            return View(model);
        }

        [HttpPost]
        [ValidateAntiForgeryToken]
        [AuthorizeUser(Permissions = new int[] { Permission.ShiftsChangeCodeManage }, NeedAjaxWrittenPermission = true)]
        public async Task<ActionResult> ChangeCode(ChangeShiftCodeViewModel model)
        {
            if (!ModelState.IsValid)
                return GetJsonErrors();

            await ManageShift(model);
            return RedirectToAction("AfterManage");
        }

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Reliability", "CA2000"),]
        private async Task ManageShift(ChangeShiftCodeViewModel model)
        {
            // Renumbering a shift to its own number does nothing.
            if (model.Shift_Id == model.NewCode)
                return;

            DtoShift dtoShift = shifts.ShiftGetById(model.Shift_Id);
            // The old shift is copied so the service gets both the old and the new version; the
            // number is set on the shift and on each part.
            DtoShift newDtoShift = Mapper.Map<DtoShift, DtoShift>(dtoShift);

            short newShiftNumber = (short)model.NewCode;
            newDtoShift.Sys_Code = newDtoShift.Shift_No = newShiftNumber;
            newDtoShift.SysEdit = model.SysEdit;

            foreach (var shiftPart in newDtoShift.ShiftParts)
            {
                shiftPart.Sys_ShiftNo = (short)model.NewCode;
                shiftPart.SysEdit = model.SysEdit;
            }

            await shifts.ShiftCodeChangeAsync(dtoShift, newDtoShift);

            // The renumbered shift is mapped back onto the model after the change.
            mapper.Map(newDtoShift, model);
        }

        [AuthorizeUser(Permissions = new int[] { Permission.ShiftsChangeManage })]
        public async Task<ActionResult> ChangeShift()
        {
            ChangeShiftViewModel shiftViewModel = new ChangeShiftViewModel();

            return await Task.Run(() => View(shiftViewModel));
        }

        [HttpPost]
        [ValidateAntiForgeryToken]
        [AuthorizeUser(Permissions = new int[] { Permission.ShiftsChangeManage })]
        [AjaxOnly]
        public async Task<JsonResult> ChangeShift(ChangeShiftViewModel model)
        {
            if (!ModelState.IsValid)
                return GetJsonErrors();

            // Replacing a shift with itself is rejected as a validation error.
            if (model.Shift_Id == model.NewShiftId)
            {
                ModelState.AddModelError(Resources.ShiftId, Resources.ShiftChange);
                return GetJsonErrors();
            }

            // Unless all dates are chosen, at least one card history row must be selected.
            if (!model.DateAll && !model.CardHistoryModels.Any(c => c.SysAssignSelectMe == true))
            {
                ModelState.AddModelError(Resources.Date, Resources.PleaseSelectAtLeastOneDate);
                return GetJsonErrors();
            }

            if (model.DateAll)
            {
                DtoEmployeeCriteria criteria = new DtoEmployeeCriteria()
                {
                    EmployeeGroupCodes = model.GroupId.HasValue
                        ? empGroups.EmpGrpsGetAllActiveAndMembers().Where(g => (g.ParentGroupCode == model.GroupId ||
                            g.Emp_Group_Id == model.GroupId)).Select(i => i.Group_Code).ToArray()
                        : new string[] { },
                    AssignedToDay = true
                };

                List<DtoEmployee> employeeIDs = employees.EmployeeGetByCriteria(criteria);

                List<DtoCard> cards = this.cards.CardGetByCriteria(new DtoCardCriteria()
                {
                    StartDate = model.FromDateME,
                    EndDate = model.ToDateME,
                    EmployeeIDs = employeeIDs.Select(l => l.EmployeeID).ToArray()
                });

                // The range is narrowed to the first and last card dates found, which assumes
                // cards come back ordered by date; with no cards both bounds become null.
                model.FromDateME = cards.FirstOrDefault()?.Card_Date;
                model.ToDateME = cards.LastOrDefault()?.Card_Date;
            }

            await ProcessChangeShiftAsync(model);

            return Json(new { success = true });
        }

        private async Task ProcessChangeShiftAsync(ChangeShiftViewModel model)
        {
            // Guards the same-shift case again for callers other than ChangeShift.
            if (model.Shift_Id == model.NewShiftId)
                return;

            bool dateAll = model.DateAll;
            DtoChangeShift changeShift = new DtoChangeShift()
            {
                Code = model.Shift_Id,
                NewCode = model.NewShiftId,
                DateAll = dateAll,
                GroupId = model.GroupId,
                FromDate = model.FromDateME,
                ToDate = model.ToDateME,
                SysEdit = model.SysEdit
            };

            // Explicit card histories are sent only when specific dates were selected; with all
            // dates the service works from group and date range.
            if (!dateAll)
            {
                changeShift.CardHistories = new List<DtoCardHistory>();

                foreach (var row in model.CardHistoryModels)
                {
                    DtoCardHistory cardHistory = mapper.Map<CardHistoryModel, DtoCardHistory>(row);
                    changeShift.CardHistories.Add(cardHistory);
                }
            }
            
            await shifts.ShiftCodeChangeInCardDatesAsync(changeShift);
        }
    }
}

namespace Dalnoro.Web.Controllers
{
    // Moved here unchanged from ShiftsController.WeeklyShiftSave.cs: the weekly grid loads through ApplyWeeklyTimeShift
    // and GetWeeklyTimeShiftGrid, which no piece holds (ShiftsController.WeeklyTimeShift.cs's page, out, asks them too).
    public partial class ShiftsController
    {
		/// <summary>
		/// Failures return the exception's model error as JSON rather than throwing.
		/// </summary>
		public async Task<JsonResult> WeekShiftsLoad(int week, int unit, string mainSectionCriteria, string subSectionCriteria)
		{
			try
			{
				var now = PersianDateTime.Now;
				// The year always comes from today's Persian date, so the week number is read
				// within the current Persian year.
				var yearOfCurrentWeek = now.Year;

				var weekShiftViewModel = new WeeklyTimeShiftViewModel
				{
					Year = yearOfCurrentWeek,
					Week = week,
					SelectedSectionNumbersInJsonFormat = ""
				};

				// Unit numbers below 26 are raised to 26, so unit 5 loads the grid of unit 26.
				// Both tasks start before either is awaited, so they run concurrently.
				var gridViewModelTask = GetWeeklyTimeShiftGrid(yearOfCurrentWeek, week,
					unit < 26 ? 26 : unit, mainSectionCriteria, subSectionCriteria);
				var applyTask = ApplyWeeklyTimeShift(weekShiftViewModel, true);

				weekShiftViewModel.GridViewModel = await gridViewModelTask;
				await applyTask;

				return Json(new { data = weekShiftViewModel });
			}
			catch (Exception ex)
			{
				return Json(WebExceptionHelper.GetModelErrorOfExceptionForJson(ex));
			}
		}
    }
}
