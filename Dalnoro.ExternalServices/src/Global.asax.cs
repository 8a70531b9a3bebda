/*
 * Starts the Web API application. It first loads the serial number and active services from a
 * fixed pattern string, then registers routes and global filters, then builds an Autofac container
 * and installs it as the Web API dependency resolver. The container supplies one shared mapper and
 * per-request WCF clients, each given client data that includes the caller's IP. It also supplies
 * a password-to-branch table that is fetched over WCF on first use and then shared by reference
 * through a fresh GlobalResources for each request. Unhandled application errors are logged.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Http;
using Autofac;
using Autofac.Integration.WebApi;
using AutoMapper;
using Dalnoro.Common;
using Dalnoro.ExternalServices.Assets;
using Dalnoro.ExternalServices.Assets.AutoMapper;
using Dalnoro.ServiceProxy.KarkardServiceReference;
using Dalnoro.ServiceProxy.ResourceInformationService;
using Dalnoro.ServiceProxy.WorkFlowServiceReference;
using MD.PersianDateTime;
using ServiceShared;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.WcfCustomization;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.Common.Predicate;
using Dalnoro.ExternalServices.Assets.Definitions;

namespace Dalnoro.ExternalServices
{
    public class WebApiApplication : HttpApplication
    {
        /// <summary>
        /// Fixed-position layout read by SettingForLocalComputer: index 256 holds a two-character
        /// length for the serial number, index 258 a one-character length for the active-services
        /// value, and both fields follow from index 259.
        /// </summary>
        public static string StandardPwPatternFull = "JG9GJ7EI5CQ3KZ4PR8------------------------------------------------------------------------------------------------------------------------";

        protected void Application_Start()
        {
            // Runs before routing and the container are set up, so the provider's serial number
            // and active services are already assigned when anything else starts.
            SettingForLocalComputer();
            GlobalConfiguration.Configure(WebApiConfig.Register);
            WebApiFilterConfig.RegisterGlobalFilters(GlobalConfiguration.Configuration.Filters);

            var builderDependencyInjection = new ContainerBuilder();

            //  Register for AutoMapper
            builderDependencyInjection.Register(context =>
            {
                // Built once on first resolve and reused by every consumer, because the
                // registration is SingleInstance.
                var config = new MapperConfiguration(cfg =>
                {
                    cfg.AddProfile<ModelMapperConfiguration>();
                });
                return config.CreateMapper();
            }).SingleInstance();

            //  Register for Global Parameter
            builderDependencyInjection.Register(context => new ServiceGlobalParameter()
            {
                ApplicationType = ApplicationEnum.ExternalService,
                UserSerial = new Guid("80b10bbe-603d-4ffb-ab68-2b6720ae0a6e"),
                Username = "Admin"
            }).InstancePerDependency();

            //  Register for Service Client
            builderDependencyInjection.Register(context =>
            {
                // ServiceGlobalParameter is registered InstancePerDependency, so each client gets
                // its own copy and setting ClientIp here changes no other copy.
                // HttpContext.Current must be set, so these clients can only be resolved while a
                // request is running.
                var globalParameter = context.Resolve<ServiceGlobalParameter>();
                globalParameter.ClientIp = GetIpAddress(HttpContext.Current.Request);

                var client = new ResourceInformationServiceClient();
                // OnRelease closes the client when the request's lifetime scope ends.
                client.ChannelFactory.Endpoint.Behaviors.Add(new IncludeClientData(globalParameter));

                return client;
            })
                .InstancePerRequest()
                .OnRelease(x => { x.Close(); });

            // Same pattern as the client above, for the Karkard service.
            builderDependencyInjection.Register(context =>
            {
                var globalParameter = context.Resolve<ServiceGlobalParameter>();
                globalParameter.ClientIp = GetIpAddress(HttpContext.Current.Request);

                var service = new KarkardServiceClient();
                service.ChannelFactory.Endpoint.Behaviors.Add(new IncludeClientData(globalParameter));

                return service;
            })
                .InstancePerRequest()
                .OnRelease(x => { x.Close(); });

            // Same pattern again, for the workflow service.
            builderDependencyInjection.Register(context =>
            {
                var globalParameter = context.Resolve<ServiceGlobalParameter>();
                globalParameter.ClientIp = GetIpAddress(HttpContext.Current.Request);

                var service = new WorkFlowServiceClient();
                service.ChannelFactory.Endpoint.Behaviors.Add(new IncludeClientData(globalParameter));

                return service;
            })
                .InstancePerRequest()
                .OnRelease(x => { x.Close(); });

            //  Register for Global Resources
            builderDependencyInjection.Register(context =>
            {
                // Because of SingleInstance, this factory runs only once, inside whichever request
                // first resolves it, so that request's client IP is the one attached.
                var globalParameter = context.Resolve<ServiceGlobalParameter>();
                globalParameter.ClientIp = GetIpAddress(HttpContext.Current.Request);

                // A local client, separate from the per-request registration, and disposed in the
                // finally block whether the lookups succeed or throw.
                var client = new ResourceInformationServiceClient();
                
                try
                {
                    client.ChannelFactory.Endpoint.Behaviors.Add(new IncludeClientData(globalParameter));
                    
                    var branchsPredicate = new ServicePredicateBuilder<DtoBranch>();
                    // Every branch except the one with code 1 is queried.
                    branchsPredicate.Criteria = Criteria<DtoBranch>.True().
                        And(x => x.BranchCode, OperatorEnum.NotEqual, 1);
                    var branchsCode = client.BranchGetList(branchsPredicate).
                        Select(x => x.BranchCode).
                        ToList();

                    // Keyed by the password with the branch code as value; when two branches
                    // return the same K_ESP the later branch code is kept.
                    var requestPassword = new Dictionary<string, int>();
                    foreach (var item in branchsCode)
                    {
                        // One call per branch for the current Persian year and month. For example,
                        // branches 2 and 5 produce two calls, and at most two table entries.
                        var passwordService = client.ParamFileForYearAndMonthWithNearestReplace(new List<int>() { item }, PersianDateTime.Now.Year, PersianDateTime.Now.Month);

                        requestPassword[passwordService.K_ESP] = passwordService.BranchCode;
                    }

                    var temp = new GlobalResources() 
                    {
                        RequestPassword = requestPassword
                    };

                    return temp;
                }
                finally
                {
                    if (client != null)
                        ((IDisposable)client).Dispose();
                }
            })
           .Named<GlobalResources>("RequestPassword").SingleInstance();

            // Each request gets its own GlobalResources over the shared password table, so the
            // BranchCode that PasswordAuthorizeAttribute writes is not seen by another request.
            builderDependencyInjection.Register(context => new GlobalResources()
            {
                RequestPassword = context.ResolveNamed<GlobalResources>("RequestPassword").RequestPassword
            }).InstancePerRequest();

            // Registers this assembly's controllers, so their constructor dependencies are
            // resolved from this container.
            builderDependencyInjection.RegisterApiControllers(typeof(WebApiApplication).Assembly);

            var containerDependencyInjection
                = builderDependencyInjection.Build();

            // Set only after Build, so every registration above is in place before Web API
            // resolves its first controller.
            GlobalConfiguration.Configuration.DependencyResolver =
                new AutofacWebApiDependencyResolver(containerDependencyInjection);
        }

        private string GetIpAddress(HttpRequest request)
        {
            string ipAddress = request.ServerVariables["HTTP_X_FORWARDED_FOR"];

            // When StringHelper reports the header as not present or empty, the direct connection
            // address is used instead.
            if (!StringHelper.IsNotNullOrEmpty(ipAddress))
                return request.ServerVariables["REMOTE_ADDR"];

            return ipAddress.Split(',')[0].Trim();
        }

        protected void Application_Error(object sender, EventArgs e)
        {
            // The exception is logged but ClearError is not called, so ASP.NET's normal error
            // handling still follows.
            var ex = this.Server.GetLastError();

            LoggingSystem.LogError(ex);
        }

        private static void SettingForLocalComputer()
        {
            // Example of the layout: if the two characters at 256 read "05" and the one at 258
            // reads "2", the serial is the five characters from 259 and the active services are
            // the two characters from 264.
            var lenSerialNumber = int.Parse(StandardPwPatternFull.Substring(256, 2));
            var lenActiveServices = int.Parse(StandardPwPatternFull.Substring(258, 1));

            var startPosPw = 259;

            var serailNumber = int.Parse(StandardPwPatternFull.Substring(startPosPw, lenSerialNumber));
            startPosPw += lenSerialNumber;
            var activeServices = int.Parse(StandardPwPatternFull.Substring(startPosPw, lenActiveServices));

            SettingAndConfigurationProvider.SerialNumber = serailNumber;
            // The parsed number is cast straight to the enum, so it must match one of
            // ServiceTypeEnumeration's underlying values.
            SettingAndConfigurationProvider.ActiveServices = (ServiceTypeEnumeration)activeServices;
        }

        #region Data for Security
        /// <summary>
        /// Assigns fixed values to the same two provider settings that SettingForLocalComputer
        /// fills from the pattern.
        /// </summary>
        private static void Setting()
        {
            SettingAndConfigurationProvider.ActiveServices = ServiceTypeEnumeration.DalnoroResource;
            SettingAndConfigurationProvider.SerialNumber = 10604;
        } 
        #endregion
    }
}
