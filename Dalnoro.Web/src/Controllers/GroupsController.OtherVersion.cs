using AutoMapper;
using Dalnoro.Common;
using Dalnoro.Common.Predicate;
using Dalnoro.Web.Assets.ClientsServices;
using Dalnoro.Web.Filters;
using Dalnoro.Web.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts;
using Dalnoro.SharedConcepts.DalnoroDefinitions;

namespace Dalnoro.Web.Controllers
{
    // Stays out of the build: the rest of this piece is another version's: its pages fill a GroupsManagementModel
    // of that version (MdsKnockoutGridViewModel, CurrentDayAssignmentShiftList, AssignmentCalendarList...), build
    // predicates with types no part holds (PredicateLambdaExpression, PredicateClass, GridViewDefinitions,
    // GeneralDefinitions) and call GroupService members of that version (GetById, Delete, CreateGroupCode).
    // The last Index, moved here unchanged from GroupsController.LoadGridDataAsync.cs, presets the new group's types from
    // GroupTypeEnumeration and KasrEsthGroupTypeEnumeration, whose numbers no part holds, and calls SaveGroups above.
    public partial class GroupsController
    {

        #region Basic Information

        /// <summary>
        /// Fills some basic group properties in the given model
        /// </summary>
        /// <param name="model">GroupsManagementModel</param>
        private async Task SaveGroups(GroupsManagementModel model)
        {
            // The model gets its shift list, and the first shift becomes the preselected one when
            // none is chosen. An empty or null list leaves the selection null.
            model.CurrentDayAssignmentShiftList = await GetShiftList();
            if (model.CurrentDayAssignmentShiftId == null && model.CurrentDayAssignmentShiftList?.Count > 0)
                model.CurrentDayAssignmentShiftId = model.CurrentDayAssignmentShiftList[0].Id;

            // The calendar list follows the same rule: the first entry is the default only when no
            // calendar is chosen and the list has items.
            model.AssignmentCalendarList = await GetCalendarList();
            if (model.AssignmentCalendarId == null && model.AssignmentCalendarList?.Count > 0)
                model.AssignmentCalendarId = model.AssignmentCalendarList[0].Id;
        }

        #endregion


        #region Group Results

        //
        // GET: /Groups/
        [AuthorizeUser(Permissions = new[] { 1415 })]
        public async Task<ActionResult> Index()
        {
            var model = await ReturnRequestBasedModel(new GroupsManagementModel());
            await SaveGroups(model);

            return View("~/Views/Groups/GroupsManagementModal.cshtml", model);
        }

