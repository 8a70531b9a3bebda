/*
 * Resolves a service of type T from MVC's current dependency resolver and casts the result to T.
 */
using Autofac;
using System.Web;
using System.Web.Mvc;

namespace Dalnoro.Web
{
    public class MyDependencyResolver
    {
        public MyDependencyResolver()
        {
        }

        public static T Get<T>()
        {
            return (T)DependencyResolver.Current.GetService(typeof(T));
        }
    }
}
