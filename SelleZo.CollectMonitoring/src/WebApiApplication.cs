/*
 * Applies the Web API configuration once, when the ASP.NET application starts.
 */
using System.Web;

namespace SelleZo.CollectMonitoring
{
    public class WebApiApplication : HttpApplication
    {
        protected void Application_Start()
        {
            System.Web.Http.GlobalConfiguration.Configure(WebApiConfig.Register);
        }
    }
}
