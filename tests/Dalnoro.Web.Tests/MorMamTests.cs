using System.Collections.Generic;
using System.IO;
using System.ServiceModel;
using System.Web;
using System.Web.Mvc;
using System.Web.Routing;
using System.Web.SessionState;
using Dalnoro.Common.Predicate;
using Dalnoro.ServiceProxy.ResourceInformationService;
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

        [Fact]
        public void TheSubmissionPageNamesTheChosenEmployeeAndSectionAndAsksNothingWithoutOne()
        {
            var address = new EndpointAddress("http://127.0.0.1:28562/Dalnoro/ResourceInformationService/");
            var service = new EmployeeSummaryService();
            var host = new ServiceHost(service);
            host.AddServiceEndpoint(typeof(IEmployeeSummaryService), new BasicHttpBinding(), address.Uri);
            host.Open();
            try
            {
                using (var client = new ResourceInformationServiceClient(new BasicHttpBinding(), address))
                {
                    var routes = new RouteCollection();
                    MvcApplication.RegisterRoutes(routes);
                    var httpContext = new FakeHttpContext(new FakeRequest("~/MorMam/VeiwMorMamCommonData", "GET"));
                    var requestContext = new RequestContext(httpContext, routes.GetRouteData(httpContext));
                    Assert.Equal("MorMam", requestContext.RouteData.GetRequiredString("controller"));
                    var current = new HttpContext(new HttpRequest("", "http://localhost/MorMam/VeiwMorMamCommonData", ""), new HttpResponse(TextWriter.Null));
                    SessionStateUtility.AddHttpSessionStateToContext(current, new HttpSessionStateContainer("s", new SessionStateItemCollection(),
                        new HttpStaticObjectsCollection(), 20, true, HttpCookieMode.UseCookies, SessionStateMode.InProc, false));
                    HttpContext.Current = current;

                    // The page reads only the employee service, so no other is given.
                    var controller = new MorMamController(null, null, new EmployeeService(null, client, null), null, null, null, null);
                    controller.ControllerContext = new ControllerContext(requestContext, controller);
                    // Mono's System.Net would read the web configuration (which a test has none of) while a
                    // request is current, so the service call runs outside it.
                    HttpContext.Current = null;

                    controller.VeiwMorMamCommonData(new DailyMorMamSubmissionManagementModel { MorMamModel = new MorMamModel { Emp_No = 0 } }).Wait();
                    Assert.Equal(0, service.Calls);
                    Assert.Null(controller.ViewBag.FullName);

                    controller.VeiwMorMamCommonData(new DailyMorMamSubmissionManagementModel { MorMamModel = new MorMamModel { Emp_No = 1017 } }).Wait();
                    Assert.Equal(1, service.Calls);
                    Assert.Equal("Sara Rahimi", controller.ViewBag.FullName);
                    Assert.Equal("Finance", controller.ViewBag.SectionTitle);
                }
            }
            finally
            {
                host.Close();
            }
        }
    }
}
