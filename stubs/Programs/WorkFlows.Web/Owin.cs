// Stand-in for the Owin start-up surface that the workflow site's Startup class calls (IAppBuilder and
// SignalR's MapSignalR). Owin and its host are not served here, so no host ever calls Startup and no
// SignalR route is mapped; see SignalR.cs for the hub side.
namespace Owin
{
    /// <summary>The application being built by an Owin host's start-up class.</summary>
    public interface IAppBuilder
    {
    }

    public static class OwinExtensions
    {
        /// <summary>Maps the SignalR hubs; without a host there is nothing to map, so the builder is returned as it is.</summary>
        public static IAppBuilder MapSignalR(this IAppBuilder builder)
        {
            return builder;
        }
    }
}
