using System.Collections.Generic;
using System.IO;
using System.Web;
using System.Web.Mvc;
using System.Web.Routing;
using System.Web.SessionState;
using Dalnoro.Web.Controllers;
using Xunit;

namespace Dalnoro.Web.Tests
{
    public class DeviceTests
    {
        /// <summary>The controller the site routes ~/Device/{action} to, in the routed request.</summary>
        private static DeviceController Device(string action)
        {
            var routes = new RouteCollection();
            MvcApplication.RegisterRoutes(routes);
            var httpContext = new FakeHttpContext(new FakeRequest("~/Device/" + action, "GET"));
            var requestContext = new RequestContext(httpContext, routes.GetRouteData(httpContext));
            Assert.Equal("Device", requestContext.RouteData.GetRequiredString("controller"));

            var current = new HttpContext(new HttpRequest("", "http://localhost/Device/" + action, ""), new HttpResponse(TextWriter.Null));
            SessionStateUtility.AddHttpSessionStateToContext(current, new HttpSessionStateContainer("s", new SessionStateItemCollection(),
                new HttpStaticObjectsCollection(), 20, true, HttpCookieMode.UseCookies, SessionStateMode.InProc, false));
            HttpContext.Current = current;
            // The branch asked here reads no service, so none is given.
            var controller = new DeviceController(null, null, null, null, null, null);
            controller.ControllerContext = new ControllerContext(requestContext, controller);
            return controller;
        }

        [Fact]
        public void WithNoDeviceChosenTheEmployeesWithTemplatesAreAnEmptyList()
        {
            foreach (var devices in new[] { null, new List<int>() })
            {
                var result = Device("DeviceGetAllEmployeeSummaryInfoWithTemplateState")
                    .DeviceGetAllEmployeeSummaryInfoWithTemplateState(devices).Result;
                Assert.Empty(Assert.IsAssignableFrom<IEnumerable<int>>(result.Data));
            }
        }
    }
}
