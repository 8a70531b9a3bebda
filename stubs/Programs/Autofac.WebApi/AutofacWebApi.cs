// Stand-in for Autofac's ASP.NET Web API 2 integration (Autofac.WebApi2, not served here), written
// from the external-services API's use: controllers registered from an assembly, per-request
// lifetimes, and the dependency resolver Web API asks for them.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Web.Http;
using System.Web.Http.Dependencies;
using Autofac.Builder;
using Autofac.Features.Scanning;

namespace Autofac.Integration.WebApi
{
    public static class RegistrationExtensions
    {
        /// <summary>The tag of the lifetime scope that Web API opens for each request.</summary>
        public const string RequestLifetimeScopeTag = "AutofacWebRequest";

        public static IRegistrationBuilder<object, ScanningActivatorData, DynamicRegistrationStyle> RegisterApiControllers(
            this ContainerBuilder builder, params Assembly[] controllerAssemblies)
        {
            // Only ApiController subclasses are taken here, while Autofac's version takes any
            // IHttpController whose name ends in Controller.
            return builder.RegisterAssemblyTypes(controllerAssemblies)
                .Where(t => typeof(ApiController).IsAssignableFrom(t) && !t.IsAbstract && t.Name.EndsWith("Controller", StringComparison.Ordinal))
                .InstancePerRequest();
        }

        public static IRegistrationBuilder<TLimit, TActivatorData, TStyle> InstancePerRequest<TLimit, TActivatorData, TStyle>(
            this IRegistrationBuilder<TLimit, TActivatorData, TStyle> registration)
        {
            return registration.InstancePerMatchingLifetimeScope(RequestLifetimeScopeTag);
        }
    }

    /// <summary>Resolves Web API's services from the container, each request in its own lifetime scope.</summary>
    public class AutofacWebApiDependencyResolver : IDependencyResolver
    {
        private readonly ILifetimeScope _container;

        public AutofacWebApiDependencyResolver(ILifetimeScope container)
        {
            _container = container ?? throw new ArgumentNullException(nameof(container));
        }

        public object GetService(Type serviceType)
        {
            return _container.ResolveOptional(serviceType);
        }

        public IEnumerable<object> GetServices(Type serviceType)
        {
            var all = typeof(IEnumerable<>).MakeGenericType(serviceType);
            return _container.IsRegistered(serviceType) ? ((IEnumerable<object>)_container.Resolve(all)).ToList() : Enumerable.Empty<object>();
        }

        public IDependencyScope BeginScope()
        {
            return new Scope(_container.BeginLifetimeScope(RegistrationExtensions.RequestLifetimeScopeTag));
        }

        public void Dispose()
        {
            _container.Dispose();
        }

        private sealed class Scope : IDependencyScope
        {
            private readonly ILifetimeScope _scope;

            public Scope(ILifetimeScope scope)
            {
                _scope = scope;
            }

            public object GetService(Type serviceType)
            {
                return _scope.ResolveOptional(serviceType);
            }

            public IEnumerable<object> GetServices(Type serviceType)
            {
                var all = typeof(IEnumerable<>).MakeGenericType(serviceType);
                return _scope.IsRegistered(serviceType) ? ((IEnumerable<object>)_scope.Resolve(all)).ToList() : Enumerable.Empty<object>();
            }

            public void Dispose()
            {
                _scope.Dispose();
            }
        }
    }
}
