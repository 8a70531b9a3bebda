using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Web;

namespace Dalnoro.Common.ExtentionsAndUtilities
{
    public static class NetworkHelper
    {
        /// <summary>
        /// The address the current web request came from; outside a web request, this machine's
        /// first IPv4 address (loopback when it has none).
        /// </summary>
        public static string GetCurrentIpAddress()
        {
            var context = HttpContext.Current;
            if (context != null)
                return context.Request.UserHostAddress;
            var address = Dns.GetHostAddresses(Dns.GetHostName())
                .FirstOrDefault(a => a.AddressFamily == AddressFamily.InterNetwork);
            return (address ?? IPAddress.Loopback).ToString();
        }
    }
}
