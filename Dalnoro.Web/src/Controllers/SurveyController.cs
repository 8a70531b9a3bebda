/*
 * Lists surveys in a grid and saves polls for signed-in users. List and Index render a view whose
 * grid model comes from FetchList. The two POST grid actions return that same model as JSON so the
 * client grid can refresh. SavePoll turns Persian calendar date strings into DateTime values,
 * builds a DtoSurveyServ, saves it through SurveyService and returns the outcome as JSON.
 */
#region .

using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Web.Mvc;
using AutoMapper;
using Dalnoro.Common;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.Web.Assets.ClientsServices;
using Dalnoro.Web.Filters;
using Dalnoro.Web.Models;
using Dalnoro.Web.Models.ViewModels;
using MD.PersianDateTime;

#endregion

namespace Dalnoro.Web.Controllers
{
    [AuthorizeUser]
    public class SurveyController : BaseController
    {
        private readonly IMapper ViewModelMapper;

        private readonly SurveyService
            _surveyService;

        public SurveyController(IMapper mapper, DeviceService deviceService,
            SurveyService surveyService)
        {
            ViewModelMapper = mapper;
            _surveyService = surveyService;
        }

        /// <summary>
        /// Builds one unpaged grid page from the survey service's list, filtered only by the active
        /// flag.
        /// </summary>
        private async Task<MdsKnockoutGridViewModel>
            FetchList(string filterString)
        {
            var cookieDataSurveyList = new MdsGridViewCookieModel();
            // On AJAX calls a non-empty filter saved in the grid cookie replaces the filter passed
            // in, so a caller's fixed filter can be overridden.
            if (Request.IsAjaxRequest())
            {
                cookieDataSurveyList = MdsGridViewHelper.GetGridViewCookieData("gridViewEmployeeServiceConfiguration");
                filterString = cookieDataSurveyList.FilteringString.IsNotNullOrEmpty() ? cookieDataSurveyList.FilteringString : filterString;
            }

            var sIsActive =
                MdsGridViewHelper.GetPropertyValueFromFilterString(filterString, "isActive");
            // Only the exact value "1" selects active surveys; any other value, or a null one,
            // sends false to the service.
            var isActive =
                string.Equals(sIsActive, "1");

            var result =
                await _surveyService
                    .GetSurveyServGetList(isActive);


            var foundItems = result.Count;

            var resultGridViewModel = new MdsKnockoutGridViewModel
            {
                Rows = new List<Dictionary<object, object>>()
            };

            // Row numbers are 1-based and are formatted like money values, as is the found-items
            // count.
            var rowNumber = 0;
            foreach (var record in result)
            {
                rowNumber += 1;

                // Converts the stored Gregorian dates to the Persian calendar so they show as
                // yyyy/MM/dd with current-culture digits.
                var startDate = new PersianDateTime(record.StartDate);
                var endDate = new PersianDateTime(record.EndDate);

                var data = new Dictionary<object, object>
                {
                    {"RowNumber", rowNumber.ToMoneyFormat()},
                    {"Id", record.Id},
                    {"Title", record.Title},
                    {"StartDateString", startDate.ToString("yyyy/MM/dd").ToCurrentCultureNumber()},
                    {"EndDateString", endDate.ToString("yyyy/MM/dd").ToCurrentCultureNumber()},
                    {"SType", record.SType},
                };
                resultGridViewModel.Rows.Add(data);
            }


            // Every row goes on a single page. For 25 results the grid gets FoundItems "25", page
            // 1 of 1, ItemsPerPage 25, and paging built for 25 items.
            resultGridViewModel.FoundItems = foundItems.ToMoneyFormat();
            resultGridViewModel.CurrentPage = 1;
            resultGridViewModel.TotalPages = 1;
            resultGridViewModel.ItemsPerPage = foundItems;
            resultGridViewModel.Paging = MdsGridViewHelper.GetPaging(foundItems, 1, resultGridViewModel.TotalPages);
            // خروجی موردنظر

            return resultGridViewModel;
        }

        public async Task<ActionResult> List()
        {
            var item = new SurveyListModel
            {
                GridViewModel = await FetchList(string.Empty)
            };


            return View(item);
        }       
        public async Task<ActionResult> Index()
        {
            // Index starts the grid with the active-only filter, while List passes an empty
            // filter.
            var item = new SurveyListModel
            {
                GridViewModel = await FetchList("isActive=1¤1µ")
            };


            return View(item);
        }
        
        [HttpPost]
        public async Task<JsonResult> GridViewDataSurveyList(string searchCriteria, string sortingCriteria)
        {
            var gridViewModel = await FetchList(searchCriteria);

            return Json(gridViewModel);
        }

        [HttpPost]
        public async Task<JsonResult> GridViewActiveDataSurveyList(string searchCriteria, string sortingCriteria)
        {
            // Ignores searchCriteria and always asks for the active-only filter, though the cookie
            // filter may still replace it on AJAX calls.
            var gridViewModel = await FetchList("isActive=1¤1µ");

            return Json(gridViewModel);
        }


        #region # SavePool
        [AuthorizeUser]
        [AjaxOnly]
        [HttpPost]
        public async Task<JsonResult>
            SavePoll(PollViewModel model)
        {
            try
            {
                // The success flags from TryParse are discarded, so the out values are used
                // whether or not parsing worked.
                _ = PersianDateTime.TryParse(model.StartDateString, out var startDate);
                _ = PersianDateTime.TryParse(model.EndDateString, out var endDate);

                #region # create dto 

                var dto = new DtoSurveyServ
                {
                    Id = model.Id,
                    Title = model.Title,
                    StartDate = startDate.ToDateTime(),
                    EndDate = endDate.ToDateTime(),
                    SType = model.SType,
                };

                #endregion

                #region bll => action

                var result = await _surveyService.SaveAsync(dto);

                #endregion

                // On success the client gets the service's save result with an empty error string.
                return Json(new
                {
                    Item = result,
                    IsValidQuery = false,
                    ErrorString = ""
                });
            }
            catch (Exception exception)
            {
                // Any exception is turned into a JSON model-error object, so the AJAX caller still
                // gets JSON instead of an error page.
                var result = WebExceptionHelper.GetModelErrorOfExceptionForJson(exception);
                return Json(result);
            }
        }
        #endregion



    }
}
