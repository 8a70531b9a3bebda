/*
 * Tracks user sessions by passing connection lifecycle events to SessionManager, keyed by the
 * userId and sessionId query-string values. A connection is registered only when both values are
 * present. Reconnects and Ping calls refresh the last activity, and disconnects remove the
 * connection. SendMessageToUser sends fixed text to the groups named by the target user id and by
 * the caller's session id.
 */
using System;
using System.Threading.Tasks;
using Dalnoro.Web.Filters;
using Microsoft.AspNet.SignalR;

namespace Dalnoro.Web.SignalR
{
    [AuthorizeUser]
    public class SessionHub : Hub
    {
        public string userId => Context.QueryString["userId"];
        public string SessionId => Context.QueryString["sessionId"];

        public override Task OnConnected()
        {
            if (!string.IsNullOrEmpty(userId) && !string.IsNullOrEmpty(SessionId))
            {
                SessionManager.RegisterConnection(userId, Context.ConnectionId, SessionId);
                SessionManager.UpdateLastActivity(userId, Context.ConnectionId);
            }
            return base.OnConnected();
        }

        /// <summary>
        /// A reconnect does not call RegisterConnection again; it only updates the last activity.
        /// </summary>
        public override Task OnReconnected()
        {
            if (!string.IsNullOrEmpty(userId))
            {
                SessionManager.UpdateLastActivity(userId, Context.ConnectionId);
            }
            return base.OnReconnected();
        }

        /// <summary>
        /// The user id comes from the caller's argument, not from the query string.
        /// </summary>
        public void Ping(string userId)
        {
            SessionManager.UpdateLastActivity(userId, Context.ConnectionId);
        }

        public override Task OnDisconnected(bool stopCalled)
        {
            if (!string.IsNullOrEmpty(userId))
            {
                SessionManager.RemoveConnection(userId, Context.ConnectionId);
            }
            return base.OnDisconnected(stopCalled);
        }

        public async Task SendMessageToUser(string targetUserId, string message)
        {
            await Clients.Group(targetUserId).processMessage(
                $"SessionId={SessionId} says Welcome!"
            );
            await Clients.Group(SessionId).processMessage(
                $"Welcome SessionId={SessionId}!"
            );
        }
    }
}
