/*
 * Authorizes a request by looking up the "clientpassword" header in the password table of the
 * request-scoped GlobalResources. On a match, it records the mapped branch code on that same
 * instance for later code in the request.
 */
using System.Linq;
using System.Net.Http;
using System.Web.Http;
using System.Web.Http.Controllers;
using System.Web.Http.Dependencies;
using System.Web.Http.Filters;

namespace Dalnoro.ExternalServices.Assets.Filters
{
    public class PasswordAuthorizeAttribute : AuthorizeAttribute
    {
        public const string HeaderName = "clientpassword";
        protected override bool IsAuthorized(HttpActionContext actionContext)
        {
            //extract password from request header
            #region GetDependency
            GlobalResources global = (GlobalResources)actionContext.Request.GetDependencyScope().GetService(typeof(GlobalResources));
            #endregion
            // A missing header or an unknown password returns false, which makes
            // AuthorizeAttribute reject the request.
            if (actionContext.Request.Headers.TryGetValues(HeaderName, out var headerValues))
            {
                // Only the first value is checked if the header is sent more than once.
                var password = headerValues.First();
                if (global.RequestPassword.TryGetValue(password, out int serial))
                {
                    // Stored on the GlobalResources instance resolved from this request's
                    // dependency scope, where later code can read it.
                    global.BranchCode = serial;
                    return true;
                }
                return false;
            }
            return false;
        }
    }
}
