using System.Net;
using System.Web.Mvc;
using Dalnoro.Common;

namespace Dalnoro.Web.Filters
{
    /// <summary>
    /// Logs an unhandled action error; a script request gets the message as JSON with status 500,
    /// any other request is sent to the error page with the message.
    /// </summary>
    public class CyvatraErrorHandlerAttribute : HandleErrorAttribute
    {
        public override void OnException(ExceptionContext filterContext)
        {
            if (filterContext.ExceptionHandled)
                return;

            var exception = filterContext.Exception;
            LoggingSystem.LogError(exception);
            if (filterContext.HttpContext.Request.IsAjaxRequest())
                filterContext.Result = new JsonHttpStatusResult(new { Message = exception.Message, Error = true }, HttpStatusCode.InternalServerError)
                {
                    JsonRequestBehavior = JsonRequestBehavior.AllowGet
                };
            else
                filterContext.Result = new RedirectToRouteResult(new System.Web.Routing.RouteValueDictionary
                {
                    { "controller", "Error" }, { "action", "Index" }, { "message", exception.Message }
                });
            filterContext.ExceptionHandled = true;
            filterContext.HttpContext.Response.TrySkipIisCustomErrors = true;
        }
    }
}
