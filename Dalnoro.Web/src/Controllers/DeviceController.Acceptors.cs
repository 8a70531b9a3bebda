/*
 * Serves JSON for a device's acceptor grids and for deleting specific acceptors. Each of the three
 * Select actions reads Knockout grid paging from the request and fills in a default page size and
 * page when they are missing. It then asks deviceService for one page and wraps it in a
 * KnockoutGridViewModel. The two special-card lists also fill rows with employee name, section and
 * working status from a single employeeService call. The delete actions pass the service result
 * back, replacing its message with a resource text when the status is not Successful; every
 * response here allows GET.
 */
#region Using .Net Framework Referenced Assemblies
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Web.Mvc;
using Dalnoro.Common.Predicate;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.SharedConcepts.Resources;
using Dalnoro.Web.Models;
using Dalnoro.Web.Properties;
#endregion


namespace Dalnoro.Web.Controllers
{
    
    public partial class DeviceController
    {
        /// <summary>
        /// Lists one page of a device's acceptor special cards, with each row's employee details
        /// filled in from a second service call.
        /// </summary>
        public async Task<JsonResult> SelectAllAcceptors(int deviceNumber)
        {
            KnockoutGridViewModel<DtoDeviceSpecialCard> result;

            // Page size, page and sort arguments come from the Knockout grid request; a value of 0
            // means the client did not send it.
            var paging = Request.GetKnockoutGridRequestData();

            // When the client sends a page size of 0, the shared default maximum page size is
            // used.
            var pageSize = (int)Dalnoro.SharedConcepts.DalnoroDefinitions.DefaultValues.PagingMaxItemsPageSize;
            if (paging.PageSize != 0)
                pageSize = paging.PageSize;

            // Pages count from 1, so a missing page (0) means the first page.
            var currentPage = 1;
            if (paging.Page != 0)
                currentPage = paging.Page;

            var pagingRequestData = new PagingRequestData
            {
                PageSize = pageSize,
                CurrentPage = currentPage,
                OrderByArguments = paging.Sorts
            };



            // The service returns the rows of one page in Resualt, plus the PagesCount and
            // ItemsCount totals used below.
            var dtoDeviceSpecialCards = await deviceService.SelectAllAcceptorsAsync((int)deviceNumber, pagingRequestData);

            // Employee details are fetched once for the distinct employee numbers on this page,
            // not once per row.
            var empSummaryInformation =
                employeeService.EmployeeGetListSummaryInformation(dtoDeviceSpecialCards.Resualt.Select(c => c.Emp_No)
                                                                       .Distinct().ToList());

            // TotalItemsOfCurrentPage is the full page size except on the last page, where it is
            // the remainder: with page size 10, 25 items and 3 pages, page 3 gives 25 % 10 = 5 and
            // page 2 gives 10. When the size equals the default maximum and PageSize * PagesCount
            // does not exceed ItemsCount, the full size is used outright.
            result = new KnockoutGridViewModel<DtoDeviceSpecialCard>
            {
                Page = pagingRequestData.CurrentPage,
                TotalPages = dtoDeviceSpecialCards.PagesCount,
                TotalItemsCount = dtoDeviceSpecialCards.ItemsCount,
                PageSize = pagingRequestData.PageSize,
                TotalItemsOfCurrentPage =
                    pagingRequestData.PageSize == (int)DefaultValues.PagingMaxItemsPageSize &&
                    pagingRequestData.PageSize * dtoDeviceSpecialCards.PagesCount <= dtoDeviceSpecialCards.ItemsCount
                        ? pagingRequestData.PageSize
                        : dtoDeviceSpecialCards.PagesCount == pagingRequestData.CurrentPage
                            ? dtoDeviceSpecialCards.ItemsCount % pagingRequestData.PageSize
                            : pagingRequestData.PageSize,
                List = dtoDeviceSpecialCards.Resualt
            };

            // FirstOrDefault means only the first row with a given Emp_No is updated, and a
            // summary with no row on this page is skipped.
            foreach (var dtoEmployeeSummaryInformation in empSummaryInformation)
            {
                var item = result.List.FirstOrDefault(c5 => c5.Emp_No == dtoEmployeeSummaryInformation.Emp_No);

                if (item == null)
                    continue;

                item.FamilyName = dtoEmployeeSummaryInformation.FamilyName;
                item.EmployeeFullName = dtoEmployeeSummaryInformation.RealEmployeeFullName;
                item.SectionTitle = dtoEmployeeSummaryInformation.SectionTitle;
                // IsCut maps to the SitIn resource text; otherwise the row shows Working.
                item.WorkingStatus = dtoEmployeeSummaryInformation.IsCut
                    ? Resources.SitIn
                    : Resources.Working;
            }

            // AllowGet lets the grid load this action with an HTTP GET.
            return Json(result, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Follows the same flow as SelectAllAcceptors but pages through
        /// SelectSpecificAcceptorsAsync, so keep the two in step when paging or enrichment changes.
        /// </summary>
        public async Task<JsonResult> SelectSpecificAcceptors(int deviceNumber)
        {
            KnockoutGridViewModel<DtoDeviceSpecialCard> result;

            var paging = Request.GetKnockoutGridRequestData();

            var pageSize = (int)Dalnoro.SharedConcepts.DalnoroDefinitions.DefaultValues.PagingMaxItemsPageSize;
            if (paging.PageSize != 0)
                pageSize = paging.PageSize;

            var currentPage = 1;
            if (paging.Page != 0)
                currentPage = paging.Page;

            var pagingRequestData = new PagingRequestData
            {
                PageSize = pageSize,
                CurrentPage = currentPage,
                OrderByArguments = paging.Sorts
            };

            var dtoDeviceSpecialCards = await deviceService.SelectSpecificAcceptorsAsync((int)deviceNumber, pagingRequestData);

            var empSummaryInformation =
                employeeService.EmployeeGetListSummaryInformation(dtoDeviceSpecialCards.Resualt.Select(c => c.Emp_No)
                                                                       .Distinct().ToList());

            result = new KnockoutGridViewModel<DtoDeviceSpecialCard>
            {
                Page = pagingRequestData.CurrentPage,
                TotalPages = dtoDeviceSpecialCards.PagesCount,
                TotalItemsCount = dtoDeviceSpecialCards.ItemsCount,
                PageSize = pagingRequestData.PageSize,
                TotalItemsOfCurrentPage =
                    pagingRequestData.PageSize == (int)DefaultValues.PagingMaxItemsPageSize &&
                    pagingRequestData.PageSize * dtoDeviceSpecialCards.PagesCount <= dtoDeviceSpecialCards.ItemsCount
                        ? pagingRequestData.PageSize
                        : dtoDeviceSpecialCards.PagesCount == pagingRequestData.CurrentPage
                            ? dtoDeviceSpecialCards.ItemsCount % pagingRequestData.PageSize
                            : pagingRequestData.PageSize,
                List = dtoDeviceSpecialCards.Resualt
            };

            foreach (var dtoEmployeeSummaryInformation in empSummaryInformation)
            {
                var item = result.List.FirstOrDefault(c5 => c5.Emp_No == dtoEmployeeSummaryInformation.Emp_No);

                if (item == null)
                    continue;

                item.FamilyName = dtoEmployeeSummaryInformation.FamilyName;
                item.EmployeeFullName = dtoEmployeeSummaryInformation.RealEmployeeFullName;
                item.SectionTitle = dtoEmployeeSummaryInformation.SectionTitle;
                item.WorkingStatus = dtoEmployeeSummaryInformation.IsCut
                    ? Resources.SitIn
                    : Resources.Working;
            }

            return Json(result, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Pages the employees tied to a device's specific acceptors; the rows are DtoEmployee and
        /// get no employee-summary enrichment.
        /// </summary>
        public async Task<JsonResult> SelectSpecificAcceptorsPersonnel(int deviceNumber)
        {
            KnockoutGridViewModel<DtoEmployee> result;

            var paging = Request.GetKnockoutGridRequestData();

            var pageSize = (int)Dalnoro.SharedConcepts.DalnoroDefinitions.DefaultValues.PagingMaxItemsPageSize;
            if (paging.PageSize != 0)
                pageSize = paging.PageSize;

            var currentPage = 1;
            if (paging.Page != 0)
                currentPage = paging.Page;

            var pagingRequestData = new PagingRequestData
            {
                PageSize = pageSize,
                CurrentPage = currentPage,
                OrderByArguments = paging.Sorts
            };

            var dtoEmployees = await deviceService.SelectSpecificAcceptorsPersonnelAsync((int)deviceNumber, pagingRequestData);


            // Uses the same current-page count rule as the two card lists.
            result = new KnockoutGridViewModel<DtoEmployee>
            {
                Page = pagingRequestData.CurrentPage,
                TotalPages = dtoEmployees.PagesCount,
                TotalItemsCount = dtoEmployees.ItemsCount,
                PageSize = pagingRequestData.PageSize,
                TotalItemsOfCurrentPage =
                    pagingRequestData.PageSize == (int)DefaultValues.PagingMaxItemsPageSize &&
                    pagingRequestData.PageSize * dtoEmployees.PagesCount <= dtoEmployees.ItemsCount
                        ? pagingRequestData.PageSize
                        : dtoEmployees.PagesCount == pagingRequestData.CurrentPage
                            ? dtoEmployees.ItemsCount % pagingRequestData.PageSize
                            : pagingRequestData.PageSize,
                List = dtoEmployees.Resualt
            };

            return Json(result, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Removes one employee from a device's specific acceptors and returns the service result
        /// as JSON.
        /// </summary>
        public async Task<JsonResult> SpecificAcceptorDelete(int selectedDeviceNumber, int selectedEmp_No)
        {
            var result = await deviceService.SpecificAcceptorDeleteAsync((int)selectedDeviceNumber, selectedEmp_No);
            // Every result other than Successful gets a resource message.
            if ((int)result.Result != (int)OperationResultStatus.Successful)
            {
                result.ResultMessage = ErrorMessageResourcesHelper.GetMessageFromResource(result.Result);
                // AdditionInfo is appended after an HTML line break only when it is not blank and,
                // once trimmed, differs from the resource message ignoring case, so the same text
                // is not shown twice.
                if (!string.IsNullOrWhiteSpace(result.AdditionInfo) && !result.AdditionInfo.Trim().Equals(result.ResultMessage, StringComparison.OrdinalIgnoreCase))
                    result.ResultMessage = result.ResultMessage + "<br />" + result.AdditionInfo;
            }

            return Json(result, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Calls the delete overload that takes only the device number; message handling matches
        /// SpecificAcceptorDelete, and on success the service's own message is kept.
        /// </summary>
        public async Task<JsonResult> SpecificAcceptorDeleteAll(int selectedDeviceNumber)
        {
            var result = await deviceService.SpecificAcceptorDeleteAsync((int)selectedDeviceNumber);
            if ((int)result.Result != (int)OperationResultStatus.Successful)
            {
                result.ResultMessage = ErrorMessageResourcesHelper.GetMessageFromResource(result.Result);
                if (!string.IsNullOrWhiteSpace(result.AdditionInfo) && !result.AdditionInfo.Trim().Equals(result.ResultMessage, StringComparison.OrdinalIgnoreCase))
                    result.ResultMessage = result.ResultMessage + "<br />" + result.AdditionInfo;
            }

            return Json(result, JsonRequestBehavior.AllowGet);
        }
    }
}
