using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using Dalnoro.Common.Predicate;
using Dalnoro.ServiceProxy.HardwareServiceReference;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.Web.Assets.ClientsServices;
using Dalnoro.Web.Controllers;
using Xunit;

namespace Dalnoro.Web.Tests
{
    public class DeviceBrandTests
    {
        // The two operations the device grids read, as 022's IHardwareService declares them.
        [ServiceContract(Namespace = "http://contracts.example/IHardwareService", Name = "IHardwareService")]
        public interface IDeviceListService
        {
            /// <summary>
            /// The actions are spelled out so they match what HardwareServiceClient sends. WCF
            /// dispatches by action, so a mismatch would fail the call.
            /// </summary>
            [OperationContract(Action = "http://contracts.example/IHardwareService/IHardwareService/DeviceGetList", ReplyAction = "http://contracts.example/IHardwareService/IHardwareService/DeviceGetListResponse")]
            List<DtoDevice> DeviceGetList(ServicePredicateBuilder<DtoDevice> predicate);

            [OperationContract(Action = "http://contracts.example/IHardwareService/IHardwareService/DeviceGetCount", ReplyAction = "http://contracts.example/IHardwareService/IHardwareService/DeviceGetCountResponse")]
            int DeviceGetCount(ServicePredicateBuilder<DtoDevice> predicate);
        }

        /// <summary>
        /// A host given an instance needs single instance mode. The fields record what the
        /// controller asked.
        /// </summary>
        [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single)]
        public class DeviceListService : IDeviceListService
        {
            public List<int> PagesAsked = new List<int>();
            public int CountCalls;

            public List<DtoDevice> DeviceGetList(ServicePredicateBuilder<DtoDevice> predicate)
            {
                // Every page asked for is recorded, so a fallback to another page can be seen.
                PagesAsked.Add(predicate.PaginationData.PageNumber);
                // Pages past 2 are empty, which stands for asking past the end.
                if (predicate.PaginationData.PageNumber > 2)
                    return new List<DtoDevice>();
                var product = new DtoProduct { Title = "F18", ProducerNo = (short)ProducerEnumeration.Zk, HasFingerPrint = true };
                return new List<DtoDevice>
                {
                    new DtoDevice { DeviceNumber = 3, Title = "Gate", ConnectionType = (short)ConnectionTypeEnumeration.Ethernet, Product = product },
                    new DtoDevice { DeviceNumber = 7, Title = "Hall", ConnectionType = (short)ConnectionTypeEnumeration.WiFi, Product = product },
                };
            }

            public int DeviceGetCount(ServicePredicateBuilder<DtoDevice> predicate)
            {
                CountCalls++;
                // A count of 12 gives the grid 2 pages.
                return 12;
            }
        }

        private static void WithDevices(System.Action<DeviceController, DeviceListService> use)
        {
            var service = new DeviceListService();
            Routed.Hosting<IDeviceListService>(service, "http://127.0.0.1:28599/Dalnoro/HardwareService/", address =>
            {
                using (var client = new HardwareServiceClient(new BasicHttpBinding(), address))
                    use(Routed.OutsideRequest(() => new DeviceController(new DeviceService(client), null, null, null, null, null), "DeviceBrand"), service);
            });
        }

        [Fact]
        public void TheBrandGridNamesEachDevicesProducerAndConnectionAndCountsOnlyBeyondTheFirstPage()
        {
            WithDevices((controller, service) =>
            {
                // The first page is answered without asking the count.
                var firstPage = controller.LoadDeviceGrid(1, "", "").Result;
                Assert.Equal(0, service.CountCalls);
                Assert.Equal(new object[] { "Zk", "Zk" }, firstPage.Rows.Select(row => row["ProducerTitle"]));
                Assert.Equal(new object[] { "Ethernet", "WiFi" }, firstPage.Rows.Select(row => row["ConnectionType"]));
                // Every row of this product carries IsProcessingWorld true.
                Assert.All(firstPage.Rows, row => Assert.Equal(true, row["IsProcessingWorld"]));

                // A later page asks for the count once, to give TotalPages.
                var secondPage = controller.LoadDeviceGrid(2, "", "").Result;
                Assert.Equal(1, service.CountCalls);
                Assert.Equal(2, secondPage.TotalPages);
            });
        }

        [Fact]
        public void APagePastTheEndOfTheDevicesIsAnsweredWithTheFirstPage()
        {
            WithDevices((controller, service) =>
            {
                // Page 5 comes back empty, so the controller asks for page 1 and reports it as the
                // current page.
                var model = controller.LoadMdsKnockoutGridRoomManagementDeviceList("", "", 5).Result;
                Assert.Equal(new[] { 5, 1 }, service.PagesAsked);
                Assert.Equal(1, model.CurrentPage);
                Assert.Equal(2, model.Rows.Count);
            });
        }
    }
}
