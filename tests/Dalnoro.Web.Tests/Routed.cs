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
    internal static class Routed
    {
        /// <summary>
        /// StaticAssets reads the site's appSettings once, in its type initializer. It runs here, as
        /// the assembly loads and with this assembly's configuration in front, so it never runs while a
        /// test has the web configuration in front (which lacks those settings and fails it for good).
        /// </summary>
        [System.Runtime.CompilerServices.ModuleInitializer]
        internal static void ReadTheSiteSettingsFirst()
        {
            Dalnoro.Tests.TestAppConfig.Use();
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(StaticAssets).TypeHandle);
        }

        /// <summary>
        /// The controller in the request the site routes ~/{Name}/{action} to, with a session; the
        /// actions asked through it read no service, so the tests build it with none.
        /// </summary>
        public static T Controller<T>(Func<T> create, string action, string method = "POST") where T : Controller
        {
            var name = typeof(T).Name.Substring(0, typeof(T).Name.Length - "Controller".Length);
            var routes = new RouteCollection();
            MvcApplication.RegisterRoutes(routes);
            var httpContext = new FakeHttpContext(new FakeRequest("~/" + name + "/" + action, method));
            var requestContext = new RequestContext(httpContext, routes.GetRouteData(httpContext));
            Assert.Equal(name, requestContext.RouteData.GetRequiredString("controller"));

            var current = new HttpContext(new HttpRequest("", "http://localhost/" + name + "/" + action, ""), new HttpResponse(TextWriter.Null));
            SessionStateUtility.AddHttpSessionStateToContext(current, new HttpSessionStateContainer("s", new SessionStateItemCollection(),
                new HttpStaticObjectsCollection(), 20, true, HttpCookieMode.UseCookies, SessionStateMode.InProc, false));
            HttpContext.Current = current;
            // Made only now: a controller reads the current request when it is built.
            var controller = create();
            controller.ControllerContext = new ControllerContext(requestContext, controller);
            return controller;
        }

        /// <summary>
        /// The same controller, with the request left once it is made: Mono's System.Net would read the web
        /// configuration (which a test has none of) while one is current, so the service calls run outside it,
        /// and this assembly's configuration (the site's appSettings) goes first again.
        /// </summary>
        public static T OutsideRequest<T>(Func<T> create, string action) where T : Controller
        {
            var controller = Controller(create, action, "GET");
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
