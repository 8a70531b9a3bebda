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
    public class EmployeeGridTests
    {
        // The two operations the active-employee grid reads, as 022's IResourceInformationService declares them.
        [ServiceContract(Namespace = "http://www.contracts.example/IResourceInformationService", Name = "IResourceInformationService")]
        public interface IEmployeeListService
        {
            [OperationContract]
            List<DtoEmployeeSummaryInformation> EmployeeGetListSummaryInformationWithNoFilter(ServicePredicateBuilder<DtoEmployee> predicate);

            [OperationContract]
            int EmployeeGetCountWithNoFilter(ServicePredicateBuilder<DtoEmployee> predicate);

            [OperationContract]
            bool EmployeeSaveForIsCut(DtoEmployeeIsCut entity);

            [OperationContract]
            List<DtoEmployeeSysActive> EmployeeGetListForSysActive(ServicePredicateBuilder<DtoEmployee> predicate);

            [OperationContract]
            int EmployeeGetCountForSysActive(ServicePredicateBuilder<DtoEmployee> predicate);

            [OperationContract]
            List<DtoEmployeeFloatingType> EmployeeGetListForFloatingType(ServicePredicateBuilder<DtoEmployee> predicate);

            [OperationContract]
            int EmployeeGetCountForFloatingType(ServicePredicateBuilder<DtoEmployee> predicate);

            [OperationContract]
            List<DtoEmployeeFloatingInformation> EmployeeGetListForFloatingInformation(ServicePredicateBuilder<DtoEmployee> predicate);

            [OperationContract]
            int EmployeeGetCountForFloatingInformation(ServicePredicateBuilder<DtoEmployee> predicate);
        }

        /// <summary>
        /// A host given an instance needs single instance mode. The fields keep what each call
        /// received.
        /// </summary>
        [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single)]
        public class EmployeeListService : IEmployeeListService
        {
            public ServicePredicateBuilder<DtoEmployee> Asked;

            public List<DtoEmployeeSummaryInformation> EmployeeGetListSummaryInformationWithNoFilter(ServicePredicateBuilder<DtoEmployee> predicate)
            {
                // The predicate is kept so the test can compile its criteria and try employees
                // against it.
                Asked = predicate;
                return new List<DtoEmployeeSummaryInformation>
                {
                    new DtoEmployeeSummaryInformation { Emp_No = 21, FamilyName = "Karimi Ali", Emp_Date = 14020715, End_Date = null },
                    new DtoEmployeeSummaryInformation { Emp_No = 34, FamilyName = "Nazari Mina", Emp_Date = 14010101, End_Date = 14101229, IsCut = true },
                };
            }

            public int EmployeeGetCountWithNoFilter(ServicePredicateBuilder<DtoEmployee> predicate)
            {
                // A count of 14 gives the grid 2 pages.
                return 14;
            }

            public DtoEmployeeIsCut Cut;

            public bool EmployeeSaveForIsCut(DtoEmployeeIsCut entity)
            {
                Cut = entity;
                return true;
            }

            public List<int> SysActivePagesAsked = new List<int>();

            public List<DtoEmployeeSysActive> EmployeeGetListForSysActive(ServicePredicateBuilder<DtoEmployee> predicate)
            {
                SysActivePagesAsked.Add(predicate.PaginationData.PageNumber);
                if (predicate.PaginationData.PageNumber > 1)
                    return new List<DtoEmployeeSysActive>();
                return new List<DtoEmployeeSysActive> { new DtoEmployeeSysActive { Emp_No = 8, FamilyName = "Sadeghi Reza", IsCut = true, Sys_Active = false } };
            }

            public int EmployeeGetCountForSysActive(ServicePredicateBuilder<DtoEmployee> predicate) => 1;

            public List<DtoEmployeeFloatingType> EmployeeGetListForFloatingType(ServicePredicateBuilder<DtoEmployee> predicate)
            {
                return new List<DtoEmployeeFloatingType> { new DtoEmployeeFloatingType { Emp_No = 12, FamilyName = "Ahmadi Sara", FloatingType = 3 } };
            }

            /// <summary>
            /// A count of 23 gives 3 pages, both here and for the floating-information count.
            /// </summary>
            public int EmployeeGetCountForFloatingType(ServicePredicateBuilder<DtoEmployee> predicate) => 23;

            public List<DtoEmployeeFloatingInformation> EmployeeGetListForFloatingInformation(ServicePredicateBuilder<DtoEmployee> predicate)
            {
                return new List<DtoEmployeeFloatingInformation> { new DtoEmployeeFloatingInformation { Emp_No = 12, FamilyName = "Ahmadi Sara", MaxFloatingCount = 4 } };
            }

            public int EmployeeGetCountForFloatingInformation(ServicePredicateBuilder<DtoEmployee> predicate) => 23;
        }

        private static void WithEmployees(string action, System.Action<EmployeeController, EmployeeListService> use)
        {
            var service = new EmployeeListService();
            // The controller maps DTOs with the application's own AutoMapper configuration, so the
            // real mappings are exercised.
            var mapper = new AutoMapper.MapperConfiguration(MvcApplication.ConfigureMapper).CreateMapper();
            Routed.Hosting<IEmployeeListService>(service, "http://127.0.0.1:28572/Dalnoro/ResourceInformationService/", address =>
            {
                using (var client = new ResourceInformationServiceClient(new BasicHttpBinding(), address))
                    use(Routed.OutsideRequest(() => new EmployeeController(new EmployeeService(null, client, null),
                        null, null, null, null, null, null, null, null, null, null, null, mapper, null, null, null), action), service);
            });
        }

        [Fact]
        public void TheEmployeeGridAsksOnlyForActiveEmployeesAndPagesTheCountTheServiceGives()
        {
            WithEmployees("GridView", (controller, service) =>
            {
                var model = controller.GridView(1, "", "").Result;

                // Only employees with Sys_Active true pass the criteria the grid sent.
                var keeps = service.Asked.Criteria.ToExpression().Compile();
                Assert.True(keeps(new DtoEmployee { Emp_No = 21, Sys_Active = true }));
                Assert.False(keeps(new DtoEmployee { Emp_No = 22, Sys_Active = false }));
                Assert.Equal(new object[] { "Karimi Ali", "Nazari Mina" }, model.Rows.Select(row => row["FullName"]));
                // A null End_Date shows as an empty string, and a set one shows as text.
                Assert.Equal("", model.Rows[0]["EndDate"]);
                Assert.NotEqual("", model.Rows[1]["EndDate"]);
                Assert.Equal(2, model.TotalPages);
            });
        }

        [Fact]
        public void TheSystemAccessGridFallsBackToItsFirstPageAndShowsEachEmployeesState()
        {
            WithEmployees("EmployeeListForSysActiveReloadAjax", (controller, service) =>
            {
                var model = controller.EmployeeListForSysActiveReloadAjax(4, "", "").Result;

                // Page 4 comes back empty, so page 1 is asked for next and reported as current.
                Assert.Equal(new[] { 4, 1 }, service.SysActivePagesAsked);
                Assert.Equal(1, model.CurrentPage);
                var row = Assert.Single(model.Rows);
                Assert.Equal(8, row["EmpNo"]);
                Assert.Equal(true, row["IsCut"]);
                Assert.Equal(false, row["SysActive"]);
            });
        }

        [Fact]
        public void TheFloatingGridsShowEachEmployeesTypeAndAllowancesAndPageTheirCounts()
        {
            WithEmployees("GetFloatingType", (controller, service) =>
            {
                var types = controller.GetFloatingType(1, "", "").Result;
                var row = Assert.Single(types.Rows);
                Assert.Equal("Ahmadi Sara", row["FullName"]);
                // The type stays a short in the row, so it is compared as (short)3.
                Assert.Equal((short)3, row["Type"]);
                Assert.Equal(3, types.TotalPages);

                var information = controller.GetFloatingInformation(1, "", "").Result;
                Assert.Equal((short)4, Assert.Single(information.Rows)["MaxFloatingCount"]);
                Assert.Equal(3, information.TotalPages);
            });
        }

        [Fact]
        public void WithNoEmployeeChosenTheLogRecordIsEmptyAndNothingIsLookedUp()
        {
            // Every service is null, so employee 0 must return an empty record before any lookup.
            var controller = Routed.Controller(() => new EmployeeController(null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null), "GetNextAndPreviousEmployeeData");
            var model = Assert.IsType<ViewLogEmployeeModel>(controller.GetNextAndPreviousEmployeeData(0).Result.Data);
            Assert.Equal(0, model.Id);
        }

        [Fact]
        public void CuttingAnEmployeeSavesTheParsedEndDateAndReason()
        {
            WithEmployees("SaveEmployeeIsCut", (controller, service) =>
            {
                // "1402-07-15" is saved as 14020715, and IsCut is saved true though the model does
                // not set it.
                controller.SaveEmployeeIsCut(new EmployeeIsCutViewModel
                {
                    EmployeeIsCut = new EmployeeIsCutModel { Emp_No = 34, EndDateFormatted = "1402-07-15", Cut_Reason = "Retired" }
                }).Wait();

                Assert.Equal(34, service.Cut.Emp_No);
                Assert.Equal(14020715, service.Cut.End_Date);
                Assert.Equal("Retired", service.Cut.Cut_Reason);
                Assert.True(service.Cut.IsCut);
            });
        }
    }
}