        private async Task<GroupsManagementModel> ReturnRequestBasedModel(GroupsManagementModel model)
        {
            // Paging, search and sort state carried on the request is copied onto the fresh model,
            // so a reload keeps the user's grid position.
            var sourceModel = Param<GroupsManagementModel>.Get();
            if (sourceModel != null)
            {
                model.MdsKnockoutGridViewModel.CurrentPageNumber = sourceModel.MdsKnockoutGridViewModel.CurrentPageNumber;
                model.MdsKnockoutGridViewModel.SearchCriteria = sourceModel.MdsKnockoutGridViewModel.SearchCriteria;
                model.MdsKnockoutGridViewModel.SortingCriteria = sourceModel.MdsKnockoutGridViewModel.SortingCriteria;

                // The selectable-search fields are copied only when both the target and the source
                // models are the search variant.
                if (model is GroupsSelectableSearchModel && sourceModel is GroupsSelectableSearchModel)
                {
                    ((GroupsSelectableSearchModel)model).OpenInMode = ((GroupsSelectableSearchModel)sourceModel).OpenInMode;
                    ((GroupsSelectableSearchModel)model).ReturnFieldOfGroupData = ((GroupsSelectableSearchModel)sourceModel).ReturnFieldOfGroupData;
                }
            }

            // A posted or default page number of 0 is treated as the first page, so the grid never
            // starts on page 0.
            if (model.MdsKnockoutGridViewModel.CurrentPageNumber == 0) model.MdsKnockoutGridViewModel.CurrentPageNumber = 1;

            // The listing only includes groups whose GroupingCode is 2. The count and the page
            // query both use this filter, so TotalRows matches the rows that can be paged.
            PredicateLambdaExpression<DtoGroup> filter = LambdaExpression.Create<DtoGroup>(x => x.GroupingCode == 2);

            // An empty sorting criterion falls back to group number descending. The check is
            // against the empty string only, so a null criterion is not replaced and would fail at
            // the Contains call below.
            if (model.MdsKnockoutGridViewModel.SortingCriteria == "")
                model.MdsKnockoutGridViewModel.SortingCriteria = "grp_No desc";

            // Sorting is always by Grp_No. The criterion text only chooses the direction,
            // descending whenever it contains "desc" and ascending otherwise.
            PredicateSortExpression<DtoGroup> sortCondition = SortExpression.Create<DtoGroup>(x => x.Grp_No,
                model.MdsKnockoutGridViewModel.SortingCriteria.Contains("desc")
                    ? GridViewDefinitions.GridSort.SortOrder.Descending
                    : GridViewDefinitions.GridSort.SortOrder.Ascending, "GroupNo");

            model.MdsKnockoutGridViewModel.TotalRows = await groupService.GroupGetCount(filter);
            // PageIndex keeps the requested page only while it is at most TotalRows divided by the
            // rows per page, using integer division; otherwise it falls back to the last page,
            // rounded up. With 25 rows and 10 per page, a request for page 2 stays 2, while page 3
            // or 7 becomes Ceiling(2.5) = 3. When TotalRows is 0 the result is 0.
            model.MdsKnockoutGridViewModel.PageIndex = model.MdsKnockoutGridViewModel.CurrentPageNumber <= model.MdsKnockoutGridViewModel.TotalRows / GeneralDefinitions.GridRowsPerPageKnockout ? model.MdsKnockoutGridViewModel.CurrentPageNumber : (int)Math.Ceiling(((float)1 * model.MdsKnockoutGridViewModel.TotalRows) / GeneralDefinitions.GridRowsPerPageKnockout);
            PredicateClass predicate = new PredicateClass
            {
                PaginationData = new PaginationData
                {
                    ItemsPerPage = GeneralDefinitions.GridRowsPerPageKnockout,
                    PageNumber = model.MdsKnockoutGridViewModel.PageIndex
                },
                Criteria = filter,
                SortCondition = sortCondition
            };

            List<DtoGroup> dtoItemsList = await groupService.GroupGetList(predicate);
            List<GroupsManagementInformationModel> knockoutGridItemsList = new List<GroupsManagementInformationModel>();
            foreach (DtoGroup item in dtoItemsList)
            {
                knockoutGridItemsList.Add(new GroupsManagementInformationModel
                {
                    Id = item.Id,
                    GroupingCode = item.GroupingCode,
                    Title = item.Title,
                    No = item.Grp_No
                });
            }

            model.MdsKnockoutGridViewModel.GridData = knockoutGridItemsList;

            return model;
        }

        [HttpPost]
        [ValidateAntiForgeryToken]
        [AjaxOnly]
        [AuthorizeUser(Permissions = new[] { 1415 })]
        public async Task<JsonResult> Index(GroupsManagementModel model)
        {
            var groupList = await LoadGridDataAsync(model.MdsKnockoutGridViewModel.CurrentPageNumber, model.MdsKnockoutGridViewModel.SearchCriteria, model.MdsKnockoutGridViewModel.SortingCriteria);

            var data = new
            {
                status = 1,
                item = groupList
            };

            return Json(data);
        }



