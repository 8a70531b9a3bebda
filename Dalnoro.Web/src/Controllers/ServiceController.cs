/*
 * Backs the service-management page, which is limited to users holding the ServicesManagement
 * permission. GET Index shows an empty form and the first grid page, and POST Index checks and
 * saves the form, then redirects. Three JSON actions serve grid pages, one record's details and
 * deletes. GetGridModelData is shared by Index and the grid action: it builds paging, filter and
 * sort criteria, fetches a page and the total count through ServiceService, and flattens the
 * mapped models into dictionary rows for the client grid.
 */
using AutoMapper;
using Dalnoro.Common.Predicate;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.Web.Assets.ClientsServices;
using Dalnoro.Web.Filters;
using Dalnoro.Web.Models;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Web.Mvc;

namespace Dalnoro.Web.Controllers
{
    [AuthorizeUser(Permissions = new int[] { (int) PermissionConstant.ServicesManagement})]
    public class ServiceController : BaseController
    {
        private readonly IMapper ViewModelMapper;
        private readonly ServiceService _serviceService;

        public ServiceController(ServiceService serviceService, IMapper mapper)
        {
            _serviceService = serviceService;
            ViewModelMapper = mapper;
        }
        private async Task<MdsKnockoutGridViewModel> GetGridModelData(int pageNumber = 1, string filteringString = "", string sortingString = "")
        {
            // On AJAX requests, the page, filter and sort passed in are replaced by the values
            // stored in the grid-view cookie.
            if (Request.IsAjaxRequest())
            {
                var gridViewCookieData = MdsGridViewHelper.GetGridViewCookieData();
                pageNumber = gridViewCookieData.PageNumber;
                filteringString = gridViewCookieData.FilteringString;
                sortingString = gridViewCookieData.SortingString;
            }
            var predicateBuilder = MdsGridViewHelper.CreateGridViewCriteria<DtoService>(filteringString, sortingString, pageNumber);
            // When the criteria carry no sort, rows are ordered by ServiceNumber so that paging
            // stays stable.
            if (predicateBuilder.SortCondition == null)
                predicateBuilder.SortCondition = SortCondition<DtoService>.OrderBy(q => q.ServiceNumber);

            var returnedList = await _serviceService.ServiceGetListAsync(predicateBuilder);

            // A page past the end can come back empty, for example page 3 after its last row was
            // deleted, so the query is rerun for page 1.
            if (pageNumber > 1 && returnedList.Count == 0)
            {
                pageNumber = 1;
                predicateBuilder.PaginationData.PageNumber = 1;//Start from selected page
                returnedList = await _serviceService.ServiceGetListAsync(predicateBuilder);
            }
            var pageCount = 0;
            // The total count is queried on page 1 or whenever any rows came back; FoundItems,
            // TotalPages and Paging are built from it.
            if (returnedList.Count > 0 || pageNumber == 1)
                pageCount = await _serviceService.ServiceGetCountAsync(predicateBuilder);

            var myModel = new MdsKnockoutGridViewModel { Rows = new List<Dictionary<object, object>>() };
            var mapedResults = ViewModelMapper.Map<List<DtoService>, List<ServiceModel>>(returnedList);
            foreach (var serviceModel in mapedResults)
            {
                // ServiceNumber is kept as the raw number, and ServiceNumberString holds a
                // culture-formatted copy for display.
                var myModelRow = new Dictionary<object, object>{
                {"Title", serviceModel.Title},
                {"ServiceNumber", serviceModel.ServiceNumber},
                {"ServiceNumberString", serviceModel.ServiceNumber.ToCurrentCultureNumber()},
                {"ServiceReachTime", serviceModel.ServiceReachTime.ToCurrentCultureNumber()}
                };
                myModel.Rows.Add(myModelRow);
            }
            myModel.FoundItems = pageCount.ToMoneyFormat();
            myModel.CurrentPage = pageNumber;
            myModel.TotalPages = MdsGridViewHelper.GetCountOfPage(pageCount);
            myModel.ItemsPerPage = MdsGridViewHelper.MaxItemPerPage;
            myModel.Paging = MdsGridViewHelper.GetPaging(pageCount, pageNumber, myModel.TotalPages);
            return myModel;
        }

