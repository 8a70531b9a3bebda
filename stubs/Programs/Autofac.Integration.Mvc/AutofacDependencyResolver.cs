// Stand-in for Autofac's MVC integration (Autofac.Mvc5), which is not served here: an MVC
// dependency resolver over an Autofac container, and registration of an assembly's controllers.
// Every resolve comes from the container itself (no per-request scope).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Web.Mvc;
using Autofac;
using Autofac.Builder;
using Autofac.Features.Scanning;

namespace Autofac.Integration.Mvc
{
    public class AutofacDependencyResolver : IDependencyResolver
    {
        private readonly ILifetimeScope container;

        public AutofacDependencyResolver(ILifetimeScope container)
        {
            this.container = container;
        }

        public object GetService(Type serviceType)
        {
            return container.ResolveOptional(serviceType);
        }

        public IEnumerable<object> GetServices(Type serviceType)
        {
            var enumerableType = typeof(IEnumerable<>).MakeGenericType(serviceType);
            return ((IEnumerable<object>)container.Resolve(enumerableType)).ToList();
        }
    }

    public static class RegistrationExtensions
    {
        public static IRegistrationBuilder<object, ScanningActivatorData, DynamicRegistrationStyle> RegisterControllers(
            this ContainerBuilder builder, params Assembly[] controllerAssemblies)
        {
            return builder.RegisterAssemblyTypes(controllerAssemblies)
                .Where(t => typeof(IController).IsAssignableFrom(t) && t.Name.EndsWith("Controller", StringComparison.Ordinal))
                .InstancePerDependency();
        }
    }
}
