using System;
using System.IO;
using System.ServiceModel;
using System.Web;
using System.Web.Mvc;
using System.Web.Routing;
using System.Web.SessionState;
using Xunit;

namespace Dalnoro.Web.Tests
{
    /// <summary>The site's routed requests and the services its client proxies talk to, for the tests.</summary>
    internal static class Routed
    {
        /// <summary>
        /// The controller the site routes ~/{controllerName}/{action} to, made inside that request (the base
        /// controller reads its session). The request is left after: Mono's System.Net would read the web
        /// configuration (which a test has none of) while one is current, so the service calls run outside it,
        /// and this assembly's configuration (the site's appSettings) goes first again.
        /// </summary>
        public static T Controller<T>(string controllerName, string action, Func<T> make) where T : Controller
        {
            var routes = new RouteCollection();
            MvcApplication.RegisterRoutes(routes);
            var httpContext = new FakeHttpContext(new FakeRequest("~/" + controllerName + "/" + action, "GET"));
            var requestContext = new RequestContext(httpContext, routes.GetRouteData(httpContext));
            Assert.Equal(controllerName, requestContext.RouteData.GetRequiredString("controller"));

            var current = new HttpContext(new HttpRequest("", "http://localhost/" + controllerName + "/" + action, ""), new HttpResponse(TextWriter.Null));
            SessionStateUtility.AddHttpSessionStateToContext(current, new HttpSessionStateContainer("s", new SessionStateItemCollection(),
                new HttpStaticObjectsCollection(), 20, true, HttpCookieMode.UseCookies, SessionStateMode.InProc, false));
            HttpContext.Current = current;
            var controller = make();
            controller.ControllerContext = new ControllerContext(requestContext, controller);
            HttpContext.Current = null;
            Dalnoro.Tests.TestAppConfig.Use();
            return controller;
        }

        /// <summary>Runs use while service answers the contract at address.</summary>
        public static void Hosting<TContract>(object service, string address, Action<EndpointAddress> use)
        {
            var host = new ServiceHost(service);
            host.AddServiceEndpoint(typeof(TContract), new BasicHttpBinding(), address);
            host.Open();
            try
            {
                use(new EndpointAddress(address));
            }
            finally
            {
                host.Close();
            }
        }
    }
}
