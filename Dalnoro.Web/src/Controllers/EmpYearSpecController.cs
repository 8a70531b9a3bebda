/*
 * Serves two MVC screens: a grid of month specs that can be created or edited, and a per-spec,
 * per-year grid of employees with twelve monthly values that can be edited row by row, bulk-set
 * for all filtered employees, or copied between months. Grid builders read paging, filtering and
 * sorting from the grid cookie on AJAX calls, fall back to page 1 when a later page comes back
 * empty, and flatten DTOs into string-keyed dictionaries for the client grid. Each spec is either
 * a timer, whose values are durations converted to and from strings, or a counter, whose values
 * are plain integers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;
using System.Web.Mvc.Html;
using AutoMapper;
using Dalnoro.Common.Predicate;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;
using Dalnoro.Web.Assets.ClientsServices;
using Dalnoro.Web.Filters;
using Dalnoro.Web.Models;
using MD.PersianDateTime;
using Newtonsoft.Json;

namespace Dalnoro.Web.Controllers
{
    /// <summary>
    /// Depends on injected EmployeeService, MonthSpecService and an AutoMapper IMapper; it keeps no
    /// per-request state in fields, so every action rebuilds its grid from the services.
    /// </summary>
    public class EmpYearSpecController : BaseController
    {
        private readonly IMapper ViewModelMapper;
        private readonly EmployeeService _employeeService;

        private readonly MonthSpecService _monthSpecService;
        public EmpYearSpecController(EmployeeService employeeService,MonthSpecService monthSpecService, IMapper mapper)
        {
            _employeeService = employeeService;
            _monthSpecService = monthSpecService;
            ViewModelMapper = mapper;
        }
        #region private method
        /// <summary>
        /// Builds the month-spec grid: one service query, optionally a second one, then conversion
        /// of each DTO into a row dictionary plus paging metadata.
        /// </summary>
        private async Task<MdsKnockoutGridViewModel> GetGridViewModelData(int page = 1, string searchCriteria = "", string sortingCriteria = "")
        {
            #region PageMemory
            // On AJAX requests the cookie's page, filter and sort replace whatever the caller
            // passed in, so the grid restores its last state even when GridViewData receives other
            // arguments.
            if (Request.IsAjaxRequest())
            {
                MdsGridViewCookieModel mdsGridViewCookie = MdsGridViewHelper.GetGridViewCookieData();

                page = mdsGridViewCookie.PageNumber;
                searchCriteria = mdsGridViewCookie.FilteringString;
                sortingCriteria = mdsGridViewCookie.SortingString;
            }
            #endregion

			#region DtoMonthSpecTitle
			var dtoMonthSpecTitlePredicate = MdsGridViewHelper.CreateGridViewCriteria<DtoMonthSpecTitle>(searchCriteria, sortingCriteria, page);

			// Without a sort from the client, rows are ordered by SpecCode so that pages stay
			// stable between requests.
			if (dtoMonthSpecTitlePredicate.SortCondition is null)
			{
				dtoMonthSpecTitlePredicate.SortCondition = SortCondition<DtoMonthSpecTitle>
					.OrderBy(q => q.SpecCode);
			}

			List<DtoMonthSpecTitle> dtoMonthSpecTitleList = await _monthSpecService.MonthSpecGetListAsync(dtoMonthSpecTitlePredicate);

			// A filter change can leave the requested page beyond the end of the results; for
			// example, page 3 with nothing on it is retried as page 1, and CurrentPage then
			// reports 1.
			if (page > 1 && dtoMonthSpecTitleList.Count == 0)
			{
				page = 1;
				dtoMonthSpecTitlePredicate.PaginationData.PageNumber = 1;
				dtoMonthSpecTitleList = await _monthSpecService.MonthSpecGetListAsync(dtoMonthSpecTitlePredicate);
			}
			// The office, operation and timing spec codes are dropped after the page is fetched,
			// so a page can hold fewer rows than the page size.
			dtoMonthSpecTitleList.RemoveAll(c => (c.SpecCode == Properties.Resources.OfficeSpecCode) ||
												 (c.SpecCode == Convert.ToInt32(Properties.Resources.OperationSpecCode)) ||
												 (c.SpecCode == Properties.Resources.TimingSpecCode));
			// totalRows stays 0 unless the list fills a page or the page is not the default one;
			// in those cases it takes the ConvertToTrue resource value, and FoundItems, TotalPages
			// and Paging are derived from it.
			int totalRows = 0;
			if (dtoMonthSpecTitleList.Count >= Properties.Resources.DefaultPageSizeInGrid ||
				page != Properties.Resources.DefaultPageNumber)
				totalRows = Properties.Resources.ConvertToTrue;

			var model = new MdsKnockoutGridViewModel
			{
				Rows = new List<Dictionary<object, object>>()
			};

			// The row keys must match the field names the client grid binds to; Type shows a
			// localized timer or counter label.
			foreach (var monthSpecTitle in dtoMonthSpecTitleList)
			{
				model.Rows.Add(new Dictionary<object, object>
				{
					{"SpecCode",monthSpecTitle.SpecCode},
					{"SpecCodeString",monthSpecTitle.SpecCode.ToCurrentCultureNumber()},
					{"Title",monthSpecTitle.Title},
					{"Type",monthSpecTitle.IsTimer?Web.Properties.Resources.Time:Web.Properties.Resources.Counter},
					{"SysActive",monthSpecTitle.SysActive}
				});
			}
			model.FoundItems = totalRows.ToMoneyFormat();
			model.CurrentPage = page;
			model.TotalPages = MdsGridViewHelper.GetCountOfPage(totalRows, Properties.Resources.DefaultPageSizeInGrid);
			model.ItemsPerPage = Properties.Resources.DefaultPageSizeInGrid;
			model.Paging = MdsGridViewHelper.GetPaging(totalRows, page, model.TotalPages);
			#endregion
            return model;
        }
		#endregion

		[AuthorizeUser(Permissions = new[] { 1624 })]
		public async Task<ActionResult> Index()
		{
			var model = new EmpYearSpecManagementModel
			{
				MonthSpecTitleModel = new MonthSpecTitleModel()
			};

			// The GET form starts empty (IsNewForm) with the grid already filled, so the view
			// shows existing specs below a blank create form.
			model.GridViewModel = await GetGridViewModelData();

			ViewBag.IsNewForm = true;

			return View(model);
		}

		[ValidateAntiForgeryToken]
        [AuthorizeUser(Permissions = new[] { 1624 })]
		[HttpPost]
		public async Task<ActionResult> Index(EmpYearSpecManagementModel model)
		{
			ClearTempDate();
			// The grid is rebuilt before validation so that an invalid or failed post can
			// re-render the full view rather than an empty grid.
			model.GridViewModel = await GetGridViewModelData();
			if (!ModelState.IsValid)
				return View(model);

			#region MonthSpec
			// Saving maps the posted view model to the DTO; whether it creates or updates is left
			// to SaveMonthSpecAsync.
			var dtoMonthSpecTitle = ViewModelMapper.Map<MonthSpecTitleModel, DtoMonthSpecTitle>(model.MonthSpecTitleModel);
			try
			{
				await _monthSpecService.SaveMonthSpecAsync(dtoMonthSpecTitle);

				TempData["SuccessMessage"] =
					string.Format(Properties.Resources.SuccessOperationMessage);
				// On success the action redirects and passes the message through TempData, so
				// refreshing the page does not post the form again.
				return RedirectToAction(nameof(Index));
			}
			catch (Exception exception)
			{
				// A service exception becomes ModelState or TempData messages, and the same model
				// is returned to the view with its grid.
				WebExceptionHelper.FillModelStateOrTempDataWithExceptionMessages(exception, ModelState, TempData);
			}
			#endregion
			return View(model);
		}

		[HttpPost]
		[AuthorizeUser(Permissions = new[] { 1624 })]
		public async Task<JsonResult> GridViewData(int page, string searchCriteria, string sortingCriteria)
		{
			// A page of 1 or less is normalized to the default page number before the grid is
			// built.
			var gridData = await GetGridViewModelData(page <= 1 ? Properties.Resources.DefaultPageNumber : page, searchCriteria, sortingCriteria);
			return Json(gridData);
		}

		[HttpPost]
		[AuthorizeUser(Permissions = new[] { 1624 })]
		public async Task<JsonResult> GetDetails(int id)
		{
			// When the code is not found, the action answers with a serialized ModelError instead
			// of the view model, so the client has to tell the two shapes apart.
			var dtoMonthSpec = await _monthSpecService.GetMonthSpecByCodeAsync(id);
			if (dtoMonthSpec == null)
				return Json(new ModelError(Properties.Resources.NothingFoundInDatabase));

			var monthSpecTitleModel = ViewModelMapper.Map<DtoMonthSpecTitle, MonthSpecTitleModel>(dtoMonthSpec);
			return Json(monthSpecTitleModel);
		}

		#region EmpYearSpecs Values
		/// <summary>
		/// Prepares the Values page: it fills MonthsStates with twelve editable months, settles the
		/// year and current month, then loads the spec. It returns null when the spec does not
		/// exist.
		/// </summary>
		private async Task<DtoMonthSpecTitle> GetMonthSpecByCode(EmpYearSummaryInformationManagementModel model, int year)
		{
			model.MonthsStates = new List<EmployeeEmpYearSpecsMonthStatesModel>();
			// Month names come from resources keyed Month1Name through Month12Name, in index order
			// 1 to 12.
			for (var monthIndex = 1; monthIndex <= 12; monthIndex++)
			{
				var monthName = ResourcesHelper.GetMessageFromResource(
					$"Month{monthIndex}Name");
				model.MonthsStates.Add(
					new EmployeeEmpYearSpecsMonthStatesModel
					{
						MonthIndex = monthIndex,
						MonthName = monthName,
						IsEditable = true
					});
			}
			var persianDateTimeNow = PersianDateTime.Now;
			// A year at or below DatabaseNewYearValueLimit, such as the default 0 from Values when
			// that limit is not negative, is replaced by the current Persian calendar year.
			if (year <= Properties.Resources.DatabaseNewYearValueLimit)
				year = persianDateTimeNow.Year;
			model.Year = year;

			model.CurrentMonth = persianDateTimeNow.Month;

			// IsTimer is copied onto the model here, and the later POST to Values reads it back to
			// decide how to parse the submitted values.
			var dtoMonthSpec = await _monthSpecService.GetMonthSpecByCodeAsync(model.SpecCode);
			if (dtoMonthSpec == null)
				return null;

			model.IsTimer = dtoMonthSpec.IsTimer;

			return dtoMonthSpec;
		}

		/// <summary>
		/// Builds the employee grid for one spec and year. It reuses a spec that is already loaded
		/// and queries by specCode only when monthSpec is null. It returns null when the spec
		/// cannot be found.
		/// </summary>
		private async Task<MdsKnockoutGridViewModel> GetEmployeesGridViewModelData(int specCode, DtoMonthSpecTitle monthSpec, int year,
			int page = 1, string searchCriteria = "", string sortingCriteria = "")
		{
			#region PageMemory
			if (Request.IsAjaxRequest())
			{
				MdsGridViewCookieModel mdsGridViewCookie = MdsGridViewHelper.GetGridViewCookieData();

				page = mdsGridViewCookie.PageNumber;
				searchCriteria = mdsGridViewCookie.FilteringString;
				sortingCriteria = mdsGridViewCookie.SortingString;
			}
			#endregion

			// Values passes the spec it already loaded, and EmpYearSpecGridViewData passes null,
			// which forces a lookup.
			var dtoMonthSpec = monthSpec ?? await _monthSpecService.GetMonthSpecByCodeAsync(specCode);
			if (dtoMonthSpec == null)
				return null;

			// ViewBag.Title includes the year only on AJAX refreshes, while TitlePage is always
			// set without the year.
			if (Request.IsAjaxRequest())
				ViewBag.Title = $"{dtoMonthSpec.Title} برای سال {year.ToCurrentCultureNumber()}";
			ViewBag.TitlePage = $"{dtoMonthSpec.Title} برای سال";
			#region EmpYearSpecsEmployees

			// The default order is family name and then first name.
			var empYearSpecsEmployeesPredicate = MdsGridViewHelper.CreateGridViewCriteria<DtoEmployee>(searchCriteria, sortingCriteria, page);

			if (empYearSpecsEmployeesPredicate.SortCondition is null)
			{
				empYearSpecsEmployeesPredicate.SortCondition = SortCondition<DtoEmployee>
					.OrderBy(q => q.Family)
					.ThenBy(q => q.Name);
			}

			// The query is limited to the spec and the year; the same predicate is later used for
			// the count.
			var empYearSpecsEmployeesDtoList = await _employeeService.EmployeeGetListForEmpYearSpecAsync(empYearSpecsEmployeesPredicate, dtoMonthSpec.SpecCode, year);

			// The empty-page fallback works as in the spec grid: the query is repeated on page 1,
			// and page is reset so CurrentPage and row numbers agree.
			if (page > 1 && empYearSpecsEmployeesDtoList.Count == 0)
			{
				page = 1;
				empYearSpecsEmployeesPredicate.PaginationData.PageNumber = 1;
				empYearSpecsEmployeesDtoList = await _employeeService.EmployeeGetListForEmpYearSpecAsync(empYearSpecsEmployeesPredicate, dtoMonthSpec.SpecCode, year);
			}
			#endregion

			// The count query runs only when the list fills a page or the page is not the default;
			// otherwise totalRows stays 0.
			var totalRows = 0;
			if (empYearSpecsEmployeesDtoList.Count >= Properties.Resources.DefaultPageSizeInGrid ||
				(page != Properties.Resources.DefaultPageNumber))
				totalRows = await _employeeService.GetEmployeeCountAsync(empYearSpecsEmployeesPredicate);

			var model = new MdsKnockoutGridViewModel
			{
				Rows = new List<Dictionary<object, object>>()
			};
			// An HtmlHelper bound to this controller lets the row builder produce an anchor tag
			// string that links each employee number to Employee/Index.
			var htmlHelper = MyHtmlHelpers.GetHtmlHelper(this);

			string defaultValue;
			// Computed once per request: when an employee has no value for a month, the cell shows
			// the spec's DefaultValue, as a formatted duration for timers or a plain integer for
			// counters.
			if (dtoMonthSpec.IsTimer)
				defaultValue = dtoMonthSpec.DefaultValue.ConvertTimeDurationToString();
			else defaultValue = dtoMonthSpec.DefaultValue.ToString();

			var empYearSpecsEmployeeModels = ViewModelMapper.Map<List<DtoEmpYearSummaryInformation>, List<EmpYearSummaryInformationModel>>(empYearSpecsEmployeesDtoList);
			// The counter starts at the first row number for the page and is incremented before
			// each row, so the first displayed number is one more than GetFirstRowNumber returns.
			var rowNumber = MdsGridViewHelper.GetFirstRowNumber(page);
			foreach (var empYearSpecEmployeeModel in empYearSpecsEmployeeModels)
			{
				rowNumber += 1;
				string m1;
				string m2;
				string m3;
				string m4;
				string m5;
				string m6;
				string m7;
				string m8;
				string m9;
				string m10;
				string m11;
				string m12;
				// Counter specs print the raw number, while timer specs use the model's
				// pre-formatted time strings; both fall back to defaultValue when the month has no
				// value.
				if (!dtoMonthSpec.IsTimer)
				{
					m1 = !empYearSpecEmployeeModel.M1.HasValue ? defaultValue : empYearSpecEmployeeModel.M1.ToString();
					m2 = !empYearSpecEmployeeModel.M2.HasValue ? defaultValue : empYearSpecEmployeeModel.M2.ToString();
					m3 = !empYearSpecEmployeeModel.M3.HasValue ? defaultValue : empYearSpecEmployeeModel.M3.ToString();
					m4 = !empYearSpecEmployeeModel.M4.HasValue ? defaultValue : empYearSpecEmployeeModel.M4.ToString();
					m5 = !empYearSpecEmployeeModel.M5.HasValue ? defaultValue : empYearSpecEmployeeModel.M5.ToString();
					m6 = !empYearSpecEmployeeModel.M6.HasValue ? defaultValue : empYearSpecEmployeeModel.M6.ToString();
					m7 = !empYearSpecEmployeeModel.M7.HasValue ? defaultValue : empYearSpecEmployeeModel.M7.ToString();
					m8 = !empYearSpecEmployeeModel.M8.HasValue ? defaultValue : empYearSpecEmployeeModel.M8.ToString();
					m9 = !empYearSpecEmployeeModel.M9.HasValue ? defaultValue : empYearSpecEmployeeModel.M9.ToString();
					m10 = !empYearSpecEmployeeModel.M10.HasValue ? defaultValue : empYearSpecEmployeeModel.M10.ToString();
					m11 = !empYearSpecEmployeeModel.M11.HasValue ? defaultValue : empYearSpecEmployeeModel.M11.ToString();
					m12 = !empYearSpecEmployeeModel.M12.HasValue ? defaultValue : empYearSpecEmployeeModel.M12.ToString();
				}
				else
				{
					m1 = !empYearSpecEmployeeModel.M1.HasValue ? defaultValue : empYearSpecEmployeeModel.M1TimeFormatted;
					m2 = !empYearSpecEmployeeModel.M2.HasValue ? defaultValue : empYearSpecEmployeeModel.M2TimeFormatted;
					m3 = !empYearSpecEmployeeModel.M3.HasValue ? defaultValue : empYearSpecEmployeeModel.M3TimeFormatted;
					m4 = !empYearSpecEmployeeModel.M4.HasValue ? defaultValue : empYearSpecEmployeeModel.M4TimeFormatted;
					m5 = !empYearSpecEmployeeModel.M5.HasValue ? defaultValue : empYearSpecEmployeeModel.M5TimeFormatted;
					m6 = !empYearSpecEmployeeModel.M6.HasValue ? defaultValue : empYearSpecEmployeeModel.M6TimeFormatted;
					m7 = !empYearSpecEmployeeModel.M7.HasValue ? defaultValue : empYearSpecEmployeeModel.M7TimeFormatted;
					m8 = !empYearSpecEmployeeModel.M8.HasValue ? defaultValue : empYearSpecEmployeeModel.M8TimeFormatted;
					m9 = !empYearSpecEmployeeModel.M9.HasValue ? defaultValue : empYearSpecEmployeeModel.M9TimeFormatted;
					m10 = !empYearSpecEmployeeModel.M10.HasValue ? defaultValue : empYearSpecEmployeeModel.M10TimeFormatted;
					m11 = !empYearSpecEmployeeModel.M11.HasValue ? defaultValue : empYearSpecEmployeeModel.M11TimeFormatted;
					m12 = !empYearSpecEmployeeModel.M12.HasValue ? defaultValue : empYearSpecEmployeeModel.M12TimeFormatted;
				}
				// Each month is sent twice, under MnValue and MnFirstValue, with identical
				// strings; the POST to Values later receives changed rows in a different shape,
				// EmpYearModel.
				model.Rows.Add(new Dictionary<object, object>
				{
					{"RowNumber",rowNumber.ToCurrentCultureNumber()},
					{"EmpNo",empYearSpecEmployeeModel.Emp_No},
					{"EmpNoString",htmlHelper.ActionLink(empYearSpecEmployeeModel.Emp_No.ToCurrentCultureNumber(),"Index","Employee",new {code =empYearSpecEmployeeModel.Emp_No },null).ToString()},
					{"FullName",empYearSpecEmployeeModel.FamilyName},
					{"SectionTitle",empYearSpecEmployeeModel.SectionTitle},
					{"M1Value",m1},
					{"M2Value",m2},
					{"M3Value",m3},
					{"M4Value",m4},
					{"M5Value",m5},
					{"M6Value",m6},
					{"M7Value",m7},
					{"M8Value",m8},
					{"M9Value",m9},
					{"M10Value",m10},
					{"M11Value",m11},
					{"M12Value",m12},
					{"M1FirstValue",m1},
					{"M2FirstValue",m2},
					{"M3FirstValue",m3},
					{"M4FirstValue",m4},
					{"M5FirstValue",m5},
					{"M6FirstValue",m6},
					{"M7FirstValue",m7},
					{"M8FirstValue",m8},
					{"M9FirstValue",m9},
					{"M10FirstValue",m10},
					{"M11FirstValue",m11},
					{"M12FirstValue",m12}
				});
			}
			model.FoundItems = totalRows.ToMoneyFormat();
			model.CurrentPage = page;
			model.TotalPages = MdsGridViewHelper.GetCountOfPage(totalRows, Properties.Resources.DefaultPageSizeInGrid);
			model.ItemsPerPage = Properties.Resources.DefaultPageSizeInGrid;
			model.Paging = MdsGridViewHelper.GetPaging(totalRows, page, model.TotalPages);
			return model;
		}

		[AuthorizeUser(Permissions = new[] {
			113011,
			113012,
			113013,
			113014,
			113015,
			113016,
			113017,
			113018,
			113019,
			113020,
		})]
		public async Task<ActionResult> Values(int id, int year = 0)
		{
			// id is the spec code; the Values page is built from GetMonthSpecByCode and then the
			// employee grid.
			var model = new EmpYearSummaryInformationManagementModel
			{
				SpecCode = id
			};
			// An unknown spec sends the user to the home page rather than showing an empty grid.
			var monthSpec = await GetMonthSpecByCode(model, year);
			if (monthSpec == null)
				return RedirectToAction(nameof(Controllers.HomeController.Index), "Home");

			// model.Year is passed instead of the raw argument, so the grid uses the substituted
			// current year when the requested year was out of range.
			model.GridViewModel = await GetEmployeesGridViewModelData(id, monthSpec, model.Year);
			return View(model);
		}

		[HttpPost]
		[ValidateAntiForgeryToken]
		[AuthorizeUser(Permissions = new[] {
			113011,
			113012,
			113013,
			113014,
			113015,
			113016,
			113017,
			113018,
			113019,
			113020,},NeedAjaxWrittenPermission = true)]
		[AjaxOnly]
		public async Task<JsonResult> Values(EmpYearSummaryInformationManagementModel model, string command)
		{
			// Saves employee values in one of two modes chosen by command, matched ordinally
			// against resource strings. An unmatched command, or a failure in either mode, returns
			// the ModelState errors as JSON.
			if (!ModelState.IsValid)
			{
				return Json(GetModelStateErrors(ModelState));
			}
			// Bulk mode applies one value per month to every employee matched by the grid's
			// current filter string, not only to the visible page.
			if (string.Equals(command, Properties.Resources.SubmitForAll, StringComparison.Ordinal))
			{
				#region Prepare
				ServicePredicateBuilder<DtoEmployee> empYearSpecsEmployeesPredicate = MdsGridViewHelper.CreateGridViewCriteria<DtoEmployee>(model.GridViewFilteringString);
				var monthsToEdit = new List<int>();
				var monthsValues = new List<int>();
				var empYearSpecsEmployeeDataForAll = new List<string>();
				// MonthsToEdit is a JSON list of month numbers, and the values list runs in
				// parallel with it: month i gets value i.
				if (!string.IsNullOrWhiteSpace(model.EmpYearSpecsEmployeesDataForAll.MonthsToEditInJsonFormat))
					monthsToEdit = JsonConvert.DeserializeObject<List<int>>(model.EmpYearSpecsEmployeesDataForAll.MonthsToEditInJsonFormat);

				if (model.IsTimer)
				{
					if (!string.IsNullOrWhiteSpace(model.EmpYearSpecsEmployeesDataForAll.MonthsTimerValuesInJsonFormat))
						empYearSpecsEmployeeDataForAll = JsonConvert.DeserializeObject<List<string>>(model.EmpYearSpecsEmployeesDataForAll.MonthsTimerValuesInJsonFormat);

					// Timer strings that cannot be converted become 0, so an unreadable duration
					// clears the month rather than being skipped.
					monthsValues.AddRange(empYearSpecsEmployeeDataForAll.Select(DalnoroDateAndTimeMethods.ConvertTimeDurationStringToInt)
						.Select(c => c ?? 0));
				}
				else
				{
					if (!string.IsNullOrWhiteSpace(model.EmpYearSpecsEmployeesDataForAll.MonthsCounterValuesInJsonFormat))
						empYearSpecsEmployeeDataForAll = JsonConvert.DeserializeObject<List<string>>(model.EmpYearSpecsEmployeesDataForAll.MonthsCounterValuesInJsonFormat);

					// Counter strings that fail int.TryParse leave the out value at 0, which is
					// then stored.
					foreach (var counterValue in empYearSpecsEmployeeDataForAll)
					{
						int.TryParse(counterValue, out int convertResul);
						monthsValues.Add(convertResul);
					}
				}
				#endregion

				#region SaveEmpYearSpecsValues
				try
				{
					// ToList calls the bulk-save method for every month before any task is
					// awaited, so the saves can overlap. A values list shorter than the month list
					// makes the indexer throw inside the try, and the exception is reported as a
					// ModelState error.
					var saveEmpYearSpecsValuesTasks = monthsToEdit.Select((month, listPosionInIndexNumber) =>
						_employeeService.EmployeeBulkSaveForEmpYearSpecAsync(empYearSpecsEmployeesPredicate,
							model.SpecCode, model.Year,
							month,
							monthsValues[listPosionInIndexNumber]))
						.ToList();

					// Awaiting in order surfaces the first failing task's exception; the other
					// tasks are not awaited after that.
					foreach (var task in saveEmpYearSpecsValuesTasks)
					{
						await task;
					}

					return Json(new { Success = true, Message = Properties.Resources.SuccessOperationMessage });
				}
				catch (Exception exception)
				{
					WebExceptionHelper.FillModelStateWithExceptionMessages(exception, ModelState);
				}
				#endregion
			}
			else if (string.Equals(command, Properties.Resources.Submit, StringComparison.Ordinal))
			{
				#region Prepare
				// Row mode deserializes the changed rows and passes them through Distinct, which
				// relies on EmpYearModel's equality. A null ChangedDataInJsonFormat makes the
				// deserializer throw outside the try.
				var changedData = JsonConvert.DeserializeObject<List<EmpYearModel>>(model.ChangedDataInJsonFormat).Distinct().ToList();
				var empYearSpecsEmployeesDtoList = new List<DtoEmpYearSpec>();
				foreach (var changedDatum in changedData)
				{
					#region Check IsTimer

					// Each row carries its own SpecCode, EmpNo and Year from the client; all
					// twelve months are written, not only the edited ones.
					if (model.IsTimer)
					{
						int? m1 = changedDatum.M1Value.ConvertTimeDurationStringToInt();
						int? m2 = changedDatum.M2Value.ConvertTimeDurationStringToInt();
						int? m3 = changedDatum.M3Value.ConvertTimeDurationStringToInt();
						int? m4 = changedDatum.M4Value.ConvertTimeDurationStringToInt();
						int? m5 = changedDatum.M5Value.ConvertTimeDurationStringToInt();
						int? m6 = changedDatum.M6Value.ConvertTimeDurationStringToInt();
						int? m7 = changedDatum.M7Value.ConvertTimeDurationStringToInt();
						int? m8 = changedDatum.M8Value.ConvertTimeDurationStringToInt();
						int? m9 = changedDatum.M9Value.ConvertTimeDurationStringToInt();
						int? m10 = changedDatum.M10Value.ConvertTimeDurationStringToInt();
						int? m11 = changedDatum.M11Value.ConvertTimeDurationStringToInt();
						int? m12 = changedDatum.M12Value.ConvertTimeDurationStringToInt();
						empYearSpecsEmployeesDtoList.Add(
							new DtoEmpYearSpec
							{
								SpecCode = changedDatum.SpecCode,
								Emp_No = changedDatum.EmpNo,
								Year = changedDatum.Year,
								M1 = m1 ?? 0,
								M2 = m2 ?? 0,
								M3 = m3 ?? 0,
								M4 = m4 ?? 0,
								M5 = m5 ?? 0,
								M6 = m6 ?? 0,
								M7 = m7 ?? 0,
								M8 = m8 ?? 0,
								M9 = m9 ?? 0,
								M10 = m10 ?? 0,
								M11 = m11 ?? 0,
								M12 = m12 ?? 0
							});
					}
					else
					{
						// A blank or non-numeric counter cell becomes 0, in the same way as a
						// timer cell that cannot be converted.
						int.TryParse(changedDatum.M1Value, out int m1);
						int.TryParse(changedDatum.M2Value, out int m2);
						int.TryParse(changedDatum.M3Value, out int m3);
						int.TryParse(changedDatum.M4Value, out int m4);
						int.TryParse(changedDatum.M5Value, out int m5);
						int.TryParse(changedDatum.M6Value, out int m6);
						int.TryParse(changedDatum.M7Value, out int m7);
						int.TryParse(changedDatum.M8Value, out int m8);
						int.TryParse(changedDatum.M9Value, out int m9);
						int.TryParse(changedDatum.M10Value, out int m10);
						int.TryParse(changedDatum.M11Value, out int m11);
						int.TryParse(changedDatum.M12Value, out int m12);
						empYearSpecsEmployeesDtoList.Add(
							new DtoEmpYearSpec
							{
								SpecCode = changedDatum.SpecCode,
								Emp_No = changedDatum.EmpNo,
								Year = changedDatum.Year,
								M1 = m1,
								M2 = m2,
								M3 = m3,
								M4 = m4,
								M5 = m5,
								M6 = m6,
								M7 = m7,
								M8 = m8,
								M9 = m9,
								M10 = m10,
								M11 = m11,
								M12 = m12
							});
					}
					#endregion
				}
				#endregion

				#region Save
				try
				{
					// All changed rows go to the service in one call, and success is reported only
					// if that call completes without throwing.
					await _employeeService.EmployeeSaveForEmpYearSpecAsync(empYearSpecsEmployeesDtoList);
					return Json(new { Success = true, Message = Properties.Resources.SuccessOperationMessage });
				}
				catch (Exception exception)
				{
					WebExceptionHelper.FillModelStateWithExceptionMessages(exception, ModelState);
				}
				#endregion
			}
			// Both modes reach this line after a caught exception, and an unmatched command
			// reaches it directly, with whatever errors ModelState holds.
			return Json(GetModelStateErrors(ModelState));

		}


		[HttpPost]
		[AuthorizeUser(Permissions = new[] {
			113011,
			113012,
			113013,
			113014,
			113015,
			113016,
			113017,
			113018,
			113019,
			113020 }, NeedAjaxWrittenPermission = true)]
		[AjaxOnly]
		public async Task<JsonResult> CopyToMonth(string gridViewFilteringString, int specCode, int sourceMonth, int destinationMonth, int sourceYear, int destinationYear)
		{
			#region Validate
			// A spec code of 0 or less is rejected before any service call.
			if (specCode <= 0)
				ModelState.AddModelError("", Properties.Resources.ErrorMessageInputDataIsNotValid);

			// The source must come strictly before the destination: a later year is accepted for
			// any months, for example month 5 of 1402 copied to month 3 of 1403. In the same year
			// the source month must be smaller. The same month and year, or a source year after
			// the destination year, is rejected.
			if (!(sourceMonth < destinationMonth || sourceYear < destinationYear) || sourceYear > destinationYear)
				ModelState.AddModelError("", Properties.Resources.SourceMuestBeLessThankDestinationErrorMessage);
			#endregion

			if (!ModelState.IsValid)
				return Json(GetModelStateErrors(ModelState));

			try
			{
				#region Prepare
				// The copy is limited to employees matched by the grid's current filter string.
				var predicate = MdsGridViewHelper.CreateGridViewCriteria<DtoEmployee>(gridViewFilteringString);
				#endregion

				#region Proccess
				await _employeeService.EmployeeCopyEmpYearSpecToNewMonthAsync(predicate, specCode,
					sourceYear, sourceMonth, destinationYear, destinationMonth);
				#endregion
				return Json(new { Success = true, Message = Properties.Resources.SuccessOperationMessage });
			}
			catch (Exception exception)
			{
				WebExceptionHelper.FillModelStateWithExceptionMessages(exception, ModelState);
			}
			return Json(GetModelStateErrors(ModelState));
		}

		[HttpPost]
		[AuthorizeUser(Permissions = new[] {
			113011,
			113012,
			113013,
			113014,
			113015,
			113016,
			113017,
			113018,
			113019,
			113020, })]
		public async Task<JsonResult> EmpYearSpecGridViewData(int specCode, int year,int page, string searchCriteria, string sortingCriteria)
		{
			// The grid is refreshed with a null spec, so the spec is looked up by specCode on
			// every call, and a page of 1 or less becomes the default page.
			var gridData = await GetEmployeesGridViewModelData(specCode, null, year, page <= 1 ? Properties.Resources.DefaultPageNumber : page, searchCriteria, sortingCriteria);
			return Json(gridData);
		}
		#endregion

	}
}
