// Stand-in for the parts of ASP.NET SignalR that the workflow site (009) calls: its hub (BaseHub) and
// the hub context through which MainCls signals a connected manager's kartable. SignalR needs an Owin
// host, which is not served here, so no client ever connects: the connection table stays empty and a
// message sent to a client or to all clients reaches nobody.
using System.Collections.Generic;
using System.Dynamic;
using System.Security.Principal;
using System.Threading.Tasks;

namespace Microsoft.AspNet.SignalR
{
    /// <summary>A request cookie as a hub sees it.</summary>
    public class Cookie
    {
        public Cookie(string name, string value)
        {
            Name = name;
            Value = value;
        }

        public string Name { get; private set; }

        public string Value { get; private set; }
    }

    /// <summary>The caller of a hub method: its connection, cookies and user.</summary>
    public class HubCallerContext
    {
        public HubCallerContext(string connectionId, IDictionary<string, Cookie> requestCookies, IPrincipal user)
        {
            ConnectionId = connectionId;
            RequestCookies = requestCookies ?? new Dictionary<string, Cookie>();
            User = user;
        }

        public string ConnectionId { get; private set; }

        public IDictionary<string, Cookie> RequestCookies { get; private set; }

        public IPrincipal User { get; private set; }
    }

    /// <summary>Client proxies: a method called on one is sent to the connections it stands for.</summary>
    public interface IHubConnectionContext<T>
    {
        T All { get; }

        T Client(string connectionId);
    }

    public interface IHubContext
    {
        IHubConnectionContext<dynamic> Clients { get; }
    }

    public interface IConnectionManager
    {
        IHubContext GetHubContext<T>() where T : Hub;
    }

    public abstract class Hub
    {
        public HubCallerContext Context { get; set; }

        public IHubConnectionContext<dynamic> Clients { get; set; } = new HubConnectionContext();

        public virtual Task OnConnected()
        {
            return Task.FromResult(0);
        }

        public virtual Task OnReconnected()
        {
            return Task.FromResult(0);
        }

        public virtual Task OnDisconnected(bool stopCalled)
        {
            return Task.FromResult(0);
        }
    }

    public static class GlobalHost
    {
        public static IConnectionManager ConnectionManager { get; } = new ConnectionManager();
    }

    internal class ConnectionManager : IConnectionManager
    {
        public IHubContext GetHubContext<T>() where T : Hub
        {
            return new HubContext();
        }
    }

    internal class HubContext : IHubContext
    {
        public IHubConnectionContext<dynamic> Clients { get; } = new HubConnectionContext();
    }

    internal class HubConnectionContext : IHubConnectionContext<object>
    {
        public object All
        {
            get { return new ClientProxy(); }
        }

        public object Client(string connectionId)
        {
            return new ClientProxy();
        }
    }

    /// <summary>Takes any client method call; with no connections served, it is delivered to nobody.</summary>
    internal class ClientProxy : DynamicObject
    {
        public override bool TryInvokeMember(InvokeMemberBinder binder, object[] args, out object result)
        {
            result = Task.FromResult(0);
            return true;
        }
    }
}
