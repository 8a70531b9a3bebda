/*
 * Builds the paged sample grid and returns one sample's details as JSON. GridViewModel takes
 * paging, filter and sort values from the arguments, or from the grid cookie on Ajax requests. It
 * queries the sample service, falls back to page one when a later page is empty, and turns each
 * mapped sample into a dictionary row with a localized type label. GetDetails looks a sample up by
 * code and maps it for the edit form. CreateViewData serializes Shifts into the management model.
 */
using AutoMapper;
using Dalnoro.Common.Predicate;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.Web.Assets.ClientsServices;
using Dalnoro.Web.Filters;
using Dalnoro.Web.Models;
using Dalnoro.Web.Properties;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Web.Mvc;

namespace Dalnoro.Web.Controllers
{
    /// <summary>
    /// Manages the samples.
    /// </summary>
    public partial class SampleController : BaseController
    {
        #region Fields

        private readonly IMapper _mapper;
        private readonly SampleService _sampleService;
        private readonly ShiftService _shiftService;
        private List<ShiftSummaryInformationModel> _shifts;

        #endregion Fields

        #region  Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="SampleController"/> class.
        /// </summary>
        /// <param name="sampleService">The sample service.</param>
        /// <param name="shiftService">The shift service.</param>
        /// <param name="mapper">The mapper.</param>
        public SampleController(SampleService sampleService, ShiftService shiftService, IMapper mapper)
        {
            _sampleService = sampleService;
            _shiftService = shiftService;
            _mapper = mapper;
        }

        #endregion  Constructors

        #region  Methods

        /// <summary>
        /// Grids the view model.
        /// </summary>
        /// <param name="page">The page.</param>
        /// <param name="searchCriteria">The search criteria.</param>
        /// <param name="sortingCriteria">The sorting criteria.</param>
        private async Task<MdsKnockoutGridViewModel> GridViewModel(int page = 1, string searchCriteria = "", string sortingCriteria = "")
        {
            // On Ajax requests the cookie's page, filter and sort values replace the arguments, so
            // the parameters only take effect on non-Ajax calls.
            if (Request.IsAjaxRequest())
            {
                var cookieData = MdsGridViewHelper.GetGridViewCookieData();
                page = cookieData.PageNumber;
                searchCriteria = cookieData.FilteringString;
                sortingCriteria = cookieData.SortingString;
            }
            var predicate = MdsGridViewHelper.CreateGridViewCriteria<DtoSample>(searchCriteria, sortingCriteria, page, MdsGridViewHelper.MaxItemPerPage, new List<string>());
            // When the criteria name no sort, rows are ordered by Code so that every page is drawn
            // from the same ordering.
            if (predicate.SortCondition == null)
            {
                predicate.SortCondition = SortCondition<DtoSample>.OrderBy(q => q.Code);
            }

            var data = await _sampleService.SampleGetListAsync(predicate);
            // A page past the first can come back empty, for example page 5 after a new filter
            // leaves only two pages. Both the local page and the predicate are reset to 1: the
            // predicate drives the second query, and page feeds CurrentPage and Paging.
            if (page > 1 && data.Count == 0)
            {
                page = 1;
                predicate.PaginationData.PageNumber = 1;
                data = await _sampleService.SampleGetListAsync(predicate);
            }

            var numberOfItems = data.Count;
            // The count query is skipped when the first page is not full, since the total then
            // cannot exceed one page. The count is then the number of rows on that page, so
            // FoundItems, TotalPages and Paging are built from it on a short first page.
            if (data.Count >= MdsGridViewHelper.MaxItemPerPage || page != 1)
            {
                // On a full first page, or on any later page, the total comes from a separate
                // count query that uses the same predicate.
                numberOfItems = await _sampleService.SampleGetCountAsync(predicate);
            }

            var mdsKnockoutGridViewModel = new MdsKnockoutGridViewModel
            {
                Rows = new List<Dictionary<object, object>>()
            };

            var datamodel = _mapper.Map<List<DtoSampleStandardFormat>, List<SampleModel>>(data);
            // The four labels are looked up once before the loop rather than once per row.
            var sampleTypeTemporary = ResourcesHelper.GetMessageFromResource(SampleTypeEnumeration.Temporary.ToString());
            var codeTypePartial = ResourcesHelper.GetMessageFromResource(SampleTypeEnumeration.Partial.ToString());
            var codeTypeFull = ResourcesHelper.GetMessageFromResource(SampleTypeEnumeration.Full.ToString());
            var codeTypeFaulty = ResourcesHelper.GetMessageFromResource(SampleTypeEnumeration.Faulty.ToString());

            foreach (var model in datamodel)
            {
                // A SampleType that matches none of the four cases keeps an empty label.
                var sampleType = "";
                switch ((SampleTypeEnumeration)model.SampleType)
                {
                    case SampleTypeEnumeration.Temporary:
                        sampleType = sampleTypeTemporary;
                        break;
                    case SampleTypeEnumeration.Partial:
                        sampleType = codeTypePartial;
                        break;
                    case SampleTypeEnumeration.Full:
                        sampleType = codeTypeFull;
                        break;
                    case SampleTypeEnumeration.Faulty:
                        sampleType = codeTypeFaulty;
                        break;
                }
                Dictionary<object, object> row = new Dictionary<object, object>
                {
                    { "Title", model.Title },
                    { "Code", model.Code },
                    { "CodeString", model.Code.ToCurrentCultureNumber() },
                    { "Type", sampleType }
                };
                mdsKnockoutGridViewModel.Rows.Add(row);
            }
            // FoundItems is a formatted string, not a number.
            mdsKnockoutGridViewModel.FoundItems = numberOfItems.ToMoneyFormat();
            mdsKnockoutGridViewModel.CurrentPage = page;
            // TotalPages is derived from the item count and the fixed page size, and it is passed
            // on to GetPaging below.
            mdsKnockoutGridViewModel.TotalPages = MdsGridViewHelper.GetCountOfPage(numberOfItems, MdsGridViewHelper.MaxItemPerPage);
            mdsKnockoutGridViewModel.ItemsPerPage = MdsGridViewHelper.MaxItemPerPage;
            mdsKnockoutGridViewModel.Paging = MdsGridViewHelper.GetPaging(numberOfItems, page, mdsKnockoutGridViewModel.TotalPages);

            return mdsKnockoutGridViewModel;
        }

        private void CreateViewData(SampleManagementModel model)
        {
            // The whole shift list is stored in the model as a single JSON string.
            model.AllShiftsInJsonFormat = JsonConvert.SerializeObject(Shifts);
        }

        /// <summary>
        /// Gets the sample details.
        /// </summary>
        /// <param name="id">The identifier.</param>
        [HttpPost]
        [AuthorizeUser]
        public async Task<JsonResult> GetDetails(int id)
        {
            // The id argument is used as the sample code for the lookup.
            var dtoSampleAdd = await _sampleService.GetSampleByCodeAsync(id);

            if (dtoSampleAdd == null)
            {
                // A missing sample still produces a normal JSON result, carrying a ModelError with
                // the not-found message instead of the sample.
                return Json(new ModelError(Resources.NothingFoundInDatabase));
            }
            var mdsSubject = _mapper.Map<DtoSampleStandardFormat, SampleModel>(dtoSampleAdd);

            // IsNewForm is set to false to mark the returned model as an existing sample rather
            // than a new entry.
            mdsSubject.IsNewForm = false;

            return Json(mdsSubject);
        }

        #endregion  Methods
    }
}
