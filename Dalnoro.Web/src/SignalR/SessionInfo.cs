/*
 * Holds one connection's id, session id, creation time and last activity time.
 */
using System;
using System.Collections.Concurrent;

namespace Dalnoro.Web.SignalR
{
    public class SessionInfo
    {
        public string ConnectionId { get; set; }
        public DateTime CreatedAt { get; set; }
        public string SessionId { get; set; }
        public DateTime LastActivity { get; set; }
    }
}
