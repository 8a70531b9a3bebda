/*
 * Maps SignalR's default route into the OWIN pipeline, exposing the hubs.
 */
using Microsoft.AspNet.SignalR;
using Owin;

namespace WorkFlows.Web
{
    public class Startup
    {
        public void Configuration(IAppBuilder app)
        {
            app.MapSignalR();
        }
    }
}
