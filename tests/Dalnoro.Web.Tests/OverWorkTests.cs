using System.Collections.Generic;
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
    public class OverWorkTests
    {
        /// <summary>
        /// Every service is null, so the action has to answer from ModelState alone; reaching any
        /// service would fail rather than return the validation errors.
        /// </summary>
        private static OverWorkController OverWork(string action) => Routed.Controller(() => new OverWorkController(null, null, null, null, null), action);

        [Fact]
        public void OvertimeLimitsThatFailValidationAreAnsweredWithTheirErrorsAndNotSaved()
        {
            var controller = OverWork("OversLimitationEmployees");
            // One model error is enough to make the form invalid, so the changed row in
            // ChangedDataInJsonFormat must not be applied.
            controller.ModelState.AddModelError("EmployeeOversLimitationForAll.MaxDayOverFormatted", "The duration is not valid.");

            var result = controller.OversLimitationEmployees(new OversLimitationEmployeesManagementModel
            {
                EmployeeOversLimitationForAll = new EmployeeOversLimitationModel(),
                ChangedDataInJsonFormat = "[{\"EmpNo\":7,\"MaxDayOverFormatted\":\"02:30\"}]"
            }, null).Result;

            // The errors come back as a List<ModelError> in the JsonResult's data, and there is
            // exactly one: the one added above.
            var error = Assert.Single(Assert.IsType<List<ModelError>>(Assert.IsType<JsonResult>(result).Data));
            Assert.Equal("The duration is not valid.", error.ErrorMessage);
        }
        // The list operation an over is looked up through, as 022's IResourceInformationService declares it.
        [ServiceContract(Namespace = "http://www.contracts.example/IResourceInformationService", Name = "IResourceInformationService")]
        public interface IOversListService
        {
            [OperationContract]
            List<DtoOver> OversGetList(ServicePredicateBuilder<DtoOver> predicate);
        }

        /// <summary>
        /// Hosting a given instance needs InstanceContextMode.Single, and it lets the test read the
        /// instance's fields after the calls.
        /// </summary>
        [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single)]
        public class OversListService : IOversListService
        {
            /// <summary>
            /// Counts lookups across calls, so GetById(8) must run before GetById(9): the first
            /// lookup returns over 8 whatever is asked.
            /// </summary>
            public int Calls;

            // The first lookup finds over 8; any later one finds nothing.
            public List<DtoOver> OversGetList(ServicePredicateBuilder<DtoOver> predicate) => ++Calls > 1
                ? new List<DtoOver>()
                : new List<DtoOver> { new DtoOver { Id = 8, Emp_No = 1017, OverDate = 14030105, IssueDate = 14030101, OverTime = 2030 } };
        }

        [Fact]
        public void AnOverIsShownWithItsPersianDateAndTimesAndAMissingOneAsNothingFound()
        {
            // Each hosted test listens on its own local port, so hosts in different tests don't
            // collide.
            Routed.Hosting<IOversListService>(new OversListService(), "http://127.0.0.1:28576/Dalnoro/ResourceInformationService/", address =>
            {
                using (var client = new ResourceInformationServiceClient(new BasicHttpBinding(), address))
                {
                    Dalnoro.Tests.TestAppConfig.Use();
                    var mapper = new AutoMapper.MapperConfiguration(MvcApplication.ConfigureMapper).CreateMapper();
                    var controller = Routed.OutsideRequest(() => new OverWorkController(new OversService(client), null, mapper, null, null), "GetById");

                    // The date 14030105 shows as "1403/01/05", OverTime 2030 as "002:30", and an
                    // unset previous time as "".
                    var over = Assert.IsType<OverModel>(controller.GetById(8).Result.Data);
                    Assert.Equal("1403/01/05", over.OverDateFormatted);
                    Assert.Equal("002:30", over.OverTimeFormatted);
                    Assert.Equal("", over.PrevTimeFormatted);

                    // The second lookup returns an empty list, which comes back as a ModelError,
                    // not an OverModel.
                    Assert.Equal(Dalnoro.Web.Properties.Resources.NothingFoundInDatabase ?? "", Assert.IsType<ModelError>(controller.GetById(9).Result.Data).ErrorMessage);
                }
            });
        }
        [Fact]
        public void OvertimeLimitsShowAsHoursAndMinutesAndAnEmptyFormValueKeepsItsNumber()
        {
            Dalnoro.Tests.TestAppConfig.Use();
            var mapper = new AutoMapper.MapperConfiguration(MvcApplication.ConfigureMapper).CreateMapper();

            // Going one way, Prev_BNOver 2030 shows as "002:30" and a null MaxDayOver as "".
            var shown = mapper.Map<EmployeeOversLimitationModel>(new DtoEmployeeOversLimitation { Emp_No = 7, Prev_BNOver = 2030, MaxDayOver = null });
            Assert.Equal("002:30", shown.PrevBnOverTimeFormatted);
            Assert.Equal("", shown.MaxDayOverTimeFormatted);

            // A limit left empty on the form keeps the number it came with.
            shown.PrevBnOverTimeFormatted = "";
            // Mapping back, the emptied text leaves 2030 in place and the null stays null rather
            // than becoming zero.
            var back = mapper.Map<DtoEmployeeOversLimitation>(shown);
            Assert.Equal(2030, back.Prev_BNOver);
            Assert.Null(back.MaxDayOver);

            // The same rule holds for an over: "" keeps OverTime 1000, and "1403/01/05" packs to
            // 14030105.
            var over = mapper.Map<DtoOver>(new OverModel { OverDateFormatted = "1403/01/05", OverTimeFormatted = "", OverTime = 1000 });
            Assert.Equal(14030105, over.OverDate);
            Assert.Equal(1000, over.OverTime);
        }

        // The operations a bulk delete of overs goes through, as 022's IResourceInformationService declares them.
        [ServiceContract(Namespace = "http://www.contracts.example/IResourceInformationService", Name = "IResourceInformationService")]
        public interface IOversBulkService
        {
            [OperationContract]
            int EmployeeGetCountWithSummaryPredicateWithNoFilter(ServicePredicateBuilder<DtoEmployeeSummaryInformation> predicate);

            [OperationContract]
            DtoOverDeleteInIntervalResult OversDeleteInInterval(ServicePredicateBuilder<DtoEmployeeSummaryInformation> predicate, System.DateTime startDate, System.DateTime endDate, bool isStatisticsOnly);
        }

        [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single)]
        public class OversBulkService : IOversBulkService
        {
            /// <summary>
            /// Record the range the controller sends, so the test can check the conversion from the
            /// Persian dates.
            /// </summary>
            public System.DateTime Start, End;

            /// <summary>
            /// Always 2, whatever the predicate.
            /// </summary>
            public int EmployeeGetCountWithSummaryPredicateWithNoFilter(ServicePredicateBuilder<DtoEmployeeSummaryInformation> predicate) => 2;

            public DtoOverDeleteInIntervalResult OversDeleteInInterval(ServicePredicateBuilder<DtoEmployeeSummaryInformation> predicate, System.DateTime startDate, System.DateTime endDate, bool isStatisticsOnly)
            {
                Start = startDate;
                End = endDate;
                return new DtoOverDeleteInIntervalResult { OverCount = 5, EmployeeCount = 2 };
            }
        }

        [Fact]
        public void ABulkDeleteOfOversForChosenEmployeesAsksTheServiceForThePersianRangeAndAnswersWithTheCounts()
        {
            var service = new OversBulkService();
            Routed.Hosting<IOversBulkService>(service, "http://127.0.0.1:28579/Dalnoro/ResourceInformationService/", address =>
            {
                using (var client = new ResourceInformationServiceClient(new BasicHttpBinding(), address))
                {
                    // Both services wrap the same client, so only the two operations above are
                    // needed.
                    var employees = new EmployeeService(null, client, null);
                    var controller = Routed.OutsideRequest(() => new OverWorkController(new OversService(client), employees, null, null, new UserProfileService(employees, client)), "SubmitDeleteBulk");

                    var result = controller.SubmitDeleteBulk(new OverWorkGroupSubmissionModel
                    {
                        SelectedEmployeesEmpNoInJsonFormat = "[7,9]",
                        DeleteFromDateFormatted = "1403/01/01",
                        DeleteToDateFormatted = "1403/01/31"
                    }, "Delete").Result;

                    // 1403/01/01 is 2024-03-20 and 1403/01/31 is 2024-04-19. Only the date part is
                    // compared, so a time of day on either end doesn't matter.
                    Assert.Equal(new System.DateTime(2024, 3, 20), service.Start.Date);
                    Assert.Equal(new System.DateTime(2024, 4, 19), service.End.Date);
                    // The result's data type isn't named here, so Message is read by reflection.
                    var message = (string)result.Data.GetType().GetProperty("Message").GetValue(result.Data);
                    // The over count, then the employee count, in Persian digits.
                    Assert.StartsWith("\u06F5 ", message);
                    Assert.Contains(" \u06F2 ", message);
                }
            });
        }
    }
}
