/*
 * Fetches a T from the application-wide Web API dependency resolver and casts whatever it returns
 * to T.
 */
using System.Web.Http;

namespace Dalnoro.ExternalServices.Assets
{
    public class DependencyResolverWrapper
    {
        public static T Get<T>()
        {
            return (T)GlobalConfiguration.Configuration.DependencyResolver.GetService(typeof(T));
        }
    }
}
