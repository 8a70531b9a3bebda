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
    public class GroupsTests
    {
        /// <summary>The controller the site routes ~/Groups/{action} to, in the routed request.</summary>
        private static GroupsController Groups(string action)
        {
            var routes = new RouteCollection();
            MvcApplication.RegisterRoutes(routes);
            var httpContext = new FakeHttpContext(new FakeRequest("~/Groups/" + action, "POST"));
            var requestContext = new RequestContext(httpContext, routes.GetRouteData(httpContext));
            Assert.Equal("Groups", requestContext.RouteData.GetRequiredString("controller"));

            var current = new HttpContext(new HttpRequest("", "http://localhost/Groups/" + action, ""), new HttpResponse(TextWriter.Null));
            SessionStateUtility.AddHttpSessionStateToContext(current, new HttpSessionStateContainer("s", new SessionStateItemCollection(),
                new HttpStaticObjectsCollection(), 20, true, HttpCookieMode.UseCookies, SessionStateMode.InProc, false));
            HttpContext.Current = current;
            // The branch asked here reads no service, so none is given.
            var controller = new GroupsController(null, null, null, null, null, null);
            controller.ControllerContext = new ControllerContext(requestContext, controller);
            return controller;
        }

        [Fact]
        public void AGroupWhosePostedFieldsFailValidationIsAnsweredWithTheirErrorsAndNotSaved()
        {
            var controller = Groups("Save");
            controller.ModelState.AddModelError("Group.Title", "The title is required.");

            var result = controller.Save(new GroupsManagementModel { Group = new GroupModel { IsNewForm = true, Grp_No = 5 } }).Result;

            var error = Assert.Single(Assert.IsType<List<ModelError>>(result.Data));
            Assert.Equal("The title is required.", error.ErrorMessage);
        }
    }
}
