using System.Web.Mvc;
using System.Web.Routing;
using Autofac.Integration.Mvc;
using Dalnoro.Web.Controllers;
using Dalnoro.Web.Filters;
using Xunit;

namespace Dalnoro.Web.Tests
{
    public class SiteTests
    {
        private static RequestContext Route(string path, FakeRequest request = null)
        {
            var routes = new RouteCollection();
            // The site's own route table, so these tests follow any route change.
            MvcApplication.RegisterRoutes(routes);
            var httpContext = new FakeHttpContext(request ?? new FakeRequest(path));
            var routeData = routes.GetRouteData(httpContext);
            // Null means no route matched the path.
            Assert.NotNull(routeData);
            return new RequestContext(httpContext, routeData);
        }

        [Fact]
        public void VehiclePageIsRoutedToItsControllerAndShowsItsView()
        {
            // The resolver is process-wide and must be set before any controller is resolved, so
            // the controller gets the site's own dependencies.
            DependencyResolver.SetResolver(new AutofacDependencyResolver(MvcApplication.BuildContainer(typeof(MvcApplication).Assembly)));
            var requestContext = Route("~/Vehicle/Index");
            Assert.Equal("Vehicle", requestContext.RouteData.GetRequiredString("controller"));
            Assert.Equal("Index", requestContext.RouteData.GetRequiredString("action"));

            // As the controller factory does: the routed name picks the controller type, the
            // site's resolver builds it.
            var controllerType = typeof(MvcApplication).Assembly.GetType("Dalnoro.Web.Controllers." + requestContext.RouteData.GetRequiredString("controller") + "Controller");
            var controller = DependencyResolver.Current.GetService(controllerType);
            var result = Assert.IsType<VehicleController>(controller).Index();
            Assert.IsType<ViewResult>(result);
        }

        [Fact]
        public void SiteRootGoesToHomeIndex()
        {
            var requestContext = Route("~/");
            // A path with no segments is filled in from the route defaults.
            Assert.Equal("Home", requestContext.RouteData.Values["controller"]);
            Assert.Equal("Index", requestContext.RouteData.Values["action"]);
        }

        [Fact]
        public void AjaxOnlyActionsAnswerOnlyScriptRequests()
        {
            // Same path and verb; the two requests differ only in the header.
            var plain = new FakeRequest("~/Vehicle/Index", "POST");
            var script = new FakeRequest("~/Vehicle/Index", "POST");
            script.Headers["X-Requested-With"] = "XMLHttpRequest";
            var filter = new AjaxOnlyAttribute();

            // The filter is given null for the method info, so the request alone decides.
            Assert.False(filter.IsValidForRequest(new ControllerContext { HttpContext = new FakeHttpContext(plain) }, null));
            Assert.True(filter.IsValidForRequest(new ControllerContext { HttpContext = new FakeHttpContext(script) }, null));
        }
    }
}
