/*
 * Maps attribute routes first, then the conventional api/{controller}/{id} route, whose id segment
 * may be left out.
 */
using System.Web.Http;

namespace SelleZo.CollectMonitoring
{
    public static class WebApiConfig
    {
        public static void Register(HttpConfiguration config)
        {
            config.MapHttpAttributeRoutes();
            config.Routes.MapHttpRoute(
                name: "DefaultApi",
                routeTemplate: "api/{controller}/{id}",
                defaults: new { id = RouteParameter.Optional }
            );
        }
    }
}
