using System.Web.Mvc;
using System.Web.Routing;

namespace Dalnoro.Web.Filters
{
    /// <summary>
    /// A login post whose anti-forgery token no longer matches (an old page, a new session) goes
    /// back to the login page instead of the error page; other errors are left to the next filter.
    /// </summary>
    public class LoginAntiforgeryHandleErrorAttribute : FilterAttribute, IExceptionFilter
    {
        public void OnException(ExceptionContext filterContext)
        {
            if (filterContext.ExceptionHandled || !(filterContext.Exception is HttpAntiForgeryException))
                return;

            filterContext.Result = new RedirectToRouteResult(new RouteValueDictionary { { "controller", "Account" }, { "action", "Login" } });
            filterContext.ExceptionHandled = true;
        }
    }
}
