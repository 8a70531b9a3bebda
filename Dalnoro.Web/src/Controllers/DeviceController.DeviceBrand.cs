/*
 * Builds a paged grid of devices whose product producer is ProducerEnumeration.Zk, for a Knockout
 * grid view. DeviceBrand renders page one with no search or sort through LoadDeviceGrid.
 * LoadDeviceGrid builds ten-per-page criteria, adds the producer filter and a default sort, and
 * fetches the devices. If a later page comes back empty, it falls back to page one. It then turns
 * each device into a dictionary row and fills in the paging fields.
 */
using Dalnoro.Common;
using Dalnoro.Common.Predicate;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Web.Mvc;
using Dalnoro.Web.Models;
using System.Linq;
using System.Web;
using Dalnoro.ServiceProxy;
using System.Linq.Expressions;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.DalnoroDefinitions;

namespace Dalnoro.Web.Controllers
{
    public partial class DeviceController : BaseController
    {
        #region Devices
        public async Task<ActionResult> DeviceBrand()
        {
            var model = new OfficialClockChangeTimesViewModel();
            model.DevicesGridViewModel = await LoadDeviceGrid(1, "", "");
            return View(model);
        }

        public async Task<MdsKnockoutGridViewModel> LoadDeviceGrid(int pageNumber, string searchTerm, string sortBy)
        {
            var criteriaDefault = MdsGridViewHelper
                .CreateGridViewCriteria<DtoDevice>(searchTerm, sortBy, pageNumber, 10,
                new List<string>());
            var predicate = criteriaDefault;
            // Product is loaded with each device because both the producer filter and the row
            // mapping read device.Product.
            predicate.IncludedNavigationPropertiesExpression = new List<Expression<Func<DtoDevice, object>>>
            {
                q => q.Product
            };
            // And narrows whatever the search term matched, so only devices from this producer are
            // listed.
            predicate.Criteria.And(q => q.Product.ProducerNo, OperatorEnum.Equal,
                ProducerEnumeration.Zk);
            // The device-number order applies only when sortBy produced no sort condition.
            if (predicate.SortCondition == null)
                predicate.SortCondition = SortCondition<DtoDevice>.OrderBy(q => q.DeviceNumber);

            var devices = await deviceService.DeviceGetListAsync(predicate);

            // Requesting a page past the last one, such as page 5 when only two pages exist, makes
            // the query run again for page one; the local pageNumber is reset too, so CurrentPage
            // and Paging match the rows returned.
            if (pageNumber > 1 && devices.Count == 0)
            {
                pageNumber = 1;
                predicate.PaginationData.PageNumber = 1;
                devices = await deviceService.DeviceGetListAsync(predicate);
            }

            var foundItemsCount = devices.Count;
            // The total is fetched only when another page may exist or this is not page one; a
            // short first page already holds every match, so its row count is the total.
            if (devices.Count >= predicate.PaginationData.ItemsPerPage || pageNumber != 1)
                foundItemsCount = await deviceService.DeviceGetCountAsync(predicate);

            var model = new MdsKnockoutGridViewModel()
            {
                Rows = new List<Dictionary<object, object>>()
            };

            foreach (var device in devices)
            {
                // Both lookups compare string values, so the producer number is cast to int?
                // before ToString; First throws if no list item matches.
                var producerTitle = StaticAssets.AllProducersSelectListItems
                    .First(q => q.Value == ((int?)device.Product.ProducerNo).ToString()).Text;
                var connectionType = StaticAssets.DeviceConnectionTypeSelectListItems
                    .First(q => q.Value == device.ConnectionType.ToString()).Text;

                var model2 = new Dictionary<object, object>()
                {
                    {"DeviceNumber", device.DeviceNumber},
                    {"DeviceNumberString", device.DeviceNumber.ToCurrentCultureNumber()},
                    {"Title", device.Title},
                    {"ProductTitle", device.Product.Title},
                    {"ProducerTitle", producerTitle},
                    {"ConnectionType", connectionType},
                    {"IsProcessingWorld", device.Product.ProducerNo == (short)ProducerEnumeration.Zk},
                    {"HasFace", device.Product.HasFace},
                    {"HasFingerPrint", device.Product.HasFingerPrint},
                    {"IsSelected", false}
                };
                model.Rows.Add(model2);
            }

            model.FoundItems = foundItemsCount.ToMoneyFormat();
            model.CurrentPage = pageNumber;
            // The total page count comes from the found count and the items per page, which is 10
            // here.
            model.TotalPages =
                MdsGridViewHelper.GetCountOfPage(foundItemsCount, predicate.PaginationData.ItemsPerPage);
            model.ItemsPerPage = predicate.PaginationData.ItemsPerPage;
            model.Paging =
                MdsGridViewHelper.GetPaging(foundItemsCount, pageNumber, model.TotalPages);

            return model;
        }

        #endregion

    }
}