        [HttpPost]
        [AjaxOnly]
        public async Task<JsonResult> GetGroupsGridViewData(int page, string searchCriteria, string sortingCriteria)
        {
            // The model is always built as the search variant, so the first branch is the one
            // taken. The page, search and sort arguments are not used here; the state comes from
            // the request instead.
            GroupsManagementModel model = await ReturnRequestBasedModel(new GroupsSelectableSearchModel());

            if (model is GroupsSelectableSearchModel)
            {
                return Json(new
                {
                    MdsKnockoutGridViewModel = model.MdsKnockoutGridViewModel,
                    GroupsSelectableSearchModel = model
                });
            }
            else
            {
                return Json(new
                {
                    MdsKnockoutGridViewModel = model.MdsKnockoutGridViewModel,
                    GroupsManagementModel = model
                });
            }
        }

        [HttpPost]
        [AuthorizeUser(Permissions = new[] { 1415 })]
        [AjaxOnly]
        public async Task<JsonResult> GetDetails(short id)
        {
            var item = await groupService.GetById(id);
            // The details response also carries the first page of grid data with no search or sort
            // applied.
            var groupInfo = await LoadGridDataAsync(1, "", "");

            var data = new
            {
                status = 1,
                item,
                groupInfo
            };
            return Json(data);
        }

        [HttpPost]
        [AuthorizeUser(Permissions = new[] { 1415 })]
        [AjaxOnly]
        public async Task<JsonResult> Delete(short id)
        {
            var result = await groupService.Delete(id);

            // The client gets status 1 only for a successful delete and status 2 for any other
            // result code. The full result is included so its details can be shown.
            var data = new
            {
                status = result.Code == ResultCode.Successful ? 1 : 2,
                result
            };
            return Json(data);
        }

        [HttpPost]
        [AuthorizeUser(Permissions = new[] { 1415 })]
        [AjaxOnly]
        public async Task<JsonResult> GetNextGroupNumber()
        {
            var defaultCode = await groupService.CreateGroupCode();
            return Json(defaultCode);
        }

        #endregion

        #region Predicate and Type

        private Type ControllerType
        {
            get
            {
                // The Type is cached on first access and the same CalendarController type is
                // returned on later calls.
                if (typeof(CalendarController) == controllerType) return controllerType;
                controllerType = typeof(CalendarController);
                return controllerType;
            }
        }

        #endregion


        #region Calendar

        //
        // GET: /Groups/MonthlyCalendar
        [AuthorizeUser(Permissions = new[] { 1411 })]
        public async Task<ActionResult> MonthlyCalendar(short id = 0, int y = 0, int m = 0)
        {
            return await GroupCalendar(id, y, m, (int)CalendarCategory.Monthly);
        }

        [HttpPost]
        [ValidateAntiForgeryToken]
        [AuthorizeUser(Permissions = new[] { 1411 })]
        public async Task<ActionResult> MonthlyCalendar(GroupCalendarViewModel model)
        {
            return await GroupCalendarPost(model, (int)CalendarCategory.Monthly);
        }

        [AuthorizeUser(Permissions = new[] { 1411 })]
        public async Task<ActionResult> YearlyCalendar(short id = 0, int y = 0)
        {
            // The yearly calendar passes -1 as the month, since no single month applies.
            return await GroupCalendar(id, y, -1, (int)CalendarCategory.Yearly);
        }

        [HttpPost]
        [ValidateAntiForgeryToken]
        [AuthorizeUser(Permissions = new[] { 1411 })]
        public async Task<ActionResult> YearlyCalendar(GroupCalendarViewModel model)
        {
            return await GroupCalendarPost(model, (int)CalendarCategory.Yearly);
        }

