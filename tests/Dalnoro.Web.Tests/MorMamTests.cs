using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.Web.Mvc;
using Dalnoro.Common.Predicate;
using Dalnoro.ServiceProxy.ResourceInformationService;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.Web.Assets.ClientsServices;
using Dalnoro.Web.Controllers;
using Dalnoro.Web.Models;
using Xunit;

namespace Dalnoro.Web.Tests
{
    public class MorMamTests
    {
        // The operation the submission page reads, as 022's IResourceInformationService declares it.
        [ServiceContract(Namespace = "http://www.contracts.example/IResourceInformationService", Name = "IResourceInformationService")]
        public interface IEmployeeSummaryService
        {
            [OperationContract]
            List<DtoEmployeeSummaryInformation> EmployeeGetListSummaryInformation(ServicePredicateBuilder<DtoEmployee> predicate);
        }

        [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single)]
        public class EmployeeSummaryService : IEmployeeSummaryService
        {
            public int Calls;

            public List<DtoEmployeeSummaryInformation> EmployeeGetListSummaryInformation(ServicePredicateBuilder<DtoEmployee> predicate)
            {
                Calls++;
                return new List<DtoEmployeeSummaryInformation>
                {
                    new DtoEmployeeSummaryInformation { Emp_No = 1017, NameFamily = "Sara Rahimi", SectionTitle = "Finance" },
                };
            }
        }

        // The pages here read no service but the employee one, so no other is given.
        private static MorMamController MorMam(string action, EmployeeService employeeService)
        {
            return Routed.OutsideRequest(() => new MorMamController(null, null, employeeService, null, null, null, null), action);
        }

        [Fact]
        public void TheManualKardexFormOpensOnTodayAndOffersOnlyTheManualTypesForDeleting()
        {
            var part = Assert.IsType<PartialViewResult>(MorMam("GetManualIncrementDecrementKardexInvoice", null).GetManualIncrementDecrementKardexInvoice().Result);
            Assert.Equal("_ManualIncrementDecrementKardexInvoice", part.ViewName);
            var model = Assert.IsType<ManualIncrementDecrementKardexModel>(part.Model);

            var today = MD.PersianDateTime.PersianDateTime.Now;
            Assert.Equal(today.ToShortDateString(), model.SubmitDateFormatted);
            Assert.Equal(today.ToShortDateInt(), model.TodayIntDate);
            Assert.True(model.SaveMorMamForExpiredContractEmployees);
            Assert.Equal(new[]
                {
                    IncTypeEnumeration.ManualIncrementReward, IncTypeEnumeration.ManualIncrementCompensationOfQualificationAcknowledgement,
                    IncTypeEnumeration.ManualDecreaseOfAbsence, IncTypeEnumeration.ManualOtherIncrement, IncTypeEnumeration.ManualDecrementOfLackOfMission,
                }.OrderBy(type => type),
                model.DeleteManualIncrementDecrementKardex.IncTypesSelectListItems.Select(item => (IncTypeEnumeration)short.Parse(item.Value)).OrderBy(type => type));
        }

        [Fact]
        public void TheSubmissionPageNamesTheChosenEmployeeAndSectionAndAsksNothingWithoutOne()
        {
            var service = new EmployeeSummaryService();
            Routed.Hosting<IEmployeeSummaryService>(service, "http://127.0.0.1:28562/Dalnoro/ResourceInformationService/", address =>
            {
                using (var client = new ResourceInformationServiceClient(new BasicHttpBinding(), address))
                {
                    var controller = MorMam("VeiwMorMamCommonData", new EmployeeService(null, client, null));

                    controller.VeiwMorMamCommonData(new DailyMorMamSubmissionManagementModel { MorMamModel = new MorMamModel { Emp_No = 0 } }).Wait();
                    Assert.Equal(0, service.Calls);
                    Assert.Null(controller.ViewBag.FullName);

                    controller.VeiwMorMamCommonData(new DailyMorMamSubmissionManagementModel { MorMamModel = new MorMamModel { Emp_No = 1017 } }).Wait();
                    Assert.Equal(1, service.Calls);
                    Assert.Equal("Sara Rahimi", controller.ViewBag.FullName);
                    Assert.Equal("Finance", controller.ViewBag.SectionTitle);
                }
            });
        }
    }
}
