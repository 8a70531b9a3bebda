using System.IO;
using System.ServiceModel;
using System.Web;
using System.Web.Mvc;
using System.Web.Routing;
using System.Web.SessionState;
using Dalnoro.ServiceProxy.ResourceInformationService;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.Web.Assets.ClientsServices;
using Dalnoro.Web.Controllers;
using Xunit;

namespace Dalnoro.Web.Tests
{
    public class UserTests
    {
        // The operation the logging settings read, as 022's IResourceInformationService declares it.
        [ServiceContract(Namespace = "http://www.contracts.example/IResourceInformationService", Name = "IResourceInformationService")]
        public interface ILoggingConfigurationService
        {
            [OperationContract]
            DtoDalnoroConfig ParamFileGetLoggingConfiguration();
        }

        [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single)]
        public class LoggingConfigurationService : ILoggingConfigurationService
        {
            public DtoDalnoroConfig ParamFileGetLoggingConfiguration()
            {
                return new DtoDalnoroConfig { Id = 3, SaveRealTimeData = true, MonitoringUrl = "http://localhost/monitor" };
            }
        }

        [Fact]
        public void TheLoggingSettingsPartShowsTheSettingsTheServiceHolds()
        {
            var address = new EndpointAddress("http://127.0.0.1:28563/Dalnoro/ResourceInformationService/");
            var host = new ServiceHost(new LoggingConfigurationService());
            host.AddServiceEndpoint(typeof(ILoggingConfigurationService), new BasicHttpBinding(), address.Uri);
            host.Open();
            try
            {
                using (var client = new ResourceInformationServiceClient(new BasicHttpBinding(), address))
                {
                    var routes = new RouteCollection();
                    MvcApplication.RegisterRoutes(routes);
                    var httpContext = new FakeHttpContext(new FakeRequest("~/User/GetLoggingConfiguration", "GET"));
                    var requestContext = new RequestContext(httpContext, routes.GetRouteData(httpContext));
                    Assert.Equal("User", requestContext.RouteData.GetRequiredString("controller"));
                    var current = new HttpContext(new HttpRequest("", "http://localhost/User/GetLoggingConfiguration", ""), new HttpResponse(TextWriter.Null));
                    SessionStateUtility.AddHttpSessionStateToContext(current, new HttpSessionStateContainer("s", new SessionStateItemCollection(),
                        new HttpStaticObjectsCollection(), 20, true, HttpCookieMode.UseCookies, SessionStateMode.InProc, false));
                    HttpContext.Current = current;

                    // The part reads only the parameter-file service, so no other is given.
                    var controller = new UserController(null, null, null, null, null, null, null, null, new ParamFileService(client, null), null, null);
                    controller.ControllerContext = new ControllerContext(requestContext, controller);
                    // Mono's System.Net would read the web configuration (which a test has none of) while a
                    // request is current, so the service call runs outside it.
                    HttpContext.Current = null;

                    var part = Assert.IsType<PartialViewResult>(controller.GetLoggingConfiguration());
                    Assert.Equal("_LoggingConfigurationPartial", part.ViewName);
                    var config = Assert.IsType<DtoDalnoroConfig>(part.Model);
                    Assert.Equal(3, config.Id);
                    Assert.True(config.SaveRealTimeData);
                    Assert.Equal("http://localhost/monitor", config.MonitoringUrl);
                }
            }
            finally
            {
                host.Close();
            }
        }
    }
}