        private async Task<ActionResult> GroupCalendar(short id, int y, int m, int cat)
        {
            var model = await ReturnGroupCalendarRequestBasedModel<GroupsManagementModel, GroupCalendarViewModel, Dto.Calendar, MonthlyCalendarPostBackViewModel, YearlyCalendarPostBackViewModel,
                DtoGroup>(id, y, m, cat);

            // When nothing is to be drawn, the monthly view is returned before the shift and
            // calendar lists are filled, whatever the category is.
            if (!model.DrawCalendar) return View("~/Areas/Shift/Views/MonthlyCalendars/MonthlyCalendar.cshtml", model);
            await SaveGroups(model);
            // Monthly requests render the monthly view; every other category renders the yearly
            // view.
            return cat == (int)CalendarCategory.Monthly ? View("~/Areas/Shift/Views/MonthlyCalendars/MonthlyCalendar.cshtml", model) : View("~/Areas/Shift/Views/MonthlyCalendars/YearlyCalendar.cshtml", model);
        }

        #endregion

        #region Partial Views

        /// <summary>
        /// Render only a view with a dialog for the groups search
        /// </summary>
        /// <returns></returns>
        [ChildActionOnly]
        public ActionResult SelectableSearchGroups()
        {
            var model = GetGroupDetailInfo(1, "", "");
            return View("~/Views/Groups/SelectableSearchGroupsModal.cshtml", model);
        }

        /// <summary>
        /// Gets the list of groups for the search terms to be shown in the partial view
        /// </summary>
        /// <param name="page"></param>
        /// <param name="searchCriteria"></param>
        /// <param name="sortingCriteria"></param>
        /// <returns></returns>
        [HttpPost]
        public JsonResult SelectableSearchGroupsGridViewData(int page, string searchCriteria, string sortingCriteria)
        {
            // Page numbers of zero or below are clamped to 1.
            var model = GetGroupDetailInfo(page <= 0 ? 1 : page, searchCriteria, sortingCriteria);
            return Json(model);
        }

        /// <summary>
        /// Gets the list of group details based on the parameters and pages
        /// </summary>
        /// <param name="page"></param>
        /// <param name="grpNo">گروه کاری شماره</param>
        /// <param name="grpTitle">عنوان گروه کاری</param>
        /// <returns></returns>
        public ActionResult GroupList(int page = 1, string grpNo = "", string grpTitle = "")
        {
            // This list is ordered by group number ascending with 10 items per page. PageNumber is
            // fixed at 1, so the page argument does not change which rows are returned.
            var predicate = new ServicePredicateBuilder<DtoGroup>
            {
                SortCondition = SortCondition<DtoGroup>.OrderBy<short>(x => x.Grp_No),
                Criteria = Criteria<DtoGroup>.True(),
                PaginationData = new PaginationData
                {
                    ItemsPerPage = 10,
                    PageNumber = 1
                }
            };

            // Filters are added only for non-empty inputs, so with no inputs every group matches.
            if (grpNo.IsNotNullOrEmpty())
                predicate.Criteria = predicate.Criteria.And<short>(x => x.Grp_No, OperatorEnum.Contains, grpNo);

            if (grpTitle.IsNotNullOrEmpty())
                predicate.Criteria = predicate.Criteria.And<string>(x => x.Title, OperatorEnum.Contains, grpTitle);

            var groupList = groupService.GroupSummaryInformationGetList(predicate);
            return PartialView(groupList);
        }

        #endregion


        public async Task<ActionResult> Index()
        {
            // The grid load starts before the form model is built and is awaited afterwards,
            // letting both proceed together.
            var gridViewUpdate = LoadGridDataAsync(1, "", "");


            GroupsManagementModel model = new GroupsManagementModel();
            // A blank form for a new group, with type and division defaults preselected.
            model.Group = new GroupModel
            {
                IsNewForm = true,
                Peldavia_Prsnt = 0,
                Ez_Type = (short)GroupTypeEnumeration.Ez,
                Kasr_EsthType = (short)KasrEsthGroupTypeEnumeration.NotDivided
            };


            model.GridViewModel = await gridViewUpdate;

            await SaveGroups(model);

            return View(model);
        }
    }
}