        public async Task<ActionResult> Index()
        {
            var model = new ServiceManagementModel();
            // A new form is filled in ahead of time with the next number from
            // ServiceGetNextIdAsync and a default reach time of 60.
            var service = new ServiceModel
            {
                IsNewForm = true,
                ServiceNumber = await _serviceService.ServiceGetNextIdAsync(),
                ServiceReachTime = 60
            };
            model.Service = service;
            model.GridViewModel = await GetGridModelData(1);
            return View(model);
        }

        [HttpPost]
        [ValidateAntiForgeryToken]
        public async Task<ActionResult> Index(ServiceManagementModel model)
        {
            ClearTempDate();
            // The grid is loaded before validation so that the view still shows the grid when it
            // is returned with errors.
            model.GridViewModel = await GetGridModelData(1);
            if (model.Service.IsNewForm)
            {
                // Only new records are checked for a duplicate number, and the error is added
                // under the empty key so that it appears as a model-level message.
                var isIdExistent = await _serviceService.ServiceCheckIdExistentAsync(model.Service.ServiceNumber);
                if (isIdExistent)
                    ModelState.AddModelError("", string.Format(Properties.Resources.DuplicateErrorMessage, Properties.Resources.Code));
            }

            if (!ModelState.IsValid)
                return View(model);

            var tableData = new DtoService();
            // In both branches the DTO starts out new: the edit branch copies the model onto the
            // blank DtoService created above. IsNewForm is passed on to SaveServiceAsync.
            if (model.Service.IsNewForm)
                tableData = ViewModelMapper.Map<ServiceModel, DtoService>(model.Service);
            else
                tableData = ViewModelMapper.Map(model.Service, tableData);

            try
            {
                await _serviceService.SaveServiceAsync(tableData, model.Service.IsNewForm);
                //Success Message
                TempData["SuccessMessage"] =
                    string.Format(Properties.Resources.SuccessSaveMessage, model.Service.Title);
                // The success message survives the redirect in TempData and is shown by GET Index,
                // and a refresh does not post the form again.
                return RedirectToAction("Index");
            }
            catch (Exception ex)
            {
                // A failed save is reported through ModelState or TempData, and the form is shown
                // again with the user's input.
                WebExceptionHelper.FillModelStateOrTempDataWithExceptionMessages(ex, ModelState, TempData);
            }
            return View(model);
        }

        [HttpPost]
        public async Task<JsonResult> GridViewData(int page, string searchCriteria, string sortingCriteria)
        {
            // A page of zero or less is treated as page 1.
            var pageNumber = page > 0 ? page : 1;
            var model = await GetGridModelData(pageNumber, searchCriteria, sortingCriteria);
            return Json(model);
        }

        [HttpPost]
        public async Task<JsonResult> Delete(int id)
        {
            try
            {
                await _serviceService.ServiceDeleteAsync(id);
                return Json(true);
            }
            catch (Exception exception)
            {
                // A failure is still returned as JSON, as an error object in place of true, so the
                // client tells the outcomes apart by the payload.
                return Json(WebExceptionHelper.GetModelErrorOfExceptionForJson(exception));
            }
        }

        [HttpPost]
        public async Task<JsonResult> GetDetails(int id)
        {
            var dtoService = await _serviceService.GetServiceByNumberAsync(id);
            if (dtoService == null)
                return Json(new ModelError(Properties.Resources.NothingFoundInDatabase));
            var serviceModel = ViewModelMapper.Map<DtoService, ServiceModel>(dtoService);
            // IsNewForm is set to false so that posting the loaded form takes the edit path and
            // skips the duplicate-number check.
            serviceModel.IsNewForm = false;
            return Json(serviceModel);
        }
    }
}
