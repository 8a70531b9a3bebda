using System.Web.Http;
using System.Web.Http.Filters;
using ServiceShared.WebApi;

namespace Dalnoro.ExternalServices
{
    public static class WebApiConfig
    {
        public static void Register(HttpConfiguration config)
        {
            // Query strings in Persian text reach the actions decoded.
            config.MessageHandlers.Add(new PersianTextMessageHandler());
            config.MapHttpAttributeRoutes();
            config.Routes.MapHttpRoute(
                name: "DefaultApi",
                routeTemplate: "api/{controller}/{action}/{id}",
                defaults: new { id = RouteParameter.Optional }
            );
        }
    }

    public static class WebApiFilterConfig
    {
        /// <summary>Faults of the back-end services come back to callers as error descriptions.</summary>
        public static void RegisterGlobalFilters(HttpFilterCollection filters)
        {
            filters.Add(new WcfServiceClientHandleErrorAttribute());
        }
    }
}
