/*
 * Returns one page of devices, excluding those whose ProductNumber equals MessageCodesTertiary, as
 * rows for a Knockout grid. The query string, sort order and page are turned into a predicate that
 * is sent to deviceService for the list and, when needed, for the total count. Each device becomes
 * a dictionary row, with producer and connection-type titles looked up in StaticAssets select
 * lists. Page count and paging data are then built from the count.
 */
using Dalnoro.Common.Predicate;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.Web.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Web.Mvc;

namespace Dalnoro.Web.Controllers
{
    public partial class DeviceController
        : BaseController
    {
        #region DeviceManipulateWithRoomMethods

        [HttpPost]
        public async Task<MdsKnockoutGridViewModel> LoadMdsKnockoutGridRoomManagementDeviceList(
            string queryStr = "",
            string sortOrder = "",
            int page = 1
        )
        {
            // Builds the filter, sort and page criteria from the request, with MaxItemPerPage as
            // the page size.
            ServicePredicateBuilder<DtoDevice> predicate = MdsGridViewHelper.CreateGridViewCriteria<DtoDevice>(
                queryStr,
                sortOrder,
                page,
                MdsGridViewHelper.MaxItemPerPage,
                new List<string>());

            // Product is loaded with each device because the row mapping below reads its
            // ProducerNo, Title, HasFace and HasFingerPrint.
            predicate.IncludedNavigationPropertiesExpression = new List<System.Linq.Expressions.Expression<Func<DtoDevice, object>>>
            {
                q => q.Product
            };

            // This exclusion is added on top of whatever criteria the query string produced.
            predicate.Criteria.And(
                q => q.ProductNumber,
                OperatorEnum.NotEqual,
                MessageCodesTertiary
                );

            // Falls back to DeviceNumber order when sortOrder gave no sort, so paging runs over a
            // fixed order.
            if (predicate.SortCondition == null)
            {
                predicate.SortCondition = SortCondition<DtoDevice>.OrderBy(q => q.DeviceNumber);
            }

            List<DtoDevice> listDtoDevice = await deviceService.DeviceGetListAsync(predicate);

            // An empty later page, such as page 5 when the filters leave two pages, is replaced by
            // page 1, and the model reports page 1.
            if (listDtoDevice.Count <= 0 && page > 1)
            {
                page = 1;

                // The local page variable does not reach the predicate, so its page number must be
                // reset too before querying again.
                predicate.PaginationData.PageNumber = 1;

                listDtoDevice = await deviceService.DeviceGetListAsync(predicate);
            }

            // Example: page 1 returning 7 rows, fewer than the page size, gives itemsCount 7 with
            // no count query.
            int itemsCount = listDtoDevice.Count;

            // The total is counted only when more pages may exist: a full first page or any later
            // page. A short first page holds every row, so itemsCount is its row count, and
            // FoundItems, TotalPages and Paging are computed from it.
            if (listDtoDevice.Count >= MdsGridViewHelper.MaxItemPerPage
                || page != 1)
            {
                itemsCount = await deviceService.DeviceGetCountAsync(predicate);
            }

            var model = new MdsKnockoutGridViewModel()
            {
                Rows = new List<Dictionary<object, object>>()
            };

            foreach (var item in listDtoDevice)
            {
                // First throws if no select item matches, so every device's ProducerNo and
                // ConnectionType must appear in these lists.
                var producerTitle = StaticAssets.AllProducersSelectListItems
                    .First(q => string.Equals(q.Value, item.Product.ProducerNo.ToString())).Text;

                var deviceConnectionType = StaticAssets.DeviceConnectionTypeSelectListItems
                    .First(q => string.Equals(q.Value, item.ConnectionType.ToString())).Text;

                // The keys are the names the client grid binds to; IsSelected starts false for
                // every row.
                Dictionary<object, object> itemData = new Dictionary<object, object>
                {
                    { "DeviceNumber", item.DeviceNumber },
                    { "DeviceNumberString", item.DeviceNumber.ToCurrentCultureNumber() },
                    { "Title", item.Title },
                    { "ProductTitle", item.Product.Title },
                    { "ProducerTitle", producerTitle },
                    { "ConnectionType", deviceConnectionType },

                    { "IsProcessingWorld", item.Product.ProducerNo == 1 },
                    { "HasFace", item.Product.HasFace },
                    { "HasFingerPrint", item.Product.HasFingerPrint },

                    { "IsSelected", false }
                };

                model.Rows.Add(itemData);
            }

            model.FoundItems = itemsCount.ToMoneyFormat();
            model.CurrentPage = page;
            model.TotalPages = MdsGridViewHelper.GetCountOfPage(itemsCount, MdsGridViewHelper.MaxItemPerPage);
            model.ItemsPerPage = MdsGridViewHelper.MaxItemPerPage;

            model.Paging = MdsGridViewHelper.GetPaging(itemsCount, page, model.TotalPages);

            return model;
        }

        #endregion /DeviceManipulateWithRoomMethods
    }
}
