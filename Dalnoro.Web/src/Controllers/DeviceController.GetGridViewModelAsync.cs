/*
 * Builds the device grid model for the view. It takes filter, sort and page from a cookie on AJAX
 * requests and limits the search to a fixed set of producer codes. It fetches one page of devices
 * with their products, and fetches page one again if a later page comes back empty. Each device
 * becomes a row dictionary keyed by column name, with an optional placeholder row first, and the
 * paging fields are filled from a row count.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;
using Dalnoro.SharedConcepts.Dto;
using System.Net;
using Dalnoro.Common.Predicate;
using Dalnoro.Web.Properties;
using log4net;
using Dalnoro.Web.Models;
using AutoMapper;
using Dalnoro.Common;

namespace Dalnoro.Web.Controllers
{
    public partial class DeviceController : BaseController
    {
        #region Gateway - Produce API
        private async Task<MdsKnockoutGridViewModel> GetGridViewModelAsync(string filteringString, string sortingString, int pageNumber)
        {
            // On AJAX requests the cookie values replace all three arguments, so the arguments
            // only take effect on other requests.
            if (Request.IsAjaxRequest())
            {
                #region Manage Cookie
                var cookieData = MdsGridViewHelper.GetGridViewCookieData(CookiesKey.DeviceCookie);

                filteringString = cookieData.FilteringString;
                sortingString = cookieData.SortingString;
                pageNumber = cookieData.PageNumber;
                #endregion
            }
            var searchCriteria = MdsGridViewHelper.CreateGridViewCriteria<DtoDevice>(
                filteringString,
                sortingString,
                pageNumber,
                (int)CachedParams.GridView.PageSize,
                new List<string>()
                );
            // The chain starts from False, so the Or terms admit only the seven listed producer
            // codes. The result is then ANDed with the user's filter, and devices from any other
            // producer never appear.
            var cri = Criteria<DtoDevice>.False();
            cri = cri.Or(q => q.Product.ProducerNo, OperatorEnum.Equal, (short)ProducerCode.Dalnoro);
            cri = cri.Or(q => q.Product.ProducerNo, OperatorEnum.Equal, (short)ProducerCode.External);
            cri = cri.Or(q => q.Product.ProducerNo, OperatorEnum.Equal, (short)ProducerCode.Hanzla);
            cri = cri.Or(q => q.Product.ProducerNo, OperatorEnum.Equal, (short)ProducerCode.Mein);
            cri = cri.Or(q => q.Product.ProducerNo, OperatorEnum.Equal, (short)ProducerCode.Star);
            cri = cri.Or(q => q.Product.ProducerNo, OperatorEnum.Equal, (short)ProducerCode.Generic);
            cri = cri.Or(q => q.Product.ProducerNo, OperatorEnum.Equal, (short)ProducerCode.Other);
            searchCriteria.Criteria = searchCriteria.Criteria.And(cri);
            // Product is loaded with each device because the loop below reads device.Product for
            // the producer number and the product title.
            searchCriteria.IncludedNavigationPropertiesExpression = new List<Expression<Func<DtoDevice, object>>> { q => q.Product };
            if (searchCriteria.SortCondition == null)
                searchCriteria.SortCondition = SortCondition<DtoDevice>.OrderBy(q => q.DeviceNumber);

            List<DtoDevice> deviceList = await deviceService.DeviceGetListAsync(searchCriteria);

            // A page past the end, such as page 4 when the filter now leaves two pages, returns no
            // rows. Both the local pageNumber and PaginationData are reset, so the query reruns on
            // page one and the model reports page 1.
            if (pageNumber > 1 && deviceList.Count == 0)
            {
                pageNumber = 1;
                searchCriteria.PaginationData.PageNumber = 1;
                deviceList = await deviceService.DeviceGetListAsync(searchCriteria);
            }

            int rowsCount = deviceList.Count;
            // The count query runs only when more rows may exist: a full first page or any later
            // page. A short first page keeps rowsCount at the number of rows returned, so
            // FoundItems and TotalPages come from the rows shown.
            if (deviceList.Count >= CachedParams.GridView.PageSize || pageNumber != 1)
            {
                rowsCount = await deviceService.DeviceGetCountAsync(searchCriteria);
            }

            MdsKnockoutGridViewModel model = new MdsKnockoutGridViewModel()
            {
                Rows = new List<Dictionary<object, object>>()
            };

            var webService = paramFileService.GetDalnoroConfig();
            // When no TAWebService is configured, a row with DeviceNumber 0 and a resource title
            // goes before the devices. This row is not included in rowsCount.
            if (String.IsNullOrEmpty(webService.TAWebService))
            {
                var row = new Dictionary<object, object> {
                { "DeviceNumber", 0 },
                { "DeviceNumberString", 0.ToCurrentCultureNumber() },
                { "Title", Resources.ExternalWebServiceDevice },
                { "ProductTitle", "" },
                { "ProducerTitle", "" },
                { "GateTitle", "" },
                { "IsSelected", false }
            };
                model.Rows.Add(row);
            }

            var allGates = CachedParams.AllGateSelectListItems;
            foreach (var device in deviceList)
            {
                // First throws if a producer or gate number has no matching select-list item.
                // Matching compares the number's string form with the item Value.
                var producerTitle = StaticAssets.AllProducersSelectListItems.First(x => x.Value == device.Product.ProducerNo.ToString()).Text;
                var gateTitle = allGates.First(x => x.Value == device.GateNo.ToString()).Text;
                var row = new Dictionary<object, object> {
                { "DeviceNumber", device.DeviceNumber },
                { "DeviceNumberString", device.DeviceNumber.ToCurrentCultureNumber() },
                { "Title", device.Title },
                { "ProductTitle", device.Product.Title },
                { "ProducerTitle", producerTitle },
                { "GateTitle", gateTitle },
                { "IsSelected", false }
            };
                model.Rows.Add(row);
            }

            // FoundItems, TotalPages and Paging all use rowsCount, so they agree with each other
            // whether or not the count query ran.
            model.FoundItems = rowsCount.ToMoneyFormat();
            model.CurrentPage = pageNumber;
            model.TotalPages = MdsGridViewHelper.GetCountOfPage(rowsCount, (int)CachedParams.GridView.PageSize);
            model.ItemsPerPage = (int)CachedParams.GridView.PageSize;
            model.Paging = MdsGridViewHelper.GetPaging(rowsCount, pageNumber, model.TotalPages);

            return model;
        }
        #endregion
    }
}
