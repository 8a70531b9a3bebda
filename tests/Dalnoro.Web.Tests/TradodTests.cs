using System;
using System.IO;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using System.Web.Routing;
using System.Web.SessionState;
using Dalnoro.Web.Controllers;
using Dalnoro.Web.Models;
using Xunit;

namespace Dalnoro.Web.Tests
{
    public class TradodTests
    {
        /// <summary>The controller the site routes ~/Tradod/{action} to, in the routed request.</summary>
        private static TradodController Tradod(string action)
        {
            var routes = new RouteCollection();
            MvcApplication.RegisterRoutes(routes);
            var httpContext = new FakeHttpContext(new FakeRequest("~/Tradod/" + action, "POST"));
            var requestContext = new RequestContext(httpContext, routes.GetRouteData(httpContext));
            Assert.Equal("Tradod", requestContext.RouteData.GetRequiredString("controller"));

            var current = new HttpContext(new HttpRequest("", "http://localhost/Tradod/" + action, ""), new HttpResponse(TextWriter.Null));
            SessionStateUtility.AddHttpSessionStateToContext(current, new HttpSessionStateContainer("s", new SessionStateItemCollection(),
                new HttpStaticObjectsCollection(), 20, true, HttpCookieMode.UseCookies, SessionStateMode.InProc, false));
            HttpContext.Current = current;
            // The branch asked here reads no service, so none is given.
            var controller = new TradodController(null, null, null, null, null, null, null, null, null, null, null, null, null, null);
            controller.ControllerContext = new ControllerContext(requestContext, controller);
            return controller;
        }

        [Fact]
        public void AnEmptyOrOverLargeBatchOfChangedPermissionsIsRefusedBeforeItIsSaved()
        {
            var thousand = "[" + string.Join(",", Enumerable.Repeat("{}", 1000)) + "]";
            foreach (var batch in new[] { "", " ", thousand })
            {
                var task = Tradod("ModifyHourlyPermissionAsync").ModifyHourlyPermissionAsync(new ModifyHourlyPermissionModel { ChangedPermissionsInJsonFormat = batch });
                // Refused by throwing: a batch let through would reach the save, whose faults come back as JSON.
                var error = Assert.Throws<AggregateException>(() => task.Result).InnerException;
                Assert.IsType<Exception>(error);
            }
        }
    }
}
