/*
 * Serves the location screens: it lists locations sorted by title, adds or edits a single-point
 * location, deletes one, and chooses which employees are authorized for a location. The employee
 * picker is built by GetGridViewData, which both the authorization page and the grid's JSON
 * endpoint call. GetGridViewData reads the filter flags and the earlier selection from the
 * ViewBag, which SetGridViewBagData fills just before, so those two must run in that order within
 * one request. Saving authorizations turns a comma-separated list of employee numbers into
 * location links with open start and end times and hands them to the location service.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;
using Dalnoro.Common;
using Dalnoro.Common.ExtentionsAndUtilities;
using Dalnoro.Common.Predicate;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.FilterDefinition;
using Dalnoro.SharedConcepts.GeneralDefinitions;
using Dalnoro.Web.Assets.ClientsServices;
using Dalnoro.Web.Filters;
using Dalnoro.Web.Models;
using Support;

namespace Dalnoro.Web.Controllers
{
	public partial class LocationController : BaseController
	{
		private readonly LocationService _locationService;
		private readonly EmployeeService _employeeService;
		private readonly GroupService _groupService;
		private readonly SectionService _sectionService;
		private readonly UserService _userService;
		private readonly UserProfileService _userProfileService;
		/// <summary>
		/// Receives the services the actions delegate to.
		/// </summary>
		public LocationController(LocationService locationService, EmployeeService employeeService, GroupService groupService, SectionService sectionService, UserProfileService userProfileService)
		{
			_locationService = locationService;
			_employeeService = employeeService;
			_groupService = groupService;
			_sectionService = sectionService;
			_userProfileService = userProfileService;
		}

		// GET: Location
		public ActionResult Index() => PartialView();

		// GET: Location/List
		[AuthorizeUser(Permissions = new[] { 1626 })]
		public async Task<ActionResult> List()
		{
			var filter = new LocationFilter();
			// A single page of up to 1000 rows is requested, and ViewBag.Count is the number of
			// rows returned in that page.
			var paging = new CurrentPageInfo { PageNumber = 1, ItemPerPage = 1000 };
			var sortings = new List<SortInfo<LocationSortEnumeration>> {
				new SortInfo<LocationSortEnumeration> {
					SortItemEnum = LocationSortEnumeration.Title,
					SortType = SortTypeEnum.Ascending
				}
			};
			var result = await _locationService.LocationGetListAsync(filter, paging, sortings);
			ViewBag.Count = result.Count;
			return View(result);
		}

		/// <summary>
		/// Counts locations with an empty filter, without awaiting, and returns the number as JSON.
		/// </summary>
		public JsonResult LocationGetCount()
		{
			var filter = new LocationFilter();
			var result = _locationService.LocationGetCount(filter);
			return Json(result);
		}

		// Post
		[ValidateAntiForgeryToken]
		[AuthorizeUser(Permissions = new[] { 1626 })]
		[HttpPost]
		public ActionResult AddLocation(LocationViewModel locationViewModel)
		{
			// The form sends one latitude and longitude, so Points is rebuilt as a JSON array
			// holding that single coordinate. For example, 35.7 and 51.4 give
			// [{"Latitude":35.7,"Longitude":51.4}].
			locationViewModel.Points = $"[{{\"Latitude\":{locationViewModel.Latitude},\"Longitude\":{locationViewModel.Longitude}}}]";
			var points = locationViewModel
				.Points
				.DeserializeObject<List<DtoCoordinate>>();
			// An Id of 0 means a new location, which is stored as an active circle. Edits pass the
			// flags as they were posted with the form.
			if (locationViewModel.Id == 0)
			{
				//Add
				locationViewModel.IsCircle = true;
				locationViewModel.IsActive = true;
				_locationService.LocationAdd(locationViewModel);
			}
			else
			{ //edit
				_locationService.LocationEdit(locationViewModel);
			}
			return RedirectToAction("List");
		}

		// Post
		[ValidateAntiForgeryToken]
		[AuthorizeUser(Permissions = new[] { 1626 })]
		[HttpPost]
		public ActionResult LocationDelete(int id)
		{
			// The client gets a JSON success object carrying true once the service call returns.
			var dtoLocation = _locationService.LocationDelete(id);
			return Json(new SuccessResult<bool>(true));
		}

		private MdsKnockoutGridViewModel GetGridViewData(
			List<int> selectedRowsIds = null,
			bool containsHourlyContract = false,
			bool onlyHourlyContract = false,
			bool allEmployees = true,
			int page = 1,
			string searchCriteria = "",
			string sortingCriteria = "")
		{
			SetGridViewBagData(selectedRowsIds, containsHourlyContract, onlyHourlyContract, allEmployees);
			// Values already in the ViewBag win over the arguments: a positive ViewBag.Page, or a
			// non-blank search or sort string, replaces what was passed in.
			page = ViewBag.Page != null && ViewBag.Page > 0 ? ViewBag.Page : page;
			searchCriteria = !string.IsNullOrWhiteSpace(ViewBag.SearchCriteriaString) ? ViewBag.SearchCriteriaString : searchCriteria;
			sortingCriteria = !string.IsNullOrWhiteSpace(ViewBag.SortingCriteriaString) ? ViewBag.SortingCriteriaString : sortingCriteria;

			// A null or empty earlier selection becomes an empty list, so the IsSelected check
			// below never meets null.
			var previousSelectedRowsIds = ViewBag.PreviousSelectedRowsIds?.Count > 0
				? ViewBag.PreviousSelectedRowsIds
				: new List<int>();

			// Five rows per page. The same 5 is used for row numbering, the page count and the
			// count shortcut below.
			var criteria = MdsGridViewHelper.CreateGridViewCriteria<DtoEmployeeSummaryInformation>(
			filteringString: searchCriteria,
			sortingString: sortingCriteria,
			pageNumber: page,
			itemsPerPage: 5,
			permissions: new List<string>());

			// Only employees with Sys_Active true are listed, on top of whatever filter came from
			// the search string.
			criteria.Criteria.And(q => q.Sys_Active, OperatorEnum.ANDALSO, true);

			// Without a sort from the client, rows are ordered by employee number.
			if (criteria.SortCondition == null)
				criteria.SortCondition = SortCondition<DtoEmployeeSummaryInformation>.OrderBy(p => p.Emp_No);

			var result = _employeeService.EmployeeGetListSummaryInformationWithNoFilter(criteria);

			// A page past the end returns nothing, so the query is repeated for page 1. For
			// example, asking for page 4 after a search leaves 7 matches gives an empty page 4,
			// and page 1 is loaded instead.
			if (page > 1 && result.Count == 0)
			{
				page = 1;
				criteria.PaginationData.PageNumber = 1;
				result = _employeeService.EmployeeGetListSummaryInformationWithNoFilter(criteria);
			}

			int totalTransaction = 0;
			// A separate count query runs only when the page may not hold everything. With fewer
			// than 5 rows on page 1, that row count is the total: 3 rows give 3 found items and
			// one page.
			if (result.Count >= 5 || (page != 1))
				totalTransaction = _employeeService.EmployeeGetCountWithSummaryPredicateWithNoFilter(criteria);
			else
				totalTransaction = result.Count;

			var model = new MdsKnockoutGridViewModel
			{
				Rows = new List<Dictionary<object, object>>()
			};

			// Numbering starts one past the value GetFirstRowNumber returns, since the counter is
			// increased before each row is added.
			var firstRowNumber = MdsGridViewHelper.GetFirstRowNumber(page, 5);
			foreach (var employee in result)
			{
				firstRowNumber += 1;
				var dc = new Dictionary<object, object>();
				dc.Add("RowNumber", firstRowNumber.ToCurrentCultureNumber());
				dc.Add("EmpNo", employee.Emp_No);
				dc.Add("EmpNoString", employee.Emp_No.ToCurrentCultureNumber());
				dc.Add("PersNoString", employee.Pers_No.ToCurrentCultureNumber());
				dc.Add("FamilyName", employee.FamilyName);
				dc.Add("SectionTitle", employee.SectionTitle);
				dc.Add("GroupTitle", employee.GroupTitle);
				dc.Add("IsSelected", previousSelectedRowsIds.Contains(employee.Emp_No));

				model.Rows.Add(dc);
			}
			model.FoundItems = totalTransaction.ToMoneyFormat();
			model.CurrentPage = page;
			model.TotalPages = MdsGridViewHelper.GetCountOfPage(totalTransaction, 5);
			model.ItemsPerPage = 5;
			model.Paging = MdsGridViewHelper.GetPaging(totalTransaction, page, model.TotalPages);
			// The model's own selection list starts empty; the earlier selection reaches the
			// client only through each row's IsSelected flag.
			model.SelectedRowsIds = new List<int>();
			return model;
		}

		/// <summary>Keeps the grid's earlier selection and its filter flags in the ViewBag, where GetGridViewData and the view read them.</summary>
		private void SetGridViewBagData(List<int> selectedRowsIds, bool containsHourlyContract, bool onlyHourlyContract, bool allEmployees)
		{
			ViewBag.PreviousSelectedRowsIds = selectedRowsIds;
			ViewBag.ContainsHourlyContract = containsHourlyContract;
			ViewBag.OnlyHourlyContract = onlyHourlyContract;
			ViewBag.AllEmployees = allEmployees;
		}

		/// <summary>
		/// JSON endpoint the grid calls when paging, searching or sorting; page values of 0 or less
		/// are sent as 1. No earlier selection is passed, so every row comes back with IsSelected
		/// false.
		/// </summary>
		[HttpPost]
		public JsonResult SelectableSearchEmployeeGridViewData(
			int page,
			string searchCriteria,
			string sortingCriteria,
			bool containsHourlyContract = false,
			bool onlyHourlyContract = false,
			bool allEmployees = true)
		{

			var mdsKnockoutGridViewModel = GetGridViewData(
				containsHourlyContract: containsHourlyContract,
				onlyHourlyContract: onlyHourlyContract,
				allEmployees: allEmployees,
				page: page <= 0 ? 1 : page,
				searchCriteria: searchCriteria,
				sortingCriteria: sortingCriteria);

			return Json(mdsKnockoutGridViewModel);
		}

		// GET: Location/LocationAuthorizedEmployee
		[AuthorizeUser(Permissions = new[] { 1626 })]
		public ActionResult LocationAuthorizedEmployee(int id, bool containsHourlyContract = false, bool onlyHourlyContract = false, bool allEmployees = true)
		{
			// The id and flags go to the view so that the posted form can target the same
			// location.
			ViewBag.Id = id;
			ViewBag.AllEmployees = allEmployees;
			ViewBag.onlyHourlyContract = onlyHourlyContract;
			var AuthorizedEmployee = _locationService.GetLocationAuthorizedEmployee(new List<int> { id });
			// Employees already linked to this location become the selection marked on the first
			// grid page.
			var empIds = AuthorizedEmployee.Select(p => p.EmpNo).ToList();
			MdsKnockoutGridViewModel mdsKnockoutGridViewModel = GetGridViewData(containsHourlyContract: containsHourlyContract,
				onlyHourlyContract: onlyHourlyContract,
				allEmployees: allEmployees,
				selectedRowsIds: empIds);
			return View(mdsKnockoutGridViewModel);
		}

		/// <summary>
		/// Receives the chosen employee numbers as a comma-separated string and skips empty
		/// entries. A blank string sends an empty list to the service, and a non-numeric entry
		/// makes int.Parse throw.
		/// </summary>
		[ValidateAntiForgeryToken]
		[AuthorizeUser(Permissions = new[] { 1626 })]
		[HttpPost]
		public ActionResult LocationAuthorizedEmployee(int id, string AuthorizedEmp_Nos)
		{
			List<int> empNos = new List<int>();
			if (!string.IsNullOrWhiteSpace(AuthorizedEmp_Nos))
				empNos = AuthorizedEmp_Nos.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(int.Parse).ToList();
			var model = new AllEmployeesLocationViewModel();
			// Each employee becomes one link to this location, with no start or end time.
			var dtoUserLocs = new List<DtoEmpLoc>();
			foreach (var empNo in empNos)
			{
				var item = new DtoEmpLoc
				{
					EmpNo = empNo,
					LocId = id,
					StartDateTime = null,
					EndDateTime = null,
				};
				dtoUserLocs.Add(item);
			}
			_locationService.InsertLocationAuthorizedEmployee(dtoUserLocs);
			return RedirectToAction("List");
		}

		public async Task<JsonResult> GetCount()
		{
			var locationFilter = new LocationFilter();
			var result = await _locationService.LocationGetCountAsync(locationFilter);
			return Json(true);
		}
	}
}
