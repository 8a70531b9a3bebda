using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Threading.Tasks;
using System.Web.Mvc;
using AutoMapper;
using Dalnoro.Common.Predicate;
using Dalnoro.SharedConcepts;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.Web.Assets.ClientsServices;
using Dalnoro.Web.Filters;
using Dalnoro.Web.Models;
using Resources = Dalnoro.Web.Properties.Resources;

namespace Dalnoro.Web.Controllers
{
    public partial class GradeController : BaseController
    {


        #region "Attributes"
        private readonly GradeService _gradeService;
        private readonly IMapper _mapper;
        #endregion
        #region "Constructors "
        public GradeController(GradeService gradeService, IMapper mapper)
        {
            _gradeService = gradeService;
            _mapper = mapper;
        }

        #endregion
        #region "Actions


        [HttpPost]
        [AuthorizeUser]
        [AjaxOnly]
        public async Task<JsonResult> GetDetails(int id)
        {
            var dto =await _gradeService.GetGradeByNumberAsync(id);
            if (dto == null)
                return Json(new ModelError(Resources.NothingFoundInDatabase));
            var model = _mapper.Map<DtoGrade, GradeModel>(dto);
            // Loaded details open the form in edit mode, so saving them updates rather than
            // inserts.
            model.IsNewForm = false;

            return Json(model);
        }

        [ChildActionOnly]
        [AuthorizeUser]
        public ActionResult SelectableSearchGrades()
        {
            // A child action cannot be async here, so the grid data is fetched on a pool thread
            // and waited for; ConfigureAwait(false) keeps the wait from needing the request
            // context to resume.
            var gridViewModel = Task.Run(() => GridViewDataAsync()).ConfigureAwait(false).GetAwaiter().GetResult();

            return View("~/Views/Grade/SelectableSearchGradesModal.cshtml", gridViewModel);
        }

        [HttpPost]
        [AuthorizeUser]
        public async Task<JsonResult> GridViewData(int page, string searchCriteria, string sortingCriteria)
        {
            // Pages below one are raised to one before the shared loader runs.
            var gridViewModel = await GridViewDataAsync(page <= 0 ? 1 : page, searchCriteria, sortingCriteria);
            return Json(gridViewModel);
        }
        #endregion

        #region "Methods"


        private async Task<MdsKnockoutGridViewModel> GridViewDataAsync(int page = 1,
            string filteringString = "", string sortingString = "")
        {

            //----- دریافت مقدار آیتمهای جدول و سایر عملیاتها از کوکی
            //-----  Get Item Value From Cookie 
            var selectedRowsIds = new List<int>();
            // On AJAX requests the grid state stored in the cookie replaces the page, filter and
            // sort arguments, so values posted to GridViewData are ignored in favour of the
            // cookie.
            if (Request.IsAjaxRequest())
            {
                var gridViewCookieData = MdsGridViewHelper.GetGridViewCookieData("");
                selectedRowsIds = gridViewCookieData.SelectedRowsIds;
                page = gridViewCookieData.PageNumber;
                filteringString = gridViewCookieData.FilteringString;
                sortingString = gridViewCookieData.SortingString;
            }
            

            //-----  گرفتن تمامی لیست 
            //----- Get List Of Data
            var criteria = MdsGridViewHelper.CreateGridViewCriteria<DtoGrade>(filteringString, sortingString, page);
            // Without a requested sort the grid falls back to grade number order so paging stays
            // stable between requests.
            if (criteria.SortCondition == null)
                criteria.SortCondition = SortCondition<DtoGrade>.OrderBy(q => q.Grade_No);

            var dtos = await _gradeService.GradeGetListAsync(criteria);

            //----- اگر از تعداد آيتمها با صفحه انتخاب شده فراتر بود صفحه اول تنظیم شود.
            //----- If Page > Start Of Items => Page=1
            if (page > 1 && dtos.Count == 0)
            {
                page = 1;
                criteria.PaginationData.PageNumber = 1;
                dtos = await _gradeService.GradeGetListAsync(criteria);
            }

            //----- دریافت تعداد آیتمها
            //----- Get Count Of Items
            var totalItemsCount = dtos.Count;
            // The count query runs only when the first page is full or another page was asked for;
            // a short first page holds every row, so its row count is the total.
            if (dtos.Count >= MdsGridViewHelper.MaxItemPerPage || page != 1)
                totalItemsCount = await _gradeService.GradeGetCountAsync(criteria);

            var gridViewModel = new MdsKnockoutGridViewModel()
            {
                Rows = new List<Dictionary<object, object>>()
            };
            var models = _mapper.Map<List<DtoGrade>, List<GradeModel>>(dtos);
            foreach (var model in models)
                gridViewModel.Rows.Add(new Dictionary<object, object>()
                {
                    {"Title",model.Title},
                    {"Grade_No",model.Grade_No},

                    {"GradeNumberString",model.Grade_No.ToCurrentCultureNumber()},
                    {"SequenceString",model.Sequence.ToCurrentCultureNumber()},

                    {"IsSelected", selectedRowsIds.Contains(model.Grade_No)}
                });


            //----- مرتب سازی و پیمایش صفحات و ارسال نتیجه به ایجکس
            //----- Page and Sorting Items And Send Them To Ajax
            gridViewModel.FoundItems = totalItemsCount.ToMoneyFormat();
            gridViewModel.CurrentPage = page;
            gridViewModel.TotalPages = MdsGridViewHelper.GetCountOfPage(totalItemsCount);
            gridViewModel.ItemsPerPage = MdsGridViewHelper.MaxItemPerPage;
            gridViewModel.Paging = MdsGridViewHelper.GetPaging(totalItemsCount, page, gridViewModel.TotalPages);
            return gridViewModel;
        }

        #endregion
    }
}
