/*
 * Serves the reception pages: one reception's details, the included-items list with exit marking,
 * the people list and person edit, and registering, editing and recording the exit of a reception.
 * Read actions build a filter from an id, national id, exit flag or search text, call the
 * reception, included-item or person service, and take the first match. List actions add one sort
 * entry and a page of 10, put the effective sort and paging totals into ViewBag, and return only
 * the list partial for Ajax requests. Post actions answer with JSON: IsValid and a redirect URL on
 * success, or the model-state errors otherwise.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Web.Mvc;
using AutoMapper;
using Dalnoro.SharedConcepts.DtoMobile;
using Dalnoro.SharedConcepts.FilterDefinition;
using Dalnoro.SharedConcepts.GeneralDefinitions;
using Dalnoro.SharedConcepts.DalnoroDefinitions.WF;
using Dalnoro.SharedConcepts.WorkflowDefinitions;
using Dalnoro.Web.Assets.ClientsServices;
using Dalnoro.Web.Filters;
using Dalnoro.Web.Models;
using Dalnoro.Web.Models.ViewModels;
using MD.PersianDateTime;
using EmployeeService = Dalnoro.Web.Assets.ClientsServices.EmployeeService;
using Dalnoro.Common;
using SortEnum = Dalnoro.SharedConcepts.DtoMobile.SortEnum.RequestSortEnum;
using PersonService = Dalnoro.Web.Assets.ClientsServices.PersonService;
using ReceptionService = Dalnoro.Web.Assets.ClientsServices.ReceptionService;
using WorkflowWCFService = Dalnoro.Web.Assets.ClientsServices.WorkflowWCFService;
using Dalnoro.Web.Properties;

namespace Dalnoro.Web.Controllers
{
    // Stays out of the build: these actions ask for ControlActionsEnum.ReceptionDetails, IncludedItemsList,
    // PersonList, ReceptionRegister and ReceptionEdit, permissions (user-function ids of the database)
    // that no part holds.
    public partial class ReceptionController
    {
        [AuthorizeUser(Permissions = new[] { (int)ControlActionsEnum.ReceptionDetails })]
        public ActionResult Details(int id)
        {
            // The id is wrapped in a one-item list; FirstOrDefault gives null when nothing
            // matches, and that null goes to the view as its model.
            var filter = new ReceptionFilter
            {
                Ids = new List<int> { id }
            };
            var p = _receptionService.ReceptionGetList(filter).FirstOrDefault();
            return View(p);
        }
        [AuthorizeUser(Permissions = new[] { (int)ControlActionsEnum.IncludedItemsList })]
        public ActionResult IncludedItems(int? page, bool? isExit, string filter, SortTypeEnum? sortType, IncludedItemSortEnumeration? sortOrder)
        {
            // The order of these two checks matters: a missing flag becomes false and a true flag
            // becomes null. Swapped, true would become null and then false. So ExitDateTimeIsNull
            // and ViewBag.IsExit only ever get false or null, never the posted true.
            if (isExit == null)
            {
                isExit = false;
            }
            if (isExit == true)
            {
                isExit = null;
            }
            ViewBag.IsExit = isExit;
            ViewBag.Filter = filter;
            var includedItemFilter = new IncludedItemFilter
            {
                ExitDateTimeIsNull = isExit,
                GSearch = filter
            };
            // The default sort is exit time, descending. The same coalesced values go to ViewBag,
            // so the view shows the sort actually used even when none was posted.
            var includedItemSortEnumeration = IncludedItemSortEnumeration.ExitDateTime;
            var sortTypeEnum = SortTypeEnum.Decending;
            var sortInfos = new List<SortInfo<IncludedItemSortEnumeration>>
            { new SortInfo<IncludedItemSortEnumeration>{ SortItemEnum = sortOrder ?? includedItemSortEnumeration , SortType  = sortType ?? sortTypeEnum} };
            ViewBag.SortType = sortType ?? sortTypeEnum;
            ViewBag.SortOrder = sortOrder ?? includedItemSortEnumeration;

            // A missing page number means page 1. The page size is fixed at 10 and is also echoed
            // to the view.
            var currentPageInfo = new CurrentPageInfo()
            {
                PageNumber = page ?? 1,
                ItemPerPage = 10
            };
            var includedItems = _includedItemService.IncludedItemGetList(includedItemFilter, currentPageInfo, sortInfos);
            var totalCount = _includedItemService.IncludedItemGetCount(includedItemFilter);
            ViewBag.Page = currentPageInfo.PageNumber;
            ViewBag.ItemPerPage = currentPageInfo.ItemPerPage;
            ViewBag.TotalItems = totalCount;
            // The decimal cast avoids integer division: 23 items give 23/10 = 2.3, rounded up to 3
            // pages, where int division would give 2. Zero items give 0 pages.
            ViewBag.TotalPages = (int)Math.Ceiling((decimal)totalCount / currentPageInfo.ItemPerPage);
            // Ajax calls get only the rows partial for in-place refresh; a normal request gets the
            // full page.
            return Request.IsAjaxRequest() ? (ActionResult)PartialView("_IncludedItemsListPartial", includedItems) :
                        View(includedItems);
        }
        [AuthorizeUser(Permissions = new[] { (int)ControlActionsEnum.IncludedItemsList })]
        [HttpPost]
        [ValidateAntiForgeryToken]
        public JsonResult ExitIncludedItems(int id)
        {
            // The item is loaded by id, and its ExitDateTime is set to the server's local clock
            // before it is saved. The response is the updated view model, not the service's edit
            // result.
            var includedItemFilter = new IncludedItemFilter
            {
                Ids = new List<int> { id }
            };
            var includedItemViewModel = _includedItemService.IncludedItemGetList(includedItemFilter).FirstOrDefault();
            includedItemViewModel.ExitDateTime = DateTime.Now;
            var result = _includedItemService.IncludedItemEdit(includedItemViewModel);
            return Json(includedItemViewModel, JsonRequestBehavior.AllowGet);
        }
        [AuthorizeUser(Permissions = new[] { (int)ControlActionsEnum.PersonList })]
        public ActionResult People()
        {
            return PartialView();
        }
        [AuthorizeUser(Permissions = new[] { (int)ControlActionsEnum.PersonList })]
        public ActionResult PeopleList(int? page, bool? isBl, string filter, SortTypeEnum? sortType, PersonSortEnumeration? sortOrder)
        {
            ViewBag.IsBl = isBl;
            ViewBag.Filter = filter;
            // Unlike isExit in IncludedItems, a null isBl goes to the filter unchanged.
            var personFilter = new PersonFilter
            {
                IsBlackList = isBl,
                GSearch = filter
            };
            // The default sort is Id, descending, with the same page size and page-count rule as
            // the included-items list.
            var personSortEnumeration = PersonSortEnumeration.Id;
            var sortTypeEnum = SortTypeEnum.Decending;
            var sortInfos = new List<SortInfo<PersonSortEnumeration>>
            { new SortInfo<PersonSortEnumeration>{ SortItemEnum = sortOrder ?? personSortEnumeration , SortType  = sortType ?? sortTypeEnum} };

            ViewBag.SortType = sortType ?? sortTypeEnum;
            ViewBag.SortOrder = sortOrder ?? personSortEnumeration;

            var currentPageInfo = new CurrentPageInfo()
            {
                PageNumber = page ?? 1,
                ItemPerPage = 10
            };
            var people = _personService.PersonGetList(personFilter, currentPageInfo, sortInfos);
            var totalCount = _personService.PersonGetCount(personFilter);

            ViewBag.Page = currentPageInfo.PageNumber;
            ViewBag.ItemPerPage = currentPageInfo.ItemPerPage;
            ViewBag.TotalItems = totalCount;
            ViewBag.TotalPages = (int)Math.Ceiling((decimal)totalCount / currentPageInfo.ItemPerPage);
            ViewBag.IsBl = isBl;

            return Request.IsAjaxRequest() ? (ActionResult)PartialView("_PeopleListPartial", people) :
                View(people);
        }

        [AuthorizeUser(Permissions = new[] { (int)ControlActionsEnum.PersonList })]
        public async Task<JsonResult> PersonEdit(string NId)
        {
            try
            {
                // An NId rejected by this check returns IsValid false without calling the person
                // service.
                if (Common.StringMethods.IsNullOrEmpty(NId))
                {
                    return Json(new { IsValid = false, ErrorMessage = "Invalid NId" }, JsonRequestBehavior.AllowGet);
                }
                var filter = new PersonFilter
                {
                    NationalIds = new List<string> { NId }
                };
                // The person is looked up by national id, and the first match is used.
                var personViewModel = _personService.PersonGetList(filter).FirstOrDefault();
                if (personViewModel == null)
                {
                    return Json(new { IsValid = false, ErrorMessage = "Person not found" }, JsonRequestBehavior.AllowGet);
                }
                // This awaits an already finished task, so the action runs to its end
                // synchronously despite being async.
                await Task.CompletedTask;
                return Json(new { IsValid = true, PersonViewModel = personViewModel }, JsonRequestBehavior.AllowGet);
            }
            catch (Exception e)
            {
                // Any exception during lookup is returned as JSON with its message and IsValid
                // false, not as an HTTP error.
                return Json(new { IsValid = false, ErrorMessage = e.Message }, JsonRequestBehavior.AllowGet);
            }
        }

        [AuthorizeUser(Permissions = new[] { (int)ControlActionsEnum.PersonList })]
        [HttpPost]
        [AjaxOnly]
        [ValidateAntiForgeryToken]
        public async Task<JsonResult> PersonEdit(Web.Models.ViewModels.PersonViewModel model)
        {
            try
            {
                // A null posted model is replaced by an empty view model, so the service always
                // receives an object.
                model = model ?? new Web.Models.ViewModels.PersonViewModel();

                // The returned result is not used. On success the client is sent to the People
                // action of the reception controller.
                var result = await _personService.PersonEditAsync(model);
                await Task.CompletedTask;

                return Json(new { IsValid = true, RedirectUrl = Url.Action("People", ControllerFriendlyName.Reception), SuccessMessage = Properties.Resources.SuccessOperationMessage });
            }
            catch (Exception e)
            {
                // Service errors are copied into model state, and control falls through to the
                // shared error response below.
                WebExceptionHelper.FillModelStateWithExceptionMessages(e, ModelState);
            }
            return Json(GetModelStateErrors(ModelState));
        }
        [AuthorizeUser(Permissions = new[] { (int)ControlActionsEnum.ReceptionRegister })]
        public ActionResult ReceptionRegister()
        {
            // Today's date, in the Persian calendar as a short string, prefills the form.
            ViewBag.Date = PersianDateTime.Now.ToShortDateString();
            return View();
        }

        [HttpPost]
        [AjaxOnly]
        [AuthorizeUser(Permissions = new[] { (int)ControlActionsEnum.ReceptionRegister })]
        [ValidateAntiForgeryToken]
        public async Task<JsonResult> ReceptionRegister(ReceptionViewModel model)
        {
            // An invalid model skips the save and goes straight to the error response at the end.
            if (ModelState.IsValid)
            {
                model = model == null ? new ReceptionViewModel() : model;
                // An employee number below 1, for example 0, is rejected with a message that
                // includes that number.
                if (model.EmpNo < 1)
                {
                    ModelState.AddModelError("EmpNo", string.Format(Resources.EmployeeNotFoundValidationErrorMessage, model.EmpNo));
                    return Json(GetModelStateErrors(ModelState));
                }
                // A null attendance list becomes empty. Each attendance's NId is copied from its
                // Person before the save, so the service gets the national id on the attendance
                // itself.
                model.Attendances = model.Attendances ?? new List<AttendanceViewModel>();
                foreach (var item in model.Attendances)
                {
                    item.NId = item.Person.NId;
                }

                try
                {
                    var receptionModel = _receptionService.ReceptionAdd(model);
                    await Task.CompletedTask;
                    // The success message goes into TempData so it survives the client's redirect
                    // to the Index page.
                    TempData["SuccessMessage"] = Resources.SuccessOperationMessage;

                    return
                        Json(new
                        {
                            IsValid = true,
                            RedirectUrl = Url.Action(ActionFriendlyName.Index, ControllerFriendlyName.Reception)
                        });
                }
                catch (Exception e)
                {
                    WebExceptionHelper.FillModelStateWithExceptionMessages(e, ModelState);
                }
            }
            return Json(GetModelStateErrors(ModelState));
        }

        [AuthorizeUser(Permissions = new[] { (int)ControlActionsEnum.ReceptionEdit })]
        public ActionResult ReceptionEdit(int id)
        {
            // The reception is looked up by id with ExitDateTimeIsNull set to false. When nothing
            // matches, the user is redirected to Index.
            var filter = new ReceptionFilter
            {
                Ids = new List<int> { id },
                ExitDateTimeIsNull = false,
            };
            var p = _receptionService.ReceptionGetList(filter).FirstOrDefault();
            if (p == null)
            {
                return RedirectToAction(ActionFriendlyName.Index);
            }

            // Each pass replaces ViewBag.Gender, so the select list ends up preselected with the
            // last attendance's gender. With no attendances, it is not set at all.
            foreach (var item in p?.Attendances)
            {
                ViewBag.Gender =
                     new SelectList(StaticAssets.GenderSelectListItems, "Value",
                         "Text", item.Person.Gender);
            }
            return View(p);
        }

        [HttpPost]
        [AjaxOnly]
        [AuthorizeUser(Permissions = new[] { (int)ControlActionsEnum.ReceptionEdit })]
        [ValidateAntiForgeryToken]
        public async Task<JsonResult> ReceptionEdit(ReceptionViewModel model)
        {
            // Here, unlike in ReceptionRegister, the validation check and the NId copying are
            // inside the try, so an exception during them also becomes a model-state error.
            try
            {
                if (ModelState.IsValid)
                {
                    model = model == null ? new ReceptionViewModel() : model;
                    model.Attendances = model.Attendances ?? new List<AttendanceViewModel>();
                    foreach (var item in model.Attendances)
                    {
                        item.NId = item.Person.NId;
                    }
                    _receptionService.ReceptionEdit(model);
                    await Task.CompletedTask;
                    TempData["SuccessMessage"] = Resources.SuccessOperationMessage;

                    return
                        Json(new
                        {
                            IsValid = true,
                            RedirectUrl = Url.Action(ActionFriendlyName.Index, ControllerFriendlyName.Reception)
                        });
                }
            }
            catch (Exception e)
            {
                WebExceptionHelper.FillModelStateWithExceptionMessages(e, ModelState);
            }
            return Json(GetModelStateErrors(ModelState));
        }

        [AuthorizeUser(Permissions = new[] { (int)ControlActionsEnum.ReceptionEdit })]
        public ActionResult ExitRegistration(int id)
        {
            // The lookup and redirect are the same as in ReceptionEdit; only the view differs.
            var filter = new ReceptionFilter
            {
                Ids = new List<int> { id },
                ExitDateTimeIsNull = false,
            };
            var p = _receptionService.ReceptionGetList(filter).FirstOrDefault();
            if (p == null)
            {
                return RedirectToAction(ActionFriendlyName.Index);
            }
            return View(p);
        }

        [HttpPost]
        [AjaxOnly]
        [AuthorizeUser(Permissions = new[] { (int)ControlActionsEnum.ReceptionEdit })]
        [ValidateAntiForgeryToken]
        public async Task<JsonResult> ExitRegistration(ReceptionViewModel model)
        {
            try
            {
                if (ModelState.IsValid)
                {
                    model = model == null ? new ReceptionViewModel() : model;
                    model.Attendances = model.Attendances ?? new List<AttendanceViewModel>();
                    foreach (var item in model.Attendances)
                    {
                        item.NId = item.Person.NId;
                    }

                    // Recording an exit uses the same ReceptionEdit service call. What changes is
                    // carried entirely by the posted model.
                    _receptionService.ReceptionEdit(model);
                    await Task.CompletedTask;
                    TempData["SuccessMessage"] = Resources.SuccessOperationMessage;

                    return
                        Json(new { IsValid = true, RedirectUrl = Url.Action(ActionFriendlyName.Index, ControllerFriendlyName.Reception) });
                }
            }
            catch (Exception e)
            {
                WebExceptionHelper.FillModelStateWithExceptionMessages(e, ModelState);

            }
            return Json(GetModelStateErrors(ModelState));
        }

    }
}
