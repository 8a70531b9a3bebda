/*
 * Serves the overtime-record screens. LoadGridData pages overtime records through oversService,
 * formats their dates, durations and times for display, and writes the grid cookie; the grid-data
 * action and both overtime pages call it for the requested or first page. The other actions read
 * one record, delete an unprocessed one, count confirmed or pending records, create a limitation
 * entry, and change record status in bulk. Each write goes through oversService with the current
 * user's name. Most JSON replies are anonymous objects with a success flag beside their data or
 * message.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Web.Mvc;
using AutoMapper;
using Dalnoro.Common;
using Dalnoro.Common.Predicate;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.Web.Assets.ClientsServices;
using Dalnoro.Web.Filters;
using Dalnoro.Web.Models;

namespace Dalnoro.Web.Controllers
{
    // Stays out of the build: the rest of this piece is another version's: its pages ask for Constants.UserPermission.OversManagement
    // and OversLimitationManagement (permission numbers no part holds) and its grid and details read
    // OversService and OverModel members of that version (GetOversListAsync, GetOverAsync, Numbering, Hours...).
    public partial class OverWorkController
    {
        /// <summary>
        /// Rows are fetched one page at a time, skipping (page - 1) * RowsOfView and taking
        /// RowsOfView. With 10 rows per view, page 3 skips 20 records and numbers its rows from 21.
        /// </summary>
        private async Task<MdsKnockoutGridViewModel> LoadGridData(int page = 1, string searchCriteria = "", string sortingCriteria = "")
        {
            var persianDateTime = new MD.PersianDateTime.PersianDateTime(1389, 1, 1);
            // The same predicate drives the list and the count query below, so the total pages
            // match the filtered and sorted list.
            var predicate = new ServicePredicateBuilder<DtoOver>()
                .WithOrderByPredicate(sortingCriteria)
                .WithSearchPredicate(searchCriteria);
            var overtimeList = await oversService.GetOversListAsync(predicate, (page - 1) * GlobalObjects.RowsOfView, GlobalObjects.RowsOfView);
            var grid = mapper.Map<List<OverModel>>(overtimeList);
            var rowNumber = (page - 1) * GlobalObjects.RowsOfView;
            foreach (var item in grid)
            {
                // The pre-increment makes the first row one above the page offset.
                item.Numbering = ++rowNumber;
                // StartDate is converted to the Persian calendar, so the Date column shows a
                // Persian short date.
                var fromDatePersianDate = new MD.PersianDateTime.PersianDateTime(item.StartDate);
                item.Date = fromDatePersianDate.ToShortDateString();
                // Hours is split by 60 into an hours part and a minutes part, each padded to two
                // digits. For an integer value of 135, this gives 2 and 15 and reads 02:15.
                item.HourString = (item.Hours / 60).PadLeftString(2, '0') + ":" + (item.Hours % 60).PadLeftString(2, '0');
                // After PadLeftString(4, '0'), the first two characters are read as hours and the
                // last two as minutes. A value padded to 0930 therefore shows as 09:30. ToTime is
                // formatted the same way.
                item.FromTime = item.FromTime.PadLeftString(4, '0').Substring(0, 2) + ":" + item.FromTime.PadLeftString(4, '0').Substring(2, 2);
                item.ToTime = item.ToTime.PadLeftString(4, '0').Substring(0, 2) + ":" + item.ToTime.PadLeftString(4, '0').Substring(2, 2);
            }
            // Page count is the filtered total divided by rows per view, rounded up. For example,
            // 25 records at 10 per view give 2.5, which becomes 3 pages.
            var pageCount = Math.Ceiling((await oversService.GetOversListCountAsync(predicate)).ToDouble() / GlobalObjects.RowsOfView);
            MdsGridViewCookieModel gridViewCookieModel = new MdsGridViewCookieModel(Constants.CyvatraGridCookies.Overtimes.Overtimes);
            GridViewCookie<MdsGridViewCookieModel> gridViewCookie = new GridViewCookie<MdsGridViewCookieModel>(Constants.CyvatraGridCookies.Overtimes.Overtimes);
            // The same cookie model is written to the cookie and handed to the grid model below,
            // so both carry the same grid key.
            gridViewCookie.AddCookieValueIfNotNullOrDifferent(gridViewCookieModel);
            MdsKnockoutGridViewModel knockoutGrid = new MdsKnockoutGridViewModel(grid, Convert.ToInt32(pageCount), page, gridViewCookieModel);
            return knockoutGrid;
        }

        [HttpPost]
        public async Task<JsonResult> GridViewData(int page, string searchCriteria, string sortingCriteria)
        {
            // The grid goes back under pagination with success always true. A failure inside
            // LoadGridData propagates as an exception rather than as success false.
            var gridViewModel = await LoadGridData(page, searchCriteria, sortingCriteria);

            return Json(new
            {
                success = true,
                pagination = gridViewModel
            });
        }

        [HttpPost]
        public async Task<JsonResult> GetDetails(int id)
        {
            // The record is mapped to OversDataModel, which is a different model from the grid's
            // OverModel.
            var over = (await oversService.GetOverAsync(id));
            var model = mapper.Map<DtoOver, OversDataModel>(over);

            return Json(new
            {
                success = true,
                model
            });
        }

        [HttpPost]
        [ValidateAntiForgeryToken]
        [Filters.AuthorizeUser(Permissions = new[] { (int)Constants.UserPermission.OversManagement }, NeedAjaxWrittenPermission = true)]
        public async Task<JsonResult> DeleteOverWork(int id)
        {
            // Only an existing record that is not yet processed is deleted. A processed record
            // gets the same not-found reply as a missing one.
            var oldOver = await oversService.GetOverAsync(id);
            if (oldOver != null && !oldOver.IsProcessed)
            {
                // The deleting user's name comes from the active profile. A null result from the
                // service is sent as an empty string, so dbResult is never null in the reply.
                var dbResult = await oversService.DeleteOverAsync(id, ProfileUtils.ActiveProfile.UserName);
                return Json(new
                {
                    success = true,
                    dbResult = dbResult ?? string.Empty
                });
            }

            return Json(new
            {
                success = false,
                message = "اضافه کاری مورد نظر جهت حذف یافت نشد"
            });
        }

        [Filters.AuthorizeUser(Permissions = new[] { (int)Constants.UserPermission.OversManagement })]
        public async Task<ActionResult> GroupSubmissionOrPermits()
        {
            // The page opens with the model built with false, and no grid data is loaded here.
            return View(new OverWorkGroupSubmissionOrPermitsModel(false));
        }

        [Filters.AuthorizeUser(Permissions = new[] { (int)Constants.UserPermission.OversManagement })]
        public async Task<ActionResult> Permits()
        {
            var model = new OverworkPermitsViewModel();
            return View(model);
        }

        [HttpPost]
        [ValidateAntiForgeryToken]
        [AjaxOnly]
        [Filters.AuthorizeUser(Permissions = new[] { (int)Constants.UserPermission.OversManagement }, NeedAjaxWrittenPermission = true)]
        public async Task<ActionResult> Permits(OverworkPermitsViewModel model, string command)
        {
            var context = new ActionContext(ControllerContext, ModelState, model, command);
            var response = new ActionResponse(context);
            // Records are first narrowed to the searched date range and then to the posted ids. A
            // selected id whose record falls outside SearchFrom to SearchTo is therefore treated
            // as not found.
            var foundOvers = (await oversService.GetOversListAsync(x => x.StartDate >= model.SearchFrom && x.StartDate <= model.SearchTo)).Where(x => model.SelectedOverIds.Contains(x.Id)).ToList();
            var errors = new List<string>();
            // A count mismatch adds a single error, yet the records that were found are still
            // updated below, so a partial selection is applied in part.
            if (foundOvers.Count != model.SelectedOverIds.Count)
            {
                errors.Add("1 ");
            }

            // The profile is read once, and its user name stamps every updated record.
            var profile = userProfileService.GetProfile(User.Identity.Name);
            foreach (var dtoOver in foundOvers)
            {
                // Each record is reloaded by id before its status is set, so the update starts
                // from the stored entity rather than the list item.
                var entity = await oversService.GetOverAsync(dtoOver.Id);
                // An action id that matches none of the four statuses leaves the entity as loaded,
                // but UpdateOverAsync still runs for it.
                switch (model.SelectedActionTypeId)
                {
                    case Constants.OvertimeStatus.Admited:
                        entity.UpdateDateTime = DateTime.Now;
                        entity.UpdateUser = profile.UserName;
                        entity.StateType = Constants.OvertimeStatus.Admited;
                        break;
                    case Constants.OvertimeStatus.Rejected:
                        entity.UpdateDateTime = DateTime.Now;
                        entity.UpdateUser = profile.UserName;
                        entity.StateType = Constants.OvertimeStatus.Rejected;
                        break;
                    case Constants.OvertimeStatus.Deleted:
                        entity.UpdateDateTime = DateTime.Now;
                        entity.UpdateUser = profile.UserName;
                        entity.StateType = Constants.OvertimeStatus.Deleted;
                        break;
                    case Constants.OvertimeStatus.Pending:
                        entity.UpdateDateTime = DateTime.Now;
                        entity.UpdateUser = profile.UserName;
                        entity.StateType = Constants.OvertimeStatus.Pending;
                        break;
                }

                await oversService.UpdateOverAsync(entity, User.GetUserName());
            }
            // The missing-records error is attached only after all updates have run, so reporting
            // it does not undo them.
            if (errors.Count > 0)
            {
                response.AddError($"موارد زیر در سیستم وجود ندارند {string.Join(" ", errors)}.", "ProcessResult");
            }

            if (response.IsSuccessfull())
            {
                response.AddMessage(MessageProvider.GetQueryResultMessage(Constants.UserActions.Update), "ProcessResult");
            }

            return response.ToJsonActionResponse();
        }

        [HttpPost]
        [AjaxOnly]
        public async Task<JsonResult> GetOverWorksCount(List<int> empnoList, string startDate, string endDate)
        {
            // Only Confirmed or Pending records are counted. That state filter is applied in
            // memory after the range and employee query returns.
            var foundOvers = (await oversService.GetOversListAsync(x => x.StartDate >= startDate && x.StartDate <= endDate && empnoList.Contains(x.EmployeeId)))
                .Where(x => x.StateType == Constants.OvertimeStatus.Confirmed || x.StateType == Constants.OvertimeStatus.Pending)
                .ToList();
            // The count is sent both as a number and inside a ready-made message for display.
            return Json(new
            {
                success = true,
                count = foundOvers.Count,
                message = "تعداد اضافه کارهای  " + foundOvers.Count + " است"
            });
        }

        [Filters.AuthorizeUser(Permissions = new[] { (int)Constants.UserPermission.OversManagement })]
        public ActionResult GroupSubmission()
        {
            var groupSubmissionModel = new OverWorkGroupSubmissionModel();
            InitializeModel(groupSubmissionModel);
            return View(groupSubmissionModel);
        }

        [HttpPost]
        [ValidateAntiForgeryToken]
        [AjaxOnly]
        [Filters.AuthorizeUser(Permissions = new[] { (int)Constants.UserPermission.OversManagement }, NeedAjaxWrittenPermission = true)]
        public async Task<JsonResult> GroupSubmission(OverWorkGroupSubmissionModel model, string command)
        {
            var context = new ActionContext(ControllerContext, ModelState, model, command);
            var result = new ActionResponse(context);
            // Records are matched when their StartDate text begins with the string form of
            // SelectedFromDateHour, and only Pending ones are kept. Records already decided are
            // never touched here.
            var foundOvers = (await oversService.GetOversListAsync(x => x.StartDate.StartsWith(model.SelectedFromDateHour.ToString()))).Where(x => x.StateType == Constants.OvertimeStatus.Pending).ToList();
            // When no Pending record matches, the only result is the error, and nothing is saved.
            if (foundOvers.Count == 0)
            {
                result.AddError("اضافه کاری جهت تایید یافت نشد");
            }
            else
            {
                // The user is looked up once, and its name is stamped on every updated record.
                var userProfile = await userProfileService.GetUserByUserNameAsync(User.GetUserName());
                foreach (var item in foundOvers)
                {
                    if (item.StateType == Constants.OvertimeStatus.Pending)
                    {
                        // Action id 0 admits, 1 deletes and 2 rejects. Any other id leaves the
                        // state Pending, but the time and user are still stamped and the record is
                        // saved.
                        switch (model.SelectedActionTypeId)
                        {
                            case 0:
                            {
                                item.StateType = Constants.OvertimeStatus.Admited;
                            }
                                break;
                            case 1:
                            {
                                item.StateType = Constants.OvertimeStatus.Deleted;
                            }
                                break;
                            case 2:
                            {
                                item.StateType = Constants.OvertimeStatus.Rejected;
                            }
                                break;
                        }

                        item.UpdateDateTime = DateTime.Now;
                        item.UpdateUser = userProfile.UserName;
                        await oversService.UpdateOverAsync(item, User.GetUserName());
                    }
                }
            }

            if (result.IsSuccessfull())
            {
                result.AddMessage(MessageProvider.GetQueryResultMessage(Constants.UserActions.Update), string.Empty);
            }

            // The success flag is read after the message is added, and all collected messages are
            // joined into the reply.
            return Json(new
            {
                success = result.IsSuccessfull(),
                message = result.GetAllMessages()
            });
        }

        [Filters.AuthorizeUser(Permissions = new[] { (int)Constants.UserPermission.OversLimitationManagement })]
        public async Task<ActionResult> OversLimitationEmployees()
        {
            // The limitation page opens on the grid's default first page.
            var model = new OversLimitationEmployeesManagementModel()
            {
                GridViewModel = await LoadLimitationGridData()
            };
            return View(model);
        }

        [AjaxOnly]
        [ValidateAntiForgeryToken]
        [Filters.AuthorizeUser(Permissions = new[] { (int)Constants.UserPermission.OversLimitationManagement }, NeedAjaxWrittenPermission = true)]
        [HttpPost]
        public async Task<ActionResult> OversLimitationEmployees(OversLimitationEmployeesManagementModel model, string command)
        {
            var context = new ActionContext(ControllerContext, ModelState, model, command);
            var response = new ActionResponse(context);
            // Only a new entry, with Id 0, is created. A posted model with any other Id returns
            // the response with no change and no message.
            if (model.Id == 0)    //new
            {
                var createModel = mapper.Map<OversLimitationsEmployeeDto>(model);
                await oversService.CreateOversLimitationsEmployeeAsync(
                    createModel,
                    User.Identity.Name);
                response.AddMessage(MessageProvider.GetQueryResultMessage(Constants.UserActions.InsertNew), "ProcessResult");
            }

            return response.ToJsonActionResponse();
        }

        [Filters.AuthorizeUser(Permissions = new[] { (int)Constants.UserPermission.OversLimitationManagement })]
        [HttpPost]
        public async Task<JsonResult> OversLimitationEmployeesGridViewData(int page, string searchCriteria, string sortingCriteria)
        {
            var gridViewModel = await LoadLimitationGridData(page, searchCriteria, sortingCriteria);
            // The keys here are capitalized, unlike GridViewData's lower-case success and
            // pagination. Each client script must read the matching names.
            return Json(new
            {
                Success = true,
                Message = "",
                Pagination = gridViewModel
            });
        }
    }
}

namespace Dalnoro.Web.Controllers
{
    // Moved here unchanged from OverWorkController.GridActions.cs: the two overtime pages fill their forms through
    // InitializeModel, which no piece holds (the other version's group-submission page above asks it too).
    public partial class OverWorkController
    {
        public async Task<ActionResult> Over()
        {
            // Submission and Over are created before InitializeModel runs, so both are already set
            // when the permits model is initialized.
            OverTimeGroupOverWorkPermitsSubmissionModel model = new OverTimeGroupOverWorkPermitsSubmissionModel();

            model.OverworkPermitsViewModel = new OverworkPermitsViewModel();
            model.OverworkPermitsViewModel.Submission = new OverWorkSubmissionModel();
            model.OverworkPermitsViewModel.Over = new OverModel();
            // The first grid page is loaded with empty search and sorting criteria, matching the
            // unfiltered state the page opens in.
            model.OverworkPermitsViewModel.GridViewModel = await LoadGridData(1, "", "");


            InitializeModel(model.OverworkPermitsViewModel);
            
            
            // The group submission model is built and initialized separately from the permits
            // model, so both forms on the page start filled.
            model.OverWorkGroupSubmissionModel=new OverWorkGroupSubmissionModel();
            InitializeModel(model.OverWorkGroupSubmissionModel);   
            return View(model);
        }

        public async Task<ActionResult> OverList()
        {
            // Builds the same permits model that Over uses, but without the group submission form.
            OverworkPermitsViewModel model = new OverworkPermitsViewModel();

            model.Submission = new OverWorkSubmissionModel();
            model.Over = new OverModel();
            model.GridViewModel = await LoadGridData(1, "", "");

            InitializeModel(model);
            return View(model);
        }
    }
}
