using System.Collections.Generic;
using System.IO;
using System.Web;
using System.Web.Mvc;
using System.Web.Routing;
using System.Web.SessionState;
using Dalnoro.Web.Controllers;
using Dalnoro.Web.Models;
using Xunit;

namespace Dalnoro.Web.Tests
{
    public class OverWorkTests
    {
        /// <summary>The controller the site routes ~/OverWork/{action} to, in the routed request.</summary>
        private static OverWorkController OverWork(string action)
        {
            var routes = new RouteCollection();
            MvcApplication.RegisterRoutes(routes);
            var httpContext = new FakeHttpContext(new FakeRequest("~/OverWork/" + action, "POST"));
            var requestContext = new RequestContext(httpContext, routes.GetRouteData(httpContext));
            Assert.Equal("OverWork", requestContext.RouteData.GetRequiredString("controller"));

            var current = new HttpContext(new HttpRequest("", "http://localhost/OverWork/" + action, ""), new HttpResponse(TextWriter.Null));
            SessionStateUtility.AddHttpSessionStateToContext(current, new HttpSessionStateContainer("s", new SessionStateItemCollection(),
                new HttpStaticObjectsCollection(), 20, true, HttpCookieMode.UseCookies, SessionStateMode.InProc, false));
            HttpContext.Current = current;
            // The branch asked here reads no service, so none is given.
            var controller = new OverWorkController(null, null, null, null, null);
            controller.ControllerContext = new ControllerContext(requestContext, controller);
            return controller;
        }

        [Fact]
        public void OvertimeLimitsThatFailValidationAreAnsweredWithTheirErrorsAndNotSaved()
        {
            var controller = OverWork("OversLimitationEmployees");
            controller.ModelState.AddModelError("EmployeeOversLimitationForAll.MaxDayOverFormatted", "The duration is not valid.");

            var result = controller.OversLimitationEmployees(new OversLimitationEmployeesManagementModel
            {
                EmployeeOversLimitationForAll = new EmployeeOversLimitationModel(),
                ChangedDataInJsonFormat = "[{\"EmpNo\":7,\"MaxDayOverFormatted\":\"02:30\"}]"
            }, null).Result;

            var error = Assert.Single(Assert.IsType<List<ModelError>>(Assert.IsType<JsonResult>(result).Data));
            Assert.Equal("The duration is not valid.", error.ErrorMessage);
        }
    }
}
