/*
 * Serves the reception screens: it looks up a person by national id, lists confirmed requests that
 * have no receipt yet for a modal or for one employee, loads one request's details, and fills a
 * printable reception form. The list actions query the workflow service with a fixed filter, sort
 * and page, then make one batched employee lookup and join each request to its employee by
 * employee number in memory. The services held in the fields are used only for reads, and no state
 * is kept between calls.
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
    public partial class ReceptionController : BaseController
    {
        private readonly EmployeeService _employeeService;
        private readonly IMapper ViewModelMapper;
        private readonly WorkflowWCFService RequestDataService;
        private readonly ReceptionService _receptionService;
        private readonly PersonService _personService;
        private readonly IncludedItemService _includedItemService;
        /// <summary>
        /// All six dependencies are supplied by whatever builds the controller and are only stored
        /// here; each action uses the stored instances directly.
        /// </summary>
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
        #endregion
        #region اقلام همراه مراجع
        #endregion

        #region مراجعین
        #endregion

        #region مراجعه
        /// <summary>
        /// Returns whatever the person service finds for the given national id, and allows GET so
        /// the client can call it with a query string.
        /// </summary>
        public JsonResult GetPersonByNID(string NID)
        {
            var personViewModel = _personService.PersonGetByNationalid(NID);
            return Json(personViewModel, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Only renders inside another view, never from a direct URL; it builds the partial for the
        /// modal that lists pending receptions.
        /// </summary>
        [ChildActionOnly]
        public ActionResult ShowModal()
        {
            // Both date bounds are set to the current moment, and only confirmed requests not yet
            // receipted are asked for.
            var requestFilter = new RequestFilter()
            {
                ActionList = new List<ActionEnum>() { ActionEnum.Confirm },
                StartDateFrom = DateTime.Now,
                StartDateTo = DateTime.Now,
                JustNotReceiptedRequests = true
            };
            // Sorting by request id descending, with page 1 of size 10, asks for the ten highest
            // request ids that match.
            var sortInfos = new List<RequestSort>()
            {
                new RequestSort(){ SortEnum = SortEnum.RequestId , SortType = SortTypeEnum.Decending}
            };
            var currentPageInfo = new CurrentPageInfo()
            {
                ItemPerPage = 10,
                PageNumber = 1
            };

            var requests = RequestDataService.GetRequests(requestFilter, currentPageInfo, sortInfos);
            // One call fetches every needed employee, so the loop below does not call the service
            // once per request.
            var employees = _employeeService.GetEmployeesByEmpNos(requests.Select(x => x.EmpNo).ToList());
            var model = new List<ReceiveReceptionModalViewModel>();
            foreach (var request in requests)
            {
                var receiveReceptionModalViewModel = new ReceiveReceptionModalViewModel()
                {
                    NameFamily = request.Name + " " + request.Family,
                    EmpNo = request.EmpNo,
                    SectionTitle = employees.FirstOrDefault(x => x.Emp_No == request.EmpNo)?.SectionTitle,
                    GuestName = request.MissionTools,
                    RequestId = request.RequestId
                };

                model.Add(receiveReceptionModalViewModel);
            }

            return View("~/Views/Reception/ShowModalRequest.cshtml", model);
        }



        /// <summary>
        /// Builds the same list as ShowModal, but filters on one employee number and a single
        /// StartDate, and also copies Description. Because Json is called without AllowGet, MVC
        /// rejects GET requests to this action.
        /// </summary>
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
                new RequestSort(){ SortEnum = SortEnum.RequestId , SortType = SortTypeEnum.Decending}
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
                var receiveReceptionModalViewModel = new ReceiveReceptionModalViewModel()
                {
                    NameFamily = request.Name + " " + request.Family,
                    EmpNo = request.EmpNo,
                    SectionTitle = employees.FirstOrDefault(x => x.Emp_No == request.EmpNo)?.SectionTitle,
                    GuestName = request.MissionTools,
                    RequestId = request.RequestId,
                    Description = request.Description
                };
                model.Add(receiveReceptionModalViewModel);
                // The awaited task is already complete, so the loop runs straight through without
                // yielding.
                await Task.CompletedTask;
            }

            return Json(model);
        }

        /// <summary>
        /// Maps one request's fields into the modal model. For example, NationalCode comes from
        /// MissionTamin and PhoneNO from Distination.
        /// </summary>
        public async Task<JsonResult> GetEmployeeByRequestId(int requestId)
        {
            try
            {
                var request = RequestDataService.GetRequestById(requestId);

                var receiveReceptionModalViewModel = new ReceiveReceptionModalViewModel();
                // A missing employee is tolerated below through ?., which leaves SectionTitle
                // null.
                var employees = _employeeService.GetEmployeeByEmpNo(request.Emp_No);

                receiveReceptionModalViewModel.Description = request.Description;
                receiveReceptionModalViewModel.NameFamily = request.Name + " " + request.Family;
                receiveReceptionModalViewModel.NationalCode = request.MissionTamin;
                receiveReceptionModalViewModel.PhoneNO = request.Distination;
                receiveReceptionModalViewModel.SectionTitle = employees?.SectionTitle;
                receiveReceptionModalViewModel.GuestName = request.MissionTools;
                receiveReceptionModalViewModel.EmpNo = request.Emp_No;

                await Task.CompletedTask;
                // The success result is returned without AllowGet, while the error result at the
                // end allows GET.
                return Json(receiveReceptionModalViewModel);
            }
            catch (Exception e)
            {
                // Any exception, including the one thrown if the request lookup returns null and
                // Emp_No is read, ends up here. Its messages are put into ModelState and TempData,
                // and the action then falls through to the error JSON.
                WebExceptionHelper.FillModelStateOrTempDataWithExceptionMessages(e, ModelState, TempData);
            }
            return Json(new { Errors = GetModelStateErrors(ModelState) }, JsonRequestBehavior.AllowGet);
        }

        #endregion مراجعه

        #region چاپ فرم مراجعه


        /// <summary>
        /// Every value comes from the caller as a string and is passed to the view unchanged
        /// through ViewBag. The default view for this action renders it.
        /// </summary>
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
            // Only the organization name comes from the application's static assets rather than
            // from the request.
            ViewBag.OrganizationName = StaticAssets.OrganizationName;
            return View();
        }
        #endregion
    }
}
