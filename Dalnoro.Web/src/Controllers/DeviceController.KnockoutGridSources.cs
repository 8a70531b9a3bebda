/*
 * Serves two POST data sources for Knockout grids, each returning one page of rows plus paging
 * data. Each builds a predicate from the request's sort and page, adds fixed criteria, fetches a
 * page of records and decides the total count. It then flattens every record into a dictionary row
 * keyed by column name. The first lists devices with their product and producer details. The
 * second lists employees holding device special cards, read through the cache manager, and marks
 * each card as authorized or unauthorized.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Threading.Tasks;
using System.Web.Mvc;
using AutoMapper;
using Dalnoro.Common.Predicate;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.Web.Models;

using DateTime = System.DateTime;
using Role = Dalnoro.Web.Common.AuthorizationData.Role;



namespace Dalnoro.Web.Controllers
{
	public partial class DeviceController : BaseController
	{

		#region Device

		[HttpPost]
		[PortalClaims(Roles = Role.DeviceManagement)]
		public async Task<MdsKnockoutGridViewModel> CustomDeviceKnockoutGridDataSource(string sortBy, string sortOrder, int page, string filter)
		{
			// The page size passed here is ItemsPerPage, the same value the returned model reports.
			ServicePredicateBuilder<DtoDevice> predicate = MdsGridViewHelper.CreateGridViewCriteria<DtoDevice>(
				sortBy, sortOrder, page, StaticParameters.ItemsPerPage, new List<string>());
			// The row building below reads device.Product for title, producer, face and
			// fingerprint flags, so Product must be loaded with each device.
			predicate.IncludedNavigationPropertiesExpression = new List<Expression<Func<DtoDevice, object>>> { q => q.Product };

			predicate.Criteria =
				predicate.Criteria.And(q => q.ProductNumber, OperatorEnum.Equal, MessageCodesSecondary);
			predicate.SortCondition ??= SortCondition<DtoDevice>.OrderBy(q => q.DeviceNumber);

			List<DtoDevice> records = await deviceService.DeviceGetListAsync(predicate);

			// An empty result on a later page means the requested page is past the end, so the
			// query is rerun at the reset page. The page is then stored as the negated reset
			// value, which forces the real count below and is what CurrentPage reports.
			if (records.Count == 0 && page > 1)
			{
				page = -PaginationData.PageNumberResetValue;
				predicate.PaginationData.PageNumber = PaginationData.PageNumberResetValue;
				records = await deviceService.DeviceGetListAsync(predicate);
			}

			// The total defaults to the performance threshold, and the real count is queried only
			// when the page reaches that threshold or after a reset. For example, if 12 records
			// return and the threshold is larger, the grid reports the threshold as the total, not
			// 12.
			var totalItemsCount = StaticParameters.OptimumPerformanceNumberOfRecords;
			if (records.Count >= StaticParameters.OptimumPerformanceNumberOfRecords ||
				page == -PaginationData.PageNumberResetValue)
			{
				totalItemsCount = await deviceService.DeviceGetCountAsync(predicate);
			}

			MdsKnockoutGridViewModel lookupDataSource = new MdsKnockoutGridViewModel { Rows = new List<Dictionary<object, object>>() };
			foreach (DtoDevice device in records)
			{
				// First throws if no producer or connection-type item matches, so every producer
				// number and connection type must have an entry in the static lists.
				string producerTitle = StaticAssets.AllProducersSelectListItems
					.First(q => q.Value == device.Product.ProducerNo.ToString()).Text;
				
				string connectionType = StaticAssets.DeviceConnectionTypeSelectListItems
					.First(q => q.Value == device.ConnectionType.ToString()).Text;


				// The number is sent both raw and as a culture-formatted "String" variant, and
				// each row starts unselected.
				var row = new Dictionary<object, object>
				{
					{ nameof(DtoDevice.DeviceNumber), device.DeviceNumber },
					 { nameof(DtoDevice.DeviceNumber) + "String", device.DeviceNumber.ToCurrentCultureNumber() },
					{ nameof(DtoDevice.Title), device.Title },
					 {"ProductTitle" , device.Product.Title} , { "ProducerTitle" , producerTitle},
					{ "ConnectionType" , connectionType},
					{ "IsProcessingWorld", device.Product.ProducerNo == StaticParameters.ProcessingWorldProducerNo },
					{ "HasFace", device.Product.HasFace },
					{ "HasFingerPrint", device.Product.HasFingerPrint },
					{ "IsSelected", false }
				};
				lookupDataSource.Rows.Add(row);
			}

			lookupDataSource.FoundItems = totalItemsCount.ToMoneyFormat();
			lookupDataSource.CurrentPage = page;
			lookupDataSource.TotalPages = MdsGridViewHelper.GetCountOfPage(totalItemsCount, StaticParameters.ItemsPerPage);
			lookupDataSource.ItemsPerPage = StaticParameters.ItemsPerPage;
			// Paging is computed from totalItemsCount, so when the count was not queried the pager
			// is based on the threshold value.
			lookupDataSource.Paging = MdsGridViewHelper.GetPaging(totalItemsCount, page, lookupDataSource.TotalPages);

			return lookupDataSource;
		}


		[HttpPost]
		[PortalClaims(Roles = Role.DeviceEmployeeEdit)]
		public async Task<MdsKnockoutGridViewModel> CustomDeviceSpecialCardKnockoutGridDataSource(string sortBy, string sortOrder,
			int page, string filter)
		{
			ServicePredicateBuilder<DtoEmployeeSummaryInformation> predicate = 
				MdsGridViewHelper.CreateGridViewCriteria<DtoEmployeeSummaryInformation>(
				sortBy, sortOrder, page, StaticParameters.ItemsPerPage, new List<string>());

			// Stays null if any step throws, so the caller then receives null instead of a model.
			MdsKnockoutGridViewModel lookupDataSource = null;
			try
			{
				var deviceSpecialCards = await CacheManager.Instance.DeviceSpecialCardGetListAsync(new ServicePredicateBuilder<DtoDeviceSpecialCard>());
				if (deviceSpecialCards.Count > 0)
				{
					// ToDictionary throws on a duplicate Emp_No, which ends in the catch block
					// below.
					Dictionary<int, DtoDeviceSpecialCard> cardLookup = deviceSpecialCards.ToDictionary(q => q.Emp_No);
					predicate.UseFixedCountValue = true;
					// The fixed count covers only cards not flagged Unauthorized, while the EmpNo
					// filter keeps holders of every card.
					predicate.FixedCountValue = deviceSpecialCards.Count(q => !q.Unauthorized);
					
					predicate.Criteria = predicate.Criteria.And(q => q.EmpNo,
						OperatorEnum.In, cardLookup.Keys);
				}
				else
				{
					// With no cards, EmpNo is restricted to 0 rather than left unfiltered.
					predicate.Criteria = predicate.Criteria.And(q => q.EmpNo, OperatorEnum.Equal, 0);
				}
	
				// Only status codes 1 through 4 pass this filter, whatever the card lookup found.
				predicate.Criteria = predicate.Criteria.And(q => q.StatusCode,
					OperatorEnum.InOperatorStatus, 1, 2, 3, 4);
				// Without a requested sort, rows order by Obsolete, then by EmpNo from highest to
				// lowest.
				predicate.SortCondition ??= SortCondition<DtoEmployeeSummaryInformation>.OrderBy(q => q.Obsolete)
					.ThenByDescending(q => q.EmpNo);

				List<DtoEmployeeSummaryInformation> records = await CacheManager.Instance.EmployeeSummaryGetListAsync(predicate);
				var totalItemsCount = StaticParameters.OptimumPerformanceNumberOfRecords;
				if (records.Count >= StaticParameters.OptimumPerformanceNumberOfRecords)
				{
					// The real count comes from the repository instead of the cache, using the
					// same predicate.
					totalItemsCount = await CacheManager.CrudOperations.Repository<DtoEmployeeSummaryInformation>().GetCountAsync(predicate);
				}

				lookupDataSource = new MdsKnockoutGridViewModel { Rows = new List<Dictionary<object, object>>() };
				foreach (var super in records)
				{
					// Obsolete is sent as "1" or "2". HasSpecialCard is true only when exactly one
					// card matches the employee, and SpecialCardType is unauthorized only when
					// that single card is unauthorized. Each row scans the card list twice.
					var row = new Dictionary<object, object>
					{
						{ nameof(DtoEmployeeSummaryInformation.FullName), super.FullName },
						{ nameof(DtoEmployeeSummaryInformation.EmpNo), super.EmpNo },
						{ nameof(DtoEmployeeSummaryInformation.PersonIdNo), super.PersonIdNo },
						{ nameof(DtoEmployeeSummaryInformation.PersonIdNo) + "String",
							super.PersonIdNo.ToNaturalNumberLocalizedString() },
						{ nameof(DtoEmployeeSummaryInformation.OrgGroup), super.OrgGroup },
						{ nameof(DtoEmployeeSummaryInformation.Profile), super.Profile },
						{ nameof(DtoEmployeeSummaryInformation.ProfilePath), super.ProfilePath },
						{ "OuText", OrganizationTreeHelper.Ou.One(super.OuCode)?.LongName },
						{ nameof(DtoEmployeeSummary.StatusTitle), super.StatusTitle },
						{ nameof(DtoEmployeeSummaryInformation.FaceCaptureCount), super.FaceCaptureCount },
						{ nameof(DtoEmployeeSummaryInformation.FingerPrintCount), super.FingerPrintCount },
						{ nameof(DtoEmployeeSummaryInformation.WorkPlace), super.WorkPlace },
						{ nameof(DtoEmployeeSummaryInformation.EmployeeTypeCode), super.EmployeeTypeCode },
						{ nameof(DtoOrganizationUnit.YearPolicyNo), super.YearPolicyNo },
						{ nameof(DtoHandheldDevice.HandheldDeviceName), super.HandheldDeviceName },
						{ nameof(DtoEmployeeSummaryInformation.PersianToDate), super.PersianToDate },
						{ nameof(DtoEmployeeSummaryInformation.Obsolete), super.Obsolete ? "1" : "2" },
						{ "HasSpecialCard", deviceSpecialCards.Count(q => q.Emp_No == super.EmpNo) == 1 },
						{ "SpecialCardType", deviceSpecialCards.Count(q =>
							q.Emp_No == super.EmpNo && q.Unauthorized) == 1 ? InvalidCardsManagementModel.SetUnauthorizedCard : 
							InvalidCardsManagementModel.SetAuthorizedCard },
						
					};
					lookupDataSource.Rows.Add(row);
				}

				lookupDataSource.FoundItems = totalItemsCount.ToMoneyFormat();
				lookupDataSource.CurrentPage = page;
				lookupDataSource.TotalPages = MdsGridViewHelper.GetCountOfPage(totalItemsCount, StaticParameters.ItemsPerPage);
				lookupDataSource.ItemsPerPage = StaticParameters.ItemsPerPage;
				lookupDataSource.Paging = MdsGridViewHelper.GetPaging(totalItemsCount, page, lookupDataSource.TotalPages);
			}
			catch (Exception e)
			{
				// The error is logged and signaled, and the method still returns, with
				// lookupDataSource left null.
				Dalnoro.CommonLibrary.ErrorReporting.LogException(e);
				ErrorSignalException("CustomDeviceSpecialCardKnockoutGridDataSource", e, ControllerContext);
			}

			return lookupDataSource;
		}
		#endregion
	}
}
