/*
 * Builds one page of device rows for a client-side grid. Paging, filter and sort come from the
 * arguments, or from the grid cookie on AJAX requests. A criteria object is built with Product
 * included and a default sort by device number, then passed to the device service. An empty later
 * page is retried as page 1, and the total is counted only when it can't be inferred. Each device
 * becomes a dictionary of display fields and client state, and paging metadata is attached.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;
using Dalnoro.Common;
using Dalnoro.Common.Predicate;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.Web.Models;

namespace Dalnoro.Web.Controllers
{
    public partial class DeviceController : BaseController
    {
        public async Task<MdsKnockoutGridViewModel> GetDevicesByConnectionType(int pageNumber, string filteringString, string sortingString)
        {
            // On AJAX requests the passed arguments are ignored and replaced by the values stored
            // in the grid cookie.
            if (Request.IsAjaxRequest())
            {
                var cookieState = MdsGridViewHelper.GetGridViewCookieData("");

                pageNumber = cookieState.PageNumber;
                filteringString = cookieState.FilteringString;
                sortingString = cookieState.SortingString;
            }

            var predicate = MdsGridViewHelper.CreateGridViewCriteria<DtoDevice>(filteringString, sortingString, pageNumber,
                MdsGridViewHelper.MaxItemPerPage, new List<string>());


            // Product must be loaded with each device because the row loop reads dtoDevice.Product
            // for every row.
            predicate.IncludedNavigationPropertiesExpression = new List<Expression<Func<DtoDevice, Object>>> { (q => q.Product) };
            if (predicate.SortCondition == null)
                predicate.SortCondition =
                    SortCondition<DtoDevice>.OrderBy(q => q.DeviceNumber);

            var data = await deviceService.DeviceGetListAsync(predicate);


            // If a later page comes back empty (for example, page 3 after the rows shrank to one
            // page), the query is rerun for page 1. pageNumber is reset too, so the model reports
            // page 1.
            if (pageNumber > 1 && data.Count == 0)
            {
                pageNumber = 1;
                predicate.PaginationData.PageNumber = 1;
                data = await deviceService.DeviceGetListAsync(predicate);
            }

            // The count query is skipped only on page 1 with fewer rows than a full page, where
            // the row count is the total; with a page size of 20, 7 rows on page 1 give 7 without
            // a count call.
            var itemsCount = data.Count;
            if (data.Count >= MdsGridViewHelper.MaxItemPerPage || (pageNumber != 1))
                itemsCount = await deviceService.DeviceGetCountAsync(predicate);


            var viewdata = new MdsKnockoutGridViewModel { Rows = new List<Dictionary<Object, Object>>() };
            foreach (var dtoDevice in data)
            {
                // Titles are found by matching the numeric value's string against select-list item
                // values, with a fixed fallback text when nothing matches.
                var producerItem = StaticAssets.AllProducersSelectListItems.FirstOrDefault(q => q.Value == dtoDevice.Product.ProducerNo.ToString());
                var producerTitle = producerItem != null ? producerItem.Text : "نامشخص";
                var connectionTypeItem = StaticAssets.DeviceConnectionTypeSelectListItems.FirstOrDefault(q => q.Value == dtoDevice.ConnectionType.ToString());
                var connectionTypeTitle = connectionTypeItem != null ? connectionTypeItem.Text : "نامشخص";

                // Selection, connection, loading, error and success fields start at fixed defaults
                // rather than device data.
                var tmpRecord = new Dictionary<Object, Object>
        {
            {"DeviceNumber", dtoDevice.DeviceNumber},
            {"DeviceNumberString", dtoDevice.DeviceNumber.ToCurrentCultureNumber()},
            {"Title", dtoDevice.Title},
            {"ProductTitle", dtoDevice.Product.Title},
            {"ProducerTitle", producerTitle },

            {"ConnectionType", connectionTypeTitle},
            {"IsProcessingWorld", dtoDevice.Product.ProducerNo == (short)Dalnoro.SharedConcepts.DalnoroDefinitions.ProducerEnumeration.Zk},
            {"HasFace", dtoDevice.Product.HasFace},
            {"HasFingerPrint", dtoDevice.Product.HasFingerPrint},
            {"IsSelected", false},
            {"IsAutoCollectActive", dtoDevice.IsAutoCollectActive},
            {"IsConnected", null},
            {"ProductNumber", dtoDevice.ProductNumber},
            {"ProducerNo", dtoDevice.Product.ProducerNo},
            {"ProducerRCS", dtoDevice.Product.RCS},
            {"Loading", false},
            {"Error", false},
            {"ErrorContent", ""},
            {"Success", false},
            {"SuccessContent", ""},
            {"UsersStatistics" , "{}"},
        };
                viewdata.Rows.Add(tmpRecord);
            }

            // TotalPages is derived from itemsCount and the page size, and both feed GetPaging.
            viewdata.FoundItems = itemsCount.ToMoneyFormat();
            viewdata.CurrentPage = pageNumber;
            viewdata.TotalPages = MdsGridViewHelper.GetCountOfPage(itemsCount, MdsGridViewHelper.MaxItemPerPage);
            viewdata.ItemsPerPage = MdsGridViewHelper.MaxItemPerPage;
            viewdata.Paging = MdsGridViewHelper.GetPaging(itemsCount, pageNumber, viewdata.TotalPages);
            return viewdata;
        }
    }
}
