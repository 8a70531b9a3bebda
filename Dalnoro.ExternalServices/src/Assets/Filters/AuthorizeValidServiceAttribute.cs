/*
 * Authorizes a Web API action only when the service passed to the attribute is switched on in the
 * process-wide ActiveServices flags, regardless of the caller's identity.
 */
using Dalnoro.ExternalServices.Assets.Definitions;
using System.Web.Http;
using System.Web.Http.Controllers;
using System.Web.Http.Filters;

namespace Dalnoro.ExternalServices.Assets.Filters
{
    /// <summary>
    /// Custom Attribute For checking Authorize
    /// </summary>
    public class AuthorizeValidServiceAttribute : AuthorizeAttribute
    {
        private readonly ServiceTypeEnumeration _currentService;

        public AuthorizeValidServiceAttribute(ServiceTypeEnumeration currentService)
        {
            _currentService = currentService;
        }

        /// <summary>
        /// HasFlag is true only when every bit of _currentService is set in ActiveServices.
        /// </summary>
        protected override bool IsAuthorized(HttpActionContext actionContext)
        {
            bool isOpen = SettingAndConfigurationProvider.ActiveServices.HasFlag(_currentService);
            return isOpen;
        }
    }
}
