/*
 * Builds one ten-row page of the employee summary grid as a knockout grid model. On ajax requests
 * the page, filter and sort come from the grid cookie; on first load the filter comes from the
 * query string and the page is 1. Both paths pass the filter through RemoveFromFilterString with
 * IsCut before building the criteria. Any Sec_No values in the filter go to the view as a JSON
 * array. Each service row becomes a dictionary of raw and display values.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Web.Mvc;
using AutoMapper;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.Web.Models;
using Newtonsoft.Json;
using Dalnoro.Common;
using Dalnoro.Common.Predicate;
using Dalnoro.Web.Properties;
using Dalnoro.ServiceProxy;
using System.Web;
using MD.PersianDateTime;
using Dalnoro.Report;
using Stimulsoft.Report;
using Stimulsoft.Report.Mvc;

namespace Dalnoro.Web.Controllers
{
	public partial class DalnoroReportsController : BaseController
	{
		public async Task<MdsKnockoutGridViewModel> SelectiveEmployeesReportGetGridViewData()
		{
			int pageNumber;
			string filteringString;
			string sortingString;

			if (Request.IsAjaxRequest())
			{
				//when user is loading the next page
				var gridViewCookie = MdsGridViewHelper.GetGridViewCookieData("SearchEmployee_MdGridView");
				pageNumber = gridViewCookie.PageNumber;
				filteringString = gridViewCookie.FilteringString;
				sortingString = gridViewCookie.SortingString;
				filteringString = MdsGridViewHelper.RemoveFromFilterString(gridViewCookie.FilteringString, "IsCut");
			}
			else
			{
				//when user is loading this page at first time
				pageNumber = 1;
				filteringString = MdsGridViewHelper.RemoveFromFilterString(Request.QueryString["FilteringString"], "IsCut");
				sortingString = null;

			}
			// Defaults to an empty JSON array so the view gets valid JSON when no Sec_No term is
			// present.
			ViewBag.SelectedSectionNumbersInJsonFormat = "[]";

			var gridViewCriteria = MdsGridViewHelper.CreateGridViewCriteria<DtoEmployeeSummaryInformation>(filteringString, sortingString, pageNumber, 10, new List<string>());

			// Falls back to ordering by employee number so pages are cut from a defined order.
			if (gridViewCriteria.SortCondition == null)
				gridViewCriteria.SortCondition = SortCondition<DtoEmployeeSummaryInformation>.OrderBy(c => c.Emp_No);

			var s = MdsGridViewHelper.GetPropertyValueFromFilterString(filteringString, "IsCut");
			if (!string.IsNullOrWhiteSpace(filteringString))
			{
				var secNo = MdsGridViewHelper.GetPropertyValueFromFilterString(filteringString, "Sec_No");

				if (!string.IsNullOrWhiteSpace(secNo))
				{
					// Strips square brackets, so a value such as "[3,7]" becomes "3,7" and parses
					// to the array [3,7]. A non-numeric entry makes int.Parse throw.
					secNo = Regex.Replace(secNo, @"\[|\]", "");

					var selectedSectionNumbers = secNo.Split(new[] { (char)44 }, StringSplitOptions.RemoveEmptyEntries).Select(int.Parse).ToArray();
					ViewBag.SelectedSectionNumbersInJsonFormat =
							JsonConvert.SerializeObject(selectedSectionNumbers);
				}
			}
			var leftData = await employeeService.EmployeeGetListSummaryInformationWithNoFilterAsync(gridViewCriteria);
			// A page past the end, such as a cookie holding page 5 after the filter has narrowed
			// the results, yields no rows. The query is then re-run for page 1.
			if (pageNumber > 1 && leftData.Count == 0)
			{
				pageNumber = 1;
				gridViewCriteria.PaginationData.PageNumber = 1;
				leftData = await employeeService.EmployeeGetListSummaryInformationWithNoFilterAsync(gridViewCriteria);
			}
			// The count query runs only on page 2 or later, or when page 1 came back full. On page
			// 1 with fewer than ten rows, dataNumber stays 0.
			var dataNumber = pageNumber >= 2 || leftData.Count >= 10
			? await employeeService.EmployeeGetCountWithSummaryPredicateWithNoFilterAsync(gridViewCriteria)
			: 0;

			var retValue = new MdsKnockoutGridViewModel { Rows = new List<Dictionary<object, object>>() };
			var rowNumber = MdsGridViewHelper.GetFirstRowNumber(pageNumber, 10);

			foreach (var itemRet in leftData)
			{
				// Incremented before use, so the first row shows the number after the offset from
				// GetFirstRowNumber.
				rowNumber += 1;
				// Only the Female value maps to Resources.Female; every other gender byte shows as
				// Male.
				var genderTitle = itemRet.Gender == (byte)Dalnoro.SharedConcepts.DalnoroDefinitions.GenderEnumeration.Female ? Resources.Female : Resources.Male;

				var item = new Dictionary<object, object>
	{
		{ "RowNumber", rowNumber.ToCurrentCultureNumber() },
		{ "EmpNo", itemRet.Emp_No },
		{ "EmpNoString", itemRet.Emp_No.ToCurrentCultureNumber() },
		{ "FamilyName", itemRet.FamilyName },
		{ "SectionTitle", itemRet.SectionTitle },
		{ "GroupTitle", itemRet.GroupTitle },
		{ "EmpTypeTitle", itemRet.EmpTypeTitle },
		{ "PositionTitle", itemRet.PositionTitle },
		{ "NationalId", itemRet.NationalId.ToCurrentCultureNumber() },
		{ "IsCut", itemRet.IsCut },
		{ "IsCutTitle", itemRet.IsCut ? Resources.SitIn : Resources.Working },
		{ "GenderTitle", genderTitle },
		{ "Gender", itemRet.Gender },
		{ "SysActive", itemRet.Sys_Active },
		{ "SysActiveTitle", itemRet.Sys_Active ? Resources.Active : Resources.Deactive },
		{"GradeTitle",itemRet.GradeTitle }
	};
				retValue.Rows.Add(item);
			}

			retValue.FoundItems = dataNumber.ToMoneyFormat();
			retValue.CurrentPage = pageNumber;
			retValue.ItemsPerPage = 10;
			// The page total and paging links are derived from dataNumber, so they follow the zero
			// count when the count query is skipped.
			retValue.TotalPages = MdsGridViewHelper.GetCountOfPage(dataNumber, 10);
			retValue.Paging = MdsGridViewHelper.GetPaging(dataNumber, pageNumber, retValue.TotalPages);
			retValue.SelectedRowsIds = new List<int>();

			return retValue;
		}
	}
}
