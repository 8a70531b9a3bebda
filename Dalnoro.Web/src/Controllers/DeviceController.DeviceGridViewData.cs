/*
 * Builds one page of the device grid as rows for a Knockout grid model. On AJAX requests the page,
 * filter and sort come from the grid cookie; otherwise they come from the arguments. A criteria
 * builder adds the Product include, a product-number filter and a default sort. The page is then
 * fetched, and refetched as page one if it comes back empty past the first page. The matching
 * total is counted, each device becomes a dictionary row, and the paging fields are filled from
 * that total.
 */
using MD.PersianDateTime;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;
using AutoMapper;
using Dalnoro.Common.Predicate;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.Web.Models;
using log4net;

namespace Dalnoro.Web.Controllers
{
    public partial class DeviceController : BaseController
    {
        #region Device

        private async Task<MdsKnockoutGridViewModel> DeviceGridViewData(int currentPage = 1, string filteringString = "", string sortingString = "")
        {
            // AJAX calls overwrite all three arguments with the cookie values, so the arguments
            // only take effect on a plain request.
            if (Request.IsAjaxRequest())
            {
                var gridViewCookieData = MdsGridViewHelper.GetGridViewCookieData();
                currentPage = gridViewCookieData.PageNumber;
                filteringString = gridViewCookieData.FilteringString;
                sortingString = gridViewCookieData.SortingString;
            }

            var predicateBuilder = MdsGridViewHelper.CreateGridViewCriteria<DtoDevice>(filteringString, sortingString, currentPage, MdsGridViewHelper.MaxItemPerPage, new List<string>());
            // Product is loaded with each device because the row mapping reads its title, producer
            // number and face and fingerprint flags.
            predicateBuilder.IncludedNavigationPropertiesExpression=new List<Expression<Func<DtoDevice, object>>>()
            {
                q=>q.Product
            };
            // This is combined with the user's filter, so only devices whose ProductNumber equals
            // MessageCodesPrimary are listed.
            predicateBuilder.Criteria.And(q => q.ProductNumber, OperatorEnum.Equal, MessageCodesPrimary);
            if (predicateBuilder.SortCondition == null)
            {
                // The DeviceNumber sort is used only when the sorting string produced no sort
                // condition.
                predicateBuilder.SortCondition = SortCondition<DtoDevice>.OrderBy(q => q.DeviceNumber);// default sort condition 
            }


            List<DtoDevice> list = await deviceService.DeviceGetListAsync(predicateBuilder);



            //fix for deleted items
            if (list.Count == 0 && currentPage > 1)
            {
                currentPage = 1;
                // Both the local page and the builder's page are reset before the query is
                // repeated. For example, an empty page 3 falls back to page 1 instead of showing
                // an empty grid.
                predicateBuilder.PaginationData.PageNumber = 1;
                list = await deviceService.DeviceGetListAsync(predicateBuilder);
            }
            var totalItems = 0;
            // The total is counted on page one or whenever any rows came back; FoundItems,
            // TotalPages and Paging are built from it.
            if (list.Count > 0 || currentPage == 1)
            {
                totalItems = await deviceService.DeviceGetCountAsync(predicateBuilder);
            }



            var data = new MdsKnockoutGridViewModel
            {
                Rows = new List<Dictionary<object, object>>()
            };


            foreach (var item in list)
            {
                // First throws if no list item matches, so every device's producer number and
                // connection type must appear in these static lists.
                var manufacturer = StaticAssets.AllProducersSelectListItems.First(q => q.Value == item.Product.ProducerNo.ToString());
                var exchangeType = StaticAssets.DeviceConnectionTypeSelectListItems.First(q => q.Value == ((int)item.ConnectionType).ToString());
                var itemData = new Dictionary<object, object>
                {
                    {"DeviceNumber", item.DeviceNumber},
                    {"DeviceNumberString", item.DeviceNumber.ToCurrentCultureNumber()},
                    {"Title", item.Title.ToCurrentCultureNumber()},
                    {"ProductTitle", item.Product.Title},
                    {"ProducerTitle", manufacturer.Text},
                    {"ConnectionType", exchangeType.Text},
                    {"IsProcessingWorld", item.Product.ProducerNo == 1},
                    {"HasFace", item.Product.HasFace},
                    {"HasFingerPrint", item.Product.HasFingerPrint},
                    {"IsSelected", false}
                };
                data.Rows.Add(itemData);
            }

            data.FoundItems = totalItems.ToMoneyFormat();
            data.CurrentPage = currentPage;
            // The page count comes from the same total that FoundItems displays.
            data.TotalPages = MdsGridViewHelper.GetCountOfPage(totalItems);
            data.ItemsPerPage = MdsGridViewHelper.MaxItemPerPage;
            data.Paging = MdsGridViewHelper.GetPaging(totalItems, currentPage, data.TotalPages);
            return data;
        }
        #endregion
    }
}
