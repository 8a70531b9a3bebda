/*
 * Groups each SignalR connection by the CloudId query-string value, so derived hubs can push to
 * one group instead of every client. The group is joined on connect and reconnect and left on
 * disconnect, and SendException uses the same value to route error text.
 */
using System;
using System.Collections.Concurrent;
using System.Threading.Tasks;
using Dalnoro.Common;
using Dalnoro.Web.Filters;
using Microsoft.AspNet.SignalR;

namespace Dalnoro.Web
{
    [AuthorizeUser]
    public class BaseHub : Hub
    {
        protected static readonly ConcurrentDictionary<string, string> ConnectionIds = new ConcurrentDictionary<string, string>();
        /// <summary>
        /// Read from the query string on each access, so it reflects the current connection's
        /// request; a connection without CloudId joins no group.
        /// </summary>
        public string GroupName => Context.QueryString["CloudId"];

        public override Task OnConnected()
        {
            if (GroupName.IsNotNullOrEmpty())
            {
                Groups.Add(Context.ConnectionId, GroupName);
            }
            return base.OnConnected();
        }

        public override Task OnReconnected()
        {
            if (GroupName.IsNotNullOrEmpty())
            {
                Groups.Add(Context.ConnectionId, GroupName);
            }
            return base.OnReconnected();
        }

        public override Task OnDisconnected(bool stopCalled)
        {
            if (GroupName.IsNotNullOrEmpty())
            {
                Groups.Remove(Context.ConnectionId, GroupName);
            }
            return base.OnDisconnected(stopCalled);
        }

        /// <summary>
        /// The whole exception chain is flattened to one string first; with no CloudId it goes to
        /// every connected client.
        /// </summary>
        protected void SendException(Exception ex)
        {
            var allException = WebExceptionHelper.GetAllExceptionMessageAsString(ex);
            if (GroupName.IsNotNullOrEmpty())
            {
                Clients.Group(GroupName).getException(allException);
            }
            else
            {
                Clients.All.getException(allException);
            }
        }
    }
}
