using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using Dalnoro.Common.Predicate;
using Dalnoro.ServiceProxy.ResourceInformationService;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.Web.Assets.ClientsServices;
using Dalnoro.Web.Controllers;
using Dalnoro.Web.Models;
using Xunit;

namespace Dalnoro.Web.Tests
{
    public class PositionTests
    {
        // The operations the position grid reads, as 022's IResourceInformationService declares them.
        [ServiceContract(Namespace = "http://www.contracts.example/IResourceInformationService", Name = "IResourceInformationService")]
        public interface IPositionListService
        {
            [OperationContract]
            List<DtoPosition> PositionGetList(ServicePredicateBuilder<DtoPosition> conditions);

            [OperationContract]
            int PositionGetCount(ServicePredicateBuilder<DtoPosition> conditions);
        }

        [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single)]
        public class PositionListService : IPositionListService
        {
            /// <summary>
            /// Every predicate received, in call order, so the test can see each page that was
            /// asked for and how it was sorted.
            /// </summary>
            public List<ServicePredicateBuilder<DtoPosition>> Asked = new List<ServicePredicateBuilder<DtoPosition>>();

            public List<DtoPosition> PositionGetList(ServicePredicateBuilder<DtoPosition> conditions)
            {
                Asked.Add(conditions);
                // Only the first page holds rows.
                return conditions.PaginationData.PageNumber > 1 ? new List<DtoPosition>()
                    : new List<DtoPosition> { new DtoPosition { Pos_No = 2, Title = "Clerk" }, new DtoPosition { Pos_No = 7, Title = "Manager" } };
            }

            /// <summary>
            /// The count is 2 whatever page is asked.
            /// </summary>
            public int PositionGetCount(ServicePredicateBuilder<DtoPosition> conditions) => 2;
        }

        [Fact]
        public void ThePositionGridIsOrderedByNumberAndFallsBackToPageOneBeyondTheLast()
        {
            var service = new PositionListService();
            Routed.Hosting<IPositionListService>(service, "http://127.0.0.1:28582/Dalnoro/ResourceInformationService/", address =>
            {
                using (var client = new ResourceInformationServiceClient(new BasicHttpBinding(), address))
                {
                    var controller = Routed.OutsideRequest(() => new PositionController(new PositionService(client), null), "GridViewData");

                    // Page 3 of a list that fits on one page.
                    var grid = Assert.IsType<MdsKnockoutGridViewModel>(controller.GridViewData(3, "", "").Result.Data);

                    // Page 3 is empty, so page 1 is asked again; both ask for Pos_No ascending on the default page size.
                    Assert.Equal(new[] { 3, 1 }, service.Asked.Select(asked => asked.PaginationData.PageNumber));
                    // The sort is read from the first request and must be the only one.
                    var sort = Assert.Single(service.Asked[0].SortCondition.Items);
                    Assert.Equal("Pos_No", sort.PropertySelector);
                    Assert.Equal(SortDirection.Ascending, sort.SortDirection);
                    Assert.Equal(MdsGridViewHelper.MaxItemPerPage, service.Asked[0].PaginationData.ItemsPerPage);
                    Assert.Equal(1, grid.CurrentPage);
                    // Page 1 holds all the rows, so they are the total found.
                    Assert.Equal(2.ToMoneyFormat(), grid.FoundItems);
                    // Two rows on the default page size make a single page.
                    Assert.Equal(1, grid.TotalPages);
                    // Rows are keyed by property name and keep the order served.
                    Assert.Equal(new object[] { 2, 7 }, grid.Rows.Select(row => row["Pos_No"]));
                }
            });
        }
    }
}
