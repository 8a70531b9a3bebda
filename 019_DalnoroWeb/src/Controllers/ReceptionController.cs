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
    public class ReceptionController : BaseController
    {
        private readonly EmployeeService _employeeService;
        private readonly IMapper ViewModelMapper;
        private readonly WorkflowWCFService RequestDataService;
        private readonly ReceptionService _receptionService;
        private readonly PersonService _personService;
        private readonly IncludedItemService _includedItemService;
        public ReceptionController(EmployeeService employeeService, IMapper mapper,
            WorkflowWCFService workflowWCFService, ReceptionService receptionService, PersonService personService,
            IncludedItemService includedItemService)
        {
            _employeeService = employeeService;
            ViewModelMapper = mapper;
            RequestDataService = workflowWCFService;
            _receptionService = receptionService;
            _personService = personService;
            _includedItemService = includedItemService;

        }
        #region درخواست‌های مراجعین
        [AuthorizeUser(Permissions = new[] { (int)ControlActionsEnum.ReceptionDetails })]
        public ActionResult Details(int id)
        {
            var filter = new ReceptionFilter
            {
                Ids = new List<int> { id }
            };
            var p = _receptionService.ReceptionGetList(filter).FirstOrDefault();
            return View(p);
        }
        #endregion
        #region اقلام همراه مراجع
        [AuthorizeUser(Permissions = new[] { (int)ControlActionsEnum.IncludedItemsList })]
        public ActionResult IncludedItems(int? page, bool? isExit, string filter, SortTypeEnum? sortType, IncludedItemSortEnumeration? sortOrder)
        {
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
            var includedItemSortEnumeration = IncludedItemSortEnumeration.ExitDateTime;
            var sortTypeEnum = SortTypeEnum.Decending;
            var sortInfos = new List<SortInfo<IncludedItemSortEnumeration>>
            { new SortInfo<IncludedItemSortEnumeration>{ SortItemEnum = sortOrder ?? includedItemSortEnumeration , SortType  = sortType ?? sortTypeEnum} };
            ViewBag.SortType = sortType ?? sortTypeEnum;
            ViewBag.SortOrder = sortOrder ?? includedItemSortEnumeration;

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
            ViewBag.TotalPages = (int)Math.Ceiling((decimal)totalCount / currentPageInfo.ItemPerPage);
            return Request.IsAjaxRequest() ? (ActionResult)PartialView("_IncludedItemsListPartial", includedItems) :
                        View(includedItems);
        }
        [AuthorizeUser(Permissions = new[] { (int)ControlActionsEnum.IncludedItemsList })]
        public JsonResult ExitIncludedItems(int id)
        {
            var includedItemFilter = new IncludedItemFilter
            {
                Ids = new List<int> { id }
            };
            var includedItemViewModel = _includedItemService.IncludedItemGetList(includedItemFilter).FirstOrDefault();
            includedItemViewModel.ExitDateTime = DateTime.Now;
            var result = _includedItemService.IncludedItemEdit(includedItemViewModel);
            return Json(includedItemViewModel, JsonRequestBehavior.AllowGet);
        }
        #endregion

        #region مراجعین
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
            var personFilter = new PersonFilter
            {
                IsBlackList = isBl,
                GSearch = filter
            };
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
                if (Common.StringMethods.IsNullOrEmpty(NId))
                {
                    return Json(new { IsValid = false, ErrorMessage = "Invalid NId" }, JsonRequestBehavior.AllowGet);
                }
                var filter = new PersonFilter
                {
                    NationalIds = new List<string> { NId }
                };
                var personViewModel = _personService.PersonGetList(filter).FirstOrDefault();
                if (personViewModel == null)
                {
                    return Json(new { IsValid = false, ErrorMessage = "Person not found" }, JsonRequestBehavior.AllowGet);
                }
                await Task.CompletedTask;
                return Json(new { IsValid = true, PersonViewModel = personViewModel }, JsonRequestBehavior.AllowGet);
            }
            catch (Exception e)
            {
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
                model = model ?? new Web.Models.ViewModels.PersonViewModel();

                var result = await _personService.PersonEditAsync(model);
                await Task.CompletedTask;

                return Json(new { IsValid = true, RedirectUrl = Url.Action("People", ControllerFriendlyName.Reception), SuccessMessage = Properties.Resources.SuccessOperationMessage });
            }
            catch (Exception e)
            {
                WebExceptionHelper.FillModelStateWithExceptionMessages(e, ModelState);
            }
            return Json(GetModelStateErrors(ModelState));
        }
        #endregion

        #region مراجعه
        [AuthorizeUser(Permissions = new[] { (int)ControlActionsEnum.ReceptionRegister })]
        public ActionResult ReceptionRegister()
        {
            ViewBag.Date = PersianDateTime.Now.ToShortDateString();
            return View();
        }

        [HttpPost]
        [AjaxOnly]
        [AuthorizeUser(Permissions = new[] { (int)ControlActionsEnum.ReceptionRegister })]
        [ValidateAntiForgeryToken]
        public async Task<JsonResult> ReceptionRegister(ReceptionViewModel model)
        {
            if (ModelState.IsValid)
            {
                model = model == null ? new ReceptionViewModel() : model;
                if (model.EmpNo < 1)
                {
                    ModelState.AddModelError("EmpNo", string.Format(Resources.EmployeeNotFoundValidationErrorMessage, model.EmpNo));
                    return Json(GetModelStateErrors(ModelState));
                }
                model.Attendances = model.Attendances ?? new List<AttendanceViewModel>();
                foreach (var item in model.Attendances)
                {
                    item.NId = item.Person.NId;
                }

                try
                {
                    var receptionModel = _receptionService.ReceptionAdd(model);
                    await Task.CompletedTask;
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

        public JsonResult GetPersonByNID(string NID)
        {
            var personViewModel = _personService.PersonGetByNationalid(NID);
            return Json(personViewModel, JsonRequestBehavior.AllowGet);
        }

        [ChildActionOnly]
        public ActionResult ShowModal()
        {
            var requestFilter = new RequestFilter()
            {
                ActionList = new List<ActionEnum>() { ActionEnum.Confirm },
                StartDateFrom = DateTime.Now,
                StartDateTo = DateTime.Now,
                JustNotReceiptedRequests = true
            };
            var sortInfos = new List<RequestSort>()
            {
                new RequestSort(){ SortEnum = SortEnum.Id , SortType = SortTypeEnum.Decending}
            };
            var currentPageInfo = new CurrentPageInfo()
            {
                ItemPerPage = 10,
                PageNumber = 1
            };

            var requests = RequestDataService.GetRequests(requestFilter, currentPageInfo, sortInfos);
            var employees = _employeeService.GetEmployeesByEmpNos(requests.Select(x => x.EmpNo).ToList());
            var model = new List<ReceiveReceptionModalViewModel>();
            foreach (var request in requests)
            {
                var request1 = request;
                var receiveReceptionModalViewModel = new ReceiveReceptionModalViewModel()
                {
                    NameFamily = request.Name + " " + request.Family,
                    EmpNo = request.EmpNo,
                    SectionTitle = employees.FirstOrDefault(x => x.Emp_No == request1.EmpNo)?.SectionTitle,
                    GuestName = request.MissionTools,
                    RequestId = request.RequestId
                };

                model.Add(receiveReceptionModalViewModel);
            }

            return View("~/Views/Reception/ShowModalRequest.cshtml", model);
        }



        public async Task<JsonResult> GetRequestByEmployeeIdList(int empNo)
        {
            var requestFilter = new RequestFilter()
            {
                EmpNo = empNo,
                ActionList = new List<ActionEnum>() { ActionEnum.Confirm },
                StartDate = DateTime.Now,
                JustNotReceiptedRequests = true
            };
            var sortInfos = new List<RequestSort>()
            {
                new RequestSort(){ SortEnum = SortEnum.Id , SortType = SortTypeEnum.Decending}
            };
            var currentPageInfo = new CurrentPageInfo()
            {
                ItemPerPage = 10,
                PageNumber = 1
            };

            var requests = RequestDataService.GetRequests(requestFilter, currentPageInfo, sortInfos);
            var employees = _employeeService.GetEmployeesByEmpNos(requests.Select(x => x.EmpNo).ToList());
            var model = new List<ReceiveReceptionModalViewModel>();
            foreach (var request in requests)
            {
                var request1 = request;
                var receiveReceptionModalViewModel = new ReceiveReceptionModalViewModel()
                {
                    NameFamily = request.Name + " " + request.Family,
                    EmpNo = request.EmpNo,
                    SectionTitle = employees.FirstOrDefault(x => x.Emp_No == request1.EmpNo)?.SectionTitle,
                    GuestName = request.MissionTools,
                    RequestId = request.RequestId,
                    Description = request.Description
                };
                model.Add(receiveReceptionModalViewModel);
                await Task.CompletedTask;
            }

            return Json(model);
        }

        public async Task<JsonResult> GetEmployeeByRequestId(int requestId)
        {
            try
            {
                var request = RequestDataService.GetRequestById(requestId);

                var receiveReceptionModalViewModel = new ReceiveReceptionModalViewModel();
                var employees = _employeeService.GetEmployeeByEmpNo(request.Emp_No);

                receiveReceptionModalViewModel.Description = request.Description;
                receiveReceptionModalViewModel.NameFamily = request.Name + " " + request.Family;
                receiveReceptionModalViewModel.NationalCode = request.MissionTamin;
                receiveReceptionModalViewModel.PhoneNO = request.Distination;
                receiveReceptionModalViewModel.SectionTitle = employees?.SectionTitle;
                receiveReceptionModalViewModel.GuestName = request.MissionTools;
                receiveReceptionModalViewModel.EmpNo = request.Emp_No;

                await Task.CompletedTask;
                return Json(receiveReceptionModalViewModel);
            }
            catch (Exception e)
            {
                WebExceptionHelper.FillModelStateOrTempDataWithExceptionMessages(e, ModelState, TempData);
            }
            return Json(new { Errors = GetModelStateErrors(ModelState) }, JsonRequestBehavior.AllowGet);
        }

        #endregion مراجعه

        #region چاپ فرم مراجعه


        public ActionResult PrintForm(string guestName, string nationalId, string entryTime, string reason,
           string empFullName, string receptionId, string address, string companyName, string sectionTitle)
        {
            ViewBag.GuestName = guestName;
            ViewBag.NationalId = nationalId;
            ViewBag.EntryTime = entryTime;
            ViewBag.Reason = reason;
            ViewBag.EmpFullName = empFullName;
            ViewBag.ReceptionId = receptionId;
            ViewBag.Address = address;
            ViewBag.CompanyName = companyName;
            ViewBag.SectionTitle = sectionTitle;
            ViewBag.OrganizationName = StaticAssets.OrganizationName;
            return View();
        }
        #endregion
    }
}
