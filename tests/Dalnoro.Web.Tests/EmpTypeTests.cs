using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.Web.Mvc;
using Dalnoro.Common.Predicate;
using Dalnoro.ServiceProxy.ResourceInformationService;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.Web.Assets.ClientsServices;
using Dalnoro.Web.Controllers;
using Dalnoro.Web.Models;
using Xunit;

namespace Dalnoro.Web.Tests
{
    public class EmpTypeTests
    {
        // The operations the selection dialog reads, as 022's IResourceInformationService declares them.
        [ServiceContract(Namespace = "http://www.contracts.example/IResourceInformationService", Name = "IResourceInformationService")]
        public interface IEmpTypeListService
        {
            [OperationContract]
            List<DtoEmpType> EmpTypeGetList(ServicePredicateBuilder<DtoEmpType> conditions);

            [OperationContract]
            int EmpTypeGetCount(ServicePredicateBuilder<DtoEmpType> conditions);
        }

        // Holds three types (the hourly-contract one is number 3) and answers with those the criteria keep.
        [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single)]
        public class EmpTypeListService : IEmpTypeListService
        {
            private static readonly List<DtoEmpType> Types = new List<DtoEmpType>
            {
                new DtoEmpType { EmpType_No = 4, Title = "Contract" },
                new DtoEmpType { EmpType_No = 1, Title = "Permanent" },
                new DtoEmpType { EmpType_No = 3, Title = "Hourly" },
            };

            /// <summary>
            /// Applies the controller's own criteria to the list, so the filter it sends over the
            /// wire is what decides the rows. Results are ordered by number.
            /// </summary>
            private static IEnumerable<DtoEmpType> Kept(ServicePredicateBuilder<DtoEmpType> conditions) =>
                Types.AsQueryable().Where(conditions.Criteria.ToExpression()).OrderBy(t => t.EmpType_No);

            public List<DtoEmpType> EmpTypeGetList(ServicePredicateBuilder<DtoEmpType> conditions) => Kept(conditions).ToList();

            public int EmpTypeGetCount(ServicePredicateBuilder<DtoEmpType> conditions) => Kept(conditions).Count();
        }

        [Fact]
        public void TheSelectionDialogLeavesTheHourlyContractTypeOutUnlessAskedFor()
        {
            Routed.Hosting<IEmpTypeListService>(new EmpTypeListService(), "http://127.0.0.1:28581/Dalnoro/ResourceInformationService/", address =>
            {
                using (var client = new ResourceInformationServiceClient(new BasicHttpBinding(), address))
                {
                    var controller = Routed.OutsideRequest(() => new EmpTypeController(new EmpTypeService(client), null, null), "SelectableEmpTypesGridViewData");

                    // Page 0 is answered as page 1, and the hourly-contract type 3 is left out.
                    var paged = Assert.IsType<MdsKnockoutGridViewModel>(controller.SelectableEmpTypesGridViewData(0, "", "").Data);
                    Assert.Equal(new object[] { 1, 4 }, paged.Rows.Select(row => row["EmpType_No"]));
                    Assert.Equal(1, paged.CurrentPage);

                    // Passing true asks for type 3 too, so all three types show.
                    var dialog = Assert.IsType<ViewResult>(controller.SelectableEmpTypes(true));
                    Assert.Equal(new object[] { 1, 3, 4 }, ((MdsKnockoutGridViewModel)dialog.Model).Rows.Select(row => row["EmpType_No"]));
                }
            });
        }
    }
}
