/*
 * Serves the parameters page for a Persian-calendar year and month. Index creates an empty view
 * model and passes it to PrepareViewBagForYearAndMonthAsync. That method sets the meal flags from
 * the branch's active cards and puts previous and next month links in ViewBag. Unless
 * ViewBag.IsPostBack is set, it also loads the current user's branch parameter file through
 * ParamFileService, maps it with AutoMapper and adjusts several fields for display.
 */
using AutoMapper;
using log4net;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using Dalnoro.Web.Assets.ClientsServices;
using Dalnoro.Web.Filters;
using Dalnoro.Web.Models;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.SharedConcepts.DalnoroDefinitions.WF;
using MD.PersianDateTime;
using Stimulsoft.Report;
using Stimulsoft.Report.Mvc;
using System.Linq;
using System.Threading.Tasks;
using System.Web.Mvc;

namespace Dalnoro.Web.Controllers
{
    [AuthorizeUser(Permissions = new[] { 1611 })]
    [AuthorizeUser]
    public partial class ParametersController : BaseController
    {
        private readonly IMapper _mapper;
        private readonly ParamFileService _paramFileService;
        private readonly WorkflowWCFService _workflowWCFService;

        public ParametersController(IMapper mapper, ParamFileService paramFileService, WorkflowWCFService workflowWCFService)
        {
            _paramFileService = paramFileService;
            _mapper = mapper;
            _workflowWCFService = workflowWCFService;
        }

        private async Task PrepareViewBagForYearAndMonthAsync(int year, int month, ParamFileViewModel model)
        {
            // The meals are on when the branch holds the breakfast, lunch and dinner count cards.
            var CurrentBranchCards = CachedParams.AllActiveCards.Select(s => s.Card_No).ToList();
            model.IsBreakfastEnable = CurrentBranchCards.Contains((Int16)CardNumberEnumeration.CountBreakfast);
            model.IsLunchEnable = CurrentBranchCards.Contains((Int16)CardNumberEnumeration.CountLunch);
            model.IsDinerEnable = CurrentBranchCards.Contains((Int16)CardNumberEnumeration.CountDiner);
            // A year below 1000, including the default 0, falls back to the current Persian year.
            // A month outside 1 to 12 falls back to the current month.
            if (year < 1000)
                year = PersianDateTime.Now.Year;
            if (month < 1 || month > 12)
                month = PersianDateTime.Now.Month;
            ViewBag.PreviousYear = year;
            // The links wrap across year ends: month 1 of 1402 gives a previous link of 12/1401,
            // and month 12 of 1402 gives a next link of 1/1403.
            ViewBag.PreviousMonth = month - 1;
            if (ViewBag.PreviousMonth == 0)
            {
                ViewBag.PreviousMonth = 12;
                ViewBag.PreviousYear = ViewBag.PreviousYear - 1;
            }
            ViewBag.NextYear = year;
            ViewBag.NextMonth = month + 1;
            if (ViewBag.NextMonth == 13)
            {
                ViewBag.NextMonth = 1;
                ViewBag.NextYear = ViewBag.NextYear + 1;
            }
            // On postback only the flags and links are set, and ParamFile keeps whatever the
            // caller put in the model.
            if (ViewBag.IsPostBack)
                return;
            DtoParamFile item;
            try
            {
                // The service takes a list of branch codes; here it holds only the current user's
                // branch.
                item = await _paramFileService.ParamFileForYearAndMonthWithNearestReplaceAsync(new List<int>() { SecurityContext.CurrentUser.BranchCode }, year, month);
            }
            catch (Exception ex)
            {
                // A failed load is reported through ModelState or TempData, and an empty record is
                // used so the page still renders.
                WebExceptionHelper.FillModelStateOrTempDataWithExceptionMessages(ex, this.ModelState, this.TempData);

                item = new DtoParamFile();
            }
            model.ParamFile = _mapper.Map<DtoParamFile, ParamFileModel>(item);

            // Nega_Mor is capped at 6 before display.
            if (model.ParamFile.Nega_Mor > 6)
                model.ParamFile.Nega_Mor = 6;
            // Month and Year are taken from the checked request values, not from the loaded
            // record.
            model.ParamFile.Month = month;
            model.ParamFile.Year = year;

            var monthString = StaticAssets.MonthsSelectListItems.Where(c => c.Value == month.ToString()).FirstOrDefault();
            // If no month list item matches, the month text is null and the title is formatted
            // without it.
            model.ParamFile.PSATitle = string.Format(Properties.Resources.PSA, monthString?.Text, year.ToCurrentCultureNumber());

            // For the ExpireDay type, the loaded limit moves to WF_ExpireLimitDays1 and
            // WF_ExpireLimitDays is set to 31.
            if (model.ParamFile.WF_DayExpireType == (short)WFDayExpireTypeEnum.ExpireDay)
            {
                model.ParamFile.WF_ExpireLimitDays1 = model.ParamFile.WF_ExpireLimitDays;
                model.ParamFile.WF_ExpireLimitDays = 31;
            }
        }

        [AuthorizeUser(Permissions = new[] { 1611 })]
        public async Task<ActionResult> Index(int y = 0, int m = 0)
        {
            ParamFileViewModel model = new ParamFileViewModel() { ParamFile = new ParamFileModel() };
            await PrepareViewBagForYearAndMonthAsync(y, m, model);
            return View(model);
        }

    }
}
