/*
 * Runs a self-hosted OWIN SignalR endpoint and broadcasts attendance records to all connected
 * clients. StartSignalR maps the hub routes through Configuration and sets IsSignalRStarted, so it
 * must run before any broadcast can reach clients.
 */
using Microsoft.AspNet.SignalR;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.LogicalRule;
using Microsoft.Owin;
using Microsoft.Owin.Hosting;
using Owin;
using System;
namespace Dalnoro.SharedConcepts.SignalR
{
    public class MonitoringHub : Hub
    {
        public MonitoringHub()
        {
        }

        /// <summary>
        /// Only authenticated callers may invoke this. It relays the record to every client, the
        /// sender included.
        /// </summary>
        [Authorize]
        public void SendAttendance(DtoAttendanceMonitoring attendance)
        {
            Clients.All.SendAttendance(attendance);
        }
    }
    public class SignalRServer
    {
        public static bool IsSignalRStarted = false;
        public SignalRServer()
        {
        }


        public static void StartSignalR(string url)
        {
            IDisposable web = WebApp.Start(url, Configuration);
            IsSignalRStarted = true;
        }

        public static void SendToSignalR(DtoAttendanceMonitoring attendanceMonitoring)
        {
            // Resolving the context from GlobalHost lets server code broadcast without a hub
            // instance or an incoming client call.
            var hubContext = GlobalHost.ConnectionManager.GetHubContext<MonitoringHub>();
            hubContext.Clients.All.SendAttendance(attendanceMonitoring);
        }

        static void Configuration(IAppBuilder app)
        {
            IAppBuilder iab = app.MapSignalR();
        }

    }
}
